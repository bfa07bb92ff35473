/*
 * Scores three formatting checks on a Word document: the character indent of one paragraph, the
 * number of blank paragraphs in the body, and the number of blank paragraphs after a given text.
 * Each method first passes its Word_ScorePoint to getruler, then reads the fields strNew1,
 * strNew2, strNew3, strOld and strStar as its rule values. It returns fltScor when the rule holds,
 * or 0 after WriteError otherwise. The two blank-paragraph checks walk the body's top-level
 * paragraphs and classify each one by its lower-cased XML from GetElementXml.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 基于段首2字符自动侦测学生论文中的指定段落的左/右缩进量（单位：字符）
        /// </summary>
        /// <param name="wd">WORD文件</param>
        /// <param name="r">标尺</param>
        /// <returns>分数 </returns>
        public float CheckAppointedParagraphIndentInChar(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // result decides the returned score; intRate holds the raw indent value and dblRate
            // holds the same value converted to characters.
            bool result = false;
            int intRate = 0;
            double dblRate = 0.0;
            string strOper = "1";

            // A null rule scores 0 at once, before the document is touched.
            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            result = false;

            try
            {
                // strNew1 is the text used to locate the paragraph, and strNew3 is converted to an
                // integer and passed along with it; a conversion failure falls into the catch and
                // scores 0.
                ParagraphProperties pp = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd,
                    strNew1, Convert.ToInt32(strNew3));

                //段落属性找不到
                if (pp == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // With no Indentation element, result stays false and the check scores 0.
                if (pp.Indentation != null)
                {
                    intRate = 0;
                    dblRate = 0.0;

                    //读取左侧或右侧的缩进字符数
                    strOper = strNew2;

                    // strNew2 chooses the side that is read: one table string selects LeftChars
                    // and another selects RightChars; any other value, or a missing attribute,
                    // leaves intRate at 0.
                    if (strOper == StringTable.Strings.e8Z2cyNK3(11342))
                    {
                        if (pp.Indentation.LeftChars != null)
                            intRate = pp.Indentation.LeftChars.Value;
                    }
                    else if (strOper == StringTable.Strings.e8Z2cyNK3(11354))
                    {
                        if (pp.Indentation.RightChars != null)
                            intRate = pp.Indentation.RightChars.Value;
                    }

                    // Character indents are stored in hundredths of a character, so 200 becomes
                    // 2.0 and 150 becomes 1.5.
                    dblRate = Math.Round(intRate / 100.0, 2);

                    //找到基于段首2字符自动侦测学生论文中的指定段落的缩进量（单位：字符）

                    strOper = strOld;

                    // strOld chooses how the measured indent is compared with the target strStar.
                    // Equality uses a 0.00001 tolerance, so strStar "2" matches a LeftChars value
                    // of 200.
                    if (strOper == StringTable.Strings.e8Z2cyNK3(5320) && (Math.Abs(Convert.ToDouble(strStar) - dblRate) < 0.00001))
                    {
                        result = true;
                    }
                    else if (strOper == StringTable.Strings.e8Z2cyNK3(5708) && (Convert.ToDouble(strStar) < dblRate))
                    {
                        // This branch passes when the measured indent is larger than strStar, for
                        // example an indent of 2.5 against a target of 2.
                        result = true;
                    }
                    else if (strOper == StringTable.Strings.e8Z2cyNK3(10866) && (Convert.ToDouble(strStar) > dblRate))
                    {
                        // This branch passes when the measured indent is smaller than strStar.
                        result = true;
                    }
                    else if (strOper == StringTable.Strings.e8Z2cyNK3(10818) && (Convert.ToDouble(strStar) != dblRate))
                    {
                        // This branch passes on any exact difference from strStar, with no
                        // tolerance applied.
                        result = true;
                    }
                }
            }
            catch
            {
                // Any exception here, such as a non-numeric strStar, scores 0.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }

        /// <summary>
        /// 检查论文是否含有空白段落(空白字符不计)
        /// </summary>
        /// <param name="wd">WORD文档</param>
        /// <param name="r">标尺</param>
        /// <returns>得分</returns>
        public float CheckDocumentIsNotContainBlankParagraph(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool result = false;

            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            result = false;

            try
            {
                // A missing part, document or body leaves result false, so the check scores 0.
                MainDocumentPart mdp2 = wd.MainDocumentPart;
                if (mdp2 != null)
                {
                    Document document = mdp2.Document;

                    if (document != null)
                    {
                        Body body = document.Body;


                        if (body != null)
                        {
                            // Only direct children of the body are examined, so paragraphs nested
                            // inside tables or other containers are not counted.
                            IEnumerable<Paragraph> tbls = body.Elements<Paragraph>();

                            // An empty body leaves result false and scores 0, even though it holds
                            // no blank paragraphs.
                            if (tbls != null && tbls.Count() >= 1)
                            {
                                int num = 0;

                                foreach (Paragraph tEle2 in tbls)
                                {
                                    //清除多余内容后进行比较
                                    string strXml = ((string)GetElementXml(tEle2)).ToLower().Replace(StringTable.Strings.e8Z2cyNK3(630), "");

                                    // A paragraph with no text counts as blank unless its XML
                                    // contains one of three table strings. The continue keeps that
                                    // paragraph from being counted a second time by the test
                                    // below.
                                    if (tEle2.InnerText == null || tEle2.InnerText == string.Empty)
                                    {
                                        if (!strXml.Contains(StringTable.Strings.e8Z2cyNK3(40204))
                                            && !strXml.Contains(StringTable.Strings.e8Z2cyNK3(40238))
                                            && !strXml.Contains(StringTable.Strings.e8Z2cyNK3(40260)))
                                        {
                                            num++;
                                            continue;
                                        }
                                    }

                                    // A paragraph whose XML contains either of two other table
                                    // strings is also counted, even when it has text.
                                    if (strXml.Contains(StringTable.Strings.e8Z2cyNK3(40278))
                                        || strXml.Contains(StringTable.Strings.e8Z2cyNK3(40294)))
                                        num++;

                                }

                                // The check passes when the count is no more than strNew1; with a
                                // limit of 0, the first blank paragraph fails it.
                                if (num <= Convert.ToInt32(strNew1))
                                    result = true;

                            }
                        }
                    }
                }
            }
            catch
            {

            }

            // Exceptions above are swallowed, so a failure such as a non-numeric strNew1 reaches
            // here with result false and scores 0.
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }


        /// <summary>
        /// 检查论文中指定文字所在段落之后的空白段落数量(空白字符不计)
        /// </summary>
        /// <param name="wd">WORD文档</param>
        /// <param name="r">标尺</param>
        /// <returns>得分</returns>
        public float CheckDocumentIsNotContainBlankParaCount(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool result = false;

            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            result = false;

            try
            {
                MainDocumentPart mdp2 = wd.MainDocumentPart;
                if (mdp2 != null)
                {
                    Document document = mdp2.Document;

                    if (document != null)
                    {
                        Body body = document.Body;


                        if (body != null)
                        {
                            IEnumerable<Paragraph> tbls = body.Elements<Paragraph>();

                            if (tbls != null && tbls.Count() >= 1)
                            {
                                int num = 0;
                                // blnTemp becomes true at the first paragraph whose text contains
                                // strNew2 and stays true, so only the paragraphs after it are
                                // counted.
                                bool blnTemp = false;
                                foreach (Paragraph tEle2 in tbls)
                                {
                                    // Every paragraph that contains strNew2, including later ones,
                                    // is skipped rather than counted.
                                    if (tEle2.InnerText.Contains(strNew2))
                                    {
                                        blnTemp = true;
                                        continue;
                                    }
                                    else if (!blnTemp)
                                        continue;

                                    //清除多余内容后进行比较
                                    string strXml = ((string)GetElementXml(tEle2)).ToLower().Replace(StringTable.Strings.e8Z2cyNK3(630), "");

                                    // Blank paragraphs are classified the same way as in
                                    // CheckDocumentIsNotContainBlankParagraph.
                                    if (tEle2.InnerText == null || tEle2.InnerText == string.Empty)
                                    {
                                        if (!strXml.Contains(StringTable.Strings.e8Z2cyNK3(40204))
                                            && !strXml.Contains(StringTable.Strings.e8Z2cyNK3(40238))
                                            && !strXml.Contains(StringTable.Strings.e8Z2cyNK3(40260)))
                                        {
                                            num++;
                                            continue;
                                        }
                                    }

                                    if (strXml.Contains(StringTable.Strings.e8Z2cyNK3(40278))
                                        || strXml.Contains(StringTable.Strings.e8Z2cyNK3(40294)))
                                        num++;
                                }

                                // strOld chooses how the count is compared with strNew1: 0 means
                                // equal, 1 less, 2 at most, 3 greater and 4 at least; any other
                                // code leaves result false. For example, strOld 2 with strNew1 1
                                // passes with one blank paragraph and fails with two. If strNew2
                                // never appears, num stays 0.
                                switch (Convert.ToInt32(strOld))
                                {
                                    case 0:
                                        {
                                            if (num == Convert.ToInt32(strNew1))
                                                result = true;

                                            break;
                                        }
                                    case 1:
                                        {
                                            if (num < Convert.ToInt32(strNew1))
                                                result = true;

                                            break;
                                        }
                                    case 2:
                                        {
                                            if (num <= Convert.ToInt32(strNew1))
                                                result = true;

                                            break;
                                        }
                                    case 3:
                                        {
                                            if (num > Convert.ToInt32(strNew1))
                                                result = true;

                                            break;
                                        }
                                    case 4:
                                        {
                                            if (num >= Convert.ToInt32(strNew1))
                                                result = true;

                                            break;
                                        }
                                }



                            }
                        }
                    }
                }
            }
            catch
            {

            }

            // Swallowed exceptions, such as a non-numeric strOld, arrive here with result false
            // and score 0.
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }


    }
}
