/*
 * Scores one check on a slide: it finds a shape by name fragment (or by placeholder type) and text
 * fragment, then compares its outline width with an expected point value. The ruler is unpacked by
 * getruler first, and every later step reads the fields it leaves. The slide is reached through a
 * null-propagating chain of helpers, and the matching mode depends on strNew3. Every failure path,
 * including any exception, calls WriteError and returns 0; only a confirmed width match returns
 * fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

using Slide = DocumentFormat.OpenXml.Presentation.Slide;
using CommonSlideData = DocumentFormat.OpenXml.Presentation.CommonSlideData;
using ShapeTree = DocumentFormat.OpenXml.Presentation.ShapeTree;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>指定したスライドから指定した名前と文字を含む図形を探し、枠線の太さが一致すれば配点を返す</summary>
        /// <param name="pd">PresentationDocument</param>
        /// <param name="r">採点ポイント</param>
        /// <returns>一致した場合は配点、それ以外は0</returns>
        public float CheckAppointedSlidePartShapeContour(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Becomes true only when a shape passes the name, text and width tests; every result
            // below is decided by this flag.
            bool check = false;
            // A missing ruler is reported the same way as a failed check, before getruler can
            // touch it.
            if(r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Must run before the try block, since strSlider, strNew1, strNew2, strNew3, strShape
            // and fltScor are all read afterwards.
            getruler(r);

            try
            {
                // Each step yields null if the previous one did, so a missing slide, data or tree
                // leaves sTree null, check false, and the method returns 0.
                SlidePart sp = (SlidePart)GetSlidePart(pd, strSlider);
                Slide slide = sp == null ? null : (Slide)GetSlide(sp);
                CommonSlideData csd = slide == null ? null : (CommonSlideData)GetCommonSlideData(slide);
                ShapeTree sTree = csd == null ? null : (ShapeTree)GetShapeTree(csd);
                if (sTree != null)
                {
                    // A non-empty strNew3 selects matching by shape name containing strNew1;
                    // otherwise strNew1 is compared with the placeholder type of top-level shapes.
                    if (AreStringsDifferent(strNew3, "") && (strNew3 != null))
                    {
                        // Only direct children of top-level groups are scanned later; shapes in
                        // nested groups are not reached.
                        var groupShapes = sTree.Elements<Presentation.GroupShape>();
                        // トップレベルの図形を確認する
                        {
                            // Top-level shapes are tried first, and groups are consulted only if
                            // none of them matched.
                            var shapes = sTree.Elements<Presentation.Shape>();
                            if (shapes != null && shapes.Count() > 0)
                            {
                                foreach (var shape in shapes)
                                {
                                    Presentation.NonVisualShapeProperties nvShapeProp = (Presentation.NonVisualShapeProperties)GetNonVisualShapeProperties(shape);
                                    if (nvShapeProp == null) continue;
                                    if (GetApplicationNonVisualDrawingProperties(nvShapeProp) == null) continue;

                                    string sv = ((StringValue)GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(shape)))).Value;
                                    if (sv == null) continue;
                                    if (!ContainsText(sv, strNew1)) continue;

                                    Presentation.TextBody tb = (Presentation.TextBody)GetTextBody(shape);
                                    if (tb == null) continue;
                                    if (GetInnerText(tb) == null) continue;
                                    if (!ContainsText(GetInnerText(tb), strNew2)) continue;

                                    // Once a shape passes the name and text tests it alone
                                    // decides: a missing ShapeProperties or Outline, or a
                                    // different width, ends the scan of this collection instead of
                                    // trying the next shape.
                                    Presentation.ShapeProperties shapeProp = shape.Elements<Presentation.ShapeProperties>().FirstOrDefault();
                                    if (shapeProp == null) break;
                                    Drawing.Outline ol = shapeProp.Elements<Drawing.Outline>().FirstOrDefault();
                                    if (ol == null) break;
                                    // Widths are stored in EMU, 12700 per point, so strShape
                                    // "2.25" expects exactly 28575; the comparison is exact
                                    // equality.
                                    if (((Int32Value)GetLineWidth(ol)).Value != ParseDouble(strShape) * 12700) break;

                                    check = true;
                                    break;
                                }
                            }
                        }
                        // check is never reset to false, so a top-level match skips this search
                        // entirely.
                        if (!check)
                        {
                            // break in the inner loop leaves only the current group, so later
                            // groups are still scanned even after a decisive failure in an earlier
                            // one.
                            foreach (var groupShape in groupShapes)
                            {
                                foreach (var shape in groupShape.Elements<Presentation.Shape>())
                                {
                                    Presentation.NonVisualShapeProperties nvShapeProp = (Presentation.NonVisualShapeProperties)GetNonVisualShapeProperties(shape);
                                    if (nvShapeProp == null) continue;
                                    if (GetApplicationNonVisualDrawingProperties(nvShapeProp) == null) continue;

                                    string sv = ((StringValue)GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(shape)))).Value;
                                    if (sv == null) continue;
                                    if (!ContainsText(sv, strNew1)) continue;

                                    Presentation.TextBody text = (Presentation.TextBody)GetTextBody(shape);
                                    if (text == null) continue;
                                    if (GetInnerText(text) == null) continue;
                                    if (!ContainsText(GetInnerText(text), strNew2)) continue;

                                    Presentation.ShapeProperties shapeProp = shape.Elements<Presentation.ShapeProperties>().FirstOrDefault();
                                    if (shapeProp == null) break;
                                    Drawing.Outline ol = shapeProp.Elements<Drawing.Outline>().FirstOrDefault();
                                    if (ol == null) break;
                                    if (((Int32Value)GetLineWidth(ol)).Value != ParseDouble(strShape) * 12700) break;

                                    check = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Placeholder mode ignores group shapes and looks only at shapes directly
                        // under the shape tree.
                        IEnumerable<Presentation.Shape> shapes2 = sTree.Elements<Presentation.Shape>();
                        if (shapes2 != null && shapes2.Count() > 0)
                        {
                            foreach (var s in shapes2)
                            {
                                Presentation.NonVisualShapeProperties nvShapeProp = (Presentation.NonVisualShapeProperties)GetNonVisualShapeProperties(s);
                                if (nvShapeProp == null) continue;
                                if (GetApplicationNonVisualDrawingProperties(nvShapeProp) == null) continue;

                                // Shapes without a placeholder element or without an explicit type
                                // attribute are skipped, so untyped placeholders never match.
                                Presentation.PlaceholderShape phShape = (Presentation.PlaceholderShape)GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(s)));
                                if (phShape == null) continue;
                                if (phShape.Type == null) continue;
                                Presentation.PlaceholderValues phType = phShape.Type.Value;
                                // Uses the string form of the placeholder enum value, so strNew1
                                // must match that form as AreStringsEqual defines equality.
                                if (!AreStringsEqual(phType.ToString(), strNew1)) continue;

                                Presentation.TextBody tb = (Presentation.TextBody)GetTextBody(s);
                                if (tb == null) continue;
                                if (GetInnerText(tb) == null) continue;
                                if (!ContainsText(GetInnerText(tb), strNew2)) continue;

                                Presentation.ShapeProperties shapeProp = s.Elements<Presentation.ShapeProperties>().FirstOrDefault();
                                if (shapeProp == null) break;
                                Drawing.Outline ol = shapeProp.Elements<Drawing.Outline>().FirstOrDefault();
                                if (ol == null) break;
                                if (((Int32Value)GetLineWidth(ol)).Value != ParseDouble(strShape) * 12700) break;

                                check = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the helpers, the casts or the width parsing lands here and
                // scores 0 with the same error report.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Also reached when sTree was null or no shape passed, giving one error path for every
            // non-match.
            if (!check)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // fltScor is the point value taken from the ruler by getruler.
            return fltScor;
        }
    }
}
