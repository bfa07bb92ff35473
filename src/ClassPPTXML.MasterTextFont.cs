/*
 * Scores one check on a presentation: it finds a slide master selected by the rule fields, reads
 * its theme name, and checks the fonts set for certain placeholders.
 * CheckAppointedSlideMasterPartThemeBySlidePartformatFont first calls getruler with the score
 * point, then reads the fields strSlider, strOld, strNew1, strNew2, strNew3 and strShape. strOld
 * picks the mode. Mode 0 matches the theme name, then looks for a font in the matching layout's
 * placeholder list styles and falls back to the master's text styles. Mode 5 passes only when the
 * theme name differs. IsAppointedFontInDefaultRunProperties does the font comparison; a pass
 * returns fltScor, and every other path writes strBackError/strError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when the chosen mode's test passes, else 0. Nothing escapes as an
        /// exception, since the catch turns any failure into an error write and a 0. Examples are a
        /// non-numeric strOld, a null layout name or a null TextBody. The flag starts false, so any
        /// strOld other than 0 or 5 also scores 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlideMasterPartThemeBySlidePartformatFont(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blHaveAppointFormatInRenewPPT = false;
            try
            {
                // A null score point cannot set up the rule fields, so it scores 0 at once.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Runs before any of the str* fields are read below.
                getruler(r);
                // If no master is found, or it has no theme or theme name, the flag stays false
                // and the result is 0.
                SlideMasterPart spl = GetSlideMasterPart(pd, strSlider);
                if (spl != null)
                {
                    Presentation.SlideMaster pr = spl.SlideMaster;
                    int sdmc = pr.SlideLayoutIdList.Count();
                    ThemePart thp = spl.ThemePart;
                    if (thp != null)
                    {
                        Theme Thence = thp.Theme;
                        if (Thence != null && Thence.Name != null)
                        {
                            // Zero-width spaces in the theme name become ordinary spaces, and the
                            // ends are trimmed, so an invisible character does not break the
                            // comparison.
                            string FontS = Thence.Name.Value.Replace('\u200b', ' ').Trim();
                            // Convert.ToInt32 throws on text that is not a number, which lands in
                            // the catch and scores 0.
                            switch (Convert.ToInt32(strOld))
                            {
                                case 0:
                                    {
                                        // Both sides are lowercased and stripped of the "亜"
                                        // character before comparing, so the match ignores case
                                        // and that character. The "Inter" replacements run after
                                        // lowercasing.
                                        if (strNew1.ToString().ToLower().Replace("Inter", "").Replace("亜", "").Replace("Inter", "") == FontS.ToString().ToLower().Replace("Inter", "").Replace("亜", "").Replace("Inter", ""))
                                        {
                                            // Walks every layout of the master. Only a layout
                                            // whose common slide data name equals strNew2 is
                                            // searched; the flag breaks out of this loop as soon
                                            // as one layout passes.
                                            foreach (SlideLayoutPart item in spl.SlideLayoutParts)
                                            {
                                                Presentation.CommonSlideData csd = item.SlideLayout.Elements<Presentation.CommonSlideData>().FirstOrDefault();
                                                // A layout without common slide data is skipped. A
                                                // layout with data but no Name attribute would throw
                                                // here and end in the catch.
                                                if (csd == null || csd.Name.Value.ToString() != strNew2)
                                                {
                                                    continue;
                                                }
                                                Presentation.ShapeTree shtree = csd.Elements<Presentation.ShapeTree>().FirstOrDefault();
                                                if (shtree == null)
                                                {
                                                    continue;
                                                }
                                                IEnumerable<Presentation.Shape> pss = shtree.Elements<Presentation.Shape>();
                                                // A layout with a shape tree but no shapes is
                                                // skipped without enumerating further.
                                                if (pss.FirstOrDefault() == null)
                                                {
                                                    continue;
                                                }
                                                foreach (Presentation.Shape shape in pss)
                                                {
                                                    // Shapes fall into two groups: placeholders that
                                                    // carry an explicit type go through the strShape
                                                    // type list, and all others go to the else branch.
                                                    if (shape != null
                                                        && shape.NonVisualShapeProperties != null
                                                        && shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties != null
                                                        && shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape != null
                                                        && shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type != null)
                                                    {
                                                        // strShape may list several placeholder types
                                                        // separated by '|'. For example, a value of two
                                                        // names joined by '|' lets either type match.
                                                        string[] shapeTypes = strShape.Split(new char[] { '|' });
                                                        for (int k = 0; k < shapeTypes.Length; k++)
                                                        {
                                                            Presentation.PlaceholderValues Typos = shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Type.Value;
                                                            // The shape's placeholder type is compared by its
                                                            // string form against each listed name, and only an
                                                            // exact match goes on to the font test.
                                                            if (Typos.ToString() != shapeTypes[k])
                                                            {
                                                                continue;
                                                            }
                                                            ListStyle lst = shape.TextBody.Elements<ListStyle>().FirstOrDefault();
                                                            // Unless strSlider equals the message text keyed
                                                            // 5708, the list styles of layout shapes are never
                                                            // examined. In that case the search falls through to
                                                            // the master text styles.
                                                            if (lst == null || strSlider != Localization.Messages.e8Z2cyNK3(5708))
                                                            {
                                                                continue;
                                                            }
                                                            Level1ParagraphProperties l1 = lst.Elements<Level1ParagraphProperties>().FirstOrDefault();
                                                            if (l1 == null)
                                                            {
                                                                continue;
                                                            }
                                                            DefaultRunProperties defru = l1.Elements<DefaultRunProperties>().FirstOrDefault();
                                                            if (defru == null)
                                                            {
                                                                continue;
                                                            }
                                                            string TypoF7 = "";
                                                            string TypoTypeface = "";
                                                            // The split needs "亜" after position 0. For strNew3
                                                            // = "Aaa亜Bbb", IndexOf is 3, so TypoF7 = "Aaa" and
                                                            // TypoTypeface = Substring(4, 7 - 3 - 1) = "Bbb".
                                                            // "亜Bbb" or "Aaa" are not split, and the whole
                                                            // string becomes TypoF7.
                                                            if (strNew3.IndexOf("亜") > 0)
                                                            {
                                                                TypoF7 = strNew3.Substring(0, strNew3.IndexOf("亜"));
                                                                TypoTypeface = strNew3.Substring(strNew3.IndexOf("亜") + 1, strNew3.Length - strNew3.IndexOf("亜") - 1);
                                                            }
                                                            else
                                                            {
                                                                TypoF7 = strNew3;
                                                            }
                                                            if (IsAppointedFontInDefaultRunProperties(defru, TypoF7, TypoTypeface))
                                                            {
                                                                blHaveAppointFormatInRenewPPT = true;
                                                                // This only leaves the loop over strShape types; the
                                                                // checks after the shape loop and the layout loop
                                                                // carry the exit out further.
                                                                break;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // This branch also handles placeholders that have an
                                                        // index but no type. It does not consult strShape,
                                                        // so any indexed placeholder whose level-1 fonts
                                                        // match can set the flag.
                                                        Presentation.PlaceholderShape phs = shape?.NonVisualShapeProperties?.ApplicationNonVisualDrawingProperties?.PlaceholderShape;
                                                        // A shape that is not a placeholder at all, or one
                                                        // without an index, is skipped here.
                                                        if (phs == null || phs.Index == null)
                                                        {
                                                            continue;
                                                        }
                                                        ListStyle lst = shape.TextBody.Elements<ListStyle>().FirstOrDefault();
                                                        if (lst == null || strSlider != Localization.Messages.e8Z2cyNK3(5708))
                                                        {
                                                            continue;
                                                        }
                                                        Level1ParagraphProperties l1 = lst.Elements<Level1ParagraphProperties>().FirstOrDefault();
                                                        if (l1 == null)
                                                        {
                                                            continue;
                                                        }
                                                        DefaultRunProperties defru = l1.Elements<DefaultRunProperties>().FirstOrDefault();
                                                        if (defru == null)
                                                        {
                                                            continue;
                                                        }
                                                        string TypoF7 = "";
                                                        string TypoTypeface = "";
                                                        // Unlike the typed branch, there is no else here.
                                                        // When strNew3 has no "亜" after position 0, both
                                                        // parts stay empty, and the helper compares the
                                                        // Latin typeface with the whole strNew3.
                                                        if (strNew3.IndexOf("亜") > 0)
                                                        {
                                                            TypoF7 = strNew3.Substring(0, strNew3.IndexOf("亜"));
                                                            TypoTypeface = strNew3.Substring(strNew3.IndexOf("亜") + 1, strNew3.Length - strNew3.IndexOf("亜") - 1);
                                                        }
                                                        if (IsAppointedFontInDefaultRunProperties(defru, TypoF7, TypoTypeface))
                                                        {
                                                            blHaveAppointFormatInRenewPPT = true;
                                                        }
                                                    }
                                                    // Stops scanning the remaining shapes of this layout
                                                    // once a match is found.
                                                    if (blHaveAppointFormatInRenewPPT)
                                                    {
                                                        break;
                                                    }
                                                }
                                                if (blHaveAppointFormatInRenewPPT)
                                                {
                                                    break;
                                                }
                                            }

                                            // This fallback runs only when no layout shape
                                            // matched. It reads the master's own title or body
                                            // text style instead.
                                            if (!blHaveAppointFormatInRenewPPT)
                                            {
                                                Presentation.TextStyles myts = pr.TextStyles;
                                                if (myts != null)
                                                {
                                                    Level1ParagraphProperties l1 = null;
                                                    // strShape is compared to fixed message texts. Two
                                                    // of them select the title style and one selects the
                                                    // body style. Any other value leaves l1 null, so the
                                                    // fallback cannot pass.
                                                    if (strShape == Localization.Messages.e8Z2cyNK3(22530) || strShape == Localization.Messages.e8Z2cyNK3(22582))
                                                    {
                                                        Presentation.TitleStyle tsdt = myts.TitleStyle;
                                                        if (tsdt != null)
                                                        {
                                                            l1 = tsdt.Level1ParagraphProperties;
                                                        }
                                                    }
                                                    else if (strShape == Localization.Messages.e8Z2cyNK3(22544))
                                                    {
                                                        Presentation.BodyStyle bsdt = myts.BodyStyle;
                                                        if (bsdt != null)
                                                        {
                                                            l1 = bsdt.Level1ParagraphProperties;
                                                        }
                                                    }
                                                    // A missing style or level-1 properties simply
                                                    // leaves the flag false.
                                                    if (l1 != null)
                                                    {
                                                        DefaultRunProperties defru = l1.Elements<DefaultRunProperties>().FirstOrDefault();
                                                        if (defru != null)
                                                        {
                                                            string TypoF7 = "";
                                                            string TypoTypeface = "";
                                                            if (strNew3.IndexOf("亜") > 0)
                                                            {
                                                                TypoF7 = strNew3.Substring(0, strNew3.IndexOf("亜"));
                                                                TypoTypeface = strNew3.Substring(strNew3.IndexOf("亜") + 1, strNew3.Length - strNew3.IndexOf("亜") - 1);
                                                            }
                                                            else
                                                            {
                                                                TypoF7 = strNew3;
                                                            }
                                                            // Here the helper's result is assigned directly, so
                                                            // a non-match keeps the flag false.
                                                            blHaveAppointFormatInRenewPPT = IsAppointedFontInDefaultRunProperties(defru, TypoF7, TypoTypeface);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        break;
                                    }
                                case 5:
                                    {
                                        // The comparison is exact and case-sensitive, without the
                                        // trimming and lowercasing used by mode 0. Identical names
                                        // therefore fail this mode.
                                        if (strNew1 != FontS)
                                        {
                                            blHaveAppointFormatInRenewPPT = true;
                                        }

                                        break;
                                    }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the check ends with the same error write and zero score as
                // a failed check.
                WriteError(strBackError, strError);
                return 0;
            }

            // Both modes report success only through this flag, so the error is written exactly
            // once for any failed path.
            if (!blHaveAppointFormatInRenewPPT)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }

        /// <summary>
        /// Chooses a comparison by which of the two name parts are non-empty. When both are set,
        /// the first East Asian font must equal TypoF7 and the first Latin font must equal
        /// TypoTypeface. When only TypoF7 is set, the East Asian font alone is tested. Otherwise
        /// the first Latin font is compared with the field strNew3, not with the arguments.
        /// </summary>
        private bool IsAppointedFontInDefaultRunProperties(DefaultRunProperties defru, string TypoF7, string TypoTypeface)
        {
            // Both halves came from a "亜" split, so both font kinds must be present on the run
            // properties.
            if (TypoF7 != "" && TypoTypeface != "")
            {
                IEnumerable<EastAsianFont> eap = defru.Elements<EastAsianFont>();
                // Missing East Asian fonts mean the pair cannot match.
                if (eap == null || eap.Count() <= 0)
                {
                    return false;
                }

                EastAsianFont epp = eap.FirstOrDefault();
                if (epp != null || epp.Typeface != null)
                {
                    IEnumerable<LatinFont> lfp = defru.Elements<LatinFont>();
                    // Only the first Latin font element counts, even if there are several.
                    if (lfp != null && lfp.Count() > 0)
                    {
                        LatinFont lfe = lfp.FirstOrDefault();
                        // Both typefaces must match exactly and case-sensitively. For "Aaa亜Bbb"
                        // that means East Asian "Aaa" and Latin "Bbb".
                        return lfe != null && lfe.Typeface != null && epp.Typeface.Value.ToString() == TypoF7 && lfe.Typeface.Value.ToString() == TypoTypeface;
                    }
                }
                return false;
            }

            // This is the case where the caller passed the whole strNew3 as TypoF7. The name is
            // treated as an East Asian typeface only.
            if (TypoF7 != "" && TypoTypeface == "")
            {
                IEnumerable<EastAsianFont> eap = defru.Elements<EastAsianFont>();
                if (eap != null && eap.Count() > 0)
                {
                    EastAsianFont epp = eap.FirstOrDefault();
                    // A missing typeface attribute counts as a mismatch rather than an error.
                    return epp != null && epp.Typeface != null && epp.Typeface.Value.ToString() == TypoF7;
                }
                return false;
            }

            // It is reached only when TypoF7 is empty, as after the untyped-placeholder branch
            // with no split. The raw strNew3 field is then matched against the Latin font.
            IEnumerable<LatinFont> latinFonts = defru.Elements<LatinFont>();
            if (latinFonts != null && latinFonts.Count() > 0)
            {
                LatinFont latinFont = latinFonts.FirstOrDefault();
                // The match is an exact string comparison with the first Latin font's typeface;
                // the absence of a Latin font returns false below.
                return latinFont != null && latinFont.Typeface != null && latinFont.Typeface.Value.ToString() == strNew3;
            }
            return false;
        }
    }
}
