/*
 * Scores one check on a presentation: it locates a shape on the slide whose relationship id is in
 * strSlider. It returns fltScor when that shape's ShapeProperties hold the fill element selected
 * by strOld, and 0 otherwise. A non-empty strNew3 selects matching by shape name containing
 * strNew1; an empty or null strNew3 selects matching by placeholder type text equal to strNew1.
 * Both ways also require the shape text to contain strNew2. A null r, an exception, or no matching
 * fill each call WriteError with strBackError and strError before returning 0.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO.Compression;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// getruler(r) runs before any str field or fltScor is read, and a null r returns 0 without
        /// touching pd.
        /// </summary>
        public float CheckAppointedSlidePartShapeFilling(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Only a found fill element sets this, and nothing clears it afterwards, so one hit
            // anywhere in the search decides the score.
            bool isDoneFlag = false;

            // Each group of locals serves one of the three search loops below; cockos is shared by
            // all three.
            DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nonVisualShapeProperties = null;
            string rof = null;
            TextBody textBody = null;
            ShapeProperties shapeProperties = null;
            string cockos = null;

            DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nonVisualShapeProperties1 = null;
            string rof1 = null;
            TextBody textBody1 = null;
            ShapeProperties shapeProperties1 = null;

            DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nonVisualShapeProperties2 = null;
            DocumentFormat.OpenXml.Presentation.PlaceholderShape placeholderShape2 = null;
            DocumentFormat.OpenXml.Presentation.PlaceholderValues placeholderValue2 = default(DocumentFormat.OpenXml.Presentation.PlaceholderValues);
            TextBody textBody2 = null;
            ShapeProperties shapeProperties2 = null;

            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Any exception inside the walk lands in the catch and scores 0, for example a shape
            // with no name attribute at the Name.Value reads.
            try
            {
                // GetPartById resolves strSlider as a relationship id of the presentation part; an
                // id naming a part that is not a slide fails the cast and is caught below.
                SlidePart slidePart = (SlidePart)pd.PresentationPart.GetPartById((string)strSlider);
                // A missing slide, common data or shape tree leaves shapeTree null, so no search
                // runs, isDoneFlag stays false and the result is 0.
                DocumentFormat.OpenXml.Presentation.Slide slide = slidePart != null ? slidePart.Slide : null;
                DocumentFormat.OpenXml.Presentation.CommonSlideData commonSlideData = slide != null ? slide.CommonSlideData : null;
                DocumentFormat.OpenXml.Presentation.ShapeTree shapeTree = commonSlideData != null ? commonSlideData.ShapeTree : null;

                if (shapeTree != null)
                {
                    // The empty-string test comes before the null test, and both orders give the
                    // same result here.
                    if ((string)strNew3 != "" && strNew3 != null)
                    {
                        IEnumerable<GroupShape> gs = shapeTree.Elements<GroupShape>();
                        // Without group shapes only top-level shapes are searched; otherwise the
                        // grouped branch runs.
                        if (gs == null || gs.Count() < 1)
                        {
                            IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                            if (shapes != null && shapes.Count() > 0)
                            {
                                foreach (Shape item in shapes)
                                {
                                    nonVisualShapeProperties = item.NonVisualShapeProperties;
                                    if (nonVisualShapeProperties == null) continue;
                                    if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null) continue;

                                    // A substring test follows, so strNew1 of "Rect" would accept
                                    // a shape named "Rectangle 3".
                                    rof = item.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                    if (rof == null) continue;
                                    if (!rof.Contains((string)strNew1)) continue;

                                    textBody = item.TextBody;
                                    if (textBody == null) continue;
                                    // InnerText joins all runs and paragraphs of the body, so
                                    // strNew2 can be found even when the words sit in separate
                                    // runs.
                                    if (textBody.InnerText == null) continue;
                                    if (!textBody.InnerText.Contains((string)strNew2)) continue;

                                    shapeProperties = item.Elements<ShapeProperties>().FirstOrDefault();
                                    if (shapeProperties != null)
                                    {
                                        // strOld is compared with the message strings for keys
                                        // 6056 and 6048; any other value leaves isDoneFlag
                                        // unchanged.
                                        cockos = (string)strOld;
                                        if (cockos == Localization.Messages.e8Z2cyNK3(6056))
                                        {
                                            // Only the presence of a picture fill element is
                                            // checked, not its content.
                                            if (shapeProperties.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault() != null) isDoneFlag = true;
                                        }
                                        else if (cockos == Localization.Messages.e8Z2cyNK3(6048))
                                        {
                                            if (shapeProperties.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault() != null) isDoneFlag = true;
                                        }
                                    }
                                    // The loop stops at the first shape that passes the name and
                                    // text filters, whether or not its fill matched, so later
                                    // shapes are never examined.
                                    break;
                                }
                            }
                        }
                        else
                        {
                            foreach (GroupShape g in gs)
                            {
                                // Each group's direct child shapes come first, followed by every
                                // top-level shape, so top-level shapes are scanned again for each
                                // group. Shapes inside nested groups are never reached.
                                IEnumerable<Shape> shapes = g.Elements<Shape>().Concat(shapeTree.Elements<Shape>());
                                foreach (Shape item in shapes)
                                {
                                    nonVisualShapeProperties1 = item.NonVisualShapeProperties;
                                    if (nonVisualShapeProperties1 == null) continue;
                                    if (nonVisualShapeProperties1.ApplicationNonVisualDrawingProperties == null) continue;

                                    rof1 = item.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                    if (rof1 == null) continue;
                                    if (!rof1.Contains((string)strNew1)) continue;

                                    textBody1 = item.TextBody;
                                    if (textBody1 == null) continue;
                                    if (textBody1.InnerText == null) continue;
                                    if (!textBody1.InnerText.Contains((string)strNew2)) continue;

                                    shapeProperties1 = item.Elements<ShapeProperties>().FirstOrDefault();
                                    if (shapeProperties1 != null)
                                    {
                                        cockos = (string)strOld;
                                        if (cockos == Localization.Messages.e8Z2cyNK3(6056))
                                        {
                                            if (shapeProperties1.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault() != null) isDoneFlag = true;
                                        }
                                        else if (cockos == Localization.Messages.e8Z2cyNK3(6048))
                                        {
                                            if (shapeProperties1.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault() != null) isDoneFlag = true;
                                        }
                                    }
                                    // This break leaves only the inner loop, so the next group
                                    // starts a fresh scan. A flag set by an earlier group still
                                    // holds.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch matches by placeholder type instead of by name.
                        IEnumerable<Shape> ss = shapeTree.Elements<Shape>();
                        if (ss != null && ss.Count() > 0)
                        {
                            foreach (Shape item in ss)
                            {
                                nonVisualShapeProperties2 = item.NonVisualShapeProperties;
                                if (nonVisualShapeProperties2 == null) continue;
                                if (nonVisualShapeProperties2.ApplicationNonVisualDrawingProperties == null) continue;

                                placeholderShape2 = nonVisualShapeProperties2.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                                // Shapes that are not placeholders, or whose placeholder carries
                                // no type attribute, are skipped.
                                if (placeholderShape2 == null || placeholderShape2.Type == null) continue;

                                placeholderValue2 = placeholderShape2.Type.Value;
                                // The text of the type value must equal strNew1 exactly, with case
                                // taken into account.
                                if (placeholderValue2.ToString() != (string)strNew1) continue;

                                textBody2 = item.TextBody;
                                if (textBody2 == null) continue;
                                if (textBody2.InnerText == null) continue;
                                if (!textBody2.InnerText.Contains((string)strNew2)) continue;

                                shapeProperties2 = item.Elements<ShapeProperties>().FirstOrDefault();
                                if (shapeProperties2 != null)
                                {
                                    cockos = (string)strOld;
                                    if (cockos == Localization.Messages.e8Z2cyNK3(6056))
                                    {
                                        if (shapeProperties2.Elements<DocumentFormat.OpenXml.Drawing.BlipFill>().FirstOrDefault() != null) isDoneFlag = true;
                                    }
                                    else if (cockos == Localization.Messages.e8Z2cyNK3(6048))
                                    {
                                        if (shapeProperties2.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().FirstOrDefault() != null) isDoneFlag = true;
                                    }
                                    else if (cockos == Localization.Messages.e8Z2cyNK3(6040))
                                    {
                                        if (shapeProperties2.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().FirstOrDefault() != null) isDoneFlag = true;
                                    }
                                }
                                // As in the other branches, only the first shape passing the type
                                // and text filters is judged.
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A failure anywhere in the walk is reported and scored as 0, exactly like a
                // missing fill.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Reached also when no shape passed the filters, so "no such shape" and "wrong fill"
            // give the same 0 and error report.
            if (!isDoneFlag)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The full score is returned unchanged; no partial credit is given.
            return fltScor;
        }
    }
}
