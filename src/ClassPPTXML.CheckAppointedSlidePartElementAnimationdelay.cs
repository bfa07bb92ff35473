/*
 * Scores one animation checkpoint in a PowerPoint answer file by reading its slide XML through the
 * Open XML SDK. The main check reads the checkpoint through getruler and finds the slide named by
 * strSlider. It picks a target element according to strNew1 and takes its drawing id. It then
 * walks the slide's timing tree, looking for an effect whose shape target has that id and whose
 * preset class, preset id and delay match the expected fields. GetScoreResult turns the true or
 * false outcome into either fltScor or a logged zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WordprocessingDocument = DocumentFormat.OpenXml.Packaging.WordprocessingDocument;
using PresentationDocument = DocumentFormat.OpenXml.Packaging.PresentationDocument;
using SpreadsheetDocument = DocumentFormat.OpenXml.Packaging.SpreadsheetDocument;
using Drawing = DocumentFormat.OpenXml.Drawing;
using MainPresentation = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when a matching animation is found, otherwise 0. Every exit after the
        /// null check goes through GetScoreResult, so a failed check always writes an error, and
        /// any exception thrown inside the try is swallowed and scored with the flag as it stands.
        /// </summary>
        public float CheckAppointedSlidePartElementAnimationdelay(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flagValue = false;

            try
            {
                // With no checkpoint there is nothing to compare, so the error is logged with
                // whatever strBackError and strError hold and 0 is returned without calling
                // getruler.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // Must run before strSlider, strNew1, strNew2, strNew3, strOld and strShape are
                // read below.
                getruler(r);

                // Each missing level from slide part down to shape tree ends the check with a zero
                // score.
                var slidePart = GetSlidePart(pd, strSlider);
                if (slidePart == null)
                    return GetScoreResult(flagValue);
                var slide = slidePart.Slide;
                if (slide == null)
                    return GetScoreResult(flagValue);
                var commonSlideData = slide.CommonSlideData;
                if (commonSlideData == null)
                    return GetScoreResult(flagValue);
                var shapeTree = commonSlideData.ShapeTree;
                if (shapeTree == null)
                    return GetScoreResult(flagValue);
                IEnumerable<OpenXmlElement> nonVisualGraphicFrames = null;
                GraphicFrame graphicFrame = null;
                Shape shape = null;
                Picture picture = null;
                NonVisualDrawingProperties nonVisualDrawingProperties = null;
                // Sentinel id. If no element is found or it has no Id, the id stays 10000, and
                // only an animation target with that exact id could then match.
                uint uiShapeID = 10000;
                // The chart branch takes the first graphic frame on the slide. strShape is not
                // consulted here.
                if (strNew1 == "圖表")
                {
                    nonVisualGraphicFrames = shapeTree.Elements<GraphicFrame>();
                    if (nonVisualGraphicFrames == null || nonVisualGraphicFrames.Count() < 1)
                        return GetScoreResult(flagValue);
                    graphicFrame = nonVisualGraphicFrames.FirstOrDefault() as GraphicFrame;
                    if (graphicFrame != null)
                    {
                        var tNVPTemp = graphicFrame.NonVisualGraphicFrameProperties;
                        if (tNVPTemp != null)
                            nonVisualDrawingProperties = tNVPTemp.NonVisualDrawingProperties;
                    }
                }
                else if (strNew1 == "組合")
                {
                    // The group branch scans plain Shape elements and keeps the first one for
                    // which Equals on its non-visual drawing properties and strShape is true. If
                    // none qualifies, shape stays null and the id keeps the sentinel.
                    nonVisualGraphicFrames = shapeTree.Elements<Shape>();
                    foreach (Shape oneShape in nonVisualGraphicFrames)
                    {
                        if (GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(oneShape)) == null) continue;
                        if (Equals(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(oneShape)), strShape))
                        {
                            shape = oneShape;
                            break;
                        }
                    }
                    if (shape != null)
                    {
                        var tNVSPTemp = shape.NonVisualShapeProperties;
                        if (tNVSPTemp != null)
                            nonVisualDrawingProperties = tNVSPTemp.NonVisualDrawingProperties;
                    }
                }
                else if (strNew1 == "圖片")
                {
                    // strShape is a 1-based position among the slide's pictures. For example, "2"
                    // skips the first Picture (the counter goes from 1 to 2) and takes the second.
                    // Text that is not a number throws into the catch.
                    int iShapeNumber = 1;
                    nonVisualGraphicFrames = shapeTree.Elements<Picture>();
                    foreach (Picture onePicture in nonVisualGraphicFrames)
                    {
                        if (Convert.ToInt32(strShape) != iShapeNumber)
                        {
                            iShapeNumber++;
                            continue;
                        }
                        picture = onePicture;
                        break;
                    }
                    if (picture != null)
                    {
                        var tNVSPTemp = picture.NonVisualPictureProperties;
                        if (tNVSPTemp != null)
                            nonVisualDrawingProperties = tNVSPTemp.NonVisualDrawingProperties;
                    }
                }
                // This id is what the timing tree's shape targets are compared against.
                if (nonVisualDrawingProperties != null && nonVisualDrawingProperties.Id != null)
                    uiShapeID = nonVisualDrawingProperties.Id.Value;
                // Follows the fixed PowerPoint timing layout: timing, tnLst, the root par and cTn,
                // its childTnLst, the main seq and its cTn, then the childTnLst whose par nodes
                // hold the effects. Any missing level ends with a zero score.
                var timing = slide.Timing;
                if (timing == null)
                    return GetScoreResult(flagValue);
                var rCommonTimeNode = new CommonTimeNode();
                var rTimeNodeList = timing.Elements<TimeNodeList>().FirstOrDefault();
                if (rTimeNodeList == null)
                    return GetScoreResult(flagValue);
                var rParallelTimeNode = rTimeNodeList.Elements<ParallelTimeNode>().FirstOrDefault();
                if (rParallelTimeNode == null)
                    return GetScoreResult(flagValue);
                var rCommonTimeNode2 = rParallelTimeNode.Elements<CommonTimeNode>().FirstOrDefault();
                if (rCommonTimeNode2 == null)
                    return GetScoreResult(flagValue);
                var rChildTimeNodeList = rCommonTimeNode2.Elements<ChildTimeNodeList>().FirstOrDefault();
                if (rChildTimeNodeList == null)
                    return GetScoreResult(flagValue);
                var rSequenceTimeNode = rChildTimeNodeList.Elements<SequenceTimeNode>().FirstOrDefault();
                if (rSequenceTimeNode == null)
                    return GetScoreResult(flagValue);
                var rCommonTimeNode3 = rSequenceTimeNode.Elements<CommonTimeNode>().FirstOrDefault();
                if (rCommonTimeNode3 == null)
                    return GetScoreResult(flagValue);
                var rChildTimeNodeList2 = rCommonTimeNode3.Elements<ChildTimeNodeList>().FirstOrDefault();
                if (rChildTimeNodeList2 == null)
                    return GetScoreResult(flagValue);
                var rParallelTimeNode2 = rChildTimeNodeList2.Elements<ParallelTimeNode>().FirstOrDefault();
                if (rParallelTimeNode2 == null)
                    return GetScoreResult(flagValue);
                var rCommonTimeNode4 = rParallelTimeNode2.Elements<CommonTimeNode>().FirstOrDefault();
                if (rCommonTimeNode4 == null)
                    return GetScoreResult(flagValue);
                var rChildTimeNodeList3 = rCommonTimeNode4.Elements<ChildTimeNodeList>().FirstOrDefault();
                if (rChildTimeNodeList3 == null)
                    return GetScoreResult(flagValue);

                // Outer loop over click groups. Inner loop over the effect par nodes within each
                // group. A break only leaves the inner loop, but once flagValue is true every
                // later return still awards the score.
                foreach (var item0 in rChildTimeNodeList3.Elements<ParallelTimeNode>())
                {
                    var item1 = item0.Elements<CommonTimeNode>().FirstOrDefault();
                    if (item1 == null)
                        return GetScoreResult(flagValue);
                    var item2 = item1.Elements<ChildTimeNodeList>().FirstOrDefault();
                    if (item2 == null)
                        return GetScoreResult(flagValue);
                    foreach (var item3 in item2.Elements<ParallelTimeNode>())
                    {
                        var item4 = item3.Elements<CommonTimeNode>().FirstOrDefault();
                        if (item4 == null)
                            return GetScoreResult(flagValue);
                        // The effect's start delay comes from the first condition in its start
                        // condition list. A missing list or condition ends the whole search rather
                        // than skipping this effect.
                        var item4_0 = item4.Elements<StartConditionList>().FirstOrDefault();
                        if (item4_0 == null)
                            return GetScoreResult(flagValue);
                        IEnumerable<Condition> conditions = item4_0.Elements<Condition>();
                        if (conditions == null)
                            return GetScoreResult(flagValue);
                        Condition condition = conditions.FirstOrDefault();
                        if (condition == null)
                            return GetScoreResult(flagValue);
                        // The delay is in milliseconds. A Condition with no Delay attribute throws
                        // here and is caught.
                        double timeDelay = ParseDouble(condition.Delay.Value);
                        var item5 = item4.Elements<ChildTimeNodeList>().FirstOrDefault();
                        if (item5 == null)
                            return GetScoreResult(flagValue);
                        TimeNodePresetClassValues timeNodePresetClassValuesValue;
                        // Effects whose first child behaviour is a set behaviour are handled here.
                        // A target id mismatch only skips to the next effect.
                        var item7 = item5.Elements<SetBehavior>().FirstOrDefault();
                        if (item7 != null)
                        {
                            var commonBehavior = item7.Elements<CommonBehavior>().FirstOrDefault();
                            if (commonBehavior == null)
                                return GetScoreResult(flagValue);
                            var targetElement = commonBehavior.Elements<MainPresentation.TargetElement>().FirstOrDefault();
                            if (targetElement == null)
                                return GetScoreResult(flagValue);
                            var shapeTarget = targetElement.ShapeTarget;
                            if (shapeTarget == null)
                                return GetScoreResult(flagValue);
                            if (ParseUIntValue(shapeTarget.ShapeId.Value) != uiShapeID)
                                continue;
                            // When strNew3 equals resource text 3602, the preset class only has to
                            // be non-empty and the delay must equal strOld times 1000; the preset
                            // id is not checked.
                            if (strNew3 == StringResources.Texts.GetString(3602))
                            {
                                timeNodePresetClassValuesValue = item4.PresetClass.Value;
                                if (timeNodePresetClassValuesValue.ToString() == "")
                                    continue;
                                if (timeDelay != ParseDouble(strOld) * 1000d)
                                    continue;
                                flagValue = true;
                                break;
                            }
                            // Otherwise all three must agree: the preset class name must equal
                            // strNew3 exactly, the preset id must equal strNew2 as an integer, and
                            // the delay must equal strOld times 1000. For example, strOld "1.5"
                            // requires a delay of 1500.
                            timeNodePresetClassValuesValue = item4.PresetClass.Value;
                            if (timeNodePresetClassValuesValue.ToString() != strNew3)
                                continue;
                            if (item4.PresetId.Value != Convert.ToInt32(strNew2))
                                continue;
                            if (timeDelay != ParseDouble(strOld) * 1000d)
                                continue;
                            flagValue = true;
                            break;
                        }
                        else
                        {
                            // Effects without a set behaviour are checked only if they carry a
                            // rotation animation of the target shape; past that, every mismatch
                            // returns immediately with the current flag.
                            var item8 = item5.Elements<AnimateRotation>().FirstOrDefault();
                            if (item8 == null)
                                continue;
                            var item6 = item8.Elements<CommonBehavior>().FirstOrDefault();
                            if (item6 == null)
                                return GetScoreResult(flagValue);
                            var mainPresentationTargetElement = item6.Elements<MainPresentation.TargetElement>().FirstOrDefault();
                            if (mainPresentationTargetElement == null)
                                return GetScoreResult(flagValue);
                            var shapeTarget = mainPresentationTargetElement.ShapeTarget;
                            if (shapeTarget == null)
                                return GetScoreResult(flagValue);
                            // A target that is a different shape only skips to the next effect.
                            if (ParseUIntValue(shapeTarget.ShapeId.Value) != uiShapeID)
                                continue;
                            if (strNew3 == StringResources.Texts.GetString(3602))
                            {
                                timeNodePresetClassValuesValue = item4.PresetClass.Value;
                                if (timeNodePresetClassValuesValue.ToString() == "")
                                    return GetScoreResult(flagValue);
                                if (timeDelay != ParseDouble(strOld) * 1000d)
                                    return GetScoreResult(flagValue);
                                flagValue = true;
                                break;
                            }
                            timeNodePresetClassValuesValue = item4.PresetClass.Value;
                            if (timeNodePresetClassValuesValue.ToString() != strNew3)
                                return GetScoreResult(flagValue);
                            if (item4.PresetId.Value != Convert.ToInt32(strNew2))
                                return GetScoreResult(flagValue);
                            // strOld "1.5" requires a delay of 1500, as in the set branch.
                            if (timeDelay != ParseDouble(strOld) * 1000d)
                                return GetScoreResult(flagValue);
                            flagValue = true;
                            break;
                        }
                    }
                }
            }
            catch { }
            // Reached after the loops finish or after a caught exception. flagValue is true only
            // if some effect matched.
            return GetScoreResult(flagValue);
        }

        /// <summary>
        /// Single point that converts the outcome into a score, so a failure always records
        /// strBackError and strError through WriteError before returning 0.
        /// </summary>
        private float GetScoreResult(bool flagValue)
        {
            if (!flagValue)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // A match earns the checkpoint's full fltScor. There is no partial credit.
            return fltScor;
        }
    }
}
