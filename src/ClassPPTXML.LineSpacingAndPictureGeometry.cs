/*
 * Scores PowerPoint checks for one exam point by reading OpenXML values from a slide and comparing
 * them with expected numbers. Each check calls getruler with the score point, which runs before
 * any of the shared fields are read. It then locates the slide or shape through GetSlidePart or
 * ResolveShapeByText and reads one value: a paragraph's SpacingPercent, or a picture's
 * Transform2D Extents or Offset. A match returns fltScor; a miss, a missing element or an
 * exception calls WriteError with strBackError and strError and returns zero.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using ShapeProperties = DocumentFormat.OpenXml.Presentation.ShapeProperties;
using TextBody = DocumentFormat.OpenXml.Presentation.TextBody;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Shared per-call state read after getruler runs. strSlider is passed to the slide
        /// lookups, strNew1 is either search text or a mode string, and strNew2 is parsed as the
        /// expected number. All are held as strings.
        /// </summary>
        private string strSlider;
        private string strNew1;
        private string strNew2;
        /// <summary>
        /// strBackError and strError are always passed together to WriteError on every failure path
        /// of every check.
        /// </summary>
        private string strError;
        private string strBackError;
        /// <summary>
        /// Returned unchanged as the score when a check matches; every other path returns 0.
        /// </summary>
        private float fltScor;

        /// <summary>
        /// Finds the shape on slide strSlider that holds text strNew1, and checks whether its
        /// paragraph's line spacing equals strNew2 times 100 percent. For example, strNew2 "1.5"
        /// expects SpacingPercent 150000. This method is private and is called from elsewhere in
        /// the class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float GetAppointedTextParagraphParagraphSpace(PresentationDocument pd, PPT_ScorePoint r)
        {
            #region Definition
            bool flag = false;
            LineSpacing lineSpacing = null;
            #endregion

            try
            {
                #region Parameter Verify
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // getruler(r) must precede the lookups below, which read strSlider, strNew1
                    // and strNew2.
                    getruler(r);
                }
                #endregion

                #region Logic Implementation
                Shape shape = ResolveShapeByText(pd, strSlider, strNew1) as Shape;
                if (shape != null)
                {
                    TextBody textBody = shape.TextBody;
                    if (textBody != null)
                    {
                        // Only paragraphs that contain strNew1 and carry paragraph properties are
                        // considered.
                        foreach (Paragraph i in textBody.Elements<Paragraph>())
                        {
                            if (i.InnerText == null || !i.InnerText.Contains(strNew1))
                            {
                                continue;
                            }
                            else if (i.ParagraphProperties == null)
                            {
                                continue;
                            }
                            // In OpenXML, SpacingPercent is stored in thousandths of a percent, so
                            // 100000 means single spacing. The check allows a difference below 1:
                            // with strNew2 "1.5", values 149999.5 to 150000.5 pass. If the
                            // LineSpacing holds SpacingPoints rather than SpacingPercent,
                            // FirstOrDefault returns null and the access throws. The empty catch
                            // then leaves flag false, so the result is an error and zero.
                            lineSpacing = i.ParagraphProperties.Elements<LineSpacing>().FirstOrDefault();
                            if (lineSpacing != null && Math.Abs(lineSpacing.Elements<SpacingPercent>().FirstOrDefault().Val.Value - Convert.ToDouble(strNew2) * 100000) < 1)
                            {
                                flag = true;
                            }
                            // Stops at the first qualifying paragraph whether it matched or not,
                            // so later paragraphs with the same text are never checked.
                            break;
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception)
            {
            }

            #region Function RETURN
            // This point is reached after a normal run and after the swallowed exception, so both
            // end here with either the score or an error.
            if (flag)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            #endregion
        }

        /// <summary>
        /// Checks one dimension of the first picture on slide strSlider. strNew1 chooses which
        /// extent to compare, and strNew2 gives the expected value in centimetres.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedPictureSize(PresentationDocument pd, PPT_ScorePoint r)
        {
            #region Definition
            bool flag = false;
            SlidePart slidePart = null;
            Slide currentSlide = null;
            Picture picture = null;
            List<OpenXmlElement> list = null;
            ShapeProperties shapeProperties = null;
            var transform2ds = default(IEnumerable<Transform2D>);
            Transform2D transform2d = null;
            Extents extents = null;
            string lvl = string.Empty;
            #endregion

            try
            {
                #region Parameter Verify
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                }
                #endregion

                #region Logic Implementation
                // GetSlidePart returns a value that is cast to SlidePart. A null result skips
                // every check, which leaves flag false.
                slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    currentSlide = slidePart.Slide;
                    if (currentSlide != null)
                    {
                        picture = new Picture();
                        list = new List<OpenXmlElement>();
                        GetAppointedSlidePartElementListPic(currentSlide, ref list, picture);
                        if (list.Count >= 1)
                        {
                            // Only the first collected element is examined. If it is not a
                            // Picture, shapeProperties stays null and the check fails.
                            picture = list.FirstOrDefault() as Picture;
                            if (picture != null)
                            {
                                shapeProperties = picture.ShapeProperties;
                            }
                            if (shapeProperties != null)
                            {
                                transform2ds = shapeProperties.Elements<Transform2D>();
                            }
                            if (transform2ds != null && transform2ds.Count() >= 1)
                            {
                                transform2d = transform2ds.FirstOrDefault();
                                if (transform2d != null)
                                {
                                    // If the Transform2D has no Extents, reading Cx or Cy below
                                    // throws, and the catch returns zero with an error.
                                    extents = transform2d.Elements<Extents>().FirstOrDefault();
                                    lvl = strNew1;
                                    // When strNew1 equals the string for key 22342, the vertical
                                    // extent Cy is compared. When it equals the string for key
                                    // 23774, the horizontal extent Cx is compared. Any other
                                    // strNew1 leaves flag false.
                                    if (lvl == StringResources.Texts.e8Z2cyNK3(22342))
                                    {
                                        // Extents are in EMU, and 360000 EMU make one centimetre.
                                        // Cy 2520000 gives 7.0, which matches strNew2 "7" within
                                        // the 0.00001 cm tolerance, roughly 3.6 EMU.
                                        if (Math.Abs(((double)extents.Cy.Value) / 360000 - Convert.ToDouble(strNew2)) < 0.00001)
                                        {
                                            flag = true;
                                        }
                                    }
                                    else if (lvl == StringResources.Texts.e8Z2cyNK3(23774))
                                    {
                                        if (Math.Abs(((double)extents.Cx.Value) / 360000 - Convert.ToDouble(strNew2)) < 0.00001)
                                        {
                                            flag = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception)
            {
                // Unlike the line-spacing check, an exception here records the error and returns
                // at once.
                WriteError(strBackError, strError);
                return 0;
            }

            #region Function RETURN
            if (flag)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            #endregion
        }

        /// <summary>
        /// Checks the Offset of the first picture on slide strSlider in centimetres. strNew1 is
        /// either a mode string that selects Y or X, or itself the expected X value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedPictureLocation(PresentationDocument pd, PPT_ScorePoint r)
        {
            #region Definition
            bool flag = false;
            SlidePart slidePart = null;
            Slide currentSlide = null;
            Picture picture = null;
            List<OpenXmlElement> list = null;
            ShapeProperties shapeProperties = null;
            var transform2ds = default(IEnumerable<Transform2D>);
            Transform2D transform2d = null;
            Offset offset = null;
            string lvl = string.Empty;
            #endregion

            try
            {
                #region Parameter Verify
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                }
                #endregion

                #region Logic Implementation
                slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    currentSlide = slidePart.Slide;
                    if (currentSlide != null)
                    {
                        picture = new Picture();
                        list = new List<OpenXmlElement>();
                        GetAppointedSlidePartElementListPic(currentSlide, ref list, picture);
                        if (list.Count >= 1)
                        {
                            picture = list.FirstOrDefault() as Picture;
                            if (picture != null)
                            {
                                shapeProperties = picture.ShapeProperties;
                            }
                            if (shapeProperties != null)
                            {
                                transform2ds = shapeProperties.Elements<Transform2D>();
                            }
                            if (transform2ds != null && transform2ds.Count() >= 1)
                            {
                                transform2d = transform2ds.FirstOrDefault();
                                if (transform2d != null)
                                {
                                    // A missing Offset makes the reads below throw, and the catch
                                    // turns that into an error and zero.
                                    offset = transform2d.Elements<Offset>().FirstOrDefault();
                                    lvl = strNew1;
                                    // The string for key 3610 selects the Y offset, and the string
                                    // for key 22334 selects the X offset. In both cases strNew2 is
                                    // the expected value.
                                    if (lvl == StringResources.Texts.e8Z2cyNK3(3610))
                                    {
                                        if (Math.Abs(((double)offset.Y.Value) / 360000 - Convert.ToDouble(strNew2)) < 0.00001)
                                        {
                                            flag = true;
                                        }
                                    }
                                    else if (lvl == StringResources.Texts.e8Z2cyNK3(22334))
                                    {
                                        if (Math.Abs(((double)offset.X.Value) / 360000 - Convert.ToDouble(strNew2)) < 0.00001)
                                        {
                                            flag = true;
                                        }
                                    }
                                    else if (Math.Abs(((double)offset.Y.Value) / 360000 - Convert.ToDouble(strNew2)) < 0.00001
                                        && Math.Abs(((double)offset.X.Value) / 360000 - Convert.ToDouble(strNew1)) < 0.00001)
                                    {
                                        flag = true;
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch (System.Exception)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            #region Function RETURN
            if (flag)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            #endregion
        }
    }
}
