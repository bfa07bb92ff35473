/*
 * Scores two rules against an open Word document and returns fltScor when the rule holds, or 0
 * after calling WriteError(strBackError, strError) when it fails, when no rule is given, or when
 * any exception occurs. The two methods share the class fields strNew1, strNew2, strNew3, strOld
 * and fltScor, which are read only after getruler(r) has run. strOld picks the comparison branch,
 * and strNew1 to strNew3 supply the target text, the expected value and an index.
 * WenBen_WenziTuChu checks the highlight color of a located run, and
 * CheckDocumentIsContainAppointedText counts paragraphs containing the given text against a
 * number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// 检查指定文字的突出显示颜色
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float WenBen_WenziTuChu(WordprocessingDocument wd, Word_ScorePoint r)
        {
            string[] arrColors;
            string[] arrColorValues;
            DocumentFormat.OpenXml.Wordprocessing.RunProperties runProperties;
            int intCount;
            string strOldBackup;
            DocumentFormat.OpenXml.Wordprocessing.HighlightColorValues highlightColor;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // This runs before any rule field is read, because the comparisons below depend on
            // strNew1, strNew2, strNew3 and strOld.
            getruler(r);
            try
            {
                arrColorValues = new string[] { StringTable.Strings.Get(43410), StringTable.Strings.Get(43032), StringTable.Strings.Get(59118), StringTable.Strings.Get(59130), StringTable.Strings.Get(43426), StringTable.Strings.Get(59148), StringTable.Strings.Get(43712), StringTable.Strings.Get(59158), StringTable.Strings.Get(42924), StringTable.Strings.Get(59178), StringTable.Strings.Get(42946), StringTable.Strings.Get(42984), StringTable.Strings.Get(59204), StringTable.Strings.Get(59224), StringTable.Strings.Get(42850) };
                arrColors = new string[] { StringTable.Strings.Get(6112), StringTable.Strings.Get(6096), StringTable.Strings.Get(6128), StringTable.Strings.Get(6120), StringTable.Strings.Get(6104), StringTable.Strings.Get(6088), StringTable.Strings.Get(6152), StringTable.Strings.Get(6176), StringTable.Strings.Get(6144), StringTable.Strings.Get(59246), StringTable.Strings.Get(6136), StringTable.Strings.Get(6160), StringTable.Strings.Get(59256), StringTable.Strings.Get(59270), StringTable.Strings.Get(6072) };

                // The two arrays are parallel, with 15 entries each, so a match at index i in
                // arrColors replaces strNew2 with arrColorValues[i]. If nothing matches, strNew2
                // keeps its trimmed-out original text and is compared as it stands.
                for (intCount = 0; intCount < 15; intCount++)
                {
                    if (arrColors[intCount] == strNew2.Trim())
                    {
                        strNew2 = arrColorValues[intCount];
                        break;
                    }
                }

                // The run is found from strNew1 and the integer parsed from strNew3. A failed cast
                // or a null result throws on the Highlight access and ends in the catch, scoring
                // 0.
                runProperties = (DocumentFormat.OpenXml.Wordprocessing.RunProperties)GetAppointedParagraphAppointedInterTextRunProperties(wd, strNew1, ParseInt(strNew3));
                strOldBackup = strOld;

                if (strOldBackup == StringTable.Strings.Get(5320))
                {
                    if (runProperties.Highlight == null || runProperties.Highlight.Val == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    highlightColor = runProperties.Highlight.Val.Value;
                    // The enum value is compared by its ToString name, so strNew2 must hold that
                    // exact name after the mapping above.
                    if (highlightColor.ToString() != strNew2)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    return fltScor;
                }
                else if (strOldBackup == StringTable.Strings.Get(5708))
                {
                    if (runProperties.Highlight == null || runProperties.Highlight.Val == null)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    // This branch is the inverse of the previous one: a highlight must exist, but
                    // its color must differ from strNew2.
                    highlightColor = runProperties.Highlight.Val.Value;
                    if (highlightColor.ToString() == strNew2)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    return fltScor;
                }
                else if (strOldBackup == StringTable.Strings.Get(10866))
                {
                    // Only the presence of the Highlight element is tested here, so any color at
                    // all makes this branch fail.
                    if (runProperties.Highlight == null)
                        return fltScor;

                    WriteError(strBackError, strError);
                    return 0;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // This is reached when strOld matches none of the three branches, so an unrecognized
            // operator scores as a pass.
            return fltScor;
        }

        /// <summary> 
        /// 检查文档中指定文本是否有且符合规则                                       
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckDocumentIsContainAppointedText(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool RuleFlag = false;
            int intCount = 0;
            int intNumber;
            string strOldBackup;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            try
            {
                Paragraph[] p = GetDocParagraphs(wd);

                if (p == null || p.Length < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // The scan stops at the first paragraph containing strNew1, so intCount can only
                // end as 0 or 1. It becomes 1 only if that paragraph's text sorts at or after
                // StringTable entry 630 under culture-sensitive CompareTo.
                for (int j = 0; j < p.Length; j++)
                {
                    Paragraph pg = p[j];
                    if (pg.InnerText != null && pg.InnerText.Contains(strNew1))
                    {
                        if (pg.InnerText.ToString().CompareTo(StringTable.Strings.Get(630)) >= 0)
                        {
                            intCount += 1;
                        }
                        break;
                    }
                }

                strOldBackup = strOld;
                // ParseInt turns strNew2 into the threshold. For example, with intCount 1 and
                // intNumber 1, the first and third branches pass, while the > and < branches fail.
                intNumber = ParseInt(strNew2);

                if (strOldBackup == StringTable.Strings.Get(5708))
                {
                    if (intCount == intNumber)
                        RuleFlag = true;
                }
                else if (strOldBackup == StringTable.Strings.Get(10866))
                {
                    if (intCount > intNumber)
                        RuleFlag = true;
                }
                else if (strOldBackup == StringTable.Strings.Get(22524))
                {
                    if (intCount >= intNumber)
                        RuleFlag = true;
                }
                else if (strOldBackup == StringTable.Strings.Get(10812))
                {
                    if (intCount < intNumber)
                        RuleFlag = true;
                }
                else if (strOldBackup == StringTable.Strings.Get(10818))
                {
                    if (intCount <= intNumber)
                        RuleFlag = true;
                }
                else
                {
                    // Any strOld that matches none of the named operators falls through to an
                    // inequality test.
                    if (intCount != intNumber)
                        RuleFlag = true;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // RuleFlag stays false if an exception skipped the comparisons, but the catch has
            // already returned 0 in that case.
            if (RuleFlag == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

    }
}
