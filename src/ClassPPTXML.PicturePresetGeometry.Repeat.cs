/*
 * Scores one exam item by checking the preset shape of a picture on a chosen slide. The method
 * passes the item to getruler, then uses the fields strSlider, strNew1 and fltScor to find the
 * slide, compare the shape and award points. Only the first element gathered by
 * GetAppointedSlidePartElementListPic is examined. A null item, a missing element, a mismatch or
 * an exception all end in the same WriteError call and a score of zero.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using PresetGeometry = DocumentFormat.OpenXml.Drawing.PresetGeometry;
using ShapeTypeValues = DocumentFormat.OpenXml.Drawing.ShapeTypeValues;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        public float CheckAppointedPicturePresetGeometryInAppointedSlidePart(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            try
            {
                // A null item returns zero before getruler is ever called.
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // Runs before strSlider, strNew1 and fltScor are read below.
                getruler(r);
                // strSlider serves as a relationship id; an unknown id, or a part that is not a
                // slide, throws and the catch turns it into zero.
                SlidePart slidePart1 = (SlidePart)pd.PresentationPart.GetPartById((string)strSlider);
                if (slidePart1 != null)
                {
                    Slide slide = slidePart1.Slide;
                    if (slide != null)
                    {
                        Picture picture = new Picture();
                        List<OpenXmlElement> list = new List<OpenXmlElement>();
                        GetAppointedSlidePartElementListPic(slide, ref list, picture);
                        if (list.Count >= 1)
                        {
                            // Only the first collected element counts; a non-Picture becomes null
                            // here and the flag stays false.
                            picture = list.FirstOrDefault() as Picture;
                            if (picture != null)
                            {
                                var shapeProperties = picture.ShapeProperties;
                                if (shapeProperties != null)
                                {
                                    IEnumerable<PresetGeometry> enumerable = shapeProperties.Elements<PresetGeometry>();
                                    if (enumerable != null)
                                    {
                                        if (enumerable.Count() >= 1)
                                        {
                                            // Only the first preset geometry is compared.
                                            PresetGeometry presetGeometry = enumerable.FirstOrDefault();
                                            if (presetGeometry.Preset != null)
                                            {
                                                ShapeTypeValues value = presetGeometry.Preset.Value;
                                                // Ordinal, case-sensitive comparison of the preset's
                                                // text form.
                                                if (value.ToString() == (string)strNew1)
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
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // The full item score; no partial credit exists.
            return fltScor;
        }
    }
}
