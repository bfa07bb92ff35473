/*
 * Scores three formatting checks on a Word document opened through Open XML: paragraph text
 * together with markup in its runs, paragraph line spacing, and list numbering. Each method first
 * checks the score point and passes it to getruler. Only then does it read shared fields such as
 * strOld, strNew1, strNew2, strNew3, strStar, strEnd and fltScor, so getruler must run before any
 * of them is read. A passing check returns fltScor. A failing check calls WriteError with
 * strBackError and strError and returns 0. Finding paragraphs, styles and numbering definitions is
 * left to helper methods of this partial class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 文本内容对齐方式
        /// </summary> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_TextNeiRongAlignment(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // flg turns true on the first paragraph and token that satisfy the chosen mode, and it
            // also ends both outer loops.
            bool flg = false;

            float a = 0;
            // A null score point logs the error and scores 0 before the document is touched;
            // otherwise getruler is called ahead of every read of the shared fields.
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                a = 0;
                WriteError(strBackError, strError);
                return a;
            }
            try
            {
                // strSkip is removed from every paragraph text, XML string and token before
                // comparing, so its occurrences never decide a match.
                string strSkip = StringTable.Strings.e8Z2cyNK3(630);
                Paragraph[] runProperties1 = GetDocParagraphs(wd);
                if (runProperties1 != null)
                {
                    foreach (Paragraph runProperties in runProperties1)
                    {
                        // strNew1 holds alternatives separated by '|', and each token is tried
                        // against each paragraph in turn; for example, "A|B" checks a paragraph
                        // against "A" and then "B" before moving to the next paragraph.
                        foreach (string s1 in strNew1.Split('|'))
                        {
                            string strType = strOld;
                            // strOld picks one of three modes: whole-text equality, substring, or
                            // negated substring. Text comparisons are case-insensitive because
                            // both sides are lowercased.
                            if (strType == StringTable.Strings.e8Z2cyNK3(6010))
                            {
                                // Exact mode needs a paragraph whose full text equals the token
                                // and whose XML contains strNew2, all lowercased and with strSkip
                                // removed. Empty paragraphs never pass.
                                if ((runProperties.InnerText != "") && (runProperties.InnerText != null) && (runProperties.InnerText.ToLower().Replace(strSkip, "") == s1.ToLower().Replace(strSkip, "")) && runProperties.InnerXml.ToLower().Replace(strSkip, "").Contains(strNew2.ToString().ToLower().Replace(strSkip, "")))
                                {
                                    // Only direct Run children of the paragraph are inspected
                                    // here.
                                    IEnumerable<Run> runs = runProperties.Elements<Run>();
                                    if (runs != null && runs.Count() > 0)
                                    {
                                        foreach (Run run in runs)
                                        {
                                            // Run XML is lowercased but strStar is not, so only a
                                            // lowercase strStar can match. The break stops at the
                                            // first matching run.
                                            if (run.InnerXml.Replace(strSkip, "").ToLower().Contains(strStar))
                                            {
                                                flg = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (strType == StringTable.Strings.e8Z2cyNK3(6018))
                            {
                                // Substring mode only needs the token to appear somewhere within
                                // the paragraph text, with the same strNew2 and run checks as
                                // exact mode.
                                if ((runProperties.InnerText != "") && (runProperties.InnerText != null) && runProperties.InnerText.ToLower().Replace(strSkip, "").Contains(s1.ToString().ToLower().Replace(strSkip, "")) && runProperties.InnerXml.ToLower().Replace(strSkip, "").Contains(strNew2.ToString().ToLower().Replace(strSkip, "")))
                                {
                                    IEnumerable<Run> runs = runProperties.Elements<Run>();
                                    if (runs != null && runs.Count() > 0)
                                    {
                                        foreach (Run run in runs)
                                        {
                                            if (run.InnerXml.Replace(strSkip, "").ToLower().Contains(strStar))
                                            {
                                                flg = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else if (strType == StringTable.Strings.e8Z2cyNK3(22218))
                            {
                                // Negated mode passes when the paragraph text lacks the token and
                                // its XML lacks strNew2, and at least one run's XML lacks strStar.
                                if ((runProperties.InnerText != "") && (runProperties.InnerText != null) && !runProperties.InnerText.ToLower().Replace(strSkip, "").Contains(s1.ToString().ToLower().Replace(strSkip, "")) && !runProperties.InnerXml.ToLower().Replace(strSkip, "").Contains(strNew2.ToString().ToLower().Replace(strSkip, "")))
                                {
                                    IEnumerable<Run> runs = runProperties.Elements<Run>();
                                    if (runs != null && runs.Count() > 0)
                                    {
                                        foreach (Run run in runs)
                                        {
                                            if (!run.InnerXml.Replace(strSkip, "").ToLower().Contains(strStar))
                                            {
                                                flg = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            // Carries the first hit out of the token loop and then out of the
                            // paragraph loop, so later paragraphs are never examined.
                            if (flg)
                            {
                                break;
                            }
                        }
                        if (flg)
                        {
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception during the search logs the error and scores 0.
                a = 0;
                WriteError(strBackError, strError);
                return a;
            }
            // With no paragraph matching in any mode, the error is logged and 0 returned.
            if (flg)
            {
                return fltScor;
            }

            WriteError(strBackError, strError);
            a = 0;
            return a;
        }

        /// <summary>
        /// 段落行间距
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float ParagraphSpacingScore(WordprocessingDocument wd, Word_ScorePoint r)
        {
            float a = 0;
            bool flg = false;

            if (r != null)
            {
                getruler(r);
            }
            else
            {
                a = 0;
                WriteError(strBackError, strError);
                return a;
            }
            try
            {
                // These are two parallel six-entry tables. When the trimmed strNew1 equals an
                // entry of the first, it is replaced by the entry at the same index of the second.
                // The shared field stays rewritten after this call returns.
                string[] mulOldInfo = { StringTable.Strings.e8Z2cyNK3(54392), StringTable.Strings.e8Z2cyNK3(54404), StringTable.Strings.e8Z2cyNK3(54420), StringTable.Strings.e8Z2cyNK3(10898), StringTable.Strings.e8Z2cyNK3(54432), StringTable.Strings.e8Z2cyNK3(54442) };
                string[] newOldInfo = { StringTable.Strings.e8Z2cyNK3(54454), StringTable.Strings.e8Z2cyNK3(54492), StringTable.Strings.e8Z2cyNK3(54526), StringTable.Strings.e8Z2cyNK3(54564), StringTable.Strings.e8Z2cyNK3(54604), StringTable.Strings.e8Z2cyNK3(54644) };
                for (int i = 0; i < 6; i++)
                {
                    if (mulOldInfo[i].Trim() == strNew1.Trim())
                    {
                        strNew1 = newOldInfo[i].ToString();
                        break;
                    }
                }

                // strNew3 is parsed as an integer and passed with strOld to locate the paragraph.
                // A non-numeric value throws and is caught below.
                Paragraph para = (Paragraph)GetParagraphByText(wd, strOld, Convert.ToInt32(strNew3));
                double lay = 0;
                SpacingBetweenLines Styl = null;
                StyleParagraphProperties stylePprop = null;
                if (para != null && para.ParagraphProperties != null)
                {
                    // 当前段落自定义样式
                    if (para.ParagraphProperties.ParagraphStyleId != null)
                    {
                        stylePprop = (StyleParagraphProperties)GetStyleParagraphProperties(wd, (string)para.ParagraphProperties.ParagraphStyleId.Val);
                    }
                    else
                    {
                        // 默认样式
                        Style strStyldefault = (Style)GetTypeDefaultStyle(wd, strStar);
                        // With no style id on the paragraph, strStar is passed to
                        // GetTypeDefaultStyle, and that style's paragraph properties are used when
                        // present.
                        if (strStyldefault != null)
                        {
                            if (strStyldefault.StyleParagraphProperties != null)
                            {
                                stylePprop = strStyldefault.StyleParagraphProperties;
                            }
                        }
                    }

                    // Spacing from the style is read first, and direct spacing on the paragraph
                    // below overrides it, so direct formatting wins over the style.
                    if (stylePprop != null && stylePprop.SpacingBetweenLines != null)
                    {
                        Styl = stylePprop.SpacingBetweenLines;
                        if (Styl.Line != null)
                        {
                            try
                            {
                                lay = Convert.ToInt32(Styl.Line.Value);
                            }
                            catch (Exception ex)
                            {
                                lay = 0;
                            }
                        }
                        else if (strNew1 == StringTable.Strings.e8Z2cyNK3(54454))
                        {
                            flg = true;
                        }
                    }

                    // 直接段落格式
                    if (para.ParagraphProperties.SpacingBetweenLines != null)
                    {
                        Styl = para.ParagraphProperties.SpacingBetweenLines;
                        if (Styl.Line != null)
                        {
                            // A direct Line clears any pass taken from the style, so the value
                            // must be compared again below.
                            flg = false;
                            try
                            {
                                lay = Convert.ToDouble(Styl.Line.Value);
                            }
                            catch (Exception ex)
                            {
                                lay = 0;
                            }
                        } 
                        else if (strNew1 == StringTable.Strings.e8Z2cyNK3(54454))
                        {
                            flg = true;
                        }
                    }

                    // 比较
                    switch (Convert.ToInt32(strEnd))
                    {
                        case 0:
                            if (Math.Abs(Convert.ToDouble(strNew2) - lay / 20) < 0.01)
                            {
                                flg = true;
                            }
                            break;
                        case 1:
                            if (Math.Abs(Convert.ToDouble(strNew2) - lay / 240) < 0.01)
                            {
                                flg = true;
                            }
                            break;
                    }
                }

            }
            catch (Exception ex)
            {
            }

            // A caught exception falls through to here. A pass recorded before the failing step
            // still returns fltScor, for example when strEnd is not numeric after a match through
            // the missing-Line rule.
            if (flg)
            {
                return fltScor;
            }

            WriteError(strBackError, strError);
            a = 0;
            return a;
        }

        /// <summary>
        /// 段落项目编号
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float ParagraphNumberingScore(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flg = false;

            float a = 0;

            if (r != null)
            {
                getruler(r);
            }
            else
            {
                // A null score point returns 0 without calling WriteError, unlike the other two
                // methods.
                return 0;
            }
            try
            {
                // Finds the paragraph properties by strOld and the integer index parsed from
                // strNew3.
                ParagraphProperties paragprop = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, strOld, Convert.ToInt32(strNew3));
                if (paragprop != null)
                {
                    int ilvlid = -1;
                    int numid = -1;
                    NumberingLevelReference numberingLevelReference = null;
                    NumberingId numberingId = null;

                    // Numbering set directly on the paragraph takes precedence. The paragraph
                    // style's numbering is used only when no direct numbering is present.
                    if (paragprop.NumberingProperties != null)
                    {
                        numberingLevelReference = paragprop.NumberingProperties.NumberingLevelReference;
                        numberingId = paragprop.NumberingProperties.NumberingId;
                    }
                    else if (paragprop.ParagraphStyleId != null)
                    {
                        Style strStyl = (Style)GetStyleById(wd, paragprop.ParagraphStyleId.Val.Value);
                        if (strStyl != null && strStyl.StyleParagraphProperties != null && strStyl.StyleParagraphProperties.NumberingProperties != null)
                        {
                            numberingId = strStyl.StyleParagraphProperties.NumberingProperties.NumberingId;
                            numberingLevelReference = strStyl.StyleParagraphProperties.NumberingProperties.NumberingLevelReference;
                        }
                    }
                    // numid resolves to a numbering instance, and its AbstractNumId leads to the
                    // abstract definition that holds the levels.
                    if (numberingId != null && numberingId.Val != null)
                    {
                        numid = numberingId.Val;
                        NumberingInstance numberingInstance = (NumberingInstance)GetAppointedNumbering(wd, numid);
                        if (numberingInstance != null && numberingInstance.AbstractNumId != null && numberingInstance.AbstractNumId.Val != null)
                        {
                            int abstractNumId = numberingInstance.AbstractNumId.Val;
                            OpenXmlElement abstractNum = (OpenXmlElement)GetAppointedAbstractNumbering(wd, abstractNumId);

                            // A missing level reference means level 0. A reference without Val
                            // leaves ilvlid at -1, which no LevelIndex matches, so the check
                            // fails.
                            if (numberingLevelReference == null)
                            {
                                ilvlid = 0;
                            }
                            else if (numberingLevelReference.Val != null)
                            {
                                ilvlid = numberingLevelReference.Val;
                            }

                            var levels = abstractNum.Elements<Level>();

                            if (levels != null)
                            {
                                Level levelFitler = null;
                                // The first Level whose LevelIndex equals ilvlid is used; later
                                // duplicates are ignored.
                                foreach (var level in levels)
                                {
                                    if (level.LevelIndex != null && level.LevelIndex.Value == ilvlid)
                                    {
                                        levelFitler = level;
                                        break;
                                    }
                                }

                                if (levelFitler != null && levelFitler.NumberingFormat != null && levelFitler.LevelText != null)
                                {
                                    // strTemp is the level's numbering format value, compared as
                                    // text with strNew2. strText is the level's text pattern.
                                    string strTemp = (levelFitler.NumberingFormat.Val).Value.ToString();
                                    string strText = levelFitler.LevelText.Val.Value;
                                    string strSplit = StringTable.Strings.e8Z2cyNK3(608);
                                    // When strNew1 contains the separator after its first
                                    // character, it is split into the part before and the part
                                    // after. A separator at index 0, or none at all, means the
                                    // whole string is used.
                                    if (strNew1.IndexOf(strSplit) > 0)
                                    {
                                        //多个带格式序号随意判断
                                        if ((strTemp == strNew2) && (strText.Contains(strNew1.Substring(0, strNew1.IndexOf(strSplit))) || strText.Contains(strNew1.Substring(strNew1.IndexOf(strSplit) + 1, strNew1.Length - strNew1.IndexOf(strSplit) - 1))))
                                        {
                                            flg = true;
                                        }

                                    }
                                    else if ((strTemp == strNew2) && strText.Contains(strNew1))
                                    {
                                        flg = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a failed integer parse of strNew3, logs the error and
                // scores 0.
                WriteError(strBackError, strError);
                a = 0;
                return a;
            }
            // Otherwise the result depends only on the format and level-text comparison above.
            if (flg)
            {
                return fltScor;
            }

            WriteError(strBackError, strError);
            a = 0;
            return a;
        }

    }
}
