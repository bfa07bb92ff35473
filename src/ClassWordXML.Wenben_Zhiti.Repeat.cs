/*
 * Scores one font rule against a Word document. For each index listed in strNew3, it finds the
 * font in effect for the text matched through strNew2, trying four sources in order: the run's own
 * properties, the paragraph's style, the default style of type strStyleType, and finally the
 * document-wide default run fonts. The found name is compared with the expected value in strNew1,
 * which may hold two alternatives around strSplit. strOld decides whether a match (0) or a
 * mismatch (5) earns fltScor. The first index that qualifies returns the score at once; otherwise
 * WriteError runs and 0 is returned.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor or 0, never a partial score. The class-level values it reads (strNew1,
        /// strNew2, strNew3, strEnd, strOld, strStar, fltScor) are shared state, not parameters.
        /// </summary>
        private float Wenben_Zhiti(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // Declared outside the loop, these keep their values across indexes, but they are only
            // assigned when strNew1 contains strSplit.
            string strLeft = "";
            string strRight = "";
            // A missing rule returns 0 at once, without calling getruler or WriteError.
            if (r == null)
            {
                return 0;
            }
            // Runs before any of the class-level str fields are read below.
            getruler(r);
            try
            {
                string strTypeAscii = StringResources.Literals.e8Z2cyNK3(40706);
                string strTypeEastAsia = StringResources.Literals.e8Z2cyNK3(22740);
                string strTypeAll = StringResources.Literals.e8Z2cyNK3(40720);
                string strDefaultFont = StringResources.Literals.e8Z2cyNK3(40750);
                string strSplit = StringResources.Literals.e8Z2cyNK3(608);
                string strStyleType = StringResources.Literals.e8Z2cyNK3(40684);

                // Splitting never yields zero elements, so an empty strNew3 still gives one pass
                // with an empty key, which goes through ParseInt like any other.
                string[] strArr = strNew3.Split('|');
                for (int i = 0; i < strArr.Length; i++)
                {
                    string strKey = strArr[i];
                    // This explicit cast throws if the helper returns some other element type; the
                    // catch below then turns that into a score of 0.
                    var prop = (RunProperties)GetParagraphRunPropertiesByText(doc, strNew2, ParseInt(strKey));
                    string strFontName = string.Empty;
                    string strAsciiName = string.Empty;
                    RunFonts styleRunFonts = null;
                    // strType is reloaded from strEnd at each of the four lookup levels, so all
                    // levels share the same branch.
                    string strType;

                    //段落本身的字体
                    if (prop != null)
                    {
                        styleRunFonts = prop.RunFonts;
                        if (styleRunFonts != null)
                        {
                            // The value of strEnd picks one of three branches. Any other value
                            // leaves strFontName empty here, so the later levels are tried.
                            strType = strEnd;
                            if (strType == strTypeAscii)
                            {
                                if (styleRunFonts.Ascii != null)
                                {
                                    strFontName = styleRunFonts.Ascii.Value;
                                }
                            }
                            else if (strType == strTypeEastAsia)
                            {
                                // When the expected font is strDefaultFont, a run with no EastAsia
                                // attribute counts as using that default. This stops the search at
                                // the run level.
                                if (strNew1 == strDefaultFont)
                                {
                                    if (styleRunFonts.EastAsia == null)
                                    {
                                        strFontName = strDefaultFont;
                                    }
                                    else
                                    {
                                        strFontName = styleRunFonts.EastAsia.Value;
                                    }
                                }
                                else if (styleRunFonts.EastAsia != null)
                                {
                                    strFontName = styleRunFonts.EastAsia.Value;
                                }
                            }
                            else if (strType == strTypeAll)
                            {
                                // At the run level, strTypeAll accepts strDefaultFont when
                                // EastAsia is absent. The three later levels only fill the names
                                // when EastAsia is present.
                                if (strNew1 == strDefaultFont)
                                {
                                    if (styleRunFonts.EastAsia == null)
                                    {
                                        strFontName = strDefaultFont;
                                        strAsciiName = styleRunFonts.Ascii != null ? styleRunFonts.Ascii.Value : string.Empty;
                                    }
                                }
                                else if (styleRunFonts.EastAsia != null)
                                {
                                    strFontName = styleRunFonts.EastAsia.Value;
                                    strAsciiName = styleRunFonts.Ascii != null ? styleRunFonts.Ascii.Value : string.Empty;
                                }
                            }
                        }
                    }

                    //段落样式的字体
                    if (strFontName == string.Empty)
                    {
                        // The paragraph lookup takes the same text and index as the run lookup, so
                        // both refer to the same matched location.
                        var paragraphProp = (ParagraphProperties)FindParagraphPropertiesByText(doc, strNew2, ParseInt(strKey));
                        if (paragraphProp != null && paragraphProp.ParagraphStyleId != null)
                        {
                            // The style id is read through Val.Value. If either is null, the
                            // exception lands in the catch and the whole call scores 0.
                            var styleProp = (StyleRunProperties)FindStyleFontRunProperties(doc, paragraphProp.ParagraphStyleId.Val.Value);
                            if (styleProp != null)
                            {
                                styleRunFonts = styleProp.RunFonts;
                                if (styleRunFonts != null)
                                {
                                    strType = strEnd;
                                    if (strType == strTypeAscii)
                                    {
                                        if (styleRunFonts.Ascii != null)
                                        {
                                            strFontName = styleRunFonts.Ascii.Value;
                                        }
                                    }
                                    else if (strType == strTypeEastAsia)
                                    {
                                        if (strNew1 == strDefaultFont)
                                        {
                                            if (styleRunFonts.EastAsia == null)
                                            {
                                                strFontName = strDefaultFont;
                                            }
                                            else
                                            {
                                                strFontName = styleRunFonts.EastAsia.Value;
                                            }
                                        }
                                        else if (styleRunFonts.EastAsia != null)
                                        {
                                            strFontName = styleRunFonts.EastAsia.Value;
                                        }
                                    }
                                    else if (strType == strTypeAll)
                                    {
                                        // Unlike the run level, a missing EastAsia here leaves
                                        // both names empty, so the search moves on to the default
                                        // style.
                                        if (styleRunFonts.EastAsia != null)
                                        {
                                            strFontName = styleRunFonts.EastAsia.Value;
                                            strAsciiName = styleRunFonts.Ascii != null ? styleRunFonts.Ascii.Value : string.Empty;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    //默认样式的字体
                    if (strFontName == string.Empty)
                    {
                        // This third level is only reached when neither the run nor its paragraph
                        // style produced a font name.
                        var style = (Style)GetTypeDefaultStyle(doc, strStyleType);
                        if (style != null && style.StyleRunProperties != null)
                        {
                            styleRunFonts = style.StyleRunProperties.RunFonts;
                            if (styleRunFonts != null)
                            {
                                strType = strEnd;
                                if (strType == strTypeAscii)
                                {
                                    if (styleRunFonts.Ascii != null)
                                    {
                                        strFontName = styleRunFonts.Ascii.Value;
                                    }
                                }
                                else if (strType == strTypeEastAsia)
                                {
                                    if (strNew1 == strDefaultFont)
                                    {
                                        if (styleRunFonts.EastAsia == null)
                                        {
                                            strFontName = strDefaultFont;
                                        }
                                        else
                                        {
                                            strFontName = styleRunFonts.EastAsia.Value;
                                        }
                                    }
                                    else if (styleRunFonts.EastAsia != null)
                                    {
                                        strFontName = styleRunFonts.EastAsia.Value;
                                    }
                                }
                                else if (strType == strTypeAll)
                                {
                                    if (styleRunFonts.EastAsia != null)
                                    {
                                        strFontName = styleRunFonts.EastAsia.Value;
                                        strAsciiName = styleRunFonts.Ascii != null ? styleRunFonts.Ascii.Value : string.Empty;
                                    }
                                }
                            }
                        }
                    }

                    //文档默认字体
                    if (strFontName == string.Empty)
                    {
                        // This is the last fallback. If it also yields nothing, strFontName stays
                        // empty and is compared as an empty string below.
                        styleRunFonts = (RunFonts)GetDefaultDocRunFonts(doc);
                        if (styleRunFonts != null)
                        {
                            strType = strEnd;
                            if (strType == strTypeAscii)
                            {
                                if (styleRunFonts.Ascii != null)
                                {
                                    strFontName = styleRunFonts.Ascii.Value;
                                }
                            }
                            else if (strType == strTypeEastAsia)
                            {
                                // At this level, an EastAsia value combined with strNew1 equal to
                                // strDefaultFont leaves strFontName empty.
                                if (strNew1 == strDefaultFont)
                                {
                                    if (styleRunFonts.EastAsia == null)
                                    {
                                        strFontName = strDefaultFont;
                                    }
                                }
                                else if (styleRunFonts.EastAsia != null)
                                {
                                    strFontName = styleRunFonts.EastAsia.Value;
                                }
                            }
                            else if (strType == strTypeAll)
                            {
                                if (styleRunFonts.EastAsia != null)
                                {
                                    strFontName = styleRunFonts.EastAsia.Value;
                                    strAsciiName = styleRunFonts.Ascii != null ? styleRunFonts.Ascii.Value : string.Empty;
                                }
                            }
                        }
                    }

                    // blnSplit tests the untrimmed strNew1, while the two halves are cut from the
                    // trimmed copy.
                    bool blnSplit = strNew1.IndexOf(strSplit) >= 0;
                    if (blnSplit)
                    {
                        // Example: if the trimmed text has length 7 and strSplit starts at index
                        // 3, strLeft is characters 0 to 2 (length 3). strRight starts at index 4
                        // with length 7 - 3 - 1 = 3, so exactly one character at the split
                        // position is dropped.
                        strLeft = strNew1.Trim().Substring(0, strNew1.Trim().IndexOf(strSplit));
                        strRight = strNew1.Trim().Substring(strNew1.Trim().IndexOf(strSplit) + 1, strNew1.Trim().Length - strNew1.Trim().IndexOf(strSplit) - 1);
                    }

                    // Only 0 (score on match) and 5 (score on mismatch) are handled. Any other
                    // value means no index can return the score, and the method falls through to
                    // 0.
                    int intOld = ParseInt(strOld);
                    if (intOld == 0)
                    {
                        // In the strTypeAll case a match also needs strAsciiName to equal strStar.
                        // A font that matches but has a different or empty Ascii name does not
                        // score.
                        if (strEnd == strTypeAll)
                        {
                            if (blnSplit)
                            {
                                // With alternatives, matching either side of strSplit is enough.
                                if ((strFontName == strLeft || strFontName == strRight) && strAsciiName == strStar)
                                {
                                    return fltScor;
                                }
                            }
                            else if (strFontName == strNew1 && strAsciiName == strStar)
                            {
                                return fltScor;
                            }
                        }
                        else
                        {
                            if (blnSplit)
                            {
                                if (strFontName == strLeft || strFontName == strRight)
                                {
                                    return fltScor;
                                }
                            }
                            else if (strFontName == strNew1)
                            {
                                return fltScor;
                            }
                        }
                    }
                    else if (intOld == 5)
                    {
                        // This mode scores when the resolved font differs from what strNew1
                        // expects.
                        if (strEnd == strTypeAll)
                        {
                            if (blnSplit)
                            {
                                // For strTypeAll, a wrong Ascii name alone is enough to score,
                                // even when the East Asian name matches one of the alternatives.
                                if ((strFontName != strLeft && strFontName != strRight) || strAsciiName != strStar)
                                {
                                    return fltScor;
                                }
                            }
                            else if (strFontName != strNew1 || strAsciiName != strStar)
                            {
                                return fltScor;
                            }
                        }
                        else
                        {
                            if (blnSplit)
                            {
                                // Both alternatives must differ for a mismatch to count.
                                if (strFontName != strLeft && strFontName != strRight)
                                {
                                    return fltScor;
                                }
                            }
                            else if (strFontName != strNew1)
                            {
                                return fltScor;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, even on a later index after earlier indexes failed to qualify,
                // ends the call with 0 after logging.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached only when no index qualified; the same WriteError call runs here as in the
            // catch.
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
