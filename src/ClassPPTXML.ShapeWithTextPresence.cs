/*
 * One scoring check. It loads the rule into the class's fields through getruler and inspects
 * the slide that strSlider selects. It returns fltScor when its condition holds; otherwise it
 * passes strBackError and strError to WriteError and returns 0. The check looks
 * for a shape, matched by name or by placeholder type, whose text equals strNew2, and strOld can
 * invert its result. Any exception is scored as a failed check and is never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {


        /// <summary>
        /// Scores whether the chosen slide has a shape whose text equals strNew2. The shape is
        /// found by its name strNew1 when strNew3 is non-empty, or by its placeholder type name
        /// strNew1 when strNew3 is null or empty. When strOld converts to false the outcome is
        /// inverted, so the check then passes only if no such shape is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartIsContainAppointedTypeShape(PresentationDocument pd, PPT_ScorePoint r)
        {
            // flag holds the match result, which may later be inverted by strOld.
            bool flag = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // getruler runs before strSlider, strNew1, strNew2, strNew3 and strOld are read.
            getruler(r);
            try
            {
                // A missing slide part, slide, common slide data or shape tree leaves flag false
                // and the check fails, whatever strOld says.
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = slidePart.Slide;
                    if (slide != null)
                    {
                        CommonSlideData commonSlideData = slide.CommonSlideData;
                        if (commonSlideData != null)
                        {
                            ShapeTree shapeTree = commonSlideData.ShapeTree;
                            if (shapeTree != null)
                            {
                                // A non-empty strNew3 only chooses name-based matching; its value
                                // is not compared anywhere in this method.
                                if (!Equals(strNew3, "") && strNew3 != null)
                                {
                                    // If the shape tree has any top-level group, only shapes
                                    // directly inside groups are searched and ungrouped shapes are
                                    // ignored; otherwise only top-level shapes are searched.
                                    IEnumerable<GroupShape> list = shapeTree.Elements<GroupShape>();
                                    if (list == null || list.Count() < 1)
                                    {
                                        IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                                        if (shapes != null && shapes.Count() >= 1)
                                        {
                                            foreach (Shape shape in shapes)
                                            {
                                                // A shape is considered only when both non-visual
                                                // property blocks exist, even though only the
                                                // drawing-properties name is read.
                                                NonVisualShapeProperties nonVisualShapeProperties = shape.NonVisualShapeProperties;
                                                if (nonVisualShapeProperties == null)
                                                {
                                                    continue;
                                                }
                                                if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                string shapeName = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                                if (shapeName == null)
                                                {
                                                    continue;
                                                }
                                                // The name comparison is exact and case-sensitive.
                                                if (!Equals(shapeName, strNew1))
                                                {
                                                    continue;
                                                }
                                                TextBody textBody = shape.TextBody;
                                                if (textBody == null)
                                                {
                                                    continue;
                                                }
                                                if (textBody.InnerText == null)
                                                {
                                                    continue;
                                                }
                                                // InnerText concatenates every text run of the body,
                                                // so the whole text, across paragraphs, must equal
                                                // strNew2.
                                                if (!Equals(textBody.InnerText, strNew2))
                                                {
                                                    continue;
                                                }
                                                flag = true;
                                                break;
                                            }
                                            // Convert.ToBoolean accepts "True" or "False" in any
                                            // case, and false flips the result so that an absent
                                            // shape scores. The flip is applied only when the
                                            // slide has at least one top-level shape, so a slide
                                            // with none fails either way.
                                            if (!Convert.ToBoolean(strOld))
                                            {
                                                if (flag)
                                                {
                                                    flag = false;
                                                }
                                                else
                                                {
                                                    flag = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each group's direct child shapes are scanned; the break
                                        // leaves only the inner loop, so later groups are still
                                        // visited but flag stays true once it is set.
                                        foreach (GroupShape groupShape in list)
                                        {
                                            foreach (Shape current in groupShape.Elements<Shape>())
                                            {
                                                NonVisualShapeProperties nonVisualShapeProperties = current.NonVisualShapeProperties;
                                                if (nonVisualShapeProperties == null)
                                                {
                                                    continue;
                                                }
                                                if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                string shapeName = current.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                                if (shapeName == null)
                                                {
                                                    continue;
                                                }
                                                if (!Equals(shapeName, strNew1))
                                                {
                                                    continue;
                                                }
                                                TextBody textBody = current.TextBody;
                                                if (textBody == null)
                                                {
                                                    continue;
                                                }
                                                if (textBody.InnerText == null)
                                                {
                                                    continue;
                                                }
                                                if (!Equals(textBody.InnerText, strNew2))
                                                {
                                                    continue;
                                                }
                                                flag = true;
                                                break;
                                            }
                                        }
                                        // In the grouped case the inversion is applied even when
                                        // no group contained any shape.
                                        if (!Convert.ToBoolean(strOld))
                                        {
                                            if (flag)
                                            {
                                                flag = false;
                                            }
                                            else
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With strNew3 null or empty, shapes are matched by
                                    // placeholder type instead of by name.
                                    IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                                    if (shapes != null && shapes.Count() >= 1)
                                    {
                                        foreach (Shape shape in shapes)
                                        {
                                            NonVisualShapeProperties nonVisualShapeProperties = shape.NonVisualShapeProperties;
                                            if (nonVisualShapeProperties == null)
                                            {
                                                continue;
                                            }
                                            if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                            {
                                                continue;
                                            }
                                            // Only shapes that carry a placeholder with an
                                            // explicit type can match; all others are skipped.
                                            PlaceholderShape placeholderShape = shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                                            if (placeholderShape == null || placeholderShape.Type == null)
                                            {
                                                continue;
                                            }
                                            // The placeholder type is compared by its enum member
                                            // name; for example, strNew1 "Title" matches a
                                            // placeholder whose type is Title.
                                            PlaceholderValues value = placeholderShape.Type.Value;
                                            if (!value.ToString().Equals(strNew1))
                                            {
                                                continue;
                                            }
                                            TextBody textBody = shape.TextBody;
                                            if (textBody == null)
                                            {
                                                continue;
                                            }
                                            if (textBody.InnerText == null)
                                            {
                                                continue;
                                            }
                                            // The text rule is the same as in the name-based
                                            // branches: the full InnerText must equal strNew2.
                                            if (!Equals(textBody.InnerText, strNew2))
                                            {
                                                continue;
                                            }
                                            flag = true;
                                            break;
                                        }
                                        // As above, the inversion is applied only when the slide
                                        // has at least one top-level shape.
                                        if (!Convert.ToBoolean(strOld))
                                        {
                                            if (flag)
                                            {
                                                flag = false;
                                            }
                                            else
                                            {
                                                flag = true;
                                            }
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
                // A conversion failure of strOld, or any other exception, scores 0 with an error
                // entry.
                WriteError(strBackError, strError);
                return 0f;
            }
            // The final flag, after any inversion, decides between fltScor and the error entry
            // with 0.
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
