/*
 * Three scoring checks share one pattern. Each loads the rule into the class's fields through
 * getruler and inspects the slide that strSlider selects. It returns fltScor when its condition
 * holds; otherwise it passes strBackError and strError to WriteError and returns 0.
 * Huandengpian_Dongh searches the slide's timing tree for a parallel time node whose preset id,
 * class and subtype equal the rule values. Huandengpian_Bofang compares shape texts, in the order
 * the shape-id list gives, against a '|'-separated list of expected texts. The third check looks
 * for a shape, matched by name or by placeholder type, whose text equals strNew2, and strOld can
 * invert its result. Any exception is scored as a failed check and is never rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        //在演示文稿的幻灯片上做动画
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Dongh(PresentationDocument pd, PPT_ScorePoint r)
        {
            // flag records whether a matching animation was found; it starts false, so every path
            // that never sets it ends in the error branch at the bottom.
            bool flag = false;
            string str;
            int presetSubtype;
            // A null r is scored as a failure at once, before getruler runs.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // getruler is called before any of the shared fields read below (strSlider, strNew1,
            // strNew2, strNew3, fltScor), so it must stay ahead of the try block.
            getruler(r);
            // Everything that can throw, including the number conversions of the rule values, sits
            // inside this try, so a bad rule or a malformed slide yields 0 and an error entry.
            try
            {
                // A missing slide part, slide, timing or time node list leaves flag false, which
                // reaches the error branch instead of throwing.
                SlidePart slidePart = GetAppointedSlidePart(pd, strSlider);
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
                                // The new ParallelTimeNode only tells the helper which element
                                // type to collect; the helper fills value with the matching
                                // elements found under the time node list.
                                ParallelTimeNode elementTyped = new ParallelTimeNode();
                                List<OpenXmlElement> value = new List<OpenXmlElement>();
                                GetAppointedSlidePartElementListAnimation(timeNodeList, ref value, elementTyped);
                                if (value.Count >= 1)
                                {
                                    foreach (OpenXmlElement item in value)
                                    {
                                        // Each collected item is cast to ParallelTimeNode; a node
                                        // without a CommonTimeNode stops the whole search, not
                                        // just this item.
                                        CommonTimeNode commonTimeNode = ((ParallelTimeNode)item).CommonTimeNode;
                                        if (commonTimeNode == null)
                                        {
                                            break;
                                        }
                                        // Nodes that lack any of the three preset attributes are
                                        // skipped, because all three must be compared.
                                        if (commonTimeNode.PresetId == null)
                                        {
                                            continue;
                                        }
                                        if (commonTimeNode.PresetClass == null)
                                        {
                                            continue;
                                        }
                                        if (commonTimeNode.PresetSubtype == null)
                                        {
                                            continue;
                                        }
                                        int presetId = commonTimeNode.PresetId.Value;
                                        // PresetClass is compared by its enum member name, so
                                        // strNew1 must spell the class exactly as the enum member
                                        // does, case included.
                                        str = commonTimeNode.PresetClass.Value.ToString();
                                        presetSubtype = commonTimeNode.PresetSubtype.Value;
                                        // strNew2 and strNew3 are converted with Convert.ToInt32
                                        // for each candidate, and a non-numeric value throws and
                                        // is caught below. Example: strNew1 "Entrance", strNew2
                                        // "10" and strNew3 "0" match only a node with preset id
                                        // 10, class Entrance and subtype 0.
                                        if (presetId != Convert.ToInt32(strNew2))
                                        {
                                            continue;
                                        }
                                        if (!str.Equals(strNew1))
                                        {
                                            continue;
                                        }
                                        if (presetSubtype != Convert.ToInt32(strNew3))
                                        {
                                            continue;
                                        }
                                        // The first node that matches all three values ends the
                                        // search.
                                        flag = true;
                                        break;
                                    }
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
            // Success returns the configured score; an empty list or no matching node falls
            // through to the error entry and 0.
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        //播放幻灯片
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Bofang(PresentationDocument pd, PPT_ScorePoint r)
        {
            // flag is set only when every expected text has been matched.
            bool flag = false;
            string expected = null;
            string alternative = null;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                // strNew1 holds the expected texts separated by '|'; strArrayValue is a class
                // field, so this check overwrites whatever an earlier check stored there.
                strArrayValue = strNew1.ToString().Split(new char[] { '|' });
                // The order of the returned shape ids decides which expected text each shape is
                // compared with.
                List<string> shapeIds = GetAppointedSlidePartDifferentTargetElementShapeIdList(pd, strSlider);
                string shapeText = null;
                // num is both the count of matches and the index of the next expected text; it
                // advances only on a match.
                int num = 0;
                foreach (string shapeId in shapeIds)
                {
                    // Re-read on every pass so it follows num, and a shape that does not match is
                    // skipped while the next shape meets the same expected text. Example: expected
                    // "A|B" with shape texts "X", "A", "B": X fails with num 0, A matches and num
                    // becomes 1, B matches and num becomes 2, which equals the two expected
                    // entries.
                    expected = (string)((object[])strArrayValue)[num];
                    shapeText = GetAppointedSlidePartShapeText(pd, strSlider, shapeId);
                    // An expected entry may hold two accepted texts joined by the separator from
                    // string resource 608: the part before it becomes the alternative and the part
                    // after it the main expected value.
                    string separator = StringResources.Texts.GetString(608);
                    int index = expected.IndexOf(separator);
                    // The split applies only when the separator sits past the first character; at
                    // position 0 the entry is compared whole.
                    if (index > 0)
                    {
                        alternative = expected.Substring(0, index);
                        expected = expected.Substring(index + 1, expected.Length - index - 1);
                        // Shapes without text are skipped and leave num unchanged.
                        if (shapeText == null)
                        {
                            continue;
                        }
                        // Either text is accepted, compared with ordinal string equality.
                        if (Equals(shapeText, alternative) || Equals(shapeText, expected))
                        {
                            num++;
                        }
                    }
                    else
                    {
                        if (shapeText == null)
                        {
                            continue;
                        }
                        if (Equals(shapeText, expected))
                        {
                            num++;
                        }
                    }
                }
                // Passing needs exactly as many matches as expected entries; Split always yields
                // at least one entry, so an empty shape list always fails.
                if (num == ((Array)strArrayValue).Length)
                {
                    flag = true;
                }
            }
            catch
            {
                // Any exception here scores 0 and writes the error entry.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Only a full match returns fltScor; every other outcome writes the error entry.
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        /// <summary>
        /// Scores whether the chosen slide has a shape whose text equals strNew2. The shape is
        /// found by its name strNew1 when strNew3 is non-empty, or by its placeholder type name
        /// strNew1 when strNew3 is null or empty. When strOld converts to false the outcome is
        /// inverted, so the check then passes only if no such shape is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartIsContainAppointedTypeShape(PresentationDocument pd, PPT_ScorePoint r)
        {
            // flag holds the match result, which may later be inverted by strOld.
            bool flag = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // getruler runs before strSlider, strNew1, strNew2, strNew3 and strOld are read.
            getruler(r);
            try
            {
                // A missing slide part, slide, common slide data or shape tree leaves flag false
                // and the check fails, whatever strOld says.
                SlidePart slidePart = GetAppointedSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = slidePart.Slide;
                    if (slide != null)
                    {
                        CommonSlideData commonSlideData = slide.CommonSlideData;
                        if (commonSlideData != null)
                        {
                            ShapeTree shapeTree = commonSlideData.ShapeTree;
                            if (shapeTree != null)
                            {
                                // A non-empty strNew3 only chooses name-based matching; its value
                                // is not compared anywhere in this method.
                                if (!Equals(strNew3, "") && strNew3 != null)
                                {
                                    // If the shape tree has any top-level group, only shapes
                                    // directly inside groups are searched and ungrouped shapes are
                                    // ignored; otherwise only top-level shapes are searched.
                                    IEnumerable<GroupShape> list = shapeTree.Elements<GroupShape>();
                                    if (list == null || list.Count() < 1)
                                    {
                                        IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                                        if (shapes != null && shapes.Count() >= 1)
                                        {
                                            foreach (Shape shape in shapes)
                                            {
                                                // A shape is considered only when both non-visual
                                                // property blocks exist, even though only the
                                                // drawing-properties name is read.
                                                NonVisualShapeProperties nonVisualShapeProperties = shape.NonVisualShapeProperties;
                                                if (nonVisualShapeProperties == null)
                                                {
                                                    continue;
                                                }
                                                if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                string shapeName = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                                if (shapeName == null)
                                                {
                                                    continue;
                                                }
                                                // The name comparison is exact and case-sensitive.
                                                if (!Equals(shapeName, strNew1))
                                                {
                                                    continue;
                                                }
                                                TextBody textBody = shape.TextBody;
                                                if (textBody == null)
                                                {
                                                    continue;
                                                }
                                                if (textBody.InnerText == null)
                                                {
                                                    continue;
                                                }
                                                // InnerText concatenates every text run of the body,
                                                // so the whole text, across paragraphs, must equal
                                                // strNew2.
                                                if (!Equals(textBody.InnerText, strNew2))
                                                {
                                                    continue;
                                                }
                                                flag = true;
                                                break;
                                            }
                                            // Convert.ToBoolean accepts "True" or "False" in any
                                            // case, and false flips the result so that an absent
                                            // shape scores. The flip is applied only when the
                                            // slide has at least one top-level shape, so a slide
                                            // with none fails either way.
                                            if (!Convert.ToBoolean(strOld))
                                            {
                                                if (flag)
                                                {
                                                    flag = false;
                                                }
                                                else
                                                {
                                                    flag = true;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Each group's direct child shapes are scanned; the break
                                        // leaves only the inner loop, so later groups are still
                                        // visited but flag stays true once it is set.
                                        foreach (GroupShape groupShape in list)
                                        {
                                            foreach (Shape current in groupShape.Elements<Shape>())
                                            {
                                                NonVisualShapeProperties nonVisualShapeProperties = current.NonVisualShapeProperties;
                                                if (nonVisualShapeProperties == null)
                                                {
                                                    continue;
                                                }
                                                if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                string shapeName = current.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value;
                                                if (shapeName == null)
                                                {
                                                    continue;
                                                }
                                                if (!Equals(shapeName, strNew1))
                                                {
                                                    continue;
                                                }
                                                TextBody textBody = current.TextBody;
                                                if (textBody == null)
                                                {
                                                    continue;
                                                }
                                                if (textBody.InnerText == null)
                                                {
                                                    continue;
                                                }
                                                if (!Equals(textBody.InnerText, strNew2))
                                                {
                                                    continue;
                                                }
                                                flag = true;
                                                break;
                                            }
                                        }
                                        // In the grouped case the inversion is applied even when
                                        // no group contained any shape.
                                        if (!Convert.ToBoolean(strOld))
                                        {
                                            if (flag)
                                            {
                                                flag = false;
                                            }
                                            else
                                            {
                                                flag = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // With strNew3 null or empty, shapes are matched by
                                    // placeholder type instead of by name.
                                    IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                                    if (shapes != null && shapes.Count() >= 1)
                                    {
                                        foreach (Shape shape in shapes)
                                        {
                                            NonVisualShapeProperties nonVisualShapeProperties = shape.NonVisualShapeProperties;
                                            if (nonVisualShapeProperties == null)
                                            {
                                                continue;
                                            }
                                            if (nonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                            {
                                                continue;
                                            }
                                            // Only shapes that carry a placeholder with an
                                            // explicit type can match; all others are skipped.
                                            PlaceholderShape placeholderShape = shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape;
                                            if (placeholderShape == null || placeholderShape.Type == null)
                                            {
                                                continue;
                                            }
                                            // The placeholder type is compared by its enum member
                                            // name; for example, strNew1 "Title" matches a
                                            // placeholder whose type is Title.
                                            PlaceholderValues value = placeholderShape.Type.Value;
                                            if (!value.ToString().Equals(strNew1))
                                            {
                                                continue;
                                            }
                                            TextBody textBody = shape.TextBody;
                                            if (textBody == null)
                                            {
                                                continue;
                                            }
                                            if (textBody.InnerText == null)
                                            {
                                                continue;
                                            }
                                            // The text rule is the same as in the name-based
                                            // branches: the full InnerText must equal strNew2.
                                            if (!Equals(textBody.InnerText, strNew2))
                                            {
                                                continue;
                                            }
                                            flag = true;
                                            break;
                                        }
                                        // As above, the inversion is applied only when the slide
                                        // has at least one top-level shape.
                                        if (!Convert.ToBoolean(strOld))
                                        {
                                            if (flag)
                                            {
                                                flag = false;
                                            }
                                            else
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
                // A conversion failure of strOld, or any other exception, scores 0 with an error
                // entry.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // The final flag, after any inversion, decides between fltScor and the error entry
            // with 0.
            if (flag)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
    }
}
