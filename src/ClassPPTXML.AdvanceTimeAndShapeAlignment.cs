/*
 * Scores a presentation package against rule values: each scoring method first passes the scoring
 * point to getruler, then reads the rule fields strSlider, strOld, strNew1 and strNew2 and
 * inspects one slide, shape or package part through the Open XML SDK. All scoring methods share
 * one outcome pattern: a null rule or any exception records the error through WriteError and
 * returns 0, a passing comparison returns fltScor, and a failing one records the error and returns
 * 0. strOld picks the comparison operator, and strNew1 holds either the expected value or the text
 * used to find a shape. The static Y-axis check stands apart, returning only a bool and recording
 * no error.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DrawingA = DocumentFormat.OpenXml.Drawing;
using PresentationP = DocumentFormat.OpenXml.Presentation;
using Path = System.IO.Path;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region CheckEverySlidePartAdvanceAfterTime
        /// <summary>
        /// Compares the slide's automatic advance time with strNew1, read as seconds, using the
        /// operator coded in strOld. The transition's advTm attribute holds milliseconds.
        /// </summary>
        public float CheckEverySlidePartAdvanceAfterTime(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Stays false unless a comparison succeeds, so a slide without a transition, an
            // unknown operator code, or an AlternateContent without a Choice all end in the error
            // path.
            bool checkValue = false;
            try
            {
                // A missing scoring point records the error without calling getruler.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                else
                {
                    // Must run before strSlider, strOld and strNew1 are read below.
                    getruler(r);
                    var slide = GetSlidePart(pd, strSlider).Slide;
                    // A transition may be wrapped in mc:AlternateContent; when the wrapper is
                    // present, only its first Choice is read and any Fallback is ignored.
                    var alternateContent = slide.Elements<AlternateContent>().FirstOrDefault();
                    if (alternateContent != null)
                    {
                        var alternateContentChoice = alternateContent.Elements<AlternateContentChoice>().FirstOrDefault();
                        if (alternateContentChoice != null)
                        {
                            var transition = alternateContentChoice.Elements<Transition>().FirstOrDefault();
                            // Operator codes: 0 equal, 1 not equal, 2 greater than, 3 less than;
                            // any other code leaves checkValue false.
                            switch (Convert.ToInt32(strOld))
                            {
                                case 0:
                                    // The expected seconds are scaled to milliseconds; for example
                                    // strNew1 "5" gives 5000, which matches advTm 5000 under code
                                    // 0 and fails under code 1.
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) == Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                                case 1:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) != Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                                case 2:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) > Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                                case 3:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) < Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Without the wrapper the transition is looked for as a direct child of
                        // the slide; if there is none, checkValue stays false.
                        var transition = slide.Elements<Transition>().FirstOrDefault();
                        if (transition != null)
                        {
                            // Same operator table as the AlternateContent branch.
                            switch (Convert.ToInt32(strOld))
                            {
                                case 0:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) == Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                                case 1:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) != Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                                case 2:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) > Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                                case 3:
                                    if (Convert.ToDouble(transition.AdvanceAfterTime.Value) < Convert.ToDouble(strNew1) * 1000)
                                    {
                                        checkValue = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Failures while parsing strOld or strNew1, locating the slide or reading the
                // advance time all arrive here and score zero after recording the error.
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // Every non-matching path, including an unsupported operator code, ends here and
            // records the same error.
            if (checkValue)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }
        #endregion


        #region Huandengpian_WordArtDuiQi
        /// <summary>
        /// Checks whether the shape whose text is strNew1 on slide strSlider is centred on the
        /// slide, vertically or horizontally as strNew2 selects. Offsets, extents and slide size
        /// are all in EMUs.
        /// </summary>
        float Huandengpian_WordArtDuiQi(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // Runs outside the try but after the null check, so the rule fields are filled before
            // the shape lookup reads them.
            getruler(r);
            try
            {
                // The cast throws if the object found is not a presentation shape; the outer catch
                // turns that into an error and zero.
                PresentationP.Shape wz_1 =
                    (PresentationP.Shape) ResolveShapeByText(pd, strSlider, strNew1);
                if (wz_1 != null)
                {
                    // A shape with no spPr or no transform leaves flag false and scores zero.
                    DrawingA.Transform2D ex =
                        wz_1.ShapeProperties?.Transform2D;
                    if (ex != null)
                    {
                        DrawingA.Offset ex_Offset =
                            ex.Offset;
                        DrawingA.Extents ex_Extents =
                            ex.Extents;
                        if (ex_Extents != null && ex_Offset != null)
                        {
                            // A conversion failure here only clears flag, but the final check
                            // still records the error, so the outcome is the same as in the outer
                            // catch.
                            try
                            {
                                double ex_Extents_cx =
                                    (double) ex_Extents.Cx;
                                double ex_Extents_cy =
                                    (double) ex_Extents.Cy;
                                double ex_Offset_x = (double) ex_Offset.X;
                                double ex_Offset_y = (double) ex_Offset.Y;
                                PresentationPart pk = pd.PresentationPart;
                                SlideSize pg = pk?.Presentation.SlideSize;
                                String fname = strNew2;
                                int px;
                                int py;
                                
                                // Without a SlideSize element both slide dimensions fall back to
                                // 0, and a test can then pass only if the shape's doubled centre
                                // lies within 10 EMU of zero.
                                if (pg != null)
                                {
                                    px=(int)pg.Cx;
                                    py=(int)pg.Cy;
                                }
                                else
                                {
                                    px = 0;
                                    py = 0;
                                }

                                // This literal selects the vertical test on Y and height, the
                                // other literal the horizontal test on X and width; any other
                                // strNew2 value leaves flag false.
                                if (fname == "上下居中")
                                {
                                    // The shape's centre is doubled and compared with the full
                                    // slide size, so the slide size is never halved; e.g. slide
                                    // height 6858000, Y 2286000 and height 2286000 give (2286000 +
                                    // 1143000) * 2 = 6858000, difference 0, within the 10 EMU
                                    // tolerance.
                                    if (Math.Abs(((ex_Offset_y + ex_Extents_cy/2)*2) - py) <= 10)
                                    {
                                        flag = true;
                                    }
                                }
                                else if (fname == "左右居中" &&
                                    Math.Abs(((ex_Offset_x + ex_Extents_cx/2)*2) - px) <= 10)
                                {
                                    flag = true;
                                }
                            }
                            catch (System.Exception)
                            {
                                flag = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            if (flag)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }
        #endregion

        #region CheckAppointedSlidePartTextBodyYAxisValueIsEqual
        /// <summary>
        /// 判断指定文本框y轴值是否一直
        /// </summary>
        /// <param name="pd">PPT文件</param>
        /// <param name="slidePartIndex">幻灯片编号，从0开始</param>
        /// <param name="text1">文本框1</param>
        /// <param name="text2">文本框2</param>
        public static bool CheckAppointedSlidePartTextBodyYAxisValueIsEqual(object pd, object slidePartIndex,
            object text1, object text2)
        {
            var checkValue = false;
            try
            {
                // Both shapes are found by their text on the same slide; text2 is looked up only
                // after the text1 shape is found with a transform.
                var shape = (PresentationP.Shape)ResolveShapeByText(pd, slidePartIndex, text1);

                if (shape != null)
                {
                    var shapeProperties = shape.ShapeProperties;
                    if (shapeProperties != null)
                    {
                        var transform2D = shapeProperties.Transform2D;
                        if (transform2D != null)
                        {
                            var offset = transform2D.Offset;

                            var shape2 = (PresentationP.Shape)ResolveShapeByText(pd, slidePartIndex, text2);

                            if (shape2 != null)
                            {
                                var shapeProperties2 = shape2.ShapeProperties;
                                if (shapeProperties2 != null)
                                {
                                    var transform2D2 = shapeProperties2.Transform2D;
                                    if (transform2D2 != null)
                                    {
                                        var offset2 = transform2D2.Offset;
                                        if (offset != null)
                                        {
                                            if (offset2 != null)
                                            {
                                                // Offsets are compared exactly in EMUs with no
                                                // tolerance, so boxes that differ by one EMU count
                                                // as unequal.
                                                if (offset.Y.Value == offset2.Y.Value)
                                                {
                                                    checkValue = true;
                                                }
                                                else
                                                {
                                                    checkValue = false;
                                                }
                                            }
                                            else
                                            {
                                                checkValue = false;
                                            }
                                        }
                                        else
                                        {
                                            checkValue = false;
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
            }
            // False when either shape, its transform or its offset is missing, or when an
            // exception such as a bad cast or an absent Y value was swallowed above; unlike the
            // scoring methods, nothing is recorded through WriteError.
            return checkValue;
        }
        #endregion
    }
}
