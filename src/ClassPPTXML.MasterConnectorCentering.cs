/*
 * Scores whether a connector shape on a chosen slide master's layout is centred on the slide. One
 * method checks the horizontal axis and the other the vertical axis, and each returns fltScor on
 * success and 0f otherwise. Both follow the same path: getruler(r) runs first, the master part is
 * looked up by strSlider, and its theme name is compared with strNew1. Layouts named strNew2 are
 * then scanned, and their connection shapes whose names contain any '|'-separated entry of
 * strShape are tested against the slide size. Every path that does not return fltScor, including
 * any exception, calls WriteError(strBackError, strError) before returning 0f.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// The search goes through every qualifying layout and connector and returns fltScor at the
        /// first matching connector whose centre lies within tolerance of the slide's horizontal
        /// centre.
        /// </summary>
        public float CheckAppointedSlideMasterPartConnecShapeHorizCenter(PresentationDocument pd, PPT_ScorePoint r)
        {
            try
            {
                // A null score point ends the check before getruler runs, so none of the fields
                // below are read.
                if (r == null)
                {
                    this.WriteError(strBackError, strError);
                    return 0f;
                }
                // The fields strSlider, strOld, strNew1, strNew2, strShape and fltScor are only
                // read after this call, so it must stay ahead of the lookup.
                this.getruler(r);
                PresentationPart presentationPart = pd.PresentationPart;
                // The explicit cast throws if the part found by id is not a slide master, and the
                // catch block turns that into WriteError and 0f. A null part skips straight to the
                // final error return.
                SlideMasterPart slideMasterPart = (SlideMasterPart)ClassOpenXml.GetPartById(pd, this.strSlider.ToString());
                if (slideMasterPart != null)
                {
                    slideMasterPart.SlideMaster.SlideLayoutIdList.Count();
                    ThemePart themePart = slideMasterPart.ThemePart;
                    if (themePart != null)
                    {
                        Drawing.Theme theme = themePart.Theme;
                        if (theme != null && theme.Name!=null)
                        {
                            var THEMENAME = theme.Name.Value.Replace('\u200b', ' ').Trim();
                            // strOld must convert to the integer 0, and a non-numeric value throws
                            // into the catch. The theme name and strNew1 are both lowercased and
                            // have the same digit strings removed, so the match ignores case and
                            // those substrings.
                            if (Convert.ToInt32(strOld) == 0 && Convert.ToString(Convert.ToString(Convert.ToString(this.strNew1.ToString().ToLower().Replace((4594).ToString(), "").Replace((22518).ToString(), "").Replace((4594).ToString(), "")))) == Convert.ToString(Convert.ToString(Convert.ToString(THEMENAME.ToString().ToLower().Replace((4594).ToString(), "").Replace((22518).ToString(), "").Replace((4594).ToString(), "")))))
                            {
                                // Every layout under the master is visited, but only one whose
                                // common slide data name equals strNew2 exactly, case included, is
                                // inspected.
                                foreach (SlideLayoutPart slideLayoutPart in slideMasterPart.SlideLayoutParts)
                                {
                                    CommonSlideData commonSlideData = slideLayoutPart.SlideLayout.Elements<CommonSlideData>().FirstOrDefault();
                                    // If a layout's common slide data has no name attribute, Name
                                    // is null and reading Value throws, which ends the whole check
                                    // with 0f through the catch.
                                    if (commonSlideData != null && commonSlideData.Name.Value.ToString() == strNew2)
                                    {
                                        ShapeTree shapeTree = commonSlideData.Elements<ShapeTree>().FirstOrDefault();
                                        if (shapeTree != null)
                                        {
                                            IEnumerable<ConnectionShape> connectionShapes = shapeTree.Elements<ConnectionShape>();
                                            // A layout with no connection shapes is skipped rather
                                            // than treated as a failure.
                                            if (connectionShapes.FirstOrDefault() != null)
                                            {
                                                foreach (ConnectionShape slideLayoutConnectionShape in connectionShapes)
                                                {
                                                    if (slideLayoutConnectionShape != null)
                                                    {
                                                        // A connector is selected when any one entry of
                                                        // strShape is contained in its lowercased name,
                                                        // after the same digit string is removed from both.
                                                        // For example, "line|arrow" matches a connector
                                                        // named "Straight Arrow 3". An empty entry, such as
                                                        // one left by a trailing '|', matches every
                                                        // connector because every string contains "".
                                                        string[] strShapes = strShape.ToString().Split('|');
                                                        for (int i = 0; i < strShapes.Length; i++)
                                                        {
                                                            string shape = strShapes[i];
                                                            // A connector without non-visual properties or a
                                                            // name throws here and ends the check with 0f
                                                            // through the catch.
                                                            if (slideLayoutConnectionShape.NonVisualConnectionShapeProperties.NonVisualDrawingProperties.Name.Value.ToString().ToLower().Replace((4594).ToString(), "").Contains(shape.ToLower().Replace((4594).ToString(), "")))
                                                            {
                                                                ShapeProperties shapeProperties = slideLayoutConnectionShape.Elements<ShapeProperties>().FirstOrDefault();
                                                                if (shapeProperties != null)
                                                                {
                                                                    // Offset and extents are read only from the shape's
                                                                    // own transform, so a connector with no explicit
                                                                    // xfrm is skipped.
                                                                    Drawing.Transform2D xfrm = shapeProperties.Elements<Drawing.Transform2D>().FirstOrDefault();
                                                                    if (xfrm != null)
                                                                    {
                                                                        Drawing.Extents ext = xfrm.Elements<Drawing.Extents>().FirstOrDefault();
                                                                        Drawing.Offset offset = xfrm.Elements<Drawing.Offset>().FirstOrDefault();

                                                                        if (ext != null && offset != null)
                                                                        {
                                                                            // offset.X*2 + cx is twice the shape's centre, so
                                                                            // comparing it with the slide width tests whether
                                                                            // the centre equals width/2. Dividing by 360000
                                                                            // converts EMU to centimetres, giving a tolerance of
                                                                            // 0.01 cm on the doubled value. Example: with width
                                                                            // 12192000, cx 4000000 and offset.X 4096000, the sum
                                                                            // is 8192000 + 4000000 = 12192000 and the difference
                                                                            // is 0, so fltScor is returned. With offset.X
                                                                            // 4100000 the difference is about 0.022, and the
                                                                            // check fails.
                                                                            if (Math.Abs((offset.X.Value * 2 + ext.Cx.Value) / 360000.00 - presentationPart.Presentation.SlideSize.Cx.Value / 360000.00) < 0.01)
                                                                            {
                                                                                return fltScor;
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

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
                            // Reached when the master's theme part has no theme or no theme name.
                            // A master with no theme part at all falls through to the final error
                            // return instead.
                            this.WriteError(strBackError, strError);
                            return 0f;
                        }
                    }
                }
            }
            catch
            {
                // An exception anywhere in the lookup or traversal is reported the same way as a
                // failed check.
                this.WriteError(strBackError, strError);
                return 0f;
            }

            // Reached when no layout, name or connector matched, or when no matching connector was
            // centred.
            this.WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// 檢查指定的母片的XXX圖形是否垂直置中
        /// </summary>
        /// <returns></returns>
        public float CheckAppointedSlideMasterPartConnecShapeVertiCenter(PresentationDocument pd, PPT_ScorePoint r)
        {
            try
            {
                if (r == null)
                {
                    this.WriteError(strBackError, strError);
                    return 0f; 
                }
                // As in the horizontal check, this call must come before any field is read.
                this.getruler(r);
                // A part that is not a slide master makes the cast throw into the catch, and a
                // null part falls through to the final error return.
                SlideMasterPart slideMasterPart = (SlideMasterPart)ClassOpenXml.GetPartById(pd, this.strSlider.ToString());
                if (slideMasterPart != null)
                {
                    slideMasterPart.SlideMaster.SlideLayoutIdList.Count();
                    ThemePart themePart = slideMasterPart.ThemePart;
                    if (themePart != null)
                    {
                        Drawing.Theme theme = themePart.Theme;
                        if (theme != null && theme.Name != null)
                        {
                            var THEMENAME = theme.Name.Value.Replace('\u200b', ' ').Trim();
                            // Uses the same strOld and theme-name rules as the horizontal check,
                            // so both methods accept exactly the same masters.
                            if (Convert.ToInt32(strOld) == 0 && Convert.ToString(Convert.ToString(Convert.ToString(this.strNew1.ToString().ToLower().Replace((4594).ToString(), "").Replace((22518).ToString(), "").Replace((4594).ToString(), "")))) == Convert.ToString(Convert.ToString(Convert.ToString(THEMENAME.ToString().ToLower().Replace((4594).ToString(), "").Replace((22518).ToString(), "").Replace((4594).ToString(), "")))))
                            {
                                foreach (SlideLayoutPart slideLayoutPart in slideMasterPart.SlideLayoutParts)
                                {

                                    CommonSlideData commonSlideData = slideLayoutPart.SlideLayout.Elements<CommonSlideData>().FirstOrDefault();
                                    // Only layouts whose common slide data name equals strNew2
                                    // exactly are inspected, and a missing name throws into the
                                    // catch.
                                    if (commonSlideData != null && commonSlideData.Name.Value.ToString() == strNew2)
                                    {

                                        ShapeTree shapeTree = commonSlideData.Elements<ShapeTree>().FirstOrDefault();
                                        if (shapeTree != null)
                                        {
                                            IEnumerable<ConnectionShape> connectionShapes = shapeTree.Elements<ConnectionShape>();
                                            if (connectionShapes.FirstOrDefault() != null)
                                            {
                                                foreach (ConnectionShape slideLayoutConnectionShape in connectionShapes)
                                                {
                                                    if (slideLayoutConnectionShape != null)
                                                    {
                                                        // Any '|'-separated entry of strShape contained in
                                                        // the connector's lowercased name selects it, and an
                                                        // empty entry matches every connector.
                                                        string[] strShapes = strShape.ToString().Split('|');
                                                        for (int i = 0; i < strShapes.Length; i++)
                                                        {
                                                            string shape = strShapes[i];
                                                            if (slideLayoutConnectionShape.NonVisualConnectionShapeProperties.NonVisualDrawingProperties.Name.Value.ToString().ToLower().Replace((4594).ToString(), "").Contains(shape.ToLower().Replace((4594).ToString(), "")))
                                                            {
                                                                ShapeProperties shapeProperties = slideLayoutConnectionShape.Elements<ShapeProperties>().FirstOrDefault();
                                                                if (shapeProperties != null)
                                                                {
                                                                    Drawing.Transform2D xfrm = shapeProperties.Elements<Drawing.Transform2D>().FirstOrDefault();
                                                                    if (xfrm != null)
                                                                    {
                                                                        Drawing.Offset offset = xfrm.Elements<Drawing.Offset>().FirstOrDefault();
                                                                        

                                                                        Drawing.Extents ext = xfrm.Elements<Drawing.Extents>().FirstOrDefault();
                                                                        // The null tests come first in the same condition,
                                                                        // so Value is never read on a missing offset or
                                                                        // extents. offset.Y*2 + cy is twice the vertical
                                                                        // centre and is compared with the slide height in
                                                                        // centimetres. Example: with height 6858000, cy
                                                                        // 1000000 and offset.Y 2929000, the sum is 5858000 +
                                                                        // 1000000 = 6858000, the difference is 0, and
                                                                        // fltScor is returned.
                                                                        if (offset != null && ext != null && Math.Abs((offset.Y.Value * 2 + ext.Cy.Value) / 360000.00 - pd.PresentationPart.Presentation.SlideSize.Cy.Value / 360000.00) < 0.01)
                                                                        {
                                                                            return fltScor;
                                                                        }
                                                                    }
                                                                }

                                                            }
                                                        }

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
                            // Reached when the theme or its name is missing, as in the horizontal
                            // check.
                            this.WriteError(strBackError, strError);
                            return 0f;
                        }
                    }
                }
            }
            catch
            {
                // Any exception during lookup or traversal yields 0f after WriteError.
                this.WriteError(strBackError, strError);
                return 0f;
            }

            // Reached when nothing matched or no matching connector was vertically centred.
            this.WriteError(strBackError, strError);
            return 0f;
        }
    }
}
