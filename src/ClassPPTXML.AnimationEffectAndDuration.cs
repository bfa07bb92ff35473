/*
 * Two scoring checks read the animation timing of one slide in an Open XML presentation. Each
 * returns the field fltScor when a wanted effect is found; otherwise it calls WriteError and
 * returns 0. Both reject a null PPT_ScorePoint, pass it to getruler, find the slide with
 * GetSlidePart(pd, strSlider) and gather parallel time nodes with
 * GetAppointedSlidePartElementListPic. The first compares each node's preset id, class and subtype
 * with strNew2, strNew1 and strNew3, and falls back from the slide to its layout and then to the
 * master. The second searches each node's lowercased inner XML for text chosen by strNew1, and
 * looks at the slide only. Any exception in either search gives 0.
 */
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Searches three levels in order: the slide's own timing, then its layout's, then the
        /// master's. It stops at the first node whose preset id, class and subtype all match. A
        /// level is searched only while flag is still false, so a hit on the slide skips the layout
        /// and the master.
        /// </summary>
        private float Huandengpian_Dongh(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set by whichever level finds a match; it alone decides between fltScor and 0 at the
            // end.
            bool flag = false;
            // A null rule point is scored 0 without touching the document.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Runs before any of the fields strSlider, strNew1, strNew2 or strNew3 is read.
            getruler(r);
            try
            {
                // A missing slide part, slide or timing at this level skips the search, and the
                // method still ends with 0 unless a later level matches.
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = slidePart.Slide;
                    if (slide != null)
                    {
                        Timing timing = slide.Timing;
                        if (timing != null)
                        {
                            TimeNodeList timeNodeList = timing.TimeNodeList;
                            if (timeNodeList != null)
                            {
                                ParallelTimeNode parallelTimeNode = new ParallelTimeNode();
                                List<OpenXmlElement> list = new List<OpenXmlElement>();
                                // The list is filled through the ref parameter. The fresh
                                // ParallelTimeNode is the same kind of argument that each of the
                                // three levels passes.
                                GetAppointedSlidePartElementListPic(timeNodeList, ref list, parallelTimeNode);
                                if (list.Count > 0)
                                {
                                    foreach (OpenXmlElement openXmlElement in list)
                                    {
                                        // Every element is cast to ParallelTimeNode; a cast that
                                        // fails throws, and the catch below turns it into a 0
                                        // score.
                                        CommonTimeNode commonTimeNode = ((ParallelTimeNode)openXmlElement).CommonTimeNode;
                                        // Nodes lacking any one of the three preset attributes
                                        // cannot be compared, so they are passed over rather than
                                        // counted as a mismatch.
                                        if (commonTimeNode == null || commonTimeNode.PresetId == null || commonTimeNode.PresetClass == null || commonTimeNode.PresetSubtype == null)
                                        {
                                            continue;
                                        }
                                        int num = commonTimeNode.PresetId.Value;
                                        // The preset class is compared as text through
                                        // AreStringsEqual, while id and subtype are compared as
                                        // integers.
                                        string text = commonTimeNode.PresetClass.Value.ToString();
                                        int num2 = commonTimeNode.PresetSubtype.Value;
                                        // All three must agree. For example, if strNew2 parses to
                                        // 10 and strNew3 to 16, a node with id 10 and subtype 16
                                        // but a different class fails, and so does one with id 10,
                                        // the same class and subtype 0.
                                        if (num == ParseInt(strNew2) && AreStringsEqual(text, strNew1) && num2 == ParseInt(strNew3))
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // The layout is reached only inside the check for a non-null slide, so a
                        // slide part whose Slide is null skips both the layout and the master.
                        if (!flag)
                        {
                            // Same test as on the slide, applied to the layout attached to this
                            // slide part.
                            SlideLayoutPart slideLayoutPart = slidePart.SlideLayoutPart;
                            if (slideLayoutPart != null)
                            {
                                SlideLayout slideLayout = slideLayoutPart.SlideLayout;
                                if (slideLayout != null)
                                {
                                    Timing timing2 = slideLayout.Timing;
                                    if (timing2 != null)
                                    {
                                        TimeNodeList timeNodeList2 = timing2.TimeNodeList;
                                        if (timeNodeList2 != null)
                                        {
                                            ParallelTimeNode parallelTimeNode2 = new ParallelTimeNode();
                                            List<OpenXmlElement> list2 = new List<OpenXmlElement>();
                                            GetAppointedSlidePartElementListPic(timeNodeList2, ref list2, parallelTimeNode2);
                                            if (list2.Count > 0)
                                            {
                                                foreach (OpenXmlElement openXmlElement2 in list2)
                                                {
                                                    CommonTimeNode commonTimeNode2 = ((ParallelTimeNode)openXmlElement2).CommonTimeNode;
                                                    if (commonTimeNode2 == null || commonTimeNode2.PresetId == null || commonTimeNode2.PresetClass == null || commonTimeNode2.PresetSubtype == null)
                                                    {
                                                        continue;
                                                    }
                                                    int num3 = commonTimeNode2.PresetId.Value;
                                                    string text2 = commonTimeNode2.PresetClass.Value.ToString();
                                                    int num4 = commonTimeNode2.PresetSubtype.Value;
                                                    if (num3 == ParseInt(strNew2) && AreStringsEqual(text2, strNew1) && num4 == ParseInt(strNew3))
                                                    {
                                                        flag = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Last level, tried only when neither the slide nor its layout held a
                        // match.
                        if (!flag)
                        {
                            // The master part is looked up from the document and strSlider through
                            // GetSlideMasterPart, not through the layout part.
                            SlideMasterPart slideMasterPart = GetSlideMasterPart(pd, strSlider);
                            if (slideMasterPart != null)
                            {
                                SlideMaster slideMaster = slideMasterPart.SlideMaster;
                                if (slideMaster != null)
                                {
                                    Timing timing3 = slideMaster.Timing;
                                    if (timing3 != null)
                                    {
                                        TimeNodeList timeNodeList3 = timing3.TimeNodeList;
                                        if (timeNodeList3 != null)
                                        {
                                            ParallelTimeNode parallelTimeNode3 = new ParallelTimeNode();
                                            List<OpenXmlElement> list3 = new List<OpenXmlElement>();
                                            GetAppointedSlidePartElementListPic(timeNodeList3, ref list3, parallelTimeNode3);
                                            if (list3.Count > 0)
                                            {
                                                foreach (OpenXmlElement openXmlElement3 in list3)
                                                {
                                                    CommonTimeNode commonTimeNode3 = ((ParallelTimeNode)openXmlElement3).CommonTimeNode;
                                                    if (commonTimeNode3 == null || commonTimeNode3.PresetId == null || commonTimeNode3.PresetClass == null || commonTimeNode3.PresetSubtype == null)
                                                    {
                                                        continue;
                                                    }
                                                    int num5 = commonTimeNode3.PresetId.Value;
                                                    string text3 = commonTimeNode3.PresetClass.Value.ToString();
                                                    int num6 = commonTimeNode3.PresetSubtype.Value;
                                                    if (num5 == ParseInt(strNew2) && AreStringsEqual(text3, strNew1) && num6 == ParseInt(strNew3))
                                                    {
                                                        flag = true;
                                                        break;
                                                    }
                                                }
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
                // Any exception during the walk, including a failed cast or a failed parse, ends
                // the check with 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            // No match at any of the three levels is reported through WriteError and scored 0.
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Success returns the field fltScor as set for this rule, not a value computed here.
            return fltScor;
        }

        /// <summary>
        /// Checks text inside the slide's parallel time nodes against a value picked by strNew1.
        /// The slide's layout and master are not consulted. A match in any node is enough, and
        /// later nodes cannot clear the flag.
        /// </summary>
        private float Huandengpian_DonghDuration(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Runs before strSlider and strNew1 are read below.
            getruler(r);
            try
            {
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = slidePart.Slide;
                    if (slide != null)
                    {
                        Timing timing = slide.Timing;
                        if (timing != null)
                        {
                            TimeNodeList timeNodeList = timing.TimeNodeList;
                            if (timeNodeList != null)
                            {
                                ParallelTimeNode parallelTimeNode = new ParallelTimeNode();
                                List<OpenXmlElement> list = new List<OpenXmlElement>();
                                GetAppointedSlidePartElementListPic(timeNodeList, ref list, parallelTimeNode);
                                // Unlike the preset check, nodes are not filtered on their
                                // attributes here; only the presence of the common time node
                                // matters.
                                if (list.Count >= 1)
                                {
                                    foreach (OpenXmlElement openXmlElement in list)
                                    {
                                        CommonTimeNode commonTimeNode = ((ParallelTimeNode)openXmlElement).CommonTimeNode;
                                        // A node without a common time node ends the whole loop,
                                        // not just that node, so nodes after it are never
                                        // examined.
                                        if (commonTimeNode == null)
                                        {
                                            break;
                                        }
                                        // strNew1 selects which of five texts must appear. If it
                                        // equals none of the five compared strings, flag stays
                                        // false and the result is 0.
                                        string by = strNew1;
                                        // The inner XML of the whole common time node is
                                        // lowercased, and every occurrence of the text from
                                        // message 630 is removed. Because the inner XML holds all
                                        // child elements, a match anywhere in the node's subtree
                                        // counts.
                                        object innerXml = ReplaceText(ToLowerCase(GetInnerXml(commonTimeNode).ToString()), Localization.Messages.GetString(630), "");
                                        // Each branch pairs one selector text with one search
                                        // text, so only the branch whose selector equals strNew1
                                        // can set the flag for this node.
                                        if (AreStringsEqual(by, Localization.Messages.GetString(22856)))
                                        {
                                            if (ContainsText(innerXml, Localization.Messages.GetString(22900)))
                                            {
                                                // There is no break after a hit, so the loop goes on
                                                // through the remaining nodes without changing the
                                                // outcome.
                                                flag = true;
                                            }
                                        }
                                        else if (AreStringsEqual(by, Localization.Messages.GetString(22866)))
                                        {
                                            if (ContainsText(innerXml, Localization.Messages.GetString(22924)))
                                            {
                                                flag = true;
                                            }
                                        }
                                        else if (AreStringsEqual(by, Localization.Messages.GetString(22874)))
                                        {
                                            if (ContainsText(innerXml, Localization.Messages.GetString(22948)))
                                            {
                                                flag = true;
                                            }
                                        }
                                        else if (AreStringsEqual(by, Localization.Messages.GetString(22882)))
                                        {
                                            if (ContainsText(innerXml, Localization.Messages.GetString(22972)))
                                            {
                                                flag = true;
                                            }
                                        }
                                        else if (AreStringsEqual(by, Localization.Messages.GetString(22890)))
                                        {
                                            if (ContainsText(innerXml, Localization.Messages.GetString(22996)))
                                            {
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
                WriteError(strBackError, strError);
                return 0f;
            }
            // Without a hit in any examined node, the error is written and the score is 0.
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Returns the field fltScor as set for this rule.
            return fltScor;
        }
    }
}
