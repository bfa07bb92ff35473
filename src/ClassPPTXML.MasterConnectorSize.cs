/*
 * Scores a slide master's connector lines against an expected value: the first method compares
 * outline width in points, the second compares height in centimetres. Both call getruler(r) before
 * reading the shared fields strSlider, strOld, strNew1, strNew2, strNew3 and strShape. They then
 * narrow the search step by step: the master chosen by strSlider, a theme name equal to strNew1, a
 * layout named strNew2, and a connector whose name contains one of the '|'-separated strShape
 * fragments. The first measurement within 0.01 of strNew3 earns fltScor. A failed step, or any
 * exception, logs strBackError and strError through WriteError and returns 0.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// 檢查PowerPoint母片內指定的轉接符物件尺寸,W為線條寬度(點)
        /// </summary>
        /// <param name="pd">PowerPoint文件物件</param>
        /// <param name="r">PPT記分構造體</param>
        /// <returns>得分,不符合時為0</returns>
        public float CheckAppointedSlideMasterPartConnectionShapeSizW(PresentationDocument pd,
            PPT_ScorePoint r)
        {
            // Set once any connector matches; it ends each loop level early and decides the final
            // score.
            var boolean = false;
            try
            {
                // A missing score record is rejected before getruler, so no shared field is read
                // for it.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // Must come before every read of strSlider, strOld, strNew1, strNew2, strNew3 and
                // strShape below.
                getruler(r);

                var slideMasterPart = GetSlideMasterPart(pd, strSlider);
                if (slideMasterPart != null)
                {
                    var numberoffeatures = slideMasterPart.SlideMaster.SlideLayoutIdList.Count();

                    var themePart = slideMasterPart.ThemePart;
                    if (themePart != null)
                    {
                        var theme = themePart.Theme;

                        if (theme != null && theme.Name != null)
                        {
                            var name = theme.Name.Value.Replace('\u200B', ' ').Trim();
                            // A non-numeric strOld makes Convert.ToInt32 throw, which the catch
                            // turns into a score of 0; the check goes on only when strOld converts
                            // to 0.
                            var old = Convert.ToInt32(strOld);
                            // The comparison ignores case, spaces and newlines, so an expected
                            // "office theme" matches "Office\nTheme".
                            if (old == 0 &&
                                strNew1.ToString().ToLower().Replace(" ", "").Replace("\n", "").Replace(" ", "") ==
                                name.ToString().ToLower().Replace(" ", "").Replace("\n", "").Replace(" ", ""))
                            {
                                // Layouts are visited in part order, and the first layout that
                                // holds a matching connector ends the search.
                                foreach (var layoutPart in slideMasterPart.SlideLayoutParts)
                                {
                                    var commonSlideData = layoutPart.SlideLayout.Elements<CommonSlideData>()
                                        .FirstOrDefault();
                                    // The layout name must equal strNew2 exactly, including case.
                                    // A layout whose cSld has no name attribute makes Name.Value
                                    // throw, and the method then scores 0.
                                    if (commonSlideData != null &&
                                        commonSlideData.Name.Value.ToString() == strNew2)
                                    {
                                        var shapeTree = commonSlideData.Elements<ShapeTree>().FirstOrDefault();
                                        if (shapeTree != null)
                                        {
                                            // Elements returns direct children only, so connectors
                                            // nested inside group shapes are not examined.
                                            var connectionShapes = shapeTree.Elements<ConnectionShape>();
                                            if (connectionShapes.FirstOrDefault() != null)
                                            {
                                                //版面配置中的轉接符列表
                                                foreach (var connectionShape in connectionShapes)
                                                {
                                                    if (connectionShape == null) continue;

                                                    // For strShape "Connector|直線接點", a connector matches
                                                    // if its name contains either fragment. An empty
                                                    // fragment, such as one left by a trailing '|',
                                                    // matches every name because string.Contains("") is
                                                    // true.
                                                    var values = strShape.ToString().Split('|');
                                                    for (var y = 0; y < values.Length; y++)
                                                    {
                                                        var value = values[y];
                                                        if (!connectionShape.NonVisualConnectionShapeProperties
                                                                .NonVisualDrawingProperties.Name.ToString()
                                                                .Contains(value))
                                                            continue;

                                                        // Only the connector's own spPr is read; a connector
                                                        // without it is skipped, even if its line comes from
                                                        // a style.
                                                        var connectionShapeProperties = connectionShape
                                                            .Elements<ShapeProperties>().FirstOrDefault();
                                                        if (connectionShapeProperties == null) continue;

                                                        var outline = connectionShapeProperties
                                                            .Elements<Drawing.Outline>().FirstOrDefault();
                                                        // A connector with no explicit line width is skipped
                                                        // rather than compared against a default width.
                                                        if (outline == null || outline.Width == null) continue;

                                                        // The width is stored in EMUs, with 12700 per point.
                                                        // For example, 28575 EMU / 12700 = 2.25 pt, which
                                                        // matches an strNew3 of "2.25".
                                                        if (Math.Abs(outline.Width.Value / 12700.0 -
                                                                     Convert.ToDouble(strNew3)) < 0.01)
                                                        {
                                                            boolean = true;
                                                            // Leaves the fragment loop. The checks at the next
                                                            // two levels carry the exit out through the
                                                            // connector and layout loops.
                                                            break;
                                                        }
                                                    }

                                                    if (boolean) break;
                                                }
                                            }
                                        }
                                    }

                                    if (boolean) break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the lookup or the number conversions ends the check with an
                // error and 0, never a partial score.
                WriteError(strBackError, strError);
                return 0;
            }

            // Reached when no layout, connector or fragment combination produced a match within
            // tolerance.
            if (!boolean)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // A match earns the full fltScor; there is no partial credit.
            return fltScor;
        }

        /// <summary>
        /// 檢查PowerPoint母片內指定的轉接符物件尺寸,H為高度的尺寸(公分)
        /// </summary>
        /// <param name="pd">PowerPoint文件物件</param>
        /// <param name="r">PPT記分構造體</param>
        /// <returns>得分,不符合時為0</returns>
        public float CheckAppointedSlideMasterPartConnectionShapeSizH(PresentationDocument pd,
            PPT_ScorePoint r)
        {
            // Plays the same role as in the width check: it cuts the nested loops short and
            // decides the final score.
            var boolean = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // Must run before the shared fields below are read, as in the width check.
                getruler(r);

                var slideMasterPart = GetSlideMasterPart(pd, strSlider);
                if (slideMasterPart != null)
                {
                    var numberoffeatures = slideMasterPart.SlideMaster.SlideLayoutIdList.Count();

                    var themePart = slideMasterPart.ThemePart;
                    if (themePart != null)
                    {
                        var theme = themePart.Theme;

                        if (theme != null && theme.Name != null)
                        {
                            // The theme name is normalised the same way as in the width check, so
                            // both checks accept the same themes.
                            var name = theme.Name.Value.Replace('\u200B', ' ').Trim();
                            var old = Convert.ToInt32(strOld);
                            if (old == 0 &&
                                strNew1.ToString().ToLower().Replace(" ", "").Replace("\n", "").Replace(" ", "") ==
                                name.ToString().ToLower().Replace(" ", "").Replace("\n", "").Replace(" ", ""))
                            {
                                // Layout and connector selection are identical to the width check;
                                // only the measured property differs.
                                foreach (var layoutPart in slideMasterPart.SlideLayoutParts)
                                {
                                    var commonSlideData = layoutPart.SlideLayout.Elements<CommonSlideData>()
                                        .FirstOrDefault();
                                    if (commonSlideData != null &&
                                        commonSlideData.Name.Value.ToString() == strNew2)
                                    {
                                        var shapeTree = commonSlideData.Elements<ShapeTree>().FirstOrDefault();
                                        if (shapeTree != null)
                                        {
                                            var connectionShapes = shapeTree.Elements<ConnectionShape>();
                                            if (connectionShapes.FirstOrDefault() != null)
                                            {
                                                //版面配置中的轉接符列表
                                                foreach (var connectionShape in connectionShapes)
                                                {
                                                    if (connectionShape == null) continue;

                                                    // The '|' split has the same matching rule: a
                                                    // connector qualifies if its name contains any
                                                    // fragment.
                                                    var values = strShape.ToString().Split('|');
                                                    for (var x = 0; x < values.Length; x++)
                                                    {
                                                        var value = values[x];
                                                        if (!connectionShape.NonVisualConnectionShapeProperties
                                                                .NonVisualDrawingProperties.Name.ToString()
                                                                .Contains(value))
                                                            continue;

                                                        var connectionShapeProperties = connectionShape
                                                            .Elements<ShapeProperties>().FirstOrDefault();
                                                        if (connectionShapeProperties == null) continue;

                                                        // Despite its name, this variable holds the a:xfrm
                                                        // element, which carries both offset and extents;
                                                        // only the extents are used.
                                                        var offset = connectionShapeProperties
                                                            .Elements<Drawing.Transform2D>().FirstOrDefault();
                                                        if (offset == null) continue;

                                                        var extents = offset.Elements<Drawing.Extents>()
                                                            .FirstOrDefault();
                                                        // A connector without its own transform or extents
                                                        // is skipped, since it has no height of its own to
                                                        // compare.
                                                        if (extents == null) continue;

                                                        // Extents are stored in EMUs, with 360000 per
                                                        // centimetre. For example, a Cy of 720000 gives 2.0
                                                        // cm. A horizontal connector has Cy 0 and matches
                                                        // only an strNew3 of 0.
                                                        if (Math.Abs(extents.Cy.Value / 360000.0 -
                                                                     Convert.ToDouble(strNew3)) < 0.01)
                                                        {
                                                            boolean = true;
                                                            // Stops at the first connector within 0.01 cm. Other
                                                            // connectors with the same name fragment are not
                                                            // checked, even if their heights differ.
                                                            break;
                                                        }
                                                    }

                                                    if (boolean) break;
                                                }
                                            }
                                        }
                                    }

                                    if (boolean) break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // A conversion error in strOld or strNew3, or any missing element that throws,
                // ends the check here with a score of 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!boolean)
            {
                // No matching connector height was found in the named layout of the matching
                // master.
                WriteError(strBackError, strError);
                return 0;
            }
            // Returns the item's full score, the same fltScor value the width check returns on
            // success.
            return fltScor;
        }
    }
}
