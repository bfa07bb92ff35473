/*
 * Scores header and footer formatting for one section of a .docx file. Each public method takes a
 * scoring point and calls getruler on it before reading the rule fields. It then uses strNew1 as
 * the section number and strNew2 as the header or footer types to look at. strNew3 holds the
 * required header text or the expected footer tab alignments, and strStar is the markup or size to
 * find. A passing check returns fltScor. Every failure calls WriteError with strBackError and
 * strError and returns 0. The only exception is a null point, which returns 0 without logging.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using WordprocessingDocument = DocumentFormat.OpenXml.Packaging.WordprocessingDocument;


namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 指定节的页眉上的引用文本字体检测
        /// </summary>
        /// <param name="wd">docx文档的wordprocessingdocument对象</param>
        /// <param name="r">检测点</param>
        /// <returns>是否满足，满足返回分值，不满足返回0</returns>
        public float CheckAppointedSectionHeaderReferenceTextFont(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // isMatch is only ever set to true, never reset, so a single passing header among the
            // types tried is enough to earn the score.
            bool isMatch = false;
            // Any exception inside, such as int.Parse failing on a non-numeric section number in
            // strNew1, lands in the catch below, which logs and returns 0.
            try
            {
                // A null scoring point returns 0 at once, before getruler runs and without calling
                // WriteError.
                if (r == null)
                    return 0;
                //解析获取检测规则数据
                getruler(r);

                //创建一个非预定义数量的段落标记位索引数组，用于不重复检索所有段落
                string[] tmpStringArray = strNew2.ToString().Split('|');
                //指定段落位置，检索所有段落位置字体是否满足条件
                for (int i = 0; i < tmpStringArray.Length; i++)
                {
                    //获取页眉
                    HeaderPart hdPart = FindSectionHeaderPart(wd, int.Parse(strNew1.ToString()), tmpStringArray[i]) as HeaderPart;
                    // A section with no header of this type is not a failure by itself; the loop
                    // just moves on to the next type from strNew2.
                    if (hdPart == null || hdPart.Header == null)   //不存在页眉
                    {
                        continue;
                    }
                    Header MyHeader = hdPart.Header;
                    if (MyHeader.InnerText == null)
                    {
                        continue;
                    }
                    //如果页眉文本满足条件,检测页眉中是否设置了指定字体
                    if (MyHeader.InnerText.ToLower().Replace(ClassGetWord.strBlankSpace, "").Contains(strNew3.ToString().ToLower().Replace(ClassGetWord.strBlankSpace, "")))
                    {
                        // The font is matched as raw text: any occurrence of strStar anywhere in
                        // the header's InnerXml counts. It need not sit on the run that holds the
                        // required text.
                        if (MyHeader.InnerXml.Contains(strStar.ToString()))
                        {
                            isMatch = true;
                        }
                    }
                }
            }
            catch
            {
                // An exception is treated like a failed check: the same log pair is written as for
                // a plain mismatch.
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }

            // Success returns the point's score with no log entry; every other way out reaches the
            // WriteError below.
            if (isMatch)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }

        /// <summary>
        /// 指定节的页眉上的引用文本字号检测
        /// </summary>
        /// <param name="wd">docx文档的wordprocessingdocument对象</param>
        /// <param name="r">检测点</param>
        /// <returns>是否满足，满足返回分值，不满足返回0</returns>
        public float CheckAppointedSectionHeaderReferenceTextFontSize(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // As in the font check, one matching header among the requested types is enough, since
            // isMatch is never set back to false.
            bool isMatch = false;
            try
            {
                if (r == null)
                    return 0;
                //解析获取检测规则数据
                getruler(r);

                //创建一个非预定义数量的段落标记位索引数组，用于不重复检索所有段落
                string[] tmpStringArray = strNew2.ToString().Split('|');
                //指定段落位置，检索所有段落位置字号是否满足条件
                foreach (string tmpString in tmpStringArray)
                {
                    //获取相应页眉
                    HeaderPart hdPart = FindSectionHeaderPart(wd, int.Parse(strNew1.ToString()), tmpString) as HeaderPart;//获取页眉
                    if (hdPart == null || hdPart.Header == null)   //不存在页眉
                    {
                        continue;
                    }

                    // The header text is compared case-insensitively after removing
                    // ClassGetWord.strBlankSpace from both the header text and the required text
                    // in strNew3.
                    Header MyHeader = hdPart.Header;
                    //如果页眉文本满足条件,获取页眉内容
                    if (MyHeader.InnerText != null && MyHeader.InnerText.ToLower().Replace(ClassGetWord.strBlankSpace, "").Contains(strNew3.ToString().ToLower().Replace(ClassGetWord.strBlankSpace, "")))
                    {
                        //声明一个指定页眉内容解析中字号变量
                        string FontValue = "";
                        //按页眉段落列表，依次获取段落样式中的字号
                        foreach (Paragraph p in MyHeader.Elements<Paragraph>())
                        {
                            // Only paragraphs with a named paragraph style are read, through
                            // GetStyleRunProperties. Each later styled paragraph with a font size
                            // overwrites FontValue, so the last one wins.
                            if (p.ParagraphProperties != null && p.ParagraphProperties.ParagraphStyleId != null && p.ParagraphProperties.ParagraphStyleId.Val != null)
                            {
                                //封闭式搜索 自定义样式
                                StyleRunProperties sytleprot = (StyleRunProperties)GetStyleRunProperties(wd, p.ParagraphProperties.ParagraphStyleId.Val.Value);
                                if (sytleprot != null && sytleprot.FontSize != null)
                                {
                                    // If the style's FontSize has no Val, reading Value throws and
                                    // FontValue is reset to empty. This also discards a size taken
                                    // from an earlier paragraph.
                                    try
                                    {
                                        FontValue = sytleprot.FontSize.Val.Value;//获取文本字体大小
                                    }
                                    catch (Exception)
                                    {
                                        FontValue = "";//文本字体大小值为空
                                    }
                                }
                            }
                        }
                        //字号以半磅为单位存储
                        if (FontValue != "")
                        {
                            // Sizes are stored in half-points, so strStar is doubled: a required
                            // size of 12 becomes "24". The check passes if "24" occurs anywhere in
                            // the header XML or equals the style's size.
                            if (MyHeader.InnerXml.Contains((int.Parse(strStar.ToString()) * 2).ToString()) || FontValue == (int.Parse(strStar.ToString()) * 2).ToString())
                            {
                                isMatch = true;
                            }
                        }
                        else if (MyHeader.InnerXml.Contains((int.Parse(strStar.ToString()) * 2).ToString()))
                        {
                            // With no size found in any paragraph style, only the text search of
                            // the header XML for the doubled size decides.
                            isMatch = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }

            if (isMatch)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }

        /// <summary>
        /// 指定节的页眉上的引用文本加粗检测
        /// </summary>
        /// <param name="wd">docx文档的wordprocessingdocument对象</param>
        /// <param name="r">检测点</param>
        /// <returns>是否满足，满足返回分值，不满足返回0</returns>
        public float CheckAppointedSectionHeaderReferenceTextFontBold(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool isMatch = false;
            try
            {
                if (r == null)
                    return 0;
                //解析获取检测规则数据
                getruler(r);

                //创建一个非预定义数量的段落标记位索引数组，用于不重复检索所有段落
                string[] tmpStringArray = strNew2.ToString().Split('|');
                //指定段落位置，检索所有段落位置加粗是否满足条件
                for (int i = 0; i < tmpStringArray.Length; i++)
                {
                    string sectionHeaderType = tmpStringArray[i];
                    //获取页眉
                    HeaderPart hdPart = FindSectionHeaderPart(wd, int.Parse(strNew1.ToString()), sectionHeaderType) as HeaderPart;
                    if (hdPart == null || hdPart.Header == null)   //不存在页眉
                    {
                        continue;
                    }
                    Header MyHeader = hdPart.Header;
                    if (MyHeader.InnerText == null)
                    {
                        continue;
                    }
                    //如果页眉文本满足条件,检测页眉中的加粗设置
                    if (MyHeader.InnerText.ToLower().Replace(ClassGetWord.strBlankSpace, "").Contains(strNew3.ToString().ToLower().Replace(ClassGetWord.strBlankSpace, "")))
                    {
                        // strOld sets the direction of the check. "★" requires strStar to be
                        // present in the header XML; any other value requires it to be absent.
                        if (strOld.ToString() == "★")
                        {
                            //要求加粗
                            if (MyHeader.InnerXml.Contains(strStar.ToString()))
                            {
                                isMatch = true;
                            }
                        }
                        else
                        {
                            //要求不加粗
                            if (!MyHeader.InnerXml.Contains(strStar.ToString()))
                            {
                                // In the not-bold case, a header holding the required text and no
                                // strStar markup at all passes.
                                isMatch = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }

            if (isMatch)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }

        /// <summary>
        /// 指定节的页脚上的引用文本格式检测
        /// </summary>
        /// <param name="wd">docx文档的wordprocessingdocument对象</param>
        /// <param name="r">检测点</param>
        /// <returns>是否满足，满足返回分值，不满足返回0</returns>
        public float CheckAppointedSectionFooterReferenceStyle(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool isMatch = false;
            //按制表符位置拆分的对齐方式文本
            string[] tmpStringArray;
            try
            {
                // A null point returns 0 without logging, as in the header checks.
                if (r == null)
                    return 0;
                //解析获取检测规则数据
                getruler(r);
                tmpStringArray = strNew3.ToString().Split('|');
                //获取文档中所有节
                List<SectionProperties> lstSectionProperties = GetSectionPropertiesCollectionInDoc(wd);
                //判断输入的节是否存在
                if (lstSectionProperties.Count < int.Parse(strNew1.ToString()))
                {
                    // Fewer sections than the requested number means the section doesn't exist.
                    // For example, strNew1 "3" against a two-section document fails here.
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }

                //获取docx文档的文档主类
                MainDocumentPart mainPart = wd.MainDocumentPart;
                if (mainPart == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                //获取相应文档"主类"下的documentSettingsPart对象，用于检索是否添加页眉页脚,如果没用添加默认页属性
                //（如果不添加奇偶不同属性内容，检索不到默认页属性）
                DocumentSettingsPart settingsPart = mainPart.DocumentSettingsPart;
                // The settings part is needed to read the odd/even flag below, so its absence
                // fails the check outright.
                if (settingsPart == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                Settings settings = settingsPart.Settings;
                if (settings == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                //----------------------------------------------------------------------------------------------
                //判断是否存在更改奇偶页不同属性
                bool isdiffOddEven = false;
                // An evenAndOddHeaders element that is on (no value, or true) means odd and even pages use
                // separate headers and footers. The flag is passed on so that a footer reference
                // of the right type is picked from the section.
                IEnumerable<EvenAndOddHeaders> EvenAndOddHeaders = settings.Elements<EvenAndOddHeaders>();
                if (EvenAndOddHeaders != null && EvenAndOddHeaders.Count() > 0)
                    isdiffOddEven = EvenAndOddHeaders.Any(e => e.Val == null || e.Val.Value);

                //获取制定节中适当footerreference
                FooterReference footerReference = GetAppointedTypeFooterReferenceInAppointedSection(lstSectionProperties, int.Parse(strNew1.ToString()), strNew2, isdiffOddEven);//通过节属性获取“本节”奇偶类型footer
                if (footerReference == null || footerReference.Id == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                // A reference whose Id is "None" is rejected the same way as one with no Id.
                if (footerReference.Id.Value == "None")
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                //获取“本节”中footerreference引用的footerpart
                FooterPart footerPart = mainPart.GetPartById(footerReference.Id.Value) as FooterPart;
                // If the Id does not resolve to a footer part, or the part has no Footer, isMatch
                // stays false and the method logs and returns 0 at the end.
                if (footerPart != null)
                {
                    Footer footer = footerPart.Footer;
                    if (footer != null)
                    {
                        //搜索解析footer中的段落集合
                        IEnumerable<Paragraph> paragraphCol = footer.Elements<Paragraph>();
                        if (paragraphCol == null || paragraphCol.Count() < 1)
                        {
                            WriteError(strBackError.ToString(), strError.ToString());
                            return 0;
                        }
                        // Only the footer's first paragraph is examined; tab alignments in later
                        // paragraphs are not looked at.
                        Paragraph tmparagraph = paragraphCol.FirstOrDefault();
                        PositionalTab tmpPositionondAlignmentInTab = new PositionalTab();
                        List<OpenXmlElement> lstOpenXmlElementInParagraph = new List<OpenXmlElement>();
                        // The helper fills the list through the ref argument. Each entry is later
                        // cast to PositionalTab, so an element of any other type would throw and
                        // end in the catch.
                        GetAppointedSlidePartElementListParagraph(tmparagraph, ref lstOpenXmlElementInParagraph, tmpPositionondAlignmentInTab);
                        // The number of collected tabs must equal the number of expected
                        // alignments before their order is checked.
                        if (lstOpenXmlElementInParagraph.Count != tmpStringArray.Length)
                        {
                            WriteError(strBackError.ToString(), strError.ToString());
                            return 0;
                        }
                        int matchCount = 0;//匹配计数器
                        // matchCount is both the tally and the index of the next expected
                        // alignment. An element with no alignment, or one that differs, is skipped
                        // without advancing. Because the two counts are equal, the index never
                        // passes the array's end, and any skip leaves the total short. Example:
                        // for "Center|Right", tabs Center then Right give 2 and match; Right then
                        // Center give 1 and fail.
                        foreach (var temp in lstOpenXmlElementInParagraph)
                        {
                            PositionalTab tmpPositionondAlignment = (PositionalTab)temp;
                            if (tmpPositionondAlignment.Alignment == null)
                                continue;
                            AbsolutePositionTabAlignmentValues positionalTabAlignment = tmpPositionondAlignment.Alignment.Value;
                            //按位置依次匹配制表符的对齐方式
                            if (positionalTabAlignment.ToString() != tmpStringArray[matchCount])
                                continue;
                            matchCount += 1;
                        }
                        if (matchCount == tmpStringArray.Length)//循环完匹配计数器数值等于定义制表符数值
                            isMatch = true;
                    }
                }
            }
            catch
            {
                // Exceptions, including a failed cast or a bad section number, are logged and
                // scored 0, as in the header checks.
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }

            // The score is returned only when every tab matched in order; otherwise the failure is
            // logged.
            if (isMatch)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }
    }
}
