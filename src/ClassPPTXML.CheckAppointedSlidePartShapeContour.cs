/*
 * Scores one exam check on one slide by finding a shape and comparing its outline width, given in
 * points, against a target. The rule r goes to getruler first. After that, instance fields pick
 * the slide by relationship id (strSlider), the search mode (strNew3), the shape key (strNew1),
 * the required text (strNew2), the width (strShape) and the score (fltScor). Every failure path,
 * including any exception, calls WriteError with strBackError and strError and yields 0. Only an
 * exact width match returns fltScor.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
   internal partial class ClassPPTXML { //用來讀PPTX檔  
    /// <summary>
    /// Returns fltScor when the first shape matching both key and text has an outline width equal
    /// to the target, and otherwise 0 after WriteError. The result depends on shared instance
    /// fields, so the call order with getruler matters.
    /// </summary>
    public float CheckAppointedSlidePartShapeContour(PresentationDocument pd, PPT_ScorePoint r) {
            bool IsMatched = false;
            // A null rule is rejected before getruler runs, so WriteError gets whatever
            // strBackError and strError held before this call.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else 
            getruler(r);
            // An exception in the search, such as reading Name.Value on a shape with no
            // NonVisualDrawingProperties or no Name, ends in the catch, which scores 0.
            try
            {
                SlidePart slidePart = (SlidePart)pd.PresentationPart.GetPartById(strSlider); 
                // The slide, its common data and its shape tree are each checked in turn. A
                // missing level records the error and scores 0.
                if (slidePart == null) {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Slide currentSlide = slidePart.Slide;               
                if (currentSlide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                CommonSlideData slideData = currentSlide.CommonSlideData;
                if (slideData == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                ShapeTree shapeTree = slideData.ShapeTree;
                if (shapeTree == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // A non-empty strNew3 selects matching on the shape name (strNew1). Otherwise
                // strNew1 is compared with the placeholder type.
                if (strNew3 != "" &&strNew3 != null)
                {   
                    IEnumerable<GroupShape> GroupShapes = shapeTree.Elements<GroupShape>();
                    // Top-level shapes are searched first; when none matches, shapes directly
                    // inside groups are searched. Groups nested inside a group are not entered.
                    {
                        IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> Shapes = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                        if ((Shapes == null || Shapes.Count() < 1) && GroupShapes.Count() < 1)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                        else
                        {
                            foreach (DocumentFormat.OpenXml.Presentation.Shape shape in Shapes)
                            {
                                NonVisualShapeProperties nvsp = shape.NonVisualShapeProperties;
                                // A shape is considered only when its
                                // ApplicationNonVisualDrawingProperties element is present, even
                                // though nothing in it is read here.
                                if (nvsp == null || nvsp.ApplicationNonVisualDrawingProperties == null)
                                {
                                    continue;
                                }
                                string strLayout = nvsp.NonVisualDrawingProperties.Name.Value;
                                if (strLayout == null || strLayout != strNew1)
                                {
                                    continue;
                                }
                                P.TextBody textBody = shape.TextBody;
                                // InnerText joins the text of all runs with no separator, so
                                // paragraphs "Hello" and "World" must match strNew2 as
                                // "HelloWorld".
                                if (textBody == null || textBody.InnerText == null || textBody.InnerText != strNew2)
                                {
                                    continue;
                                }
                                // From here the first shape with the right name and text decides
                                // the top-level result. A missing spPr or outline, or a width
                                // mismatch, ends the loop with IsMatched still false; later
                                // top-level shapes are not tried.
                                P.ShapeProperties myShapeProperties = shape.Elements<P.ShapeProperties>().FirstOrDefault();
                                if (myShapeProperties == null)
                                {
                                    break;
                                }
                                A.Outline myOutline = myShapeProperties.Elements<A.Outline>().FirstOrDefault();
                                if (myOutline == null)
                                {
                                    break;
                                }
                                // Outline width is held in EMUs, 12700 per point, so a strShape
                                // value of 3 must equal a width of 38100 exactly; 38099 fails. An
                                // outline with no width attribute leaves Width null and lands in
                                // the catch.
                                if (myOutline.Width.Value == ParseDouble(strShape) * 12700d)
                                {
                                    IsMatched = true;
                                }
                                break;
                            }
                        }
                    }
                    if (!IsMatched)
                    {
                        // Each break leaves only the inner loop, so every group gets its own first
                        // match. A later group can still set IsMatched after an earlier group
                        // failed, because IsMatched is never reset to false.
                        foreach (DocumentFormat.OpenXml.Presentation.GroupShape gs in GroupShapes)
                        { 
                            foreach (DocumentFormat.OpenXml.Presentation.Shape shape in gs.Elements<DocumentFormat.OpenXml.Presentation.Shape>())
                            { 
                                P.NonVisualShapeProperties nvsp = shape.NonVisualShapeProperties;
                                if (nvsp == null || nvsp.ApplicationNonVisualDrawingProperties == null)
                                {
                                    continue;
                                }
                                string strName = nvsp.NonVisualDrawingProperties.Name.Value;
                                if (strName == null || strName != strNew1)
                                {
                                    continue;
                                }
                                P.TextBody txBody = shape.TextBody; 
                                if (txBody == null || txBody.InnerText == null || txBody.InnerText != strNew2)
                                {
                                    continue;
                                }
                                P.ShapeProperties spPr = shape.Elements<P.ShapeProperties>().FirstOrDefault();
                                if (spPr == null)
                                {
                                    break;
                                }
                                A.Outline ln;
                                ln = spPr.Elements<A.Outline>().FirstOrDefault();
                                if (ln == null)
                                {
                                    break;
                                }
                                // Same exact EMU check as for ungrouped shapes: a target of 2
                                // points needs a width of 25400.
                                if (ln.Width.Value == ParseDouble(strShape) * 12700d)
                                {
                                    IsMatched = true;
                                }
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Placeholder mode searches top-level shapes only, and group contents are
                    // ignored.
                    IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> Shapes = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                    if (Shapes == null || Shapes.Count() < 1)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    foreach (DocumentFormat.OpenXml.Presentation.Shape shape in Shapes)
                    {
                        NonVisualShapeProperties nvsp = shape.NonVisualShapeProperties;
                        if (nvsp != null && nvsp.ApplicationNonVisualDrawingProperties != null)
                        {
                            DocumentFormat.OpenXml.Presentation.PlaceholderShape placeholderShape = nvsp.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                            if (placeholderShape != null && placeholderShape.Type != null)
                            {
                                DocumentFormat.OpenXml.Presentation.PlaceholderValues type = placeholderShape.Type.Value; 
                                // PlaceholderValues.ToString gives the enum member name, so
                                // strNew1 must be spelled like Title or CenteredTitle. Shapes with
                                // no placeholder or no type attribute are skipped.
                                if (type.ToString() == strNew1)
                                {
                                    DocumentFormat.OpenXml.Presentation.TextBody txBody = shape.TextBody;
                                    if (txBody != null && txBody.InnerText != null)
                                    {
                                        // A shape of the right type but with other text is passed
                                        // over and the search continues. The first one whose text
                                        // matches ends the loop whatever its width.
                                        if (txBody.InnerText == strNew2)
                                        {
                                            P.ShapeProperties spPr = shape.Elements<P.ShapeProperties>().FirstOrDefault();
                                            if (spPr == null)
                                            {
                                                break;
                                            }
                                            DocumentFormat.OpenXml.Drawing.Outline ln;
                                            ln = spPr.Elements<A.Outline>().FirstOrDefault();
                                            if (ln == null)
                                            {
                                                break;
                                            }
                                            // Exact EMU comparison again: 1.5 points needs a width
                                            // of 19050.
                                            if (ln.Width.Value == ParseDouble(strShape) * 12700d)
                                            {
                                                IsMatched = true;
                                            }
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
                // Any exception counts as a failed step, with the same error call and score as a
                // mismatch.
                WriteError(strBackError, strError);
                return 0;
            }
            // IsMatched is set only by an exact width match. Every other path that reaches here
            // records the error, including the case where no shape matched at all.
            if (IsMatched)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        } 
    }
}
