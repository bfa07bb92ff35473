/*
 * Scores whether the pictures on one slide are centred. It finds the slide part named by strSlider
 * and collects that slide's pictures. For each picture it reads the offset and extents from the
 * transform and compares the picture's midpoint with the slide size read from the presentation
 * part. strNew2 switches on the vertical check and strNew3 the horizontal one. Every failure path
 * calls WriteError with strError and returns 0; success returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using P = DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using GalneRa.Properties;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region 幻灯片是否正确居中

        /// <summary>
        /// 判断幻灯片中的图片是否已经正确居中并得分返回
        ///  用到的其他公有属性或方法:
        ///   fltScor    得分变量
        ///   strError 错误返回文本
        ///   getruler(r) 判断是否得分
        /// </summary>
        /// <param name="pd">当前PPT文件对象(已打开)</param>
        /// <param name="r">PPT_ScorePoint类对象,是否有该对象看当前应用在什么属性节点下</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        float Huandengpian_AlignPictureCenter(PresentationDocument pd, PPT_ScorePoint r)
        {
            // A null scoring point returns 0 before getruler is reached.
            if (r == null) { WriteError(strBackError, strError); return 0f; }
            getruler(r);
            bool blnResult = false;
            try
            {
                //幻灯片存储位置
                string strSPPartIndex = strSlider;
                //幻灯片Part对象
                SlidePart SPPart = GetSlidePart(pd, strSPPartIndex);
                if (SPPart == null) { WriteError(strBackError, strError); return 0f; }
                P.Slide psSlide = (P.Slide)GetSlide(SPPart);
                if (psSlide == null) { WriteError(strBackError, strError); return 0f; }
                P.Picture IsSpPr = new P.Picture();
                List<OpenXmlElement> listPicture = new List<OpenXmlElement>();
                GetAppointedSlidePartElementListPic(psSlide, ref listPicture, IsSpPr);
                // A slide with no pictures scores 0.
                if (listPicture.Count() < 1) { WriteError(strBackError, strError); return 0f; }
                // Each break leaves the loop with blnResult as the previous picture left it. So a
                // missing picture, shape properties or transform ends the checks early, and on the
                // first picture it leaves false.
                foreach (P.Picture Picturenow in listPicture)
                {
                    //图片组件
                    if (Picturenow == null) { break; }
                    P.ShapeProperties ThisSp = (P.ShapeProperties)GetPictureShapeProperties(Picturenow);
                    if (ThisSp == null) { break; }
                    IEnumerable<Transform2D> Tthis2d = ThisSp.Elements<Transform2D>();
                    if (Tthis2d == null || Tthis2d.Count() < 1) { break; }
                    Transform2D t2d = Tthis2d.FirstOrDefault();
                    //判断图片是否居中
                    if (t2d != null)
                    {
                        IEnumerable<Offset> tNewSize = t2d.Elements<Offset>();
                        Extents TthisExtents = (Extents)GetTransform2DExtents(t2d);
                        Offset TThisOffset = (Offset)GetOffset(t2d);
                        if (TthisExtents != null && TThisOffset != null)
                        {
                            // An exception while reading a value marks false but moves to the next
                            // picture, so a later passing picture can set the result back to true.
                            try
                            {
                                //求出高宽                            
                                double width = TthisExtents.Cx.Value, height = TthisExtents.Cy.Value;
                                // Offset is the top-left corner and Extents the size, both in
                                // EMUs, so the picture's centre is the offset plus half the
                                // extent.
                                double startWidth = TThisOffset.X.Value, startHeight = TThisOffset.Y.Value;
                                // If the presentation part or slide size is missing, these stay 0
                                // and the centre tests compare against 0.
                                double slideWidth = 0, slideHeight = 0;//幻灯片尺寸
                                #region  判断幻灯片尺寸是宽还是高取
                                PresentationPart PPart = (PresentationPart)GetPresentationPart(pd);
                                if (PPart != null)
                                {
                                    SlideSize ss = (SlideSize)GetSlideSize(GetPresentation(PPart));
                                    if (ss != null)
                                    {
                                        slideHeight = ((OpenXmlSimpleValue<int>)GetSlideHeight(ss)).Value;
                                        slideWidth = ((OpenXmlSimpleValue<int>)GetSlideWidth(ss)).Value;
                                    }
                                }
                                #endregion
                                //垂直居中
                                if (AreStringsDifferent(strNew2, "") && strNew2 != null)
                                {
                                    // Twice the centre must match the slide height within 10 EMUs.
                                    // Example: slide height 6858000, picture height 3000000, Y
                                    // 1929000 gives (1500000+1929000)*2 = 6858000, a difference of
                                    // 0, so it passes. With Y 1929010 the difference is 20, so it
                                    // fails and the loop stops.
                                    if (Math.Abs((height / 2 + startHeight) * 2 - slideHeight) <= 10)
                                    { blnResult = true; }
                                    else
                                    { blnResult = false; break; }
                                }
                                //水平居中
                                if (AreStringsDifferent(strNew3, "") && strNew3 != null)
                                {
                                    // The same test on the X axis. When both flags are set, a
                                    // picture must pass both, because the first failure breaks out
                                    // with false.
                                    if (Math.Abs((width / 2 + startWidth) * 2 - slideWidth) <= 10)
                                    { blnResult = true; }
                                    else
                                    { blnResult = false; break; }
                                }
                            }
                            catch (Exception ex) { blnResult = false; continue; }
                        }
                    }
                }
            }
            catch
            {
                // Any other exception, such as a failed cast on a helper's result, scores 0.
                WriteError(strBackError, strError); return 0f;
            }
            // If neither strNew2 nor strNew3 is set, blnResult is never set true, so the result is
            // 0.
            if (blnResult) { return fltScor; }
            WriteError(strBackError, strError);
            return 0f;
        }
        #endregion

    }
}
