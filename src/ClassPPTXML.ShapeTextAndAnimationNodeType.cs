/*
 * Scores two checks on a presentation against a rule object. Each method calls getruler on the
 * rule, fetches a slide part by strSlider and inspects that slide. On success it returns fltScor;
 * otherwise it calls WriteError with strBackError and strError and returns 0. The first check
 * finds a shape by its drawing name and compares its whole text with strNew1, optionally inverting
 * the outcome. The second resolves a shape id, walks the slide's timing tree for animation targets
 * naming that id, and compares the enclosing time node's type with strNew3; any exception in
 * either check yields 0 with the error recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Packaging;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Passes when the first shape whose name equals strNew2 has text exactly equal to strNew1;
        /// when strNew3 is the pubShapeIsNotTrans value the result flips, so a missing slide, shape
        /// or text then earns the score.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartFrameIsContainAppointedText(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flgPass = false;
            try
            {
                // A null rule scores 0 before getruler is reached, so none of the rule fields are
                // read for it.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // getruler runs before any of strSlider, strNew1, strNew2, strNew3 or fltScor is
                // read below.
                getruler(r);
                // A part of another type makes the cast throw, which the catch turns into a 0
                // score.
                SlidePart slidePart = (SlidePart)DF.getInstance().pubGetPartById(pd, strSlider);

                if (slidePart != null)
                {
                    Slide slide = (Slide)GetSlide(slidePart);
                    if (slide != null)
                    {
                        DocumentFormat.OpenXml.Presentation.CommonSlideData slideData = slide.CommonSlideData;
                        if (slideData != null)
                        {
                            var shapeTree = slideData.ShapeTree;

                            if (shapeTree != null)
                            {
                                var shapes = shapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                                // Count() enumerates the shapes once more; an empty tree leaves
                                // flgPass false.
                                if (shapes != null && shapes.Count() >= 1)
                                {
                                    Shape ShapeFinded = null;
                                    foreach (var shape in shapes)
                                    {
                                        Shape shapeNow = shape;
                                        // Once a shape is found the remaining shapes are skipped,
                                        // so with duplicate names the first in document order
                                        // wins.
                                        if (ShapeFinded != null)
                                            continue;

                                        if (shapeNow.NonVisualShapeProperties == null) continue;

                                        if (shapeNow.NonVisualShapeProperties.NonVisualDrawingProperties == null) continue;

                                        // Ordinal, case-sensitive comparison: a shape named "Title
                                        // 1" does not match "title 1".
                                        if (!string.Equals(shapeNow.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value, strNew2))
                                            continue;

                                        ShapeFinded = shapeNow;
                                    }


                                    if (ShapeFinded != null)
                                    {
                                        TextBody textBody = ShapeFinded.TextBody;
                                        if (textBody != null)
                                        {
                                            // InnerText joins all runs with no separators, so
                                            // paragraphs "Hello" and "World" compare as
                                            // "HelloWorld"; the match is exact and case-sensitive.
                                            if (textBody.InnerText != null && textBody.InnerText.Equals(strNew1))
                                            {
                                                flgPass = true;
                                            }
                                            else
                                            {
                                                flgPass = false;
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
                WriteError(strBackError, strError);
                return 0f;
            }
            // The inversion is applied after the try block, so it covers every path that left
            // flgPass false, but not the catch, which has already returned 0.
            if (strNew3 == PPT_ScorePoint.pubShapeIsNotTrans)
            {
                flgPass = !flgPass;
            }
            if (!flgPass)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }

        /// <summary>
        /// Passes when some animation target on the slide points at the shape found for strNew2 and
        /// the CommonTimeNode above that target has a node type whose name equals strNew3.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartElementAnimationNodeType(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flgPass = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                getruler(r);

                string tStr = "";
                SlidePart slidePart = (SlidePart)DF.getInstance().pubGetPartById(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = (Slide)GetSlide(slidePart);
                    if (slide != null)
                    {

                        uint shapeId = ResolveSlideElementId(pd, strSlider, strNew2, tStr);//获取ruler信息找到对应的Id
                        // Only an id other than 10000u goes on to the timing search; the id is
                        // later compared as text with each target's shape id.
                        if (shapeId != 10000u)
                        {
                            Timing nTiming = slide.Timing;
                            if (nTiming != null)
                            {
                                TargetElement targetElement = new TargetElement();
                                var listeleobj = new List<OpenXmlElement>();
                                // listeleobj is filled through the ref parameter; the loop below
                                // keeps only its TargetElement entries.
                                GetAppointedSlidePartElementListPic(nTiming, ref listeleobj, targetElement);

                                foreach (var whateleobj in listeleobj)
                                {
                                    targetElement = whateleobj as TargetElement;
                                    OpenXmlElement animateElement = null;
                                    CommonTimeNode animateElementCommonTimeNode = null;
                                    if (targetElement == null)
                                        continue;

                                    if (GetTargetShapeTarget(targetElement) == null)
                                        continue;

                                    if ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetShapeTargetShapeId(GetTargetShapeTarget(targetElement)) == null)
                                        continue;

                                    // The id is matched as a string, so shape id 4 must appear as
                                    // "4".
                                    if (((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetShapeTargetShapeId(GetTargetShapeTarget(targetElement))).Value != shapeId.ToString())
                                        continue;

                                    // The node type is read from the CommonTimeNode ancestor
                                    // returned for the target, not from the target itself.
                                    animateElement = (OpenXmlElement)ResolveAncestorElementByType(targetElement, typeof(CommonTimeNode));

                                    if (animateElement == null)
                                        continue;

                                    if ((animateElementCommonTimeNode = animateElement as CommonTimeNode) == null)
                                        continue;

                                    if (animateElementCommonTimeNode.NodeType == null)
                                        continue;

                                    var nType = animateElementCommonTimeNode.NodeType.Value;

                                    // The enum's member name is compared, so
                                    // TimeNodeValues.ClickEffect matches only the text
                                    // "ClickEffect".
                                    if (nType.ToString() != strNew3)
                                        continue;

                                    // The first matching target decides the pass; further targets
                                    // are not examined.
                                    flgPass = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Any path that found no match, including a missing slide, timing or id, scores 0;
            // unlike the text check there is no inversion here.
            if (!flgPass)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }
    }
}
