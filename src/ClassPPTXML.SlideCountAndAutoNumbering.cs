/*
 * Scores two PowerPoint checks against a rule taken from a PPT_ScorePoint. One compares the slide
 * count stored in the package's extended file properties with one or two target numbers, and can
 * also require some text on a chosen slide. The other looks on a chosen slide for a paragraph
 * holding given text whose XML also carries given markup. Both methods call getruler with the rule
 * before reading the rule fields strOld, strNew1, strNew2, strNew3 and strSlider. On a pass they
 * return fltScor; otherwise they call WriteError(strBackError, strError) and return 0, and any
 * exception inside the check is caught and scored as 0.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.Packaging;

using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// Passes when the stored slide count meets the numeric targets and, if strNew3 is given, a
        /// shape on slide strSlider contains that text.
        /// </summary>
        public float CheckAppointedPPTIsContainAppointedCountSlides(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Starts false, so a missing properties part, a missing Slides value or an strOld
            // outside 0 to 3 all end in the failing branch and score 0.
            var isequal = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);
                var docpartExt = pd.ExtendedFilePropertiesPart;
                if (docpartExt != null)
                {
                    var propertiesPart = docpartExt.Properties;
                    if (propertiesPart != null)
                    {
                        var slides = propertiesPart.Slides;
                        if (slides != null && slides.Text != null)
                        {
                            // The count comes from the Slides text in the extended properties, not
                            // from counting slide parts; non-numeric text throws here and is
                            // caught, giving 0.
                            var iSlideCount = Convert.ToInt32(slides.Text);
                            // strOld picks the operator: 0 is equal, 1 greater, 2 greater or
                            // equal, 3 less. When strNew2 is not empty, matching either target is
                            // enough. For example, strOld "2", strNew1 "5", strNew2 "8" and 6
                            // slides gives 6 >= 5, so it passes even though 6 < 8.
                            switch (Convert.ToInt32(strOld))
                            {
                                case 0:
                                    if (strNew2 != "")
                                    {
                                        if (iSlideCount == Convert.ToInt32(strNew1) || iSlideCount == Convert.ToInt32(strNew2))
                                        {
                                            isequal = true;
                                        }
                                    }
                                    else
                                    {
                                        if (iSlideCount == Convert.ToInt32(strNew1))
                                            isequal = true;
                                    }
                                    break;
                                case 1:
                                    if (strNew2 != "")
                                    {
                                        if (iSlideCount > Convert.ToInt32(strNew1) || iSlideCount > Convert.ToInt32(strNew2))
                                        {
                                            isequal = true;
                                        }
                                    }
                                    else
                                    {
                                        if (iSlideCount > Convert.ToInt32(strNew1))
                                            isequal = true;
                                    }
                                    break;
                                case 2:
                                    if (strNew2 != "")
                                    {
                                        if (iSlideCount >= Convert.ToInt32(strNew1) || iSlideCount >= Convert.ToInt32(strNew2))
                                        {
                                            isequal = true;
                                        }
                                    }
                                    else
                                    {
                                        if (iSlideCount >= Convert.ToInt32(strNew1))
                                            isequal = true;
                                    }
                                    break;
                                case 3:
                                    if (strNew2 != "")
                                    {
                                        if (iSlideCount < Convert.ToInt32(strNew1) || iSlideCount < Convert.ToInt32(strNew2))
                                        {
                                            isequal = true;
                                        }
                                    }
                                    else
                                    {
                                        if (iSlideCount < Convert.ToInt32(strNew1))
                                            isequal = true;
                                    }
                                    break;
                            }
                            // The text check runs only after the count has passed and only when
                            // strNew3 is not empty; from then on its outcome alone sets the
                            // result.
                            if (isequal && strNew3 != "")
                            {
                                // strSlider is used as a relationship id of the presentation part;
                                // an unknown id, or a part that is not a slide, throws and is
                                // caught, scoring 0.
                                var sldpart = (SlidePart)pd.PresentationPart.GetPartById(strSlider);
                                if (sldpart != null)
                                {
                                    var slide = sldpart.Slide;
                                    if (slide != null)
                                    {
                                        var commonSlideData = slide.CommonSlideData;
                                        if (commonSlideData != null)
                                        {
                                            var shapeTree = commonSlideData.ShapeTree;
                                            if (shapeTree != null)
                                            {
                                                var shapes = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                                                if (shapes != null && shapes.Count() > 0)
                                                {
                                                    // A non-matching shape sets false, but the loop
                                                    // stops at the first shape whose text contains
                                                    // strNew3, so the result is true if any direct child
                                                    // shape of the shape tree matches. Shapes nested
                                                    // inside groups are not visited.
                                                    foreach (var shape in shapes)
                                                    {
                                                        if (shape.InnerText.Contains(strNew3))
                                                        {
                                                            isequal = true;
                                                            break;
                                                        }
                                                        else
                                                        {
                                                            isequal = false;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    isequal = false;
                                                }
                                            }
                                            else
                                            {
                                                isequal = false;
                                            }
                                        }
                                        else
                                        {
                                            isequal = false;
                                        }

                                    }
                                    else
                                    {
                                        isequal = false;
                                    }
                                }
                                else
                                {
                                    isequal = false;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Only the success path returns fltScor; every failing route has already written the
            // error and returned 0.
            if (isequal)
            {
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }

        /// <summary>
        /// Searches slide strSlider for a paragraph whose text contains strNew1 and whose inner
        /// XML, lowercased and with one marker string removed, contains the expected markup. That
        /// markup is a fixed string when strNew2 equals one particular message, and otherwise
        /// strNew2 itself after the same removal and lowercasing.
        /// </summary>
        private float Huandengpian_buAutoNum(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool isEqual = false;
            // The null check sits outside the try, so a null rule is reported without passing
            // through the catch.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler must run before the try body reads strSlider, strNew1 and strNew2.
            getruler(r);
            try
            {
                var sldpart = (SlidePart)pd.PresentationPart.GetPartById(strSlider);
                if (sldpart != null)
                {
                    var slide = sldpart.Slide;
                    if (slide != null)
                    {
                        var commonSlideData = slide.CommonSlideData;
                        if (commonSlideData != null)
                        {
                            var shapeTree = commonSlideData.ShapeTree;
                            if (shapeTree != null)
                            {
                                var shapes = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                                if (shapes != null)
                                {
                                    foreach (var shape in shapes)
                                    {
                                        // Only the first text body of each shape is searched;
                                        // shapes without one are skipped.
                                        var textbodies = shape.Elements<DocumentFormat.OpenXml.Presentation.TextBody>();
                                        if (textbodies != null && textbodies.FirstOrDefault() != null)
                                        {
                                            var paragraphs = textbodies.FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Paragraph>();
                                            if (paragraphs != null)
                                            {
                                                foreach (var paragraph in paragraphs)
                                                {
                                                    // Paragraphs without strNew1 in their text are
                                                    // skipped, so the markup must be found in the same
                                                    // paragraph as that text.
                                                    if (!paragraph.InnerText.Contains(strNew1))
                                                    {
                                                        continue;
                                                    }
                                                    if (strNew2 == Localization.Messages.e8Z2cyNK3(5362))
                                                    {
                                                        // InnerXml includes paragraph properties and run
                                                        // markup, not just visible text. Removing the marker
                                                        // string and lowering case on both sides makes the
                                                        // match ignore that string and letter case.
                                                        if (paragraph.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().Contains(Localization.Messages.e8Z2cyNK3(22238)))
                                                        {
                                                            isEqual = true;
                                                            break;
                                                        }
                                                    }
                                                    else if (paragraph.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().Contains(strNew2.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                                                    {
                                                        isEqual = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                        // The inner break leaves only the paragraph loop, so this
                                        // second break is needed to stop scanning further shapes
                                        // once a match is found.
                                        if (isEqual)
                                        {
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
                WriteError(strBackError, strError);
                return 0;
            }
            // No match, including a slide with no shapes or a null part, leaves isEqual false, so
            // the error is written and 0 returned.
            if (isEqual)
            {
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            return fltScor;
        }


    }
}
