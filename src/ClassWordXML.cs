/*
 * Scores two kinds of word-processing checks on an open WordprocessingDocument, each driven by a
 * Word_ScorePoint rule. Both graders call getruler on the rule before reading rule fields such as
 * strNew1, strStar and strEnd. Each returns fltScor on success, or calls WriteError with
 * strBackError and strError and returns 0. The style check compares a paragraph's style id with an
 * id looked up by style name. The text check walks paragraphs by 1-based position, tests a range
 * for the original text and tallies how often a target text occurs.
 * GetAllStyleOfWordprocessingDocument supplies the style list that GetAppointedStyleIdByName
 * searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 检查指定段落是否使用了指定的样式.
        /// </summary>
        /// <param name="wd">Word 操作对象</param>
        /// <param name="r">评分点</param>
        /// <returns>得分</returns>
        float CheckAppointedParagraphStyle(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // bo stays false unless every lookup succeeds and the ids match, so any missing piece
            // falls through to the error path at the end.
            bool bo = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler runs before any rule field is read, because both lookups below take their
            // arguments from those fields.
            getruler(r);

            try
            {
                // The paragraph is located using strNew1 and the parsed strNew2; a null result
                // means no match and leaves bo false.
                var paragraphPropertiesherter = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, strNew1, ParseInt(strNew2));
                // Each link of the chain is null-checked before Value is read, so a paragraph
                // without a style reference scores 0 instead of throwing.
                if (paragraphPropertiesherter != null
                    && GetParagraphStyleIdElement(paragraphPropertiesherter) != null
                    && GetStringTypeValue(GetParagraphStyleIdElement(paragraphPropertiesherter)) != null)
                {
                    string outlevel = ((OpenXmlComparableSimpleReference<string>)GetStringTypeValue(GetParagraphStyleIdElement(paragraphPropertiesherter))).Value;
                    // Ids are compared, not names, so the expected style given by strStar and
                    // strEnd is first turned into an id; a null id fails the check.
                    string GucI = (string)GetStyleIdByName(wd, strStar, strEnd);
                    if (GucI != null && StringEquals(outlevel, GucI))
                        bo = true;
                }
            }
            catch
            {
                // Any exception from the lookups or casts is treated as a failed check and scores
                // 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (bo)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        /// <summary>
        /// 检索word文档中的所有样式。
        /// 该方法使用OpenXml库来访问word文档中的样式定义部分，并返回其中的所有样式元素。如果文档、主文档部分、样式定义部分或样式为空，则返回null。
        /// </summary>
        /// <param name="wd">代表word文档的对象。应为OpenXml的WordprocessingDocument类型。</param>
        /// <returns>返回一个IEnumerable<Style>对象，包含word文档中的所有样式元素。如果文档中没有样式，则返回null。</returns>
        static IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Style> GetAllStyleOfWordprocessingDocument(object wd)
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Style> result = null;
            MainDocumentPart mainDocumentPart = ((WordprocessingDocument)wd).MainDocumentPart;
            if (mainDocumentPart != null)
            {
                StyleDefinitionsPart styleDefinitionPart = mainDocumentPart.StyleDefinitionsPart;
                if (styleDefinitionPart != null)
                {
                    Styles styles = styleDefinitionPart.Styles;
                    if (styles != null)
                    {
                        // Only direct Style children are returned, as a lazy sequence over the
                        // styles element.
                        result = styles.Elements<Style>();
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 统计文档段落中指定文本的出现次数，并检查指定段落范围内的原文本
        /// </summary>
        /// <param name="doc">Word 操作对象</param>
        /// <param name="r">评分点</param>
        /// <returns>得分</returns>
        float Wenben_tihuan(WordprocessingDocument doc, Word_ScorePoint r)
        {
            int i;
            int endparagra;
            string strInner;
            Paragraph[] Paragraphs;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            // i is the 1-based position of the current paragraph, on the same scale as strStar and
            // strEnd.
            i = 1;
            endparagra = 0;
            strInner = "";
            Paragraphs = GetDocParagraphs(doc);
            // An end of 0 makes the range run to the last paragraph.
            if (Paragraphs != null && ParseInt(strEnd) == 0)
            {
                strEnd = IntToString(Paragraphs.Length);
            }

            // If the document has fewer paragraphs than the range end, no paragraph is checked and
            // the count stays 0, so the score depends only on strNew2 parsing to 0.
            if (Paragraphs != null && Paragraphs.Length >= ParseInt(strEnd))
            {
                // strNew3 equal to this resource text selects the branch that requires the
                // original text in the range; any other value selects the branch that forbids it.
                if (StringEquals(strNew3, StringResources.Texts.GetString(29468)))
                {
                    foreach (Paragraph pDocGet in Paragraphs) //遍历段落，范围内的段落须含有原文本
                    {
                        // Paragraphs before strStar are only counted, and the break stops the walk
                        // after strEnd. For example, with start 2 and end 3 of 5 paragraphs,
                        // paragraph 1 is counted, paragraphs 2 and 3 are checked and counted, and
                        // paragraphs 4 and 5 are neither.
                        if (i >= ParseInt(strStar))
                        {
                            if (i > ParseInt(strEnd))
                                break;
                            if (!pDocGet.InnerText.Contains(strOld))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        strInner = pDocGet.InnerText;
                        // Counts non-overlapping matches: each pass drops the text up to and
                        // including the first match, so "abab" with "ab" counts 2 and "aaa" with
                        // "aa" counts 1.
                        while (strInner.Contains(strNew1))
                        {
                            strInner = strInner.Substring(strInner.IndexOf(strNew1) + strNew1.Length, strInner.Length - strInner.IndexOf(strNew1) - strNew1.Length);
                            endparagra++;
                        }
                        i++;
                    }
                }
                else
                {
                    foreach (Paragraph pDocOld in Paragraphs) //遍历段落，范围内的段落不得含有原文本
                    {
                        if (i >= ParseInt(strStar))
                        {
                            // Same range rule as the other branch; only the test on strOld is
                            // inverted.
                            if (i > ParseInt(strEnd))
                                break;
                            if (pDocOld.InnerText.Contains(strOld))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        strInner = pDocOld.InnerText;
                        // Counting here works as in the other branch, so the tally is the same
                        // whichever mode is chosen.
                        while (strInner.Contains(strNew1))
                        {
                            strInner = strInner.Substring(strInner.IndexOf(strNew1) + strNew1.Length, strInner.Length - strInner.IndexOf(strNew1) - strNew1.Length);
                            endparagra++;
                        }
                        i++;
                    }
                }
            }

            // The total across all counted paragraphs must equal strNew2 exactly; more or fewer
            // occurrences fail.
            if (endparagra == ParseInt(strNew2))
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

    }
}
