/*
 * Scores one check point against a presentation's theme by comparing the trimmed theme name, or
 * the theme's inner XML, of slide masters with expected strings in the strNew fields, choosing the
 * comparison by the number parsed from strOld. r is first passed to getruler, and only then are
 * strNew1, strNew2, strNew3, strOld and fltScor read. When strNew1 equals a fixed localized
 * string, masters numbered from 1 up to the slide count in the extended file properties are
 * checked in turn; otherwise only the master identified by strNew1 is checked. A pass returns
 * fltScor; every failing path returns 0 after calling WriteError with strBackError and strError.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_Mob(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            // Single pass/fail result. Any path that never assigns it leaves it false, so the
            // method returns 0: a mode other than those handled, a missing part, or mode 6 with a
            // non-matching strNew2.
            bool flag = false;

            // A null rule exits before getruler is called, with the same error report and zero
            // score as a failed check.
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // getruler receives r before any strNew or strOld field is read below, so the
            // comparisons rely on this call coming first.
            this.getruler(r);

            try
            {
                // Chooses between walking every numbered master and checking the single master
                // named by strNew1.
                if (AreStringsEqual(this.strNew1, Localization.Messages.e8Z2cyNK3(5320)))
                {
                    var filePropertiesPart = (ExtendedFilePropertiesPart)GetExtendedFilePropertiesPart(pd);
                    if (filePropertiesPart != null)
                    {
                        var properties = (DocumentFormat.OpenXml.ExtendedProperties.Properties)GetExtendedProperties(filePropertiesPart);
                        if (properties != null)
                        {
                            var slides = (DocumentFormat.OpenXml.ExtendedProperties.Slides)GetSlidesElement(properties);
                            if (slides != null && GetText(slides) != null)
                            {
                                // The loop bound is the Slides value from the extended file
                                // properties. A count of zero or less skips the loop, so flag
                                // stays false and the check fails.
                                int count = ParseInt(GetText(slides));
                                // Each index is turned into a string and used as the master
                                // identifier, so masters are looked up as "1", "2" and so on. A
                                // missing master, theme part, theme or theme name ends the loop
                                // and keeps the flag set by the previous master, or false if the
                                // first master is missing.
                                for (int slideIndex = 1; slideIndex <= count; slideIndex++)
                                {
                                    var slideMasterPart = (SlideMasterPart)GetSlideMasterPart(pd, IntToString(slideIndex));
                                    if (slideMasterPart == null)
                                    {
                                        break;
                                    }
                                    var themePart = (ThemePart)GetThemePart(slideMasterPart);
                                    if (themePart == null)
                                    {
                                        break;
                                    }
                                    var theme = (DocumentFormat.OpenXml.Drawing.Theme)GetTheme(themePart);
                                    if (theme == null || (OpenXmlComparableSimpleReference<string>)GetThemeName(theme) == null)
                                    {
                                        break;
                                    }
                                    // The name is trimmed so surrounding whitespace in the theme
                                    // does not break the equality tests.
                                    string text2 = (string)TrimString(((OpenXmlComparableSimpleReference<string>)GetThemeName(theme)).Value);
                                    // strOld is parsed again on every iteration. Values other than
                                    // 0, 5 and 6 leave flag unchanged.
                                    int mode = ParseInt(this.strOld);

                                    if (mode == 0)
                                    {
                                        // strNew2 may hold two accepted names joined by a
                                        // separator. For example, with the separator at index 3 of
                                        // a 7-character string, the parts are the substring from 0
                                        // of length 3 and the substring from 4 of length 3. A
                                        // separator at index 0, or an index not above 0, falls to
                                        // a whole-string compare.
                                        int index = FindIndexOf(this.strNew2, Localization.Messages.e8Z2cyNK3(608));
                                        if (index > 0)
                                        {
                                            flag = AreStringsEqual(GetSubstring(this.strNew2, 0, index), text2)
                                                || AreStringsEqual(GetSubstring(this.strNew2, index + 1, GetStringLength2(this.strNew2) - index - 1), text2);
                                        }
                                        else
                                        {
                                            flag = AreStringsEqual(this.strNew2, text2);
                                        }
                                        // Stopping at the first failing master keeps flag false,
                                        // so a later master cannot overwrite the failure. A true
                                        // result therefore means every master visited passed.
                                        if (!flag)
                                        {
                                            break;
                                        }
                                    }
                                    else if (mode == 5)
                                    {
                                        // A non-empty strNew3 turns mode 5 from a theme-name test
                                        // into a search of the theme XML, which passes when the
                                        // text is absent.
                                        if (AreStringsDifferent(this.strNew3, ""))
                                        {
                                            if (AreStringsEqual(this.strNew3, Localization.Messages.e8Z2cyNK3(5362)))
                                            {
                                                // The theme XML has a fixed substring removed and is
                                                // then lowercased before the search. When strNew3
                                                // equals a fixed value, a fixed search string is
                                                // used instead of strNew3.
                                                flag = !ContainsText(ToLowerCase(ReplaceText(GetInnerXml(theme).ToString(), Localization.Messages.e8Z2cyNK3(630), "")), Localization.Messages.e8Z2cyNK3(22272));
                                            }
                                            else
                                            {
                                                // Any other strNew3 gets the same removal and
                                                // lowercasing before it is searched for. The theme
                                                // name must also differ from a fixed name.
                                                flag = !ContainsText(ToLowerCase(ReplaceText(GetInnerXml(theme).ToString(), Localization.Messages.e8Z2cyNK3(630), "")), ToLowerCase(ReplaceText(this.strNew3, Localization.Messages.e8Z2cyNK3(630), "")))
                                                    && AreStringsDifferent(text2, Localization.Messages.e8Z2cyNK3(22308));
                                            }
                                        }
                                        else
                                        {
                                            // Without strNew3, the check passes only when the
                                            // theme name differs from every name listed in strNew2
                                            // and also from the fixed name.
                                            int index = FindIndexOf(this.strNew2, Localization.Messages.e8Z2cyNK3(608));
                                            if (index > 0)
                                            {
                                                flag = AreStringsDifferent(GetSubstring(this.strNew2, 0, index), text2)
                                                    && AreStringsDifferent(GetSubstring(this.strNew2, index + 1, GetStringLength2(this.strNew2) - index - 1), text2)
                                                    && AreStringsDifferent(text2, Localization.Messages.e8Z2cyNK3(22308));
                                            }
                                            else
                                            {
                                                flag = AreStringsDifferent(this.strNew2, text2)
                                                    && AreStringsDifferent(text2, Localization.Messages.e8Z2cyNK3(22308));
                                            }
                                        }
                                        // As in mode 0, the first failing master ends the loop
                                        // with flag false.
                                        if (!flag)
                                        {
                                            break;
                                        }
                                    }
                                    else if (mode == 6)
                                    {
                                        // Mode 6 acts only when strNew2 equals a fixed value;
                                        // otherwise this master leaves flag as it was.
                                        string text = (string)this.strNew2;
                                        if (AreStringsEqual(text, Localization.Messages.e8Z2cyNK3(22324)))
                                        {
                                            // Here lowercasing happens before the fixed substring
                                            // is removed, the reverse of the order used in mode 5.
                                            var themeXml = ReplaceText(ToLowerCase(GetInnerXml(theme).ToString()), Localization.Messages.e8Z2cyNK3(630), "");
                                            // All seven fixed substrings must be present in the
                                            // normalized XML. The && chain stops at the first one
                                            // that is missing.
                                            flag = ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22336))
                                                && ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22362))
                                                && ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22388))
                                                && ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22414))
                                                && ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22440))
                                                && ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22466))
                                                && ContainsText(themeXml, Localization.Messages.e8Z2cyNK3(22492));
                                            // A theme lacking any required substring ends the loop
                                            // with a failing result.
                                            if (!flag)
                                            {
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Single-master path: strNew1 itself is the identifier passed to
                    // GetSlideMasterPart, and any missing part leaves flag false.
                    var slideMasterPart2 = (SlideMasterPart)GetSlideMasterPart(pd, this.strNew1);
                    if (slideMasterPart2 != null)
                    {
                        var themePart2 = (ThemePart)GetThemePart(slideMasterPart2);
                        if (themePart2 != null)
                        {
                            var theme2 = (DocumentFormat.OpenXml.Drawing.Theme)GetTheme(themePart2);
                            if (theme2 != null && (OpenXmlComparableSimpleReference<string>)GetThemeName(theme2) != null)
                            {
                                string themeName = (string)TrimString(((OpenXmlComparableSimpleReference<string>)GetThemeName(theme2)).Value);
                                int mode = ParseInt(this.strOld);
                                // Same name test as mode 0 in the loop, applied once with no break
                                // needed.
                                if (mode == 0)
                                {
                                    int index = FindIndexOf(this.strNew2, Localization.Messages.e8Z2cyNK3(608));
                                    if (index > 0)
                                    {
                                        flag = AreStringsEqual(GetSubstring(this.strNew2, 0, index), themeName)
                                            || AreStringsEqual(GetSubstring(this.strNew2, index + 1, GetStringLength2(this.strNew2) - index - 1), themeName);
                                    }
                                    else
                                    {
                                        flag = AreStringsEqual(this.strNew2, themeName);
                                    }
                                }
                                else if (mode == 5)
                                {
                                    // Mode 5 here checks only the names in strNew2; it has neither
                                    // the strNew3 XML search nor the fixed-name exclusion of the
                                    // loop path. Modes other than 0 and 5 leave flag false.
                                    int index = FindIndexOf(this.strNew2, Localization.Messages.e8Z2cyNK3(608));
                                    if (index > 0)
                                    {
                                        flag = AreStringsDifferent(GetSubstring(this.strNew2, 0, index), themeName)
                                            && AreStringsDifferent(GetSubstring(this.strNew2, index + 1, GetStringLength2(this.strNew2) - index - 1), themeName);
                                    }
                                    else
                                    {
                                        flag = AreStringsDifferent(this.strNew2, themeName);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the part lookups, parsing or string helpers is reported and
                // scored as a failed check.
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }

            // Final gate shared by every branch: a false flag produces the error report and a zero
            // score.
            if (!flag)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // A pass awards the rule's full score as set up through getruler.
            return this.fltScor;
        }
    }
}
