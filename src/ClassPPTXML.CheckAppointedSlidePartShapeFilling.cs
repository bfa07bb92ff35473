/*
 * Scores one exam item by checking the fill of a single shape on a slide of an open presentation.
 * The item's settings come from the score point and are read as class fields. Those fields give
 * the slide key, how to match the shape (by name or by placeholder type), the text the shape must
 * contain, and the fill kind. The first shape that matches both the name or type and the text
 * decides the result. If it has the required picture or gradient fill, the method returns the
 * item's score. Every other outcome, including any exception, logs through WriteError and returns
 * 0.
 */
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Linq;
using System.Text;
using System.Data;



using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Data.Common;
using System.Data.SqlClient;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when the matched shape has the required fill, and 0 otherwise.
        /// </summary>
        public float CheckAppointedSlidePartShapeFilling(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            // Only a matched shape with the right fill sets this, and nothing resets it, so a
            // later non-matching group cannot undo a pass.
            bool pa = false;
            // A missing score point is logged and scores 0 without touching the document.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The str* fields and fltScor are read only after this call, so it has to come first.
            getruler(r);
            try
            {
                // This is a hard cast, so a value that is not a SlidePart throws
                // InvalidCastException and the catch returns 0. A null result falls through every
                // check below and ends in the 0 path at the bottom.
                var sl = GetSlidePart(pd, strSlider);
                if (sl != null)
                {
                    var sld = sl.Slide;
                    if (sld != null)
                    {
                        var slc = sld.CommonSlideData;
                        if (slc != null)
                        {
                            var slcsp = slc.ShapeTree;
                            if (slcsp != null)
                            {
                                // A non-empty strNew3 selects matching by shape name. An empty or
                                // null strNew3 selects matching by placeholder type in the last
                                // branch.
                                if (!(strNew3 == "" || strNew3 == null))
                                {
                                    // Top-level shapes are searched first; when none passes,
                                    // shapes directly inside groups are searched. Shapes in
                                    // nested groups are skipped.
                                    var gs = slcsp.Elements<GroupShape>();
                                    {
                                        var sps = slcsp.Elements<Shape>();
                                        if (!(sps == null || sps.Count() < 1))
                                        {
                                            foreach (var spsd in sps)
                                            {
                                                var nvp = spsd.NonVisualShapeProperties;
                                                // Shapes lacking application non-visual properties
                                                // are skipped, even though the name read below comes
                                                // from NonVisualDrawingProperties.
                                                if (nvp == null || nvp.ApplicationNonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                // If NonVisualDrawingProperties or its Name is
                                                // absent, this throws, and the catch turns the item
                                                // into 0.
                                                string id = spsd.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                                // This is a substring test. For example, strNew1
                                                // "Title" matches a shape named "Title 1".
                                                if (id == null || !id.Contains(strNew1))
                                                {
                                                    continue;
                                                }
                                                var txb = spsd.TextBody;
                                                // InnerText joins the text of all runs and
                                                // paragraphs, so the expected text can span
                                                // formatting runs.
                                                if (txb == null || txb.InnerText == null || !txb.InnerText.Contains(strNew2))
                                                {
                                                    continue;
                                                }
                                                var sp = spsd.Elements<ShapeProperties>().FirstOrDefault();
                                                if (sp == null)
                                                {
                                                    // The first shape matching both name and text
                                                    // decides the item. Without shape properties there
                                                    // is no fill to check, so the search stops.
                                                    break;
                                                }
                                                string fill = strOld;
                                                // strOld picks the fill kind by comparing it with
                                                // table strings 4120 and 4112. A value equal to
                                                // neither leaves pa false.
                                                if (fill == StringTable.Strings.GetString(4120))
                                                {
                                                    // The match counts when a BlipFill is a direct child
                                                    // of the shape properties.
                                                    if (sp.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault() != null)
                                                    {
                                                        pa = true;
                                                    }
                                                }
                                                else if (fill == StringTable.Strings.GetString(4112))
                                                {
                                                    // For the 4112 kind, a GradientFill must be a direct
                                                    // child of the shape properties.
                                                    if (sp.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault() != null)
                                                    {
                                                        pa = true;
                                                    }
                                                }
                                                // The search ends after the first matching shape
                                                // whether its fill passed or not, so later
                                                // top-level shapes with the same name and text
                                                // are ignored.
                                                break;
                                            }
                                        }
                                    }
                                    if (!pa)
                                    {
                                        // The group branch repeats the top-level name, text and
                                        // fill tests, but its break leaves only the current group.
                                        foreach (var gsd in gs)
                                        {
                                            // Only this group's direct Shape children are scanned.
                                            foreach (var spsd in gsd.Elements<Shape>())
                                            {
                                                var nvp = spsd.NonVisualShapeProperties;
                                                if (nvp == null || nvp.ApplicationNonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                string id = spsd.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                                if (id == null || !id.Contains(strNew1))
                                                {
                                                    continue;
                                                }
                                                var txb = spsd.TextBody;
                                                if (txb == null || txb.InnerText == null || !txb.InnerText.Contains(strNew2))
                                                {
                                                    continue;
                                                }
                                                var shapePr = spsd.Elements<ShapeProperties>().FirstOrDefault();
                                                if (shapePr == null)
                                                {
                                                    // A matched shape with no properties ends this
                                                    // group's scan only, and the next group is still
                                                    // searched.
                                                    break;
                                                }
                                                string fill = strOld;
                                                if (fill == StringTable.Strings.GetString(4120))
                                                {
                                                    if (shapePr.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault() != null)
                                                    {
                                                        pa = true;
                                                    }
                                                }
                                                else if (fill == StringTable.Strings.GetString(4112))
                                                {
                                                    if (shapePr.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault() != null)
                                                    {
                                                        pa = true;
                                                    }
                                                }
                                                // Ending the scan here moves on to the next group,
                                                // so a matching shape in a later group can still set
                                                // pa.
                                                break;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Placeholder matching always looks at top-level shapes only,
                                    // whether or not groups exist.
                                    var spsw = slcsp.Elements<Shape>();
                                    if (!(spsw == null || spsw.Count() < 1))
                                    {
                                        foreach (var spswd in spsw)
                                        {
                                            var nvp = spswd.NonVisualShapeProperties;
                                            if (nvp == null || nvp.ApplicationNonVisualDrawingProperties == null)
                                            {
                                                continue;
                                            }
                                            var phsp_w = spswd.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                                            // Non-placeholder shapes, and placeholders without an
                                            // explicit type, are never candidates.
                                            if (phsp_w == null || phsp_w.Type == null)
                                            {
                                                continue;
                                            }
                                            // The enum member name is compared exactly, and
                                            // case-sensitively, with strNew1. For example, a title
                                            // placeholder gives "Title".
                                            string pht_w = phsp_w.Type.Value.ToString();
                                            if (pht_w != strNew1)
                                            {
                                                continue;
                                            }
                                            var txb = spswd.TextBody;
                                            // Like the name branch, the shape's combined text must
                                            // contain strNew2.
                                            if (txb == null || txb.InnerText == null || !txb.InnerText.Contains(strNew2))
                                            {
                                                continue;
                                            }
                                            var sp = spswd.Elements<ShapeProperties>().FirstOrDefault();
                                            if (sp == null)
                                            {
                                                // The first shape matching type and text decides the
                                                // item. A missing ShapeProperties ends the search
                                                // with no score.
                                                break;
                                            }
                                            string fill = strOld;
                                            // The same fill-kind selection applies as in the
                                            // name-matching branches.
                                            if (fill == StringTable.Strings.GetString(4120))
                                            {
                                                if (sp.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault() != null)
                                                {
                                                    pa = true;
                                                }
                                            }
                                            else if (fill == StringTable.Strings.GetString(4112))
                                            {
                                                if (sp.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault() != null)
                                                {
                                                    pa = true;
                                                }
                                            }
                                            // Only the first placeholder of the right type that
                                            // contains the expected text is checked.
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the document access above, such as a failed cast or a missing
                // Name, is logged and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // pa is true only when a matched shape had the fill kind named by strOld.
            if (pa == true)
            {
                return fltScor;
            }
            // Missing slide parts, no matching shape, a wrong fill or an unknown fill kind all end
            // here with a logged error and 0.
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
