/*
 * Scores two checks against the theme of a slide master chosen by strSlider. The first checks
 * whether a named layout's background, or failing that the master's background, contains two
 * expected text fragments. The second checks whether picture offsets match expected centimetre
 * coordinates. Both methods pass the rule r to getruler, find the master, normalize its theme name
 * and compare it with strNew1 before any layout is inspected. Layouts are filtered by the name in
 * strNew2, and the master is examined only when no layout matched. Each method returns fltScor on
 * success, and on every failing path, including any exception, calls WriteError with strBackError
 * and strError and returns 0.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when the background XML of a layout named strNew2 contains both strNew3
        /// and strShape, and 0 otherwise. The master's own background is used when no such layout
        /// matches.
        /// </summary>
        public float CheckAppointedSlideMasterPartThemebackgroundColor(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set only when a background passes both containment tests; the final check after the
            // try block turns a false value into a 0 score.
            bool matched = false;
            try
            {
                // A missing rule is scored 0 at once with the error written, before getruler or
                // any field read below runs.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // getruler receives the rule before strSlider, strOld, strNew1, strNew2, strNew3
                // and strShape are read, so it must stay ahead of those reads.
                getruler(r);
                SlideMasterPart masterPart = GetSlideMasterPart(pd, strSlider);
                if (masterPart != null)
                {
                    SlideMaster master = (SlideMaster)GetSlideMaster(masterPart);
                    ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(master)).Count();
                    ThemePart themePart = (ThemePart)GetThemePart(masterPart);
                    // Each lookup is guarded by the previous one, so a master without a theme part
                    // or theme leaves themeName null, skips every check and ends with a 0 score.
                    A.Theme theme = themePart == null ? null : (A.Theme)GetTheme(themePart);
                    OpenXmlComparableSimpleReference<string> themeName = theme == null ? null : (OpenXmlComparableSimpleReference<string>)GetThemeName(theme);
                    if ((object)themeName != null)
                    {
                        // Zero-width spaces in the stored theme name become ordinary spaces, and
                        // the result is trimmed before comparison.
                        string themeText = TrimString(ReplaceCharacter(themeName.Value, '\u200B', ' '));
                        // The whole background check runs only when strOld parses to zero; any
                        // other value leaves matched false.
                        if (ParseInt(strOld) == 0)
                        {
                            // Expected and actual names get the same treatment: they are
                            // lowercased, the text for message 630 is removed before and after
                            // removing message 22518, and the results are compared.
                            object expectedName = ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "");
                            object actualName = ReplaceText(ReplaceText(ReplaceText(ToLowerCase(themeText.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "");
                            if (AreStringsEqual(expectedName, actualName))
                            {
                                // Layouts are visited in the order SlideLayoutParts yields them,
                                // and the first one whose background passes ends the loop.
                                foreach (SlideLayoutPart layoutPart in masterPart.SlideLayoutParts)
                                {
                                    CommonSlideData layoutData = ((OpenXmlElement)GetSlideLayout(layoutPart)).Elements<CommonSlideData>().FirstOrDefault();
                                    // A layout without CommonSlideData, or one whose name differs
                                    // from strNew2, is skipped.
                                    if (layoutData == null || !AreStringsEqual(((OpenXmlComparableSimpleReference<string>)GetSlideDataName(layoutData)).Value.ToString(), strNew2))
                                    {
                                        continue;
                                    }

                                    Background background = layoutData.Elements<Background>().FirstOrDefault();
                                    if (background == null)
                                    {
                                        continue;
                                    }

                                    // The background's inner XML is lowercased and stripped of the
                                    // message 630 text, so the containment tests below work on
                                    // that reduced form.
                                    object backgroundXml = ReplaceText(ToLowerCase(GetInnerXml(background).ToString()), Localization.Messages.GetString(630), "");
                                    // Both fragments must appear. For example, if the XML holds
                                    // strNew3 but not strShape, the layout does not count and the
                                    // loop moves on.
                                    if (ContainsText(backgroundXml, strNew3) && ContainsText(backgroundXml, strShape))
                                    {
                                        matched = true;
                                        break;
                                    }
                                }

                                // Fallback: the master's first CommonSlideData background gets the
                                // same containment test, and only when no layout matched.
                                if (!matched)
                                {
                                    CommonSlideData masterData = master.Elements<CommonSlideData>().FirstOrDefault();
                                    if (masterData != null)
                                    {
                                        Background masterBackground = masterData.Elements<Background>().FirstOrDefault();
                                        if (masterBackground != null)
                                        {
                                            object masterXml = ReplaceText(ToLowerCase(GetInnerXml(masterBackground).ToString()), Localization.Messages.GetString(630), "");
                                            if (ContainsText(masterXml, strNew3) && ContainsText(masterXml, strShape))
                                            {
                                                matched = true;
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
                // Any exception thrown during the lookups or comparisons is scored as a failure.
                WriteError(strBackError, strError);
                return 0f;
            }

            // This is reached when no layout or master background passed, including every case
            // where the theme name or strOld check blocked the search.
            if (!matched)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // fltScor is returned without WriteError only on a successful match.
            return fltScor;
        }

        /// <summary>
        /// Returns fltScor when every position entry in strShape matches the offsets of the
        /// pictures checked. Layouts named strNew2 are checked first, and the master's pictures
        /// only when no layout comparison succeeded.
        /// </summary>
        public float CheckAppointedSlideMasterPartThemePicturePosition(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set after each coordinate that passes. Any failing coordinate returns 0 straight
            // away, so a true value here means no comparison that ran failed.
            bool matched = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // As in the background check, getruler runs before the fields read below.
                getruler(r);
                SlideMasterPart masterPart = GetSlideMasterPart(pd, strSlider);
                if (masterPart != null)
                {
                    SlideMaster master = (SlideMaster)GetSlideMaster(masterPart);
                    ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(master)).Count();
                    ThemePart themePart = (ThemePart)GetThemePart(masterPart);
                    A.Theme theme = themePart == null ? null : (A.Theme)GetTheme(themePart);
                    OpenXmlComparableSimpleReference<string> themeName = theme == null ? null : (OpenXmlComparableSimpleReference<string>)GetThemeName(theme);
                    if ((object)themeName != null)
                    {
                        string themeText = TrimString(ReplaceCharacter(themeName.Value, '\u200B', ' '));
                        if (ParseInt(strOld) == 0)
                        {
                            object expectedName = ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "");
                            object actualName = ReplaceText(ReplaceText(ReplaceText(ToLowerCase(themeText.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "");
                            if (AreStringsEqual(expectedName, actualName))
                            {
                                // Unlike the background check, this loop never breaks, so every
                                // matching layout and each of its pictures is checked against all
                                // entries.
                                foreach (SlideLayoutPart layoutPart in masterPart.SlideLayoutParts)
                                {
                                    CommonSlideData layoutData = ((OpenXmlElement)GetSlideLayout(layoutPart)).Elements<CommonSlideData>().FirstOrDefault();
                                    if (layoutData == null || !AreStringsEqual(((OpenXmlComparableSimpleReference<string>)GetSlideDataName(layoutData)).Value.ToString(), strNew2))
                                    {
                                        continue;
                                    }

                                    ShapeTree shapeTree = layoutData.Elements<ShapeTree>().FirstOrDefault();
                                    if (shapeTree == null)
                                    {
                                        continue;
                                    }

                                    IEnumerable<Picture> pictures = shapeTree.Elements<Picture>();
                                    // A layout whose shape tree holds no Picture elements is
                                    // skipped without affecting matched.
                                    if (pictures.FirstOrDefault() == null)
                                    {
                                        continue;
                                    }

                                    foreach (Picture picture in pictures)
                                    {
                                        // A picture is skipped unless GetPictureShapeProperties
                                        // returns something and it has ShapeProperties with a
                                        // Transform2D that holds an Offset.
                                        if (picture == null || GetPictureShapeProperties(picture) == null)
                                        {
                                            continue;
                                        }

                                        ShapeProperties shapeProperties = picture.Elements<ShapeProperties>().FirstOrDefault();
                                        if (shapeProperties == null)
                                        {
                                            continue;
                                        }

                                        A.Transform2D transform = shapeProperties.Elements<A.Transform2D>().FirstOrDefault();
                                        if (transform == null)
                                        {
                                            continue;
                                        }

                                        A.Offset offset = transform.Elements<A.Offset>().FirstOrDefault();
                                        if (offset == null)
                                        {
                                            continue;
                                        }

                                        // strShape holds entries separated by '|', and each entry
                                        // is split on '^' into an axis name and an expected value.
                                        string[] positions = SplitByChars(strShape, new char[] { '|' });
                                        for (int index = 0; index < positions.Length; index++)
                                        {
                                            string[] position = SplitByChars(positions[index], new char[] { '^' });
                                            // The axis compares with message 10892 to select X;
                                            // any other axis name selects Y.
                                            bool isX = AreStringsEqual(position[0], Localization.Messages.GetString(10892));
                                            string mode = strOld;
                                            // Entries are compared only when strOld equals message
                                            // 5320. Otherwise every entry is skipped, matched
                                            // stays false, and the method returns 0.
                                            if (!AreStringsEqual(mode, Localization.Messages.GetString(5320)))
                                            {
                                                continue;
                                            }

                                            // The offset is read as a long in EMUs, from the X or
                                            // Y attribute chosen above.
                                            long coordinate = isX
                                                ? ((OpenXmlSimpleValue<long>)GetPointX(offset)).Value
                                                : ((OpenXmlSimpleValue<long>)GetPointY(offset)).Value;
                                            // Dividing by 360000 converts EMUs to centimetres, and
                                            // the result must be within 0.001 of the expected
                                            // value. For example, an X offset of 1800000 is 5.0
                                            // cm, so "5" passes and "5.01" fails by 0.01.
                                            if (!(GetAbsoluteValue(LongToDouble(coordinate) / 360000.0 - ParseDouble(position[1])) < 0.001))
                                            {
                                                // One mismatch fails the whole check, even if other
                                                // pictures or entries have already matched.
                                                WriteError(strBackError, strError);
                                                return 0f;
                                            }

                                            matched = true;
                                        }
                                    }
                                }

                                // The master's shape tree is checked only when no layout
                                // coordinate passed, using the same per-picture guards and entry
                                // rules.
                                if (!matched)
                                {
                                    CommonSlideData masterData = master.Elements<CommonSlideData>().FirstOrDefault();
                                    // A master without CommonSlideData or a ShapeTree leaves
                                    // masterTree null, so nothing is compared.
                                    ShapeTree masterTree = masterData == null ? null : masterData.Elements<ShapeTree>().FirstOrDefault();
                                    if (masterTree != null)
                                    {
                                        IEnumerable<Picture> masterPictures = masterTree.Elements<Picture>();
                                        if (masterPictures.FirstOrDefault() != null)
                                        {
                                            foreach (Picture picture in masterPictures)
                                            {
                                                if (picture == null || GetPictureShapeProperties(picture) == null)
                                                {
                                                    continue;
                                                }

                                                ShapeProperties shapeProperties = picture.Elements<ShapeProperties>().FirstOrDefault();
                                                if (shapeProperties == null)
                                                {
                                                    continue;
                                                }

                                                A.Transform2D transform = shapeProperties.Elements<A.Transform2D>().FirstOrDefault();
                                                if (transform == null)
                                                {
                                                    continue;
                                                }

                                                A.Offset offset = transform.Elements<A.Offset>().FirstOrDefault();
                                                if (offset == null)
                                                {
                                                    continue;
                                                }

                                                // strShape is split again for every picture, so each
                                                // master picture is tested against all entries.
                                                string[] positions = SplitByChars(strShape, new char[] { '|' });
                                                for (int index = 0; index < positions.Length; index++)
                                                {
                                                    string[] position = SplitByChars(positions[index], new char[] { '^' });
                                                    bool isX = AreStringsEqual(position[0], Localization.Messages.GetString(10892));
                                                    string mode = strOld;
                                                    if (!AreStringsEqual(mode, Localization.Messages.GetString(5320)))
                                                    {
                                                        continue;
                                                    }

                                                    long coordinate = isX
                                                        ? ((OpenXmlSimpleValue<long>)GetPointX(offset)).Value
                                                        : ((OpenXmlSimpleValue<long>)GetPointY(offset)).Value;
                                                    // This uses the same EMU-to-centimetre comparison
                                                    // and 0.001 tolerance as the layout branch, and a
                                                    // mismatch fails the check immediately.
                                                    if (!(GetAbsoluteValue(LongToDouble(coordinate) / 360000.0 - ParseDouble(position[1])) < 0.001))
                                                    {
                                                        WriteError(strBackError, strError);
                                                        return 0f;
                                                    }

                                                    matched = true;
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
                // Exceptions, such as a missing '^' part making position[1] out of range, are
                // scored as 0 with the error written.
                WriteError(strBackError, strError);
                return 0f;
            }

            // This is reached when no comparison ran, for example because there was no matching
            // layout, no picture with an offset, or a blocked strOld check.
            if (!matched)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // The full score is returned only when at least one coordinate passed and none failed.
            return fltScor;
        }
    }
}
