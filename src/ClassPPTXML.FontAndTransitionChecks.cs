/*
 * Runs two grading checks on a presentation. Each method calls getruler with the score point, then
 * reads its expected values from class fields such as strSlider, strNew1, strNew2, strNew3,
 * strShape and strOld. Huandengpian_Zit finds a font name through a chain of fallbacks over the
 * slide master, then compares it with strNew2. Huandengpian_Qieh compares transition settings and
 * type for one slide or for every slide. Both methods return fltScor only when flag ends true;
 * every other path, including any exception, calls WriteError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// The result depends on the font found for the title or body part chosen by strShape, in
        /// the Latin or East Asian font chosen by strNew3, compared with strNew2 in the mode given
        /// by strOld.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Zit(PresentationDocument pd, PPT_ScorePoint r)
        {
            // flag stays false unless a comparison in the switch below sets it, so every path that
            // skips the switch ends in the error branch.
            bool flag = false;
            // A null score point is rejected before getruler is called.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            getruler(r);
            try
            {
                string text = string.Empty;
                // Every GetAppointedSlidePartElementList call below fills this one list through
                // ref, so elements from one search remain until the list is cleared.
                List<OpenXmlElement> list = new List<OpenXmlElement>();
                SlideMasterPart part = GetSlideMasterPart(pd, strSlider);
                // First source: the run properties returned for strSlider and strNew1. The strNew3
                // selector decides whether their LatinFont or EastAsianFont child is read.
                A.RunProperties rp = (A.RunProperties)GetRunProperties(pd, strSlider, strNew1);
                if (rp != null)
                {
                    if (object.Equals(strNew3, StringTable.Strings.e8Z2cyNK3(16698)))
                    {
                        IEnumerable<A.LatinFont> source = rp.Elements<A.LatinFont>();
                        // The Count() > 0 test means FirstOrDefault returns an element here, so
                        // only a missing Typeface leaves text empty.
                        if (source != null && source.Count<A.LatinFont>() > 0)
                        {
                            A.LatinFont latinFont = source.FirstOrDefault<A.LatinFont>();
                            if (latinFont.Typeface != null)
                            {
                                text = latinFont.Typeface.Value;
                            }
                        }
                    }
                    else if (object.Equals(strNew3, StringTable.Strings.e8Z2cyNK3(16712)))
                    {
                        IEnumerable<A.EastAsianFont> source2 = rp.Elements<A.EastAsianFont>();
                        if (source2 != null && source2.Count<A.EastAsianFont>() > 0)
                        {
                            A.EastAsianFont eastAsianFont = source2.FirstOrDefault<A.EastAsianFont>();
                            if (eastAsianFont.Typeface != null)
                            {
                                text = eastAsianFont.Typeface.Value;
                            }
                        }
                    }
                }
                // Second source, tried only while text is still empty: the master's title or body
                // text style, chosen by strShape. If strShape matches neither selector,
                // textListStyleType stays null and this step is skipped.
                if (text == string.Empty && part != null)
                {
                    P.SlideMaster slideMaster = part.SlideMaster;
                    if (slideMaster != null && slideMaster.TextStyles != null)
                    {
                        P.TextListStyleType textListStyleType = null;
                        if (object.Equals(strShape, StringTable.Strings.e8Z2cyNK3(16732)))
                        {
                            textListStyleType = slideMaster.TextStyles.TitleStyle;
                        }
                        else if (object.Equals(strShape, StringTable.Strings.e8Z2cyNK3(16746)))
                        {
                            textListStyleType = slideMaster.TextStyles.BodyStyle;
                        }
                        if (textListStyleType != null)
                        {
                            if (object.Equals(strNew3, StringTable.Strings.e8Z2cyNK3(16712)))
                            {
                                // The first element in the list is used. The as cast yields null
                                // if that element is of another type, which leaves text empty.
                                GetAppointedSlidePartElementList(textListStyleType, ref list, typeof(A.EastAsianFont));
                                if (list.FirstOrDefault<OpenXmlElement>() != null)
                                {
                                    A.EastAsianFont eastAsianFont2 = list.FirstOrDefault<OpenXmlElement>() as A.EastAsianFont;
                                    if (eastAsianFont2 != null && eastAsianFont2.Typeface != null)
                                    {
                                        text = eastAsianFont2.Typeface.Value;
                                    }
                                }
                            }
                            else if (object.Equals(strNew3, StringTable.Strings.e8Z2cyNK3(16698)))
                            {
                                GetAppointedSlidePartElementList(textListStyleType, ref list, typeof(A.LatinFont));
                                if (list.FirstOrDefault<OpenXmlElement>() != null)
                                {
                                    A.LatinFont latinFont2 = list.FirstOrDefault<OpenXmlElement>() as A.LatinFont;
                                    if (latinFont2 != null && latinFont2.Typeface != null)
                                    {
                                        text = latinFont2.Typeface.Value;
                                    }
                                }
                            }
                        }
                    }
                }
                // Third source, again tried only while text is empty: the master's placeholder
                // shape whose placeholder type matches the part strShape chose.
                if (text == string.Empty && part != null)
                {
                    P.SlideMaster slideMaster2 = part.SlideMaster;
                    if (slideMaster2 != null)
                    {
                        P.CommonSlideData commonSlideData = slideMaster2.CommonSlideData;
                        if (commonSlideData != null)
                        {
                            P.ShapeTree shapeTree = commonSlideData.ShapeTree;
                            if (shapeTree != null)
                            {
                                P.Shape shape = null;
                                // Shapes without non-visual or application properties are skipped.
                                // The loop keeps the first matching shape and stops, so later
                                // placeholders of the same type are ignored.
                                foreach (P.Shape current in shapeTree.Elements<P.Shape>())
                                {
                                    if (current.NonVisualShapeProperties == null)
                                    {
                                        continue;
                                    }
                                    if (current.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                                    {
                                        continue;
                                    }
                                    string placeholderType = current.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape?.Type?.InnerText;
                                    if (placeholderType == null)
                                    {
                                        continue;
                                    }
                                    if (object.Equals(strShape, StringTable.Strings.e8Z2cyNK3(16732)))
                                    {
                                        if (placeholderType == StringTable.Strings.e8Z2cyNK3(16758))
                                        {
                                            shape = current;
                                            break;
                                        }
                                    }
                                    else if (object.Equals(strShape, StringTable.Strings.e8Z2cyNK3(16746)))
                                    {
                                        if (placeholderType == StringTable.Strings.e8Z2cyNK3(16772))
                                        {
                                            shape = current;
                                            break;
                                        }
                                    }
                                }
                                // The list may still hold the element found in the text-style
                                // search. Without clearing it, FirstOrDefault would return that
                                // earlier element instead of one from the shape.
                                list.Clear();
                                if (object.Equals(strNew3, StringTable.Strings.e8Z2cyNK3(16712)))
                                {
                                    GetAppointedSlidePartElementList(shape, ref list, typeof(A.EastAsianFont));
                                    if (list.FirstOrDefault<OpenXmlElement>() != null)
                                    {
                                        A.EastAsianFont eastAsianFont3 = list.FirstOrDefault<OpenXmlElement>() as A.EastAsianFont;
                                        if (eastAsianFont3 != null && eastAsianFont3.Typeface != null)
                                        {
                                            text = eastAsianFont3.Typeface.Value;
                                        }
                                    }
                                }
                                else if (object.Equals(strNew3, StringTable.Strings.e8Z2cyNK3(16698)))
                                {
                                    GetAppointedSlidePartElementList(shape, ref list, typeof(A.LatinFont));
                                    if (list.FirstOrDefault<OpenXmlElement>() != null)
                                    {
                                        A.LatinFont latinFont3 = list.FirstOrDefault<OpenXmlElement>() as A.LatinFont;
                                        if (latinFont3 != null && latinFont3.Typeface != null)
                                        {
                                            text = latinFont3.Typeface.Value;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Last source: GetSlideFontName is asked only when all three searches left text
                // empty.
                if (text == string.Empty)
                {
                    text = (string)ResolveMajorFontBySlidePartIndex(pd, strSlider, strNew3);
                }
                // strNew2 may hold two accepted names joined by this separator. The code below
                // skips exactly one character after the separator's index.
                string separator = StringTable.Strings.e8Z2cyNK3(608);
                // strOld picks the mode: 0 requires a match and 5 requires a mismatch. Any other
                // number leaves flag false, and a value that does not convert throws into the
                // catch.
                switch (Convert.ToInt32(strOld))
                {
                    case 0:
                    {
                        // The test is index > 0, so a separator at position 0 does not split the
                        // value, and the whole of strNew2 is compared as one name.
                        int index = strNew2.ToString().IndexOf(separator);
                        if (index > 0)
                        {
                            string text2 = strNew2.ToString().Substring(0, index);
                            // The strNew2 field itself is overwritten with the part after the
                            // separator. Example: for an 11-character value with the separator at
                            // index 5, text2 is characters 0–4 and strNew2 becomes characters
                            // 6–10.
                            strNew2 = strNew2.ToString().Substring(index + 1, strNew2.ToString().Length - index - 1);
                            // Either name may match: the check passes if text equals the second
                            // part or the first part.
                            if (object.Equals(text, strNew2) || text == text2)
                            {
                                flag = true;
                            }
                        }
                        else if (object.Equals(text, strNew2))
                        {
                            flag = true;
                        }
                        break;
                    }
                    case 5:
                    {
                        int index = strNew2.ToString().IndexOf(separator);
                        if (index > 0)
                        {
                            string text3 = strNew2.ToString().Substring(0, index);
                            strNew2 = strNew2.ToString().Substring(index + 1, strNew2.ToString().Length - index - 1);
                            // Mismatch mode passes only when text equals neither part.
                            if (!object.Equals(text, strNew2) && text != text3)
                            {
                                flag = true;
                            }
                        }
                        else if (!object.Equals(text, strNew2))
                        {
                            flag = true;
                        }
                        break;
                    }
                }
            }
            catch
            {
                // Any exception while reading the document or converting strOld ends the check
                // with the error and a score of 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Returns fltScor when the transition setting, and optionally the transition type, of the
        /// chosen slide or of every slide agrees with the expected values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Qieh(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            getruler(r);
            try
            {
                // transitionPrefix is removed from both the actual and the expected type text
                // before comparing, so the expected value may be given with or without it.
                string transitionPrefix = StringTable.Strings.e8Z2cyNK3(630);
                // strSlider equal to this string table entry, empty or null selects every slide.
                // Any other value is passed on as a slide identifier.
                if (object.Equals(strSlider, StringTable.Strings.e8Z2cyNK3(3590)) || object.Equals(strSlider, "") || strSlider == null)
                {
                    IEnumerable<SlidePart> slideParts = pd.PresentationPart.SlideParts;
                    // Slides are addressed by 1-based number, passed as a string, from 1 up to the
                    // number of slide parts. With no slides the loop never runs, flag stays false
                    // and the check fails.
                    for (int i = 1; i <= slideParts.Count<SlidePart>(); i++)
                    {
                        string setting = (string)ResolveSlideTransitionStyle(pd, i.ToString());
                        // Convert.ToBoolean(strOld) picks the mode. True requires the setting to
                        // equal strNew1 after trimming; false requires GetSlideTransitionSetting
                        // to return null. Text other than true or false throws into the catch.
                        if (Convert.ToBoolean(strOld))
                        {
                            if (setting.Trim() != strNew1.ToString().Trim())
                            {
                                // The first failing slide breaks out with flag false. flag ends
                                // true only if every slide passed.
                                flag = false;
                                break;
                            }
                            flag = true;
                        }
                        else
                        {
                            if (setting != null)
                            {
                                flag = false;
                                break;
                            }
                            flag = true;
                        }
                        // The type check runs only when strNew2 is non-empty. It runs after the
                        // setting check has set flag true for this slide, so it can still turn the
                        // slide into a failure.
                        if (!object.Equals(strNew2, ""))
                        {
                            P.Transition transition = (P.Transition)GetSlideTransition(pd, i.ToString());
                            if (Convert.ToBoolean(strOld))
                            {
                                // The type is taken from the string form of the transition's first
                                // child. Both sides have the prefix removed and are trimmed before
                                // the comparison.
                                if (transition.FirstChild.ToString().Replace(transitionPrefix, "").Trim() != strNew2.ToString().Replace(transitionPrefix, "").Trim())
                                {
                                    flag = false;
                                    break;
                                }
                                flag = true;
                            }
                            else
                            {
                                // In false mode the slide must have no transition element at all.
                                if (transition != null)
                                {
                                    flag = false;
                                    break;
                                }
                                flag = true;
                            }
                        }
                    }
                }
                else
                {
                    // Single-slide path: strSlider is passed unchanged as the slide identifier.
                    string setting2 = (string)ResolveSlideTransitionStyle(pd, strSlider);
                    if (Convert.ToBoolean(strOld))
                    {
                        flag = setting2.Trim() == strNew1.ToString().Trim();
                    }
                    else
                    {
                        flag = setting2 == null;
                    }
                    // Here the type check runs only if the setting check already passed, so a
                    // failed setting is never overridden by a matching type.
                    if (flag && !object.Equals(strNew2, ""))
                    {
                        P.Transition transition2 = (P.Transition)GetSlideTransition(pd, strSlider);
                        if (Convert.ToBoolean(strOld))
                        {
                            flag = transition2.FirstChild.ToString().Replace(transitionPrefix, "").Trim() == strNew2.ToString().Replace(transitionPrefix, "").Trim();
                        }
                        else
                        {
                            flag = transition2 == null;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including a failed conversion of strOld, ends the check with the
                // error and a score of 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
