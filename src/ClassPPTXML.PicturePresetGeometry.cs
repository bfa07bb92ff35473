/*
 * Scores one check on a presentation. It finds the slide chosen by the scoring rule, takes the
 * first picture on that slide, reads the first preset geometry in the picture's shape properties
 * and compares its preset name with strNew1. The rule is passed to getruler before strSlider,
 * strNew1 and fltScor are read. Every failed step calls WriteError and returns 0, and a match
 * returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
   internal partial class ClassPPTXML
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedPicturePresetGeometryInAppointedSlidePart(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            // Stays false unless the preset matches, so any path that leaves the try block without
            // a match ends in the error return below.
            bool blnSta = false;
            SlidePart sp;
            Slide s1;
            DocumentFormat.OpenXml.Presentation.Picture pic;
            List<DocumentFormat.OpenXml.OpenXmlElement> picList;          
            DocumentFormat.OpenXml.Presentation.ShapeProperties s_shapPr;           
            IEnumerable<PresetGeometry> s_geo;
            PresetGeometry s_pres;
            ShapeTypeValues preset;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);//获取分数权重
                //获取指定页
                sp = GetSlidePart(pd, strSlider);
                if(sp == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                s1 = (Slide)GetSlide(sp);
                if (s1 == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                pic = new DocumentFormat.OpenXml.Presentation.Picture();
                picList = new List<DocumentFormat.OpenXml.OpenXmlElement>();
                GetAppointedSlidePartElementListPic(s1, ref picList, pic);
                if (CountOpenXmlElements(picList) < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Only the first element found is checked; if it is not a Picture, the cast gives
                // null and the check fails.
                pic = picList.FirstOrDefault() as DocumentFormat.OpenXml.Presentation.Picture;
                if (pic == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                 s_shapPr = (DocumentFormat.OpenXml.Presentation.ShapeProperties)GetPictureShapeProperties(pic);
                if (s_shapPr == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
              
                 // Elements reads direct children only, so a preset geometry nested deeper is not
                 // found.
                 s_geo = s_shapPr.Elements<PresetGeometry>();
                if (s_geo == null || s_geo.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                //此处只读取第一个预设形状几何
                 s_pres = s_geo.FirstOrDefault();
                // A preset geometry without a preset attribute leaves blnSta false and scores 0.
                if (s_pres.Preset != null)
                {
                    //获取mai.X.xml格式里的预设形状几何名称
                    preset = s_pres.Preset.Value;
                    if (AreStringsEqual(preset.ToString(), strNew1))
                    {
                        //符合
                        blnSta = true;
                    }
                }

            }
            catch
            {
                // Any exception is reported and scored the same as a mismatch.
                WriteError(strBackError, strError);
                return 0;
            }
            if (blnSta)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
