/*
 * Scores one rule against a presentation. It returns the rule's fltScor when the theme name and
 * text colours of the slide master selected by strSlider satisfy the rule, and 0 otherwise. The
 * method runs getruler on the score point and then reads the theme of that master. In mode 0 it
 * goes on to the master's layouts, the first-level list-style colours of their placeholder shapes,
 * and finally the master's title or body text styles. Mode 5 compares only the theme name. Each
 * path that returns 0, including any exception, first calls WriteError(strBackError, strError).
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        // Locate the appointed slide master and check its theme and text colours
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlideMasterPartThemeBySlidePartformatColor(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Only the mode 5 comparison sets this flag. Mode 0 can score only through its early
            // returns, so when mode 0 reaches the end of the method the flag is still false and
            // the result is 0.
            bool blnCheck = false;
            try
            {
                // A missing rule is reported and scored 0 before getruler or any lookup based on
                // the rule fields runs.
                if (null == r)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                // Called first, so the rule fields read below (strSlider, strOld, strShape and
                // strNew1 to strNew3) are used only after r has been passed to getruler.
                getruler(r);

                // A null master part skips every check and leaves blnCheck false, so the method
                // falls through to the final score of 0.
                SlideMasterPart smp = GetSlideMasterPart(pd, strSlider);
                if (null != smp)
                {
                    SlideMaster sm = (SlideMaster)GetSlideMaster(smp);
                    IEnumerable<OpenXmlElement> layoutIds = (IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(sm);
                    var intCount = layoutIds.Count();
                    ThemePart tp = (ThemePart)GetThemePart(smp);
                    // With no theme part, no theme or no theme name, nothing is compared and the
                    // result is also 0.
                    if (null != tp)
                    {
                        Drawing.Theme t = (Drawing.Theme)GetTheme(tp);
                        if ((null != t) && (null != (StringValue)GetThemeName(t)))
                        {
                            // Zero-width spaces (U+200B) in the theme name become ordinary spaces
                            // and the result is trimmed, so a name padded with invisible
                            // characters can still match the rule text.
                            string strCompareName = TrimString(ReplaceCharacter(((StringValue)GetThemeName(t)).Value, '\u200B', ' '));
                            // The numeric value of strOld selects the check mode. Any value other
                            // than 0 or 5 matches no case, leaves blnCheck false and yields 0.
                            switch (ParseInt(strOld))
                            {
                                case 0:
                                    // Both the expected name and the theme name are lowercased and
                                    // put through the same chain of three ReplaceText removals.
                                    // The comparison below therefore ignores case and the removed
                                    // fragments on both sides alike.
                                    object strNewName = ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "");
                                    object strThemeName = ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strCompareName.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "");
                                    // On a name mismatch no layout is examined, and mode 0 ends
                                    // with a score of 0.
                                    if (AreStringsEqual(strNewName, strThemeName))
                                    {
                                        // Layouts are walked in the order the master part gives
                                        // them. The first colour match in any qualifying layout
                                        // returns the score at once.
                                        foreach (SlideLayoutPart slp in smp.SlideLayoutParts)
                                        {
                                            CommonSlideData csd = ((OpenXmlElement)GetSlideLayout(slp)).Elements<CommonSlideData>().FirstOrDefault<CommonSlideData>();
                                            if (null == csd)
                                            {
                                                // A layout without common slide data ends the whole
                                                // layout scan, because this is a break and not a
                                                // continue, so later layouts are never examined.
                                                break;
                                            }
                                            // Only layouts whose slide-data name equals strNew2
                                            // are checked. Every other layout is skipped.
                                            if (!AreStringsEqual(((StringValue)GetSlideDataName(csd)).Value.ToString(), strNew2))
                                            {
                                                continue;
                                            }

                                            ShapeTree csst = csd.Elements<ShapeTree>().FirstOrDefault<ShapeTree>();
                                            if (null == csst)
                                            {
                                                // A missing shape tree also leaves the layout loop
                                                // entirely, skipping the text-style fallback and all
                                                // remaining layouts.
                                                break;
                                            }
                                            IEnumerable<Shape> sds = csst.Elements<Shape>();
                                            if (null == sds.FirstOrDefault<Shape>())
                                            {
                                                // The same applies to a shape tree with no shapes:
                                                // the layout scan stops here.
                                                break;
                                            }

                                            foreach (Shape ss in sds)
                                            {
                                                // phs stays null when the shape lacks non-visual
                                                // shape properties or application non-visual drawing
                                                // properties, which sends the shape into the untyped
                                                // branch below.
                                                PlaceholderShape phs = null;
                                                if (null != ss && null != GetNonVisualShapeProperties(ss) && null != GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(ss)))
                                                {
                                                    phs = (PlaceholderShape)GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(ss)));
                                                }

                                                if (null == phs || null == phs.Type)
                                                {
                                                    // Placeholder without a type: only its list style matters
                                                    if (null == phs || null == (UInt32Value)GetPlaceholderIndex(phs))
                                                    {
                                                        // Non-placeholder shapes, and placeholders with
                                                        // neither a type nor an index, are ignored.
                                                        continue;
                                                    }
                                                    if (null == ((OpenXmlElement)GetTextBody(ss)).Elements<Drawing.ListStyle>().FirstOrDefault<Drawing.ListStyle>())
                                                    {
                                                        // An untyped placeholder that has an index but no
                                                        // list style in its text body fails the whole rule
                                                        // immediately, even if a later shape or layout would
                                                        // have matched.
                                                        WriteError(strBackError, strError);
                                                        return 0.0f;
                                                    }
                                                    continue;
                                                }

                                                // strShape holds placeholder types separated by '|'.
                                                // For example, with "A|B" a placeholder whose type
                                                // text equals B matches on the second pass, and one
                                                // whose type matches neither entry is never checked
                                                // for colour.
                                                string[] strShapes = SplitByChars(strShape, new char[] { '|' });
                                                for (int iFor = 0; iFor < strShapes.Length; iFor++)
                                                {
                                                    if (!AreStringsEqual(phs.Type.Value.ToString(), strShapes[iFor]))
                                                    {
                                                        continue;
                                                    }
                                                    // The text body is read again for each matching type
                                                    // entry. A typed placeholder without a list style
                                                    // only moves on to the next entry, unlike the
                                                    // untyped case above, which fails the rule.
                                                    Drawing.ListStyle ls = ((OpenXmlElement)GetTextBody(ss)).Elements<Drawing.ListStyle>().FirstOrDefault<Drawing.ListStyle>();
                                                    if (null == ls)
                                                    {
                                                        continue;
                                                    }
                                                    string strSlide = strSlider;
                                                    // strSlider is a field, so this test gives the same
                                                    // answer for every shape. Unless it equals one of
                                                    // the two message strings, no placeholder colour is
                                                    // ever checked, and only the text-style fallback can
                                                    // score.
                                                    if (!AreStringsEqual(strSlide, Localization.Messages.GetString(5708)) && !AreStringsEqual(strSlide, Localization.Messages.GetString(10866)))
                                                    {
                                                        continue;
                                                    }

                                                    //<a:lvl1pPr>
                                                    Drawing.Level1ParagraphProperties lp1 = ls.Elements<Drawing.Level1ParagraphProperties>().FirstOrDefault<Drawing.Level1ParagraphProperties>();
                                                    // Only the first level of the list style is read. A
                                                    // missing level, missing default run properties or
                                                    // missing solid fill moves on to the next type
                                                    // entry.
                                                    if (null == lp1)
                                                    {
                                                        continue;
                                                    }
                                                    //<a:defRPr>
                                                    Drawing.DefaultRunProperties drp = lp1.Elements<Drawing.DefaultRunProperties>().FirstOrDefault<Drawing.DefaultRunProperties>();
                                                    if (null == drp)
                                                    {
                                                        continue;
                                                    }
                                                    //<a:solidFill>
                                                    Drawing.SolidFill sf = drp.Elements<Drawing.SolidFill>().FirstOrDefault<Drawing.SolidFill>();
                                                    if (null == sf)
                                                    {
                                                        continue;
                                                    }

                                                    // An explicit RGB colour takes priority, and the
                                                    // scheme colour branch runs only when
                                                    // GetRgbColorModelHex yields null. In both branches
                                                    // strNew3 is split on '|' and any matching part
                                                    // scores. For example, strNew3 "x|y" accepts either
                                                    // x or y.
                                                    if (null != GetRgbColorModelHex(sf))
                                                    {
                                                        string[] strNews = SplitByChars(strNew3, new char[] { '|' });
                                                        for (int iFor2 = 0; iFor2 < strNews.Length; iFor2++)
                                                        {
                                                            string strRgb = ((HexBinaryValue)GetRgbValue(GetRgbColorModelHex(sf))).Value.ToString();
                                                            // Both sides are lowercased, so the hex value
                                                            // matches regardless of letter case.
                                                            if (AreStringsEqual(ToLowerCase(strRgb), ToLowerCase(strNews[iFor2])))
                                                            {
                                                                // The first match ends the whole method with the
                                                                // full score, and no further shapes or layouts are
                                                                // examined.
                                                                return fltScor;
                                                            }
                                                        }
                                                    }
                                                    else if (null != GetSchemeColor(sf))
                                                    {
                                                        string[] strNews = SplitByChars(strNew3, new char[] { '|' });
                                                        for (int iFor2 = 0; iFor2 < strNews.Length; iFor2++)
                                                        {
                                                            Drawing.SchemeColorValues sp = ((Drawing.SchemeColor)GetSchemeColor(sf)).Val.Value;
                                                            // The scheme colour enum's name is lowercased for
                                                            // the comparison, so a matching part of the rule
                                                            // must spell that scheme colour's name.
                                                            if (AreStringsEqual(ToLowerCase(sp.ToString()), ToLowerCase(strNews[iFor2])))
                                                            {
                                                                return fltScor;
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // No matching shape: look at the text styles of the slide master
                                            TextStyles ts = (TextStyles)GetTextStyles(sm);
                                            // Reached when the shapes of a qualifying layout gave
                                            // no match. A master without text styles skips this
                                            // step and moves on to the next layout.
                                            if (null != ts)
                                            {
                                                string[] strStyles = SplitByChars(strShape, new char[] { '|' });
                                                for (int iFor = 0; iFor < strStyles.Length; iFor++)
                                                {
                                                    string strStyle = strStyles[iFor];
                                                    // Entries of strShape that equal neither of the two
                                                    // message strings match no branch here and are
                                                    // passed over.
                                                    if (AreStringsEqual(strStyle, Localization.Messages.GetString(22530)))
                                                    {
                                                        //<p:titleStyle>
                                                        TitleStyle titleStyle = (TitleStyle)GetTitleStyle(ts);
                                                        if (null == titleStyle)
                                                        {
                                                            continue;
                                                        }
                                                        Drawing.Level1ParagraphProperties lp1 = (Drawing.Level1ParagraphProperties)GetLevel1ParagraphProperties(titleStyle);
                                                        if (null == lp1)
                                                        {
                                                            continue;
                                                        }
                                                        Drawing.DefaultRunProperties dr2 = lp1.Elements<Drawing.DefaultRunProperties>().FirstOrDefault<Drawing.DefaultRunProperties>();
                                                        if (null == dr2)
                                                        {
                                                            continue;
                                                        }
                                                        Drawing.SolidFill sf2 = dr2.Elements<Drawing.SolidFill>().FirstOrDefault<Drawing.SolidFill>();
                                                        // The title branch reads only the level-1 scheme
                                                        // colour. A fill without a scheme colour, such as a
                                                        // plain RGB fill, is passed over.
                                                        if ((null == sf2) || null == GetSchemeColor(sf2))
                                                        {
                                                            continue;
                                                        }
                                                        // Any part of strNew3 that matches the title's
                                                        // scheme colour scores.
                                                        string[] strNews = SplitByChars(strNew3, new char[] { '|' });
                                                        for (int iFor2 = 0; iFor2 < strNews.Length; iFor2++)
                                                        {
                                                            Drawing.SchemeColorValues sp = ((Drawing.SchemeColor)GetSchemeColor(sf2)).Val.Value;
                                                            if (AreStringsEqual(ToLowerCase(sp.ToString()), ToLowerCase(strNews[iFor2])))
                                                            {
                                                                return fltScor;
                                                            }
                                                        }
                                                    }
                                                    else if (AreStringsEqual(strStyle, Localization.Messages.GetString(22544)))
                                                    {
                                                        //<p:bodyStyle>
                                                        BodyStyle bodyStyle = (BodyStyle)GetBodyStyle(ts);
                                                        if (null == bodyStyle)
                                                        {
                                                            continue;
                                                        }
                                                        string[] strNews = SplitByChars(strNew3, new char[] { '|' });
                                                        // Here strNew3 is read by position: part 0 is the
                                                        // colour and part 1 names the list level. For
                                                        // example, "c|k" compares colour c at the level
                                                        // chosen by k. With fewer than two parts this index
                                                        // throws, and the catch reports the error and
                                                        // returns 0.
                                                        string strLevel = strNews[1];

                                                        OpenXmlElement level;
                                                        // Nine message strings map to paragraph levels 1 to
                                                        // 9. Unrecognised level text skips the body-style
                                                        // entry.
                                                        if (AreStringsEqual(strLevel, Localization.Messages.GetString(5708)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel1ParagraphProperties(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(10866)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel2ParagraphProperties2(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(22524)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel3ParagraphProperties(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(10812)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel4ParagraphProperties(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(10818)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel5ParagraphProperties(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(6004)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel6ParagraphProperties2(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(22570)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel7ParagraphProperties2(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(22576)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel8ParagraphProperties2(bodyStyle);
                                                        }
                                                        else if (AreStringsEqual(strLevel, Localization.Messages.GetString(5326)))
                                                        {
                                                            level = (OpenXmlElement)GetLevel9ParagraphProperties(bodyStyle);
                                                        }
                                                        else
                                                        {
                                                            continue;
                                                        }

                                                        // A level that the body style does not define, or
                                                        // one without a scheme-coloured solid fill, skips
                                                        // the entry.
                                                        if (null == level)
                                                        {
                                                            continue;
                                                        }
                                                        Drawing.DefaultRunProperties dr2 = level.Elements<Drawing.DefaultRunProperties>().FirstOrDefault<Drawing.DefaultRunProperties>();
                                                        if (null == dr2)
                                                        {
                                                            continue;
                                                        }
                                                        Drawing.SolidFill sf2 = dr2.Elements<Drawing.SolidFill>().FirstOrDefault<Drawing.SolidFill>();
                                                        if ((null == sf2) || null == GetSchemeColor(sf2))
                                                        {
                                                            continue;
                                                        }
                                                        Drawing.SchemeColorValues sp = ((Drawing.SchemeColor)GetSchemeColor(sf2)).Val.Value;
                                                        // Unlike the title branch, only the first part of
                                                        // strNew3 is compared here.
                                                        if (AreStringsEqual(ToLowerCase(sp.ToString()), ToLowerCase(strNews[0])))
                                                        {
                                                            return fltScor;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Mode 0 leaves the switch here without setting blnCheck, so
                                    // any path that falls out of it ends with 0.
                                    break;
                                case 5:
                                    // Mode 5 passes when AreStringsDifferent holds for strNew1 and
                                    // the cleaned theme name. Layouts and colours are not
                                    // consulted in this mode.
                                    if (AreStringsDifferent(strNew1, strCompareName))
                                    {
                                        blnCheck = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception thrown during the walk, such as a dereferenced null attribute
                // value, is reported in the same way as a failed check and scored 0.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // Reached only when no early return happened inside the switch.
            if (!blnCheck)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // Only mode 5 with a passing name comparison gets here.
            return fltScor;
        }
    }
}
