using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region CheckAppointedSlidePartElementAnimationdelay
        /// <summary>
        /// Gets the slidepart slide.
        /// that slidepart connect shape
        /// </summary>
        public float CheckAppointedSlidePartElementAnimationdelay(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnTrue = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                getruler(r);
                SlidePart slidePart = pd.GetPartById(strSlider.ToString()) as SlidePart;
                if (slidePart != null)
                {
                    Slide slide = slidePart.Slide as Slide;
                    if (slide != null)
                    {
                        CommonSlideData commonSlideData = slide.CommonSlideData as CommonSlideData;
                        if (commonSlideData != null)
                        {
                            ShapeTree shapeTree = commonSlideData.ShapeTree as ShapeTree;
                            if (shapeTree != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.OpenXmlElement> graphics = null;

                                GraphicFrame graphicFrame = null;
                                Shape spShape = null;
                                DocumentFormat.OpenXml.Presentation.Picture picShape = null;


                                DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties nvdp = null;
                                uint shapeId = 10000;
                                #region  new1等於圖片
                                if ((strNew1.ToString().CompareTo(clsSQLdatabase.SQLsetting.PowerPointTagPicture) == 0))
                                {
                                    graphics = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>();
                                    if (graphics == null || graphics.Count() < 1)
                                        return FinishAnimationdelayCheck(blnTrue);
                                    graphicFrame = graphics.FirstOrDefault() as GraphicFrame;
                                    if (graphicFrame != null)
                                    {
                                        DocumentFormat.OpenXml.Presentation.NonVisualGraphicFrameProperties graphicFrameProperties = graphicFrame.NonVisualGraphicFrameProperties as DocumentFormat.OpenXml.Presentation.NonVisualGraphicFrameProperties;
                                        if (graphicFrameProperties != null)
                                            nvdp = graphicFrameProperties.NonVisualDrawingProperties as DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties;
                                    }
                                }
                                #endregion
                                #region  new1等於形狀
                                else if (strNew1.ToString().CompareTo(clsSQLdatabase.SQLsetting.PowerPointTagShape) == 0)
                                {
                                    graphics = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                                    foreach (Shape sp in graphics)
                                    {
                                        if (sp.InnerText != null && sp.InnerText.Contains(strShape.ToString()))
                                        {
                                            spShape = sp;
                                            break;
                                        }
                                    }
                                    if (spShape != null)
                                    {
                                        DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties nonVisualShapeProperties = spShape.NonVisualShapeProperties as DocumentFormat.OpenXml.Presentation.NonVisualShapeProperties;
                                        if (nonVisualShapeProperties != null)
                                            nvdp = nonVisualShapeProperties.NonVisualDrawingProperties as DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties;
                                    }
                                }
                                #endregion
                                #region  new1等於其他,是圖片
                                else if (strNew1.ToString().CompareTo(clsSQLdatabase.SQLsetting.PowerPointTagElementOther) == 0)
                                {
                                    int intShape = 1;
                                    graphics = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                                    foreach (Picture sp in graphics)
                                    {
                                        if (Convert.ToInt32(strShape) == intShape)
                                        {
                                            picShape = sp;
                                            break;
                                        }
                                        intShape++;

                                    }
                                    if (picShape != null)
                                    {
                                        DocumentFormat.OpenXml.Presentation.NonVisualPictureProperties nonVisualShapeProperties = picShape.NonVisualPictureProperties as DocumentFormat.OpenXml.Presentation.NonVisualPictureProperties;
                                        if (nonVisualShapeProperties != null)
                                            nvdp = nonVisualShapeProperties.NonVisualDrawingProperties as DocumentFormat.OpenXml.Presentation.NonVisualDrawingProperties;
                                    }
                                }
                                #endregion
                                if (nvdp != null)
                                    if (nvdp.Id != null)
                                        shapeId = nvdp.Id.Value;
                                Timing slideTiming = slide.Timing as Timing;
                                if (slideTiming == null)
                                    return FinishAnimationdelayCheck(blnTrue);

                                CommonTimeNode nodeStep = new CommonTimeNode();
                                DocumentFormat.OpenXml.Presentation.TimeNodeList nodeList = slideTiming.Elements<TimeNodeList>().FirstOrDefault();
                                if (nodeList == null)
                                    return FinishAnimationdelayCheck(blnTrue);

                                DocumentFormat.OpenXml.Presentation.ParallelTimeNode nodeParallel = nodeList.Elements<DocumentFormat.OpenXml.Presentation.ParallelTimeNode>().FirstOrDefault();
                                if (nodeParallel == null)
                                    return FinishAnimationdelayCheck(blnTrue);

                                DocumentFormat.OpenXml.Presentation.CommonTimeNode nodeCommon = nodeParallel.Elements<DocumentFormat.OpenXml.Presentation.CommonTimeNode>().FirstOrDefault();
                                if (nodeCommon == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                DocumentFormat.OpenXml.Presentation.ChildTimeNodeList childNodeList = nodeCommon.Elements<DocumentFormat.OpenXml.Presentation.ChildTimeNodeList>().FirstOrDefault();
                                if (childNodeList == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                DocumentFormat.OpenXml.Presentation.SequenceTimeNode nodeSequence = childNodeList.Elements<DocumentFormat.OpenXml.Presentation.SequenceTimeNode>().FirstOrDefault();
                                if (nodeSequence == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                DocumentFormat.OpenXml.Presentation.CommonTimeNode nodeOnClick = nodeSequence.Elements<DocumentFormat.OpenXml.Presentation.CommonTimeNode>().FirstOrDefault();
                                if (nodeOnClick == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                DocumentFormat.OpenXml.Presentation.ChildTimeNodeList nodeListAfter = nodeOnClick.Elements<DocumentFormat.OpenXml.Presentation.ChildTimeNodeList>().FirstOrDefault();
                                if (nodeListAfter == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                DocumentFormat.OpenXml.Presentation.ParallelTimeNode nodeParallel2 = nodeListAfter.Elements<DocumentFormat.OpenXml.Presentation.ParallelTimeNode>().FirstOrDefault();
                                if (nodeParallel2 == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                DocumentFormat.OpenXml.Presentation.CommonTimeNode nodeCommon2 = nodeParallel2.Elements<DocumentFormat.OpenXml.Presentation.CommonTimeNode>().FirstOrDefault();
                                if (nodeCommon2 == null)
                                    return FinishAnimationdelayCheck(blnTrue);

                                DocumentFormat.OpenXml.Presentation.ChildTimeNodeList nodeListStep = nodeCommon2.Elements<DocumentFormat.OpenXml.Presentation.ChildTimeNodeList>().FirstOrDefault();
                                if (nodeListStep == null)
                                    return FinishAnimationdelayCheck(blnTrue);
                                foreach (DocumentFormat.OpenXml.Presentation.ParallelTimeNode nodeParallel3 in nodeListStep.Elements<DocumentFormat.OpenXml.Presentation.ParallelTimeNode>())
                                {
                                    DocumentFormat.OpenXml.Presentation.CommonTimeNode nodePTN1 = nodeParallel3.Elements<DocumentFormat.OpenXml.Presentation.CommonTimeNode>().FirstOrDefault();
                                    if (nodePTN1 == null)
                                        return FinishAnimationdelayCheck(blnTrue);
                                    DocumentFormat.OpenXml.Presentation.ChildTimeNodeList nodeList1 = nodePTN1.Elements<DocumentFormat.OpenXml.Presentation.ChildTimeNodeList>().FirstOrDefault();
                                    if (nodeList1 == null)
                                        return FinishAnimationdelayCheck(blnTrue);
                                    foreach (DocumentFormat.OpenXml.Presentation.ParallelTimeNode node1 in nodeList1.Elements<DocumentFormat.OpenXml.Presentation.ParallelTimeNode>())
                                    {
                                        DocumentFormat.OpenXml.Presentation.CommonTimeNode ctn = node1.Elements<DocumentFormat.OpenXml.Presentation.CommonTimeNode>().FirstOrDefault();
                                        if (ctn == null)
                                            return FinishAnimationdelayCheck(blnTrue);
                                        DocumentFormat.OpenXml.Presentation.StartConditionList startConditionList = ctn.Elements<DocumentFormat.OpenXml.Presentation.StartConditionList>().FirstOrDefault();
                                        if (startConditionList == null)
                                            return FinishAnimationdelayCheck(blnTrue);

                                        IEnumerable<DocumentFormat.OpenXml.Presentation.Condition> conditions = startConditionList.Elements<DocumentFormat.OpenXml.Presentation.Condition>();
                                        if (conditions == null)
                                            return FinishAnimationdelayCheck(blnTrue);
                                        DocumentFormat.OpenXml.Presentation.Condition condition = conditions.FirstOrDefault<DocumentFormat.OpenXml.Presentation.Condition>();
                                        if (condition == null)
                                            return FinishAnimationdelayCheck(blnTrue);
                                        double dlbCondition = Convert.ToDouble(condition.Delay.Value);

                                        DocumentFormat.OpenXml.Presentation.ChildTimeNodeList childTimeNodeList = ctn.Elements<DocumentFormat.OpenXml.Presentation.ChildTimeNodeList>().FirstOrDefault();
                                        if (childTimeNodeList == null)
                                            return FinishAnimationdelayCheck(blnTrue);
                                        TimeNodePresetClassValues aaa;
                                        DocumentFormat.OpenXml.Presentation.SetBehavior setBehavior = childTimeNodeList.Elements<DocumentFormat.OpenXml.Presentation.SetBehavior>().FirstOrDefault();
                                        if (setBehavior != null)
                                        {
                                            DocumentFormat.OpenXml.Presentation.CommonBehavior commonBehavior = setBehavior.Elements<DocumentFormat.OpenXml.Presentation.CommonBehavior>().FirstOrDefault();
                                            if (commonBehavior == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            DocumentFormat.OpenXml.Presentation.TargetElement targetElement = commonBehavior.Elements<DocumentFormat.OpenXml.Presentation.TargetElement>().FirstOrDefault();
                                            if (targetElement == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            DocumentFormat.OpenXml.Presentation.ShapeTarget shapeTarget = targetElement.ShapeTarget as DocumentFormat.OpenXml.Presentation.ShapeTarget;
                                            if (shapeTarget == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            if (Convert.ToUInt32(shapeTarget.ShapeId.Value) != shapeId)
                                                continue;
                                            aaa = ctn.PresetClass.Value;
                                            if (strNew3.ToString().CompareTo(clsSQLdatabase.SQLsetting.PowerPointTagdelay) == 0)
                                            {
                                                if (aaa.ToString() != "" && dlbCondition == Convert.ToDouble(strNew3) * 1000)
                                                {
                                                    blnTrue = true;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                if (aaa.ToString() == strNew3.ToString() && ctn.PresetId.Value == Convert.ToInt32(strNew2) && dlbCondition == Convert.ToDouble(strOld) * 1000)
                                                {
                                                    blnTrue = true;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            AnimateRotation animateRotation = childTimeNodeList.Elements<DocumentFormat.OpenXml.Presentation.AnimateRotation>().FirstOrDefault();
                                            if (animateRotation == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            CommonBehavior commonBehavior1 = animateRotation.Elements<DocumentFormat.OpenXml.Presentation.CommonBehavior>().FirstOrDefault();
                                            if (commonBehavior1 == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            TargetElement targetElement = commonBehavior1.Elements<DocumentFormat.OpenXml.Presentation.TargetElement>().FirstOrDefault();
                                            if (targetElement == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            ShapeTarget shapeTarget = targetElement.ShapeTarget as ShapeTarget;
                                            if (shapeTarget == null)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            if (Convert.ToUInt32(shapeTarget.ShapeId.Value) != shapeId)
                                                return FinishAnimationdelayCheck(blnTrue);
                                            aaa = ctn.PresetClass.Value;
                                            if (strNew3.ToString().CompareTo(clsSQLdatabase.SQLsetting.PowerPointTagdelay) == 0)
                                            {
                                                if (aaa.ToString() != "" && dlbCondition == Convert.ToDouble(strNew3) * 1000)
                                                {
                                                    blnTrue = true;
                                                    break;
                                                }
                                                return FinishAnimationdelayCheck(blnTrue);
                                            }
                                            else
                                            {
                                                if (aaa.ToString() == strNew3.ToString() && ctn.PresetId.Value == Convert.ToInt32(strNew2) && dlbCondition == Convert.ToInt32(strOld) * 1000)
                                                {
                                                    blnTrue = true;
                                                    break;
                                                }
                                                return FinishAnimationdelayCheck(blnTrue);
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
            }

            return FinishAnimationdelayCheck(blnTrue);
        }

        private float FinishAnimationdelayCheck(bool blnTrue)
        {
            if (!blnTrue)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            return fltScor;
        }



        #endregion

    }

}
