/*
 * Resolves which font applies to a piece of text in a Word document and turns that into a score
 * for one grading point. The lookup falls through four levels in turn: the text's own run
 * properties, the run properties of its paragraph style, the default style, and the document-wide
 * default run fonts. The first level that sets strFont ends the search. The resolved name, and for
 * the combined kind also the ASCII name, is then compared with the expected value in strNew1 and
 * strStar. The point's score is returned on a match in mode 0, or on a mismatch in mode 5.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
         /// <summary>
         /// Returns fltScor when the rule chosen by strOld holds, and 0 in every other case,
         /// including a null r or any exception. The text, the font kind and the expected fonts all
         /// come from fields that are read only after getruler(r) has run.
         /// </summary>
         float Wenben_Zhiti(WordprocessingDocument doc, Word_ScorePoint r)
        {
            string strExpected1 = "";//要求字体的前半部分
            string strExpected2 = "";//要求字体的后半部分
            string strFont = "";
            string strAsciiFont = "";

            RunFonts font = null;
            string strFontKind = "";
            ParagraphProperties paraProps = null;
            StyleRunProperties styleprops = null;
            Style pStyle = null;
            int intMode = 0;

            // A null point returns 0 at once, before getruler or WriteError is called.
            if (r == null)
                return 0f;
            // This call must come before the try block, because every field read below, such as
            // strNew1, strNew2, strNew3, strEnd, strStar and strOld, is used only after it.
            getruler(r);
            try
            {
                // strEnd is compared against these three kind strings at every level. If strEnd
                // matches none of them, strFont stays empty at all four levels.
                string strWesternKind = StringResources.Texts.GetString(29924);
                string strEastAsiaKind = StringResources.Texts.GetString(16712);
                string strBothKind = StringResources.Texts.GetString(29938);
                string strDefaultFont = StringResources.Texts.GetString(29968);
                string strSeparator = StringResources.Texts.GetString(608);
                string strIgnored = StringResources.Texts.GetString(630);

                // The text is located by strNew2 together with ParseInt(strNew3); a null result
                // skips the run level and goes straight to the paragraph style.
                var runProps = (RunProperties)GetAppointedParagraphAppointedInterTextRunProperties(doc, strNew2, ParseInt(strNew3));
                strFont = string.Empty;
                strAsciiFont = string.Empty;
                font = null;

                //文字本身的字体
                if (runProps != null)
                {
                    font = runProps.RunFonts;
                    if (font != null)
                    {
                        strFontKind = strEnd;
                        if (strFontKind == strWesternKind)
                        {
                            if (font.Ascii != null)
                                strFont = font.Ascii.Value;
                        }
                        else if (strFontKind == strEastAsiaKind)
                        {
                            // When the expected font is strDefaultFont, the absence of an EastAsia
                            // font counts as a match and fills strFont. An explicit EastAsia font
                            // fills strFont with that font.
                            if (strNew1 == strDefaultFont)
                            {
                                if (font.EastAsia == null)
                                    strFont = strDefaultFont;
                                else
                                    strFont = font.EastAsia.Value;
                            }
                            else if (font.EastAsia != null)
                            {
                                strFont = font.EastAsia.Value;
                            }
                        }
                        else if (strFontKind == strBothKind)
                        {
                            // For the combined kind, strAsciiFont is filled only together with
                            // strFont, so it stays empty whenever this level leaves strFont empty.
                            if (strNew1 == strDefaultFont)
                            {
                                if (font.EastAsia == null)
                                {
                                    strFont = strDefaultFont;
                                    strAsciiFont = font.Ascii != null ? font.Ascii.Value : string.Empty;
                                }
                            }
                            else if (font.EastAsia != null)
                            {
                                strFont = font.EastAsia.Value;
                                strAsciiFont = font.Ascii != null ? font.Ascii.Value : string.Empty;
                            }
                        }
                    }
                }

                //段落样式的字体
                if (strFont == string.Empty)
                {
                    // This level is reached only if the run level left strFont empty. It needs a
                    // paragraph style id; without one, the default style is tried next.
                    paraProps = (ParagraphProperties)GetAppointedParagraphPropertyByText(doc, strNew2, ParseInt(strNew3));
                    if (paraProps != null && paraProps.ParagraphStyleId != null)
                    {
                        // The style's run properties are fetched by the paragraph's style id, and
                        // the same kind checks as at the run level are applied to its RunFonts.
                        styleprops = (StyleRunProperties)GetStyleRunProperties(doc, paraProps.ParagraphStyleId.Val.Value);
                        if (styleprops != null)
                        {
                            font = styleprops.RunFonts;
                            if (font != null)
                            {
                                strFontKind = strEnd;
                                if (strFontKind == strWesternKind)
                                {
                                    if (font.Ascii != null)
                                        strFont = font.Ascii.Value;
                                }
                                else if (strFontKind == strEastAsiaKind)
                                {
                                    if (strNew1 == strDefaultFont)
                                    {
                                        if (font.EastAsia == null)
                                            strFont = strDefaultFont;
                                        else
                                            strFont = font.EastAsia.Value;
                                    }
                                    else if (font.EastAsia != null)
                                    {
                                        strFont = font.EastAsia.Value;
                                    }
                                }
                                else if (strFontKind == strBothKind)
                                {
                                    // At this level and the two below, the combined kind takes
                                    // fonts only from an explicit EastAsia entry, with no
                                    // strDefaultFont case.
                                    if (font.EastAsia != null)
                                    {
                                        strFont = font.EastAsia.Value;
                                        strAsciiFont = font.Ascii != null ? font.Ascii.Value : string.Empty;
                                    }
                                }
                            }
                        }
                    }
                }

                //默认样式的字体
                if (strFont == string.Empty)
                {
                    // This is used only when neither the run nor the paragraph style produced a
                    // font.
                    pStyle = (Style)GetTypeDefaultStyle(doc, StringResources.Texts.GetString(29902));
                    if (pStyle != null && pStyle.StyleRunProperties != null)
                    {
                        font = pStyle.StyleRunProperties.RunFonts;
                        if (font != null)
                        {
                            strFontKind = strEnd;
                            if (strFontKind == strWesternKind)
                            {
                                if (font.Ascii != null)
                                    strFont = font.Ascii.Value;
                            }
                            else if (strFontKind == strEastAsiaKind)
                            {
                                if (strNew1 == strDefaultFont)
                                {
                                    if (font.EastAsia == null)
                                        strFont = strDefaultFont;
                                    else
                                        strFont = font.EastAsia.Value;
                                }
                                else if (font.EastAsia != null)
                                {
                                    strFont = font.EastAsia.Value;
                                }
                            }
                            else if (strFontKind == strBothKind)
                            {
                                if (font.EastAsia != null)
                                {
                                    strFont = font.EastAsia.Value;
                                    strAsciiFont = font.Ascii != null ? font.Ascii.Value : string.Empty;
                                }
                            }
                        }
                    }
                }

                //文档默认字体
                if (strFont == string.Empty)
                {
                    // This is the last fallback. If it also yields nothing, strFont stays empty
                    // and is compared as an empty string below.
                    font = (RunFonts)GetDefaultDocRunFonts(doc);
                    if (font != null)
                    {
                        strFontKind = strEnd;
                        if (strFontKind == strWesternKind)
                        {
                            if (font.Ascii != null)
                                strFont = font.Ascii.Value;
                        }
                        else if (strFontKind == strEastAsiaKind)
                        {
                            if (strNew1 == strDefaultFont)
                            {
                                if (font.EastAsia == null)
                                    strFont = strDefaultFont;
                            }
                            else if (font.EastAsia != null)
                            {
                                strFont = font.EastAsia.Value;
                            }
                        }
                        else if (strFontKind == strBothKind)
                        {
                            if (font.EastAsia != null)
                            {
                                strFont = font.EastAsia.Value;
                                strAsciiFont = font.Ascii != null ? font.Ascii.Value : string.Empty;
                            }
                        }
                    }
                }

                // An expected value containing strSeparator is split into two alternatives around
                // its first occurrence. For example, if the trimmed text has length 5 and the
                // separator is at index 2, strExpected1 takes characters 0–1 and strExpected2
                // takes the 2 characters from index 3 (5 − 2 − 1 = 2).
                if (strNew1.IndexOf(strSeparator) >= 0)
                {
                    strExpected1 = strNew1.Trim().Substring(0, strNew1.Trim().IndexOf(strSeparator));
                    strExpected2 = strNew1.Trim().Substring(strNew1.Trim().IndexOf(strSeparator) + 1,
                        strNew1.Trim().Length - strNew1.Trim().IndexOf(strSeparator) - 1);
                }

                // Mode 0 scores when the fonts match and mode 5 scores when they differ. Any other
                // value of strOld returns 0.
                intMode = ParseInt(strOld);
                if (intMode == 0)
                {
                    //字体相同得分
                    if (strEnd == strBothKind)
                    {
                        if (strNew1.IndexOf(strSeparator) >= 0)
                        {
                            // For the combined kind, either half of strNew1 may match the East
                            // Asian font, and the ASCII font must also equal strStar. All of these
                            // strings are compared with strIgnored removed from both sides.
                            if ((strFont.Replace(strIgnored, "") == strExpected1.Replace(strIgnored, "")
                                || strFont.Replace(strIgnored, "") == strExpected2.Replace(strIgnored, ""))
                                && strAsciiFont.Replace(strIgnored, "") == strStar.Replace(strIgnored, ""))
                                return fltScor;
                        }
                        else if (strFont.Replace(strIgnored, "") == strNew1.Replace(strIgnored, "")
                            && strAsciiFont.Replace(strIgnored, "") == strStar.Replace(strIgnored, ""))
                        {
                            return fltScor;
                        }
                    }
                    else if (strNew1.IndexOf(strSeparator) >= 0)
                    {
                        if (strFont.Replace(strIgnored, "") == strExpected1.Replace(strIgnored, "")
                            || strFont.Replace(strIgnored, "") == strExpected2.Replace(strIgnored, ""))
                            return fltScor;
                    }
                    else if (strFont.Replace(strIgnored, "") == strNew1.Replace(strIgnored, ""))
                    {
                        return fltScor;
                    }
                }
                else if (intMode == 5)
                {
                    //字体不同得分
                    if (strEnd == strBothKind)
                    {
                        if (strNew1.IndexOf(strSeparator) >= 0)
                        {
                            // In mode 5 the resolved font must differ from every expected value,
                            // or, for the combined kind, the ASCII font from strStar. These
                            // comparisons remove strIgnored from both sides.
                            if ((strFont.Replace(strIgnored, "") != strExpected1.Replace(strIgnored, "")
                                && strFont.Replace(strIgnored, "") != strExpected2.Replace(strIgnored, ""))
                                || strAsciiFont.Replace(strIgnored, "") != strStar.Replace(strIgnored, ""))
                                return fltScor;
                        }
                        else if (strFont.Replace(strIgnored, "") != strNew1.Replace(strIgnored, "")
                            || strAsciiFont.Replace(strIgnored, "") != strStar.Replace(strIgnored, ""))
                        {
                            return fltScor;
                        }
                    }
                    else if (strNew1.IndexOf(strSeparator) >= 0)
                    {
                        if (strFont.Replace(strIgnored, "") != strExpected1.Replace(strIgnored, "")
                            && strFont.Replace(strIgnored, "") != strExpected2.Replace(strIgnored, ""))
                            return fltScor;
                    }
                    else if (strFont.Replace(strIgnored, "") != strNew1.Replace(strIgnored, ""))
                    {
                        return fltScor;
                    }
                }
            }
            catch
            {
                // Any exception during lookup or comparison ends with the same WriteError call and
                // a score of 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            //-------Word样式检查
            WriteError(strBackError, strError);
            // This line is reached when no rule matched or the mode is unknown, and the result is
            // 0.
            return 0f;
        }
    }
}
