/*
 * Scores a slide by walking from the package to the slide's shape tree and looking for a picture
 * whose shape name equals strNew1. It returns fltScor on a match, and otherwise logs the error and
 * returns 0.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Linq;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {

        public float CheckAppointedSlidePartAudioName(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool AudioNameLike = false;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Called before any lookup so the rule is read before strSlider, strNew1 and fltScor
            // are used below.
            getruler(r);
            try
            {
                SlidePart part = GetSlidePart(pd, strSlider);
                // Each step passes null on from the one before, so a missing part, slide or tree
                // skips the search and ends in the no-match path.
                Presentation.Slide slide = part == null ? null : (Presentation.Slide)(GetSlide(part));
                Presentation.CommonSlideData data = slide == null ? null : (Presentation.CommonSlideData)(GetCommonSlideData(slide));
                Presentation.ShapeTree shapeTree = data == null ? null : (Presentation.ShapeTree)(GetShapeTree(data));

                if (shapeTree != null)
                {
                    var pic = shapeTree.Elements<Presentation.Picture>();
                    foreach (var picture in pic)
                    {
                        var nvPicPr = (Presentation.NonVisualPictureProperties)(GetNonVisualPictureProperties(picture));
                        if (nvPicPr == null)
                        {
                            // This break ends the whole scan, so pictures after this one are never
                            // checked.
                            break;
                        }
                        Presentation.NonVisualDrawingProperties nvPr = (Presentation.NonVisualDrawingProperties)(GetNonVisualDrawingProperties2(nvPicPr));
                        if (nvPr == null)
                        {
                            break;
                        }
                        if (AreStringsEqual(ToStringValueText(GetShapeName(nvPr)), strNew1))//找到狀聲詞
                        {
                            AudioNameLike = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception during the lookup is scored as a failure.
                WriteError(strBackError, strError);
                return 0f;
            }

            if (!AudioNameLike)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            return fltScor;
        }
    }
}
