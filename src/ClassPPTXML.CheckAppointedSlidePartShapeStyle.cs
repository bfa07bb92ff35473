/*
 * Scores one style check on a PowerPoint slide. After getruler(r) has run, the slide named by
 * strSlider is opened and its shape tree is searched for the first shape whose name or placeholder
 * type matches strNew1 and whose text equals strNew2. The lookup mode depends on strNew3: a
 * non-empty value other than one resource string means lookup by name, otherwise lookup by
 * placeholder type. For the found shape, the scheme colours behind its line, fill, effect and font
 * references are read and compared, together with strOld, against resource strings. A full match
 * returns fltScor; a null score point, no match or any exception calls WriteError with
 * strBackError and strError and returns 0.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    //定义类处理PPT练习题
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Keeps the JIT from inlining this method, so it always runs as its own frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartShapeStyle(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set only when a found shape passes every colour test; it stays false when no shape
            // matches, so the method falls through to the error path at the end.
            bool haveStyle = false;

            // Checked before getruler, so a null score point is never passed on; the error text
            // written is whatever strBackError and strError hold at that moment.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // Must run before the try block, because every field read below (strSlider, strNew1,
            // strNew2, strNew3, strOld, fltScor) is used only after this call.
            getruler(r);

            // Everything that touches the document sits inside this try. A failed cast, a null
            // reference on a missing element or any SDK exception ends in the catch below and
            // scores 0.
            try
            {
                // strSlider is used as a relationship id of the presentation part; the cast throws
                // if that id points at a part that is not a slide.
                DocumentFormat.OpenXml.Packaging.SlidePart sprt = (DocumentFormat.OpenXml.Packaging.SlidePart)pd.PresentationPart.GetPartById(strSlider);
                // Each step yields null when the level above is null, so a slide without common
                // data or a shape tree simply leaves haveStyle false.
                DocumentFormat.OpenXml.Presentation.Slide sld = sprt == null ? null : sprt.Slide;
                DocumentFormat.OpenXml.Presentation.CommonSlideData csd = sld == null ? null : sld.CommonSlideData;
                DocumentFormat.OpenXml.Presentation.ShapeTree spt = csd == null ? null : csd.ShapeTree;

                if (spt != null)
                {
                    // Chooses the search mode. If strNew3 holds something other than this resource
                    // string and is neither empty nor null, strNew1 is a shape name; otherwise
                    // strNew1 is a placeholder type name.
                    if (strNew3 != StringResources.Texts.e8Z2cyNK3(16786) && strNew3 != "" && strNew3 != null)
                    {
                        IEnumerable<DocumentFormat.OpenXml.Presentation.GroupShape> grshps = spt.Elements<DocumentFormat.OpenXml.Presentation.GroupShape>();
                        // Only direct children of the tree are counted; if at least one group
                        // exists, top-level shapes are not searched at all in this mode.
                        if (grshps == null || grshps.Count() < 1)
                        {
                            IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> sps = spt.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                            if (sps != null && sps.Count() > 0)
                            {
                                foreach (DocumentFormat.OpenXml.Presentation.Shape item_10 in sps)
                                {
                                    DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nvsp = item_10.NonVisualShapeProperties;
                                    // Shapes lacking non-visual or application non-visual
                                    // properties cannot be identified and are skipped.
                                    if (nvsp == null || nvsp.ApplicationNonVisualDrawingProperties == null) continue;

                                    // The name comparison is exact and case-sensitive; a missing
                                    // NonVisualDrawingProperties or Name throws and is handled by
                                    // the catch.
                                    string shapeName = item_10.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                    if (shapeName == null || shapeName != strNew1) continue;

                                    DocumentFormat.OpenXml.Presentation.TextBody grf = item_10.TextBody;
                                    // InnerText joins the text of all runs with no separator, so a
                                    // body with paragraphs "Hello" and "World" compares as
                                    // "HelloWorld"; strNew2 must match that joined string exactly.
                                    if (grf == null || grf.InnerText == null || grf.InnerText != strNew2) continue;

                                    // From here the first shape matching both name and text
                                    // decides the result: a missing ShapeProperties or style ends
                                    // the search with haveStyle still false.
                                    if (item_10.Elements<DocumentFormat.OpenXml.Presentation.ShapeProperties>().FirstOrDefault() == null) break;

                                    // The style is read from the shape's own children, not from
                                    // inside its shape properties.
                                    DocumentFormat.OpenXml.Presentation.ShapeStyle s = item_10.Elements<DocumentFormat.OpenXml.Presentation.ShapeStyle>().FirstOrDefault();
                                    if (s == null) break;

                                    // Each colour stays an empty string when its reference is not
                                    // read.
                                    string lineColor = "";
                                    string fillColor = "";
                                    string effectColor = "";
                                    string fontColor = "";

                                    DocumentFormat.OpenXml.Drawing.LineReference line = s.Elements<DocumentFormat.OpenXml.Drawing.LineReference>().FirstOrDefault();
                                    // The helper's result is cast to SchemeColor and the name of
                                    // its Val enum member is taken; a result of another type, or
                                    // null, throws and leads to the catch.
                                    if (line != null)
                                        lineColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(line)).Val.Value.ToString();

                                    DocumentFormat.OpenXml.Drawing.FillReference pa = s.Elements<DocumentFormat.OpenXml.Drawing.FillReference>().FirstOrDefault();
                                    if (pa != null)
                                        fillColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(pa)).Val.Value.ToString();

                                    DocumentFormat.OpenXml.Drawing.EffectReference elements = s.Elements<DocumentFormat.OpenXml.Drawing.EffectReference>().FirstOrDefault();
                                    if (line != null)
                                        effectColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(elements)).Val.Value.ToString();

                                    DocumentFormat.OpenXml.Drawing.FontReference font = s.Elements<DocumentFormat.OpenXml.Drawing.FontReference>().FirstOrDefault();
                                    // The font colour comes from GetFontReferenceSchemeColor
                                    // rather than the style-matrix helper used for line, fill and
                                    // effect.
                                    if (line != null)
                                        fontColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetFontReferenceSchemeColor(font)).Val.Value.ToString();

                                    // All five tests must hold: strOld must equal one resource
                                    // string, line, fill and effect must share one expected colour
                                    // name, and the font must match another.
                                    if (strOld == StringResources.Texts.e8Z2cyNK3(16800)
                                        && lineColor == StringResources.Texts.e8Z2cyNK3(16832)
                                        && fillColor == StringResources.Texts.e8Z2cyNK3(16832)
                                        && effectColor == StringResources.Texts.e8Z2cyNK3(16832)
                                        && fontColor == StringResources.Texts.e8Z2cyNK3(16850))
                                    {
                                        haveStyle = true;
                                    }
                                    // Stops after the first shape whose name and text match,
                                    // whether or not its colours passed.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            // Only shapes directly inside each top-level group are visited; nested
                            // groups are not entered.
                            foreach (DocumentFormat.OpenXml.Presentation.GroupShape grshp in grshps)
                            {
                                foreach (DocumentFormat.OpenXml.Presentation.Shape item_10 in grshp.Elements<DocumentFormat.OpenXml.Presentation.Shape>())
                                {
                                    DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nvsp = item_10.NonVisualShapeProperties;
                                    if (nvsp == null || nvsp.ApplicationNonVisualDrawingProperties == null) continue;

                                    string shapeName = item_10.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                    if (shapeName == null || shapeName != strNew1) continue;

                                    DocumentFormat.OpenXml.Presentation.TextBody grf = item_10.TextBody;
                                    if (grf == null || grf.InnerText == null || grf.InnerText != strNew2) continue;

                                    if (item_10.Elements<DocumentFormat.OpenXml.Presentation.ShapeProperties>().FirstOrDefault() == null) break;

                                    DocumentFormat.OpenXml.Presentation.ShapeStyle s = item_10.Elements<DocumentFormat.OpenXml.Presentation.ShapeStyle>().FirstOrDefault();
                                    if (s == null) break;

                                    string lineColor = "";
                                    string fillColor = "";
                                    string effectColor = "";
                                    string fontColor = "";

                                    DocumentFormat.OpenXml.Drawing.LineReference line = s.Elements<DocumentFormat.OpenXml.Drawing.LineReference>().FirstOrDefault();
                                    if (line != null)
                                        lineColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(line)).Val.Value.ToString();

                                    DocumentFormat.OpenXml.Drawing.FillReference pa = s.Elements<DocumentFormat.OpenXml.Drawing.FillReference>().FirstOrDefault();
                                    if (pa != null)
                                        fillColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(pa)).Val.Value.ToString();

                                    DocumentFormat.OpenXml.Drawing.EffectReference elements = s.Elements<DocumentFormat.OpenXml.Drawing.EffectReference>().FirstOrDefault();
                                    if (line != null)
                                        effectColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(elements)).Val.Value.ToString();

                                    DocumentFormat.OpenXml.Drawing.FontReference font = s.Elements<DocumentFormat.OpenXml.Drawing.FontReference>().FirstOrDefault();
                                    if (line != null)
                                        fontColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetFontReferenceSchemeColor(font)).Val.Value.ToString();

                                    if (strOld == StringResources.Texts.e8Z2cyNK3(16800)
                                        && lineColor == StringResources.Texts.e8Z2cyNK3(16832)
                                        && fillColor == StringResources.Texts.e8Z2cyNK3(16832)
                                        && effectColor == StringResources.Texts.e8Z2cyNK3(16832)
                                        && fontColor == StringResources.Texts.e8Z2cyNK3(16850))
                                    {
                                        haveStyle = true;
                                    }
                                    // This break leaves only the current group's loop, and the
                                    // next group is still searched. A matching shape in any group
                                    // can therefore set haveStyle, and a later failure never
                                    // clears it.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Placeholder mode: groups are ignored and only top-level shapes are
                        // checked.
                        IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> sps = spt.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                        if (sps != null && sps.Count() > 0)
                        {
                            foreach (DocumentFormat.OpenXml.Presentation.Shape item_10 in sps)
                            {
                                DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nvsp = item_10.NonVisualShapeProperties;
                                if (nvsp == null || nvsp.ApplicationNonVisualDrawingProperties == null) continue;

                                DocumentFormat.OpenXml.Presentation.PlaceholderShape placeholder = nvsp.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                                // Shapes that are not placeholders, and placeholders without an
                                // explicit type attribute, are skipped.
                                if (placeholder == null || placeholder.Type == null) continue;

                                DocumentFormat.OpenXml.Presentation.PlaceholderValues placeholderType = placeholder.Type.Value;
                                // The enum member name is compared; for example,
                                // PlaceholderValues.Title gives "Title", so strNew1 must spell the
                                // member name exactly.
                                if (placeholderType.ToString() != strNew1) continue;

                                DocumentFormat.OpenXml.Presentation.TextBody grf = item_10.TextBody;
                                if (grf == null || grf.InnerText == null || grf.InnerText != strNew2) continue;

                                DocumentFormat.OpenXml.Presentation.ShapeProperties spp = item_10.Elements<DocumentFormat.OpenXml.Presentation.ShapeProperties>().FirstOrDefault();
                                if (spp == null) break;

                                // In this mode too the style is read from the shape's own
                                // children, beside spp.
                                DocumentFormat.OpenXml.Presentation.ShapeStyle s = item_10.Elements<DocumentFormat.OpenXml.Presentation.ShapeStyle>().FirstOrDefault();
                                if (s == null) break;

                                string lineColor = "";
                                string fillColor = "";
                                string effectColor = "";
                                string fontColor = "";

                                DocumentFormat.OpenXml.Drawing.LineReference line = s.Elements<DocumentFormat.OpenXml.Drawing.LineReference>().FirstOrDefault();
                                if (line != null)
                                    lineColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(line)).Val.Value.ToString();

                                DocumentFormat.OpenXml.Drawing.FillReference pa = s.Elements<DocumentFormat.OpenXml.Drawing.FillReference>().FirstOrDefault();
                                if (pa != null)
                                    fillColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(pa)).Val.Value.ToString();

                                DocumentFormat.OpenXml.Drawing.EffectReference elements = s.Elements<DocumentFormat.OpenXml.Drawing.EffectReference>().FirstOrDefault();
                                if (line != null)
                                    effectColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetSchemeColor(elements)).Val.Value.ToString();

                                DocumentFormat.OpenXml.Drawing.FontReference font = s.Elements<DocumentFormat.OpenXml.Drawing.FontReference>().FirstOrDefault();
                                if (line != null)
                                    fontColor = ((DocumentFormat.OpenXml.Drawing.SchemeColor)GetFontReferenceSchemeColor(font)).Val.Value.ToString();

                                if (strOld == StringResources.Texts.e8Z2cyNK3(16800)
                                    && lineColor == StringResources.Texts.e8Z2cyNK3(16832)
                                    && fillColor == StringResources.Texts.e8Z2cyNK3(16832)
                                    && effectColor == StringResources.Texts.e8Z2cyNK3(16832)
                                    && fontColor == StringResources.Texts.e8Z2cyNK3(16850))
                                {
                                    haveStyle = true;
                                }
                                // As in the other modes, the first placeholder matching both type
                                // and text ends the search.
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during the lookup counts as a wrong answer and is reported the
                // same way as a failed match.
                WriteError(strBackError, strError);
                return 0;
            }

            // Reached when no shape matched, the matched shape lacked properties or a style, or a
            // colour differed.
            if (!haveStyle)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // fltScor is returned unchanged; this method never scales it.
            return fltScor;
        }
    }
}
