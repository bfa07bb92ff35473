using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;


namespace GalneRa
{
    //ppt.xml 標記擷取
    partial class ClassPPTXML
    {
        // 確認演示文稿篇幅是否與指定值相符
        // strOld 為指定模式時須相同，否則須不同
        public float CheckPresentationFormat(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnSlp = false;
            try
            {
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                getruler(r);
                ExtendedFilePropertiesPart epp = pd.ExtendedFilePropertiesPart;
                if (epp != null)
                {
                    DocumentFormat.OpenXml.ExtendedProperties.Properties ep = epp.Properties;
                    if (ep != null)
                    {
                        DocumentFormat.OpenXml.ExtendedProperties.PresentationFormat pf = ep.PresentationFormat;//演示文稿篇幅
                        if (pf != null && pf.Text != null)
                        {
                            string strFormat = pf.Text.Replace(Localization.Messages.GetString(630), "").Replace(Localization.Messages.GetString(5552), "").Replace(Localization.Messages.GetString(5558), "").Replace(Localization.Messages.GetString(5564), "").Replace(Localization.Messages.GetString(5570), "");
                            string strTarget = ((string)strNew1).Replace(Localization.Messages.GetString(630), "").Replace(Localization.Messages.GetString(5552), "").Replace(Localization.Messages.GetString(5558), "").Replace(Localization.Messages.GetString(5564), "").Replace(Localization.Messages.GetString(5570), "");
                            if ((string)strOld == Localization.Messages.GetString(5320))
                                blnSlp = strFormat == strTarget;
                            else
                                blnSlp = strFormat != strTarget;
                        }
                    }
                }
            }
            catch { }
            if (blnSlp)
                return fltScor;
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        // 檢查指定投影片中含指定文字之段落的對齊方式
        private float Huandengpian_ZitiDuiqfs(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            bool blnSlp = false;
            try
            {
                Drawing.ParagraphProperties pp = (Drawing.ParagraphProperties)ResolveParagraphPropertiesByText(pd, strSlider, strNew1);
                if (pp != null && pp.Alignment != null)
                {
                    DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues ttv =
                    ((Drawing.TextParagraphPropertiesType)pp).Alignment.Value;
                    if (ttv.ToString() == (string)strNew2)
                        blnSlp = true;
                }
            }//try
            catch
            {
                WriteError((string)strBackError, (string)strError); return 0;
            }
            if (blnSlp)
                return fltScor;
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        // 找出指定投影片中名稱含指定字樣的形狀
        // 檢查其內是否有特定文字
        public float CheckAppointedSlidePartFrameIsContainAppointedText (PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnSlp = false;
            try
            {
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                getruler(r);
                SlidePart sp = (SlidePart)GetSlidePart(pd, strSlider);//得到slide part
                Slide s1 = sp != null ? sp.Slide : null;
                CommonSlideData csd = s1 != null ? s1.CommonSlideData : null;
                ShapeTree st = csd != null ? csd.ShapeTree : null;
                if (st != null)
                {
                    var sps = st.Elements<Shape>();

                    if (sps != null && sps.Count() >= 1)
                    {
                        Shape spFound = null;
                        foreach (Shape shape in sps)        //找出名稱含指定字樣的形狀
                        {
                            if (shape.NonVisualShapeProperties == null) continue;
                            if (shape.NonVisualShapeProperties.NonVisualDrawingProperties == null) continue;
                            if (!shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value.Contains((string)strNew2)) continue;
                            spFound = shape;
                            break;
                        }
                        if (spFound != null)
                        {
                            TextBody tb = spFound.TextBody;
                            if (tb != null)
                            {
                                if (tb.InnerText != null && tb.InnerText.Contains((string)strNew1) ||
                                    spFound.InnerXml.Replace(Localization.Messages.GetString(630), "").ToLower().Contains(((string)strShape).Replace(Localization.Messages.GetString(630), "").ToLower()))   //吻合目標文字
                                    blnSlp = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if ((string)strNew3 == Localization.Messages.GetString(30740))      //反向判定：目標文字不應存在
                blnSlp = !blnSlp;
            if (blnSlp)
                return fltScor;
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        // 檢查演示文稿的起始投影片編號是否為指定值
        public float CheckAppointedSlidePartFrameIsFirstSlideNum (PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnSlp = false;

            try
            {
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                getruler(r);
                Presentation p1 = pd.PresentationPart.Presentation;
                if (p1 != null && p1.FirstSlideNum != null)
                {
                    int iSlideIDIncremental = p1.FirstSlideNum.Value;
                    if (iSlideIDIncremental.ToString() == (string)strNew2)
                        blnSlp = true;
                }
            }//try
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (blnSlp)
                return fltScor;

            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        // 檢查指定形狀的動畫節點類型是否為指定值
        public float CheckAppointedSlidePartElementAnimationNodeType (PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnSlp = false;
            try
            {
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                getruler(r);
                string strSlideId = "";
                SlidePart sp = (SlidePart)GetSlidePart(pd, strSlider);
                Slide s = sp != null ? sp.Slide : null;
                if (s != null)
                {
                    uint uintShapeID = ResolveSlideElementId(pd, strSlider, strNew2, strSlideId); // find the requested shape id first
                    if (uintShapeID != 10000)
                    {
                        Timing t = s.Timing;    // determine if there's animation on the selected shape
                        if (t != null)
                        {
                            TargetElement trg = new TargetElement();
                            List<OpenXmlElement> ls = new List<OpenXmlElement>();
                            GetAppointedSlidePartElementListNote(t, ref ls, trg);
                            if (ls.Count >= 1)
                            {
                                foreach (var li in ls)
                                {
                                    trg = li as TargetElement;
                                    if (trg == null)
                                        continue;
                                    if (trg.ShapeTarget == null)
                                        continue;
                                    if (trg.ShapeTarget.ShapeId == null)
                                        continue;
                                    if (trg.ShapeTarget.ShapeId.Value != uintShapeID.ToString()) //不是我們想要的形狀
                                        continue;
                                    OpenXmlElement element = (OpenXmlElement)ResolveAncestorElementByType(trg, typeof(CommonTimeNode));
                                    if (element == null)
                                        continue;
                                    CommonTimeNode ctn = element as CommonTimeNode;
                                    if (ctn == null)
                                        continue;
                                    if (ctn.NodeType == null)
                                        continue;
                                    TimeNodeValues ctnvalue = ctn.NodeType.Value;     //動畫節點類型
                                    if (ctnvalue.ToString().ToLower().Replace(Localization.Messages.GetString(630), "") != ((string)strNew3).ToLower().Replace(Localization.Messages.GetString(630), ""))
                                        continue;
                                    blnSlp = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }//try
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (blnSlp)
                return fltScor;
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

    }//ClassPPTXML
}//namespace
