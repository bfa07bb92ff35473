/*
 * Scores a presentation check on a slide master's theme and layouts. The public method returns
 * fltScor when SlideLayoutWordArtMatches succeeds and 0 otherwise, and it calls WriteError on a
 * null rule, any exception or a failed match. The matcher finds the master named by strSlider,
 * reads its theme name, and branches on strOld as an integer. In mode 0 the normalized theme name
 * must equal strNew1, and the first layout named strNew2 must hold a placeholder of type strShape
 * whose level-one run properties carry an effect list containing two expected markers. In mode 5
 * the check passes when the theme name differs from strNew1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;


namespace GalneRa
{
    partial class ClassPPTXML
    {
        public float Huandengpian_SlideLayoutWordArt(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool num2 = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // getruler(r) runs before matching, and the matcher reads instance fields such as
                // strSlider, strOld, strNew1 and strShape.
                getruler(r);
                num2 = SlideLayoutWordArtMatches(pd);
            }
            catch
            {
                // Any exception while matching lands here and scores 0, for example a missing
                // TextBody, a null layout Name, or a strOld that Convert.ToInt32 cannot parse.
                WriteError(strBackError, strError);
                return 0f;
            }

            if (!num2)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }

        private bool SlideLayoutWordArtMatches(PresentationDocument pd)
        {
            SlideMasterPart slidemasterPart = GetSlideMasterPart(pd, strSlider);
            if (slidemasterPart == null)
            {
                return false;
            }
            slidemasterPart.SlideMaster.SlideLayoutIdList.Count();
            ThemePart themePart = slidemasterPart.ThemePart;
            if (themePart == null)
            {
                return false;
            }
            Theme theme = themePart.Theme;
            if (theme == null || theme.Name == null)
            {
                return false;
            }
            // Zero-width spaces become ordinary spaces, so Trim strips them at the ends and a name
            // padded with U+200B still compares equal.
            string text3 = theme.Name.Value.Replace('\u200B', ' ').Trim();
            // strOld selects the mode, and only 0 and 5 can succeed.
            switch (Convert.ToInt32(strOld))
            {
                case 0:
                    // Both names are lowercased and stripped of the same localized fragments, so
                    // case and those fragments do not affect the comparison.
                    string expectedName = strNew1.ToString().ToLower()
                        .Replace(Localization.Messages.GetString(630), "")
                        .Replace(Localization.Messages.GetString(22518), "")
                        .Replace(Localization.Messages.GetString(630), "");
                    string actualName = text3.ToString().ToLower()
                        .Replace(Localization.Messages.GetString(630), "")
                        .Replace(Localization.Messages.GetString(22518), "")
                        .Replace(Localization.Messages.GetString(630), "");
                    if (expectedName != actualName)
                    {
                        return false;
                    }
                    // Layouts are scanned in part order. The first layout named strNew2 decides
                    // the result, because its shape loop ends in return false.
                    foreach (SlideLayoutPart slideLayoutPart in slidemasterPart.SlideLayoutParts)
                    {
                        CommonSlideData commonSlideData = slideLayoutPart.SlideLayout.Elements<CommonSlideData>().FirstOrDefault<CommonSlideData>();
                        if (commonSlideData == null)
                        {
                            // A layout without common slide data fails the whole check, even if a
                            // later layout would match.
                            return false;
                        }
                        if (commonSlideData.Name.Value.ToString() != strNew2)
                        {
                            continue;
                        }
                        ShapeTree shapeTree = commonSlideData.Elements<ShapeTree>().FirstOrDefault<ShapeTree>();
                        if (shapeTree == null)
                        {
                            return false;
                        }
                        IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> enumerable = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                        // An empty shape tree in the chosen layout fails the check.
                        if (enumerable.FirstOrDefault<DocumentFormat.OpenXml.Presentation.Shape>() == null)
                        {
                            return false;
                        }
                        foreach (DocumentFormat.OpenXml.Presentation.Shape shape in enumerable)
                        {
                            if (shape == null || shape.NonVisualShapeProperties == null || shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                            {
                                continue;
                            }
                            PlaceholderShape placeholderShape = shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                            if (placeholderShape == null || placeholderShape.Type == null)
                            {
                                continue;
                            }
                            PlaceholderValues placeholderValues = placeholderShape.Type.Value;
                            // The placeholder type is compared with strShape by its string form.
                            // Shapes that are not placeholders, or have no type, are skipped.
                            if (placeholderValues.ToString() != strShape)
                            {
                                continue;
                            }
                            ListStyle listStyle = shape.TextBody.Elements<ListStyle>().FirstOrDefault<ListStyle>();
                            if (listStyle == null)
                            {
                                return false;
                            }
                            string b = strSlider;
                            // The effect test runs only when strSlider equals localized string
                            // 5708. Otherwise every matching shape is skipped, and the result is
                            // false at the end of the layout.
                            if (b != Localization.Messages.GetString(5708))
                            {
                                continue;
                            }
                            Level1ParagraphProperties level1ParagraphProperties = listStyle.Elements<Level1ParagraphProperties>().FirstOrDefault<Level1ParagraphProperties>();
                            if (level1ParagraphProperties == null)
                            {
                                return false;
                            }
                            DefaultRunProperties defaultRunProperties = level1ParagraphProperties.Elements<DefaultRunProperties>().FirstOrDefault<DefaultRunProperties>();
                            if (defaultRunProperties == null)
                            {
                                return false;
                            }
                            EffectList effectList = defaultRunProperties.Elements<EffectList>().FirstOrDefault<EffectList>();
                            // A missing effect list moves on to the next shape instead of failing.
                            if (effectList == null)
                            {
                                continue;
                            }
                            b = strNew3;
                            // Evaluation continues only when strNew3 is non-null and has zero
                            // length.
                            if (b == null || b.Length != 0)
                            {
                                continue;
                            }
                            // The effect list's inner XML, with the fragment removed and
                            // lowercased, must contain both localized markers for the check to
                            // pass.
                            string effectXml = effectList.InnerXml.ToString().Replace(Localization.Messages.GetString(630), "").ToLower();
                            if (!effectXml.Contains(Localization.Messages.GetString(26198)))
                            {
                                continue;
                            }
                            if (!effectXml.Contains(Localization.Messages.GetString(27090)))
                            {
                                continue;
                            }
                            return true;
                        }
                        // Reached when no shape in the chosen layout passed every test.
                        return false;
                    }
                    // No layout carried the name strNew2.
                    return false;
                case 5:
                    // Mode 5 compares the raw strNew1 with the cleaned theme name, without
                    // lowercasing, and passes only when the two differ.
                    return strNew1 != text3;
                default:
                    return false;
            }
        }
    }
}
