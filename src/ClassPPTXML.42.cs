using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region 0524 轉為抓xml檔查核項目

        /// <summary>
        /// 查核是否符合指定的圖片大小
        /// </summary>
        /// <param name="pd"></param>
        /// <param name="r">評分點</param>
        /// <returns>分數</returns>
        public float CheckAppointedPictureSize(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool tf = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);
                SlidePart slidePart = (SlidePart)GetSlidePart(pd, strSlider);
                if (slidePart == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Slide slide = (Slide)GetSlide(slidePart);
                if (slide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Picture objPic = new Picture();
                List<OpenXmlElement> elements = new List<OpenXmlElement>();
                GetAppointedSlidePartElementListPic(slide, ref elements, objPic);
                if (elements.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                    objPic = (elements.FirstOrDefault()) as Picture;
                if (objPic == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                ShapeProperties shapeProperties = objPic.ShapeProperties;
                if (shapeProperties == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                IEnumerable<DocumentFormat.OpenXml.Drawing.Transform2D> drawingTransforms = shapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Transform2D>();
                if (drawingTransforms == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                if (drawingTransforms.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                DocumentFormat.OpenXml.Drawing.Transform2D transform2D = drawingTransforms.FirstOrDefault();
                if (transform2D == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                DocumentFormat.OpenXml.Drawing.Extents drawingExtents = transform2D.Elements<DocumentFormat.OpenXml.Drawing.Extents>().FirstOrDefault();
                if (drawingExtents == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                if (strNew1 == Localization.Messages.e8Z2cyNK3(30810))
                {
                    if (Math.Abs(drawingExtents.Cy.Value / 360000d - double.Parse(strNew2)) < 0.01)
                        tf = true;
                }
                else if (strNew1 == Localization.Messages.e8Z2cyNK3(31830))
                {
                    if (Math.Abs(drawingExtents.Cx.Value / 360000d - double.Parse(strNew2)) < 0.01)
                        tf = true;
                }

            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (tf)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        /// <summary>
        /// 查核是否插入指定影片
        /// </summary>
        /// <param name="pd"></param>
        /// <param name="r">評分點</param>
        /// <returns>分數</returns>
        public float CheckAppointedVideo(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool tf = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);
                SlidePart slidePart = (SlidePart)GetSlidePart(pd, strSlider);
                if (slidePart == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Slide slide = (Slide)GetSlide(slidePart);
                if (slide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Picture objPic = new Picture();
                List<OpenXmlElement> elements = new List<OpenXmlElement>();
                GetAppointedSlidePartElementListPic(slide, ref elements, objPic);
                if (elements.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                    objPic = (elements.FirstOrDefault()) as Picture;
                if (objPic == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                foreach (Picture pic in elements)
                {
                    string strIgnore = Localization.Messages.e8Z2cyNK3(630);
                    string picXml = pic.InnerXml.ToString().Replace(strIgnore, "").ToLower();
                    if (!picXml.Contains(strNew1.Replace(strIgnore, "").ToLower()))
                        continue;
                    if (!picXml.Contains(strNew2.Replace(strIgnore, "").ToLower()))
                        continue;
                    if (!picXml.Contains(strNew3.Replace(strIgnore, "").ToLower()))
                        continue;
                    tf = true;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (tf)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        /// <summary>
        /// 查核是否符合指定的圖片位置
        /// </summary>
        /// <param name="pd"></param>
        /// <param name="r">評分點</param>
        /// <returns>分數</returns>
        public float CheckAppointedPictureLocation(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool tf = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);
                SlidePart slidePart = (SlidePart)GetSlidePart(pd, strSlider);
                if (slidePart == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Slide slide = (Slide)GetSlide(slidePart);
                if (slide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Picture objPic = new Picture();
                List<OpenXmlElement> elements = new List<OpenXmlElement>();
                GetAppointedSlidePartElementListPic(slide, ref elements, objPic);
                if (elements.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                    objPic = (elements.FirstOrDefault()) as Picture;
                if (objPic == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                ShapeProperties shapeProperties = objPic.ShapeProperties;
                if (shapeProperties == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                IEnumerable<DocumentFormat.OpenXml.Drawing.Transform2D> drawingTransforms = shapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Transform2D>();
                if (drawingTransforms == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                if (drawingTransforms.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                DocumentFormat.OpenXml.Drawing.Transform2D transform2D = drawingTransforms.FirstOrDefault();
                if (transform2D == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                DocumentFormat.OpenXml.Drawing.Offset drawingOffset = transform2D.Elements<DocumentFormat.OpenXml.Drawing.Offset>().FirstOrDefault();
                if (strNew1 == Localization.Messages.e8Z2cyNK3(5386))
                {
                    if (Math.Abs(drawingOffset.X.Value / 360000d - double.Parse(strNew2)) < 0.01)
                        tf = true;
                }
                else if (strNew1 == Localization.Messages.e8Z2cyNK3(22602))
                {
                    if (Math.Abs(drawingOffset.Y.Value / 360000d - double.Parse(strNew2)) < 0.01)
                        tf = true;
                }
                else
                {
                    if (Math.Abs(drawingOffset.Y.Value / 360000d - double.Parse(strNew2)) < 0.01
                        && Math.Abs(drawingOffset.X.Value / 360000d - double.Parse(strNew1)) < 0.01)
                        tf = true;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (tf)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion
    }
}
