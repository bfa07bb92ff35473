/*
 * Scores a presentation by checking whether an animation on a chosen slide targets one of a set of
 * shape ids and whether that animation's common time node has the expected node type. The method
 * first reads the scoring rule, then resolves the slide part, a '|'-separated id string and the
 * slide's timing tree. It then collects elements from the timing tree and compares each target
 * against every id. A missing rule, slide, id string or timing tree, an empty element list, any
 * exception or no match writes the error and returns 0. A match returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;

using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml;
using P = DocumentFormat.OpenXml.Presentation;
using System.Windows.Forms;


namespace GalneRa
{
    partial class ClassPPTXML
    {

        /// <summary>
        /// 지정 슬라이드에서 대상 도형에 걸린 애니메이션 노드 형식을 확인
        /// </summary>
        /// <param name="pd">OpenXml 파일</param>
        /// <param name="r">채점기준</param>
        /// <returns>형식이 다르면 0, 같으면 배점</returns>
        public float CheckAppointedSlidePartElementAnimationNodeTypeTwo(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set only when a target's shape id and its time node type both match; it alone
            // decides the final return value.
            bool TimeNode = false;
            string[] cp;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Runs before strSlider, strNew2, strNew3 and fltScor are read below.
                getruler(r);

                var compare = "";

                SlidePart slidePart = GetSlidePart(pd, strSlider);

                if (slidePart == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                var slide = slidePart.Slide;
                if (slide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // The result is split on '|' later, so "4|7" gives two candidate shape ids; an
                // empty string means scoring cannot proceed.
                string slidecomment = (string)ResolveSlideElementIdArray(pd, strSlider, strNew2, compare);

                //채점이 안된 경우
                if (slidecomment == "")
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // The animation tree lives under Timing, so a slide with no animations fails here.
                var timing = slide.Timing;
                if (timing == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                P.TargetElement targetElement = new P.TargetElement();
                List<OpenXmlElement> list = new List<OpenXmlElement>();
                // The list is filled by reference, which is why the empty-list check follows.
                GetAppointedSlidePartElementListPic(timing, ref list, targetElement);

                if (list.Count < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                foreach (OpenXmlElement element in list)
                {
                    // Only TargetElement entries that carry a ShapeTarget take part in the
                    // comparison.
                    var s = element as P.TargetElement;

                    if (s == null)
                        continue;
                    if (s.ShapeTarget == null)
                        continue;

                    cp = slidecomment.Split('|');
                    int i = 0;
                    for (; i < cp.Length; i++)
                    {
                        if (s.ShapeTarget.ShapeId == null)
                            continue;
                        // This is an exact, case-sensitive string match, so "7" matches "7" but
                        // not " 7".
                        if (s.ShapeTarget.ShapeId.Value != cp[i].ToString())
                            continue;

                        // A null or non-CommonTimeNode result skips only this id, and the loop
                        // moves on to the next one.
                        OpenXmlElement childElement = (OpenXmlElement)ResolveAncestorElementByType(s, typeof(P.CommonTimeNode));
                        if (childElement == null)
                            continue;

                        P.CommonTimeNode commonTimeNodeOutside = childElement as P.CommonTimeNode;
                        if (commonTimeNodeOutside == null)
                            continue;
                        if (commonTimeNodeOutside.NodeType == null)
                            continue;
                        P.TimeNodeValues timeNodeValue = commonTimeNodeOutside.NodeType.Value;

                        // Both sides are lower-cased and have the same fragment stripped, so the
                        // comparison ignores case and that fragment.
                        if (timeNodeValue.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "") != strNew3.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), ""))
                            continue;

                        TimeNode = true;
                        // This leaves only the inner loop; the outer loop keeps running, but
                        // TimeNode stays true.
                        break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (TimeNode == false)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached only after a successful match, so the full score is all or nothing.
            return fltScor;
        }

    }
}
