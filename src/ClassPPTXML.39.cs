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
            if (r == null) { WriteError((string)strBackError, (string)strError); return 0f; }
            getruler(r);
            bool blnResult = false;
            try
            {
                //幻灯片存储位置
                string strSPPartIndex = strSlider as string;
                //幻灯片Part对象
                SlidePart SPPart = GetSlidePart(pd, strSPPartIndex) as SlidePart;
                if (SPPart == null) { WriteError((string)strBackError, (string)strError); return 0f; }
                P.Slide psSlide = (P.Slide)GetSlide(SPPart);
                if (psSlide == null) { WriteError((string)strBackError, (string)strError); return 0f; }
                P.Picture IsSpPr = new P.Picture();
                List<OpenXmlElement> listPicture = new List<OpenXmlElement>();
                GetAppointedSlidePartElementListPic(psSlide, ref listPicture, IsSpPr);
                if (listPicture.Count() < 1) { WriteError((string)strBackError, (string)strError); return 0f; }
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
                            try
                            {
                                //求出高宽                            
                                double width = (double)TthisExtents.Cx.Value, height = (double)TthisExtents.Cy.Value;
                                double startWidth = (double)TThisOffset.X.Value, startHeight = (double)TThisOffset.Y.Value;
                                double slideWidth = 0, slideHeight = 0;//幻灯片尺寸
                                #region  判断幻灯片尺寸是宽还是高取
                                PresentationPart PPart = (PresentationPart)GetPresentationPart(pd);
                                if (PPart != null)
                                {
                                    SlideSize ss = (SlideSize)GetSlideSize(GetPresentation(PPart));
                                    if (ss != null)
                                    {
                                        slideHeight = (double)((OpenXmlSimpleValue<int>)GetSlideHeight(ss)).Value;
                                        slideWidth = (double)((OpenXmlSimpleValue<int>)GetSlideWidth(ss)).Value;
                                    }
                                }
                                #endregion
                                //垂直居中
                                if (AreStringsDifferent(strNew2, "") && strNew2 != null)
                                {
                                    if (Math.Abs((height / 2 + startHeight) * 2 - slideHeight) <= 10)
                                    { blnResult = true; }
                                    else
                                    { blnResult = false; break; }
                                }
                                //水平居中
                                if (AreStringsDifferent(strNew3, "") && strNew3 != null)
                                {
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
                WriteError((string)strBackError, (string)strError); return 0f;
            }
            if (blnResult) { return fltScor; }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
        #endregion
        #region 是否选中是否含形状文本
        /// <summary>
        /// 判断含指定文本的两个形状的纵坐标是否相同
        /// </summary>
        /// <param name="pd">当前PPT文件对象(已打开)</param>
        /// <param name="slidePartIndex"> 相关幻灯片存储位置ID</param>
        /// <param name="text1">第一个形状的文本值</param>
        /// <param name="text2">第二个形状的文本值</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public static bool CheckAppointedSlidePartTextBodyYAxisValueIsEqual(object pd, object slidePartIndex, object text1, object text2)
        {
            var blnResult = false;
            try
            {
                P.Shape pShape = (P.Shape)GetShapeByText(pd, slidePartIndex, text1);
                if (pShape != null)
                {
                    P.ShapeProperties pThistspr = (P.ShapeProperties)GetShapeProperties(pShape);
                    if (pThistspr != null)
                    {
                        Transform2D p2d = (Transform2D)GetTransform2D(pThistspr);
                        if (p2d != null)
                        {
                            Offset pTextS = (Offset)GetOffset(p2d);
                            if (pTextS != null)
                            {
                                pShape = (P.Shape)GetShapeByText(pd, slidePartIndex, text2);
                                if (pShape != null)
                                {
                                    Offset pTextE = (Offset)GetOffset((Transform2D)GetTransform2D((P.ShapeProperties)GetShapeProperties(pShape)));
                                    if (pTextE != null)
                                    {                                     
                                        var pThisX = (double)pTextS.Y.Value;
                                        var pText = (double)pTextE.Y.Value;
                                        if (pThisX == pText)
                                        {
                                            blnResult = true;
                                        }
                                    }

                                }
                            }
                        }
                    }

                }
            }
            catch { }
            return blnResult;
        }
        #endregion
        #region 超链接

        /// <summary>
        /// 判断选中文本框文本超链接是否正确及得分
        ///  用到的其他公有属性或方法:
        ///   fltScor    得分变量
        ///   strError 错误返回文本
        ///   getruler(r) 判断是否得分
        /// </summary>
        /// <param name="pd">当前PPT文件对象(已打开)</param>
        /// <param name="r">PPT_ScorePoint类对象,是否有该对象看当前应用在什么属性节点下</param>
        /// <returns></returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        float Huandengpian_ChaoLianJie(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null) { WriteError((string)strBackError, (string)strError); return 0f; }
            getruler(r);
            bool blnResult = false;
            try
            {
                SlidePart SPPart = (SlidePart)GetSlidePart(pd, strSlider);
                if (SPPart == null) { WriteError((string)strBackError, (string)strError); return 0f; }
                if (AreStringsEqual(strOld, "SmartArt.Text"))
                {
                    IEnumerable<Drawing.Diagrams.Point> smartArtPointCollection = GetAppointedSlidePartSmartArtPointCollection(pd, strSlider);
                    if (smartArtPointCollection == null || smartArtPointCollection.Count() < 1)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    using (IEnumerator<Drawing.Diagrams.Point> enumerator = smartArtPointCollection.GetEnumerator())
                    {
                        while (MoveNextItem(enumerator))
                        {
                            Drawing.Diagrams.Point pDnow = enumerator.Current;
                            if (GetInnerText(pDnow) == null || !ContainsText(GetInnerText(pDnow), strNew1))
                            {
                                continue;
                            }
                            List<OpenXmlElement> links = new List<OpenXmlElement>();
                            Drawing.HyperlinkOnClick hpcs = new Drawing.HyperlinkOnClick();
                            GetAppointedSlidePartElementListHyperLink(pDnow, ref links, hpcs);
                            if (links.Count() < 1)
                            {
                                break;
                            }
                            hpcs = (Drawing.HyperlinkOnClick)links.FirstOrDefault();
                            if (hpcs.Action == null || hpcs.Id == null)
                            {
                                continue;
                            }
                            string action = hpcs.Action.Value;
                            string relID = hpcs.Id.Value;
                            if (!AreStringsEqual(action, strNew3))
                            {
                                continue;
                            }
                            //获取当前幻灯片上关系ID对应的Open XML部分对象
                            OpenXmlPart oxPart = (OpenXmlPart)ResolvePartById(SPPart, relID);
                            if (oxPart == null || !IsUriNotEqual(GetOpenXmlPartUri(oxPart), null))
                            {
                                continue;
                            }
                            //获取当前打开的XmlPart对象URI
                            string strTargetPartIndex = GetOpenXmlPartUri(oxPart).ToString();
                            string targetDefineText = "/ppt/slides/";
                            //定位最后的正斜杆和点的字符位置,为获取中间字符作准备
                            int i = FindLastCharIndex(strTargetPartIndex, '/');
                            int ieLast = FindLastCharIndex(strTargetPartIndex, '.');
                            if (i < 0 || ieLast < 0 || ieLast < i)
                            {
                                break;
                            }
                            if (AreStringsEqual(GetSubstring(strTargetPartIndex, i + targetDefineText.Length + 1, ieLast - (i + targetDefineText.Length + 1)), strNew2))
                            {
                                blnResult = true;
                            }
                        }
                    }
                }
                else
                {
                    Paragraph p = (Paragraph)ResolveTextBodyParagraphByText(pd, strSlider, strNew1);
                    if (p == null)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    List<OpenXmlElement> list = new List<OpenXmlElement>();
                    Drawing.HyperlinkOnClick hyperlinkOnClick = new Drawing.HyperlinkOnClick();
                    GetAppointedSlidePartElementListHyperLink(p, ref list, hyperlinkOnClick);
                    if (list.Count() < 1)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    hyperlinkOnClick = (Drawing.HyperlinkOnClick)list.FirstOrDefault();
                    if (hyperlinkOnClick.Action != null && hyperlinkOnClick.Id != null)
                    {
                        string text = hyperlinkOnClick.Action.Value;
                        string relationshipIdTarget = hyperlinkOnClick.Id.Value;
                        if (AreStringsEqual(text, strNew3))
                        {
                            OpenXmlPart myPart = (OpenXmlPart)ResolvePartById(SPPart, relationshipIdTarget);
                            if (myPart != null && IsUriNotEqual(GetOpenXmlPartUri(myPart), null))
                            {
                                string strTargetPartIndex = GetOpenXmlPartUri(myPart).ToString();
                                string targetDefineText = "/ppt/slides/";
                                int theFirstOccurrencePosition = FindLastCharIndex(strTargetPartIndex, '/');
                                int lastOccurrenceLocation = FindLastCharIndex(strTargetPartIndex, '.');
                                if (theFirstOccurrencePosition < 0 || lastOccurrenceLocation < 0 || lastOccurrenceLocation < theFirstOccurrencePosition)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                                if (AreStringsEqual(GetSubstring(strTargetPartIndex, theFirstOccurrencePosition + targetDefineText.Length + 1, lastOccurrenceLocation - (theFirstOccurrencePosition + targetDefineText.Length + 1)), strNew2))
                                {
                                    blnResult = true;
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
            if (blnResult) { return fltScor; }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        #endregion

    }
}
