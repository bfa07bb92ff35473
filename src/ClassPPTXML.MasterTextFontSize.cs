/*
 * Scores a presentation by checking one slide master's theme name and a level-one default font
 * size in its layouts or its master title style against values taken from a rule. The method calls
 * getruler with the rule first, then reads strSlider, strOld, strNew1, strNew2, strNew3, strShape
 * and fltScor to pick the master, the check mode, the expected names, the expected size and the
 * placeholder types. In mode 0 it returns fltScor as soon as a size matches. In mode 5 it returns
 * fltScor when the theme name differs from strNew1. Other outcomes, including any exception, call
 * WriteError with strBackError and strError and return 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        public float CheckAppointedSlideMasterPartThemeBySlidePartformatFontSize(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Only mode 5 sets this flag. Mode 0 returns its score directly from inside the loops,
            // so reaching the end with the flag still false means nothing matched.
            bool flag = false;
            // Any exception thrown during the walk, such as a null cast result being dereferenced,
            // is caught below and scored as 0.
            try
            {
                // A missing rule is logged and scores 0 before getruler is called.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // getruler must run before the members used below are read, because they select
                // the master and hold the expected values.
                getruler(r);
                // strSlider selects which slide master is inspected. If no master part is found,
                // the flag stays false and the result is 0.
                SlideMasterPart slideMasterPart = GetSlideMasterPart(pd, strSlider);
                if (slideMasterPart != null)
                {
                    P.SlideMaster slideMaster = (P.SlideMaster)GetSlideMaster(slideMasterPart);
                    ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(slideMaster)).Count();
                    ThemePart themePart = (ThemePart)GetThemePart(slideMasterPart);
                    if (themePart != null)
                    {
                        D.Theme theme = (D.Theme)GetTheme(themePart);
                        if (theme != null && (StringValue)GetThemeName(theme) != null)
                        {
                            // Zero-width spaces are turned into ordinary spaces and the result is
                            // trimmed. A theme name padded with them therefore compares like its
                            // plain form.
                            string text4 = TrimString(ReplaceCharacter(((StringValue)GetThemeName(theme)).Value, '\u200B', ' '));
                            // strOld picks the check mode. Any value other than 0 or 5 falls out
                            // of the switch with the flag false and scores 0.
                            int num4 = ParseInt(strOld);
                            switch (num4)
                            {
                                case 0:
                                    // Both the expected name and the theme name are lowercased and
                                    // stripped of the same substrings before comparing.
                                    // Differences in case, or in those removed pieces, do not
                                    // affect the match.
                                    if (AreStringsEqual(
                                        ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), ""),
                                        ReplaceText(ReplaceText(ReplaceText(ToLowerCase(text4.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), "")))
                                    {
                                        // Every layout of the master is visited in order until one
                                        // placeholder yields a matching size.
                                        foreach (SlideLayoutPart slideLayoutPart in slideMasterPart.SlideLayoutParts)
                                        {
                                            P.CommonSlideData commonSlideData = ((OpenXmlElement)GetSlideLayout(slideLayoutPart)).Elements<P.CommonSlideData>().FirstOrDefault();
                                            // This test runs before the layout name is checked. A
                                            // layout without common slide data aborts the whole
                                            // check with 0, even when it is not the named layout.
                                            if (commonSlideData == null)
                                            {
                                                WriteError(strBackError, strError);
                                                return 0f;
                                            }
                                            // Only a layout whose name equals strNew2 is examined.
                                            // The others are skipped.
                                            if (!AreStringsEqual(((StringValue)GetSlideDataName(commonSlideData)).Value.ToString(), strNew2))
                                            {
                                                continue;
                                            }
                                            P.ShapeTree shapeTree = commonSlideData.Elements<P.ShapeTree>().FirstOrDefault();
                                            // Inside the named layout, a missing shape tree ends
                                            // the check with 0. The master title style below is
                                            // then never tried.
                                            if (shapeTree == null)
                                            {
                                                WriteError(strBackError, strError);
                                                return 0f;
                                            }
                                            IEnumerable<P.Shape> enumerable = shapeTree.Elements<P.Shape>();
                                            // A named layout with no shapes also ends with 0
                                            // rather than falling back to the master text styles.
                                            if (enumerable.FirstOrDefault() == null)
                                            {
                                                WriteError(strBackError, strError);
                                                return 0f;
                                            }
                                            foreach (P.Shape shape in enumerable)
                                            {
                                                P.PlaceholderShape placeholderShape = null;
                                                // The placeholder is read through the non-visual and
                                                // application non-visual properties. Each step is
                                                // null-checked so that shapes which are not
                                                // placeholders leave placeholderShape null.
                                                if (shape != null
                                                    && GetNonVisualShapeProperties(shape) != null
                                                    && GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)) != null)
                                                {
                                                    placeholderShape = (P.PlaceholderShape)GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)));
                                                }
                                                // A placeholder with an explicit type is matched
                                                // against the type names listed in strShape.
                                                if (placeholderShape != null && placeholderShape.Type != null)
                                                {
                                                    // strShape is a pipe-separated list, for example
                                                    // "title|body". Each entry is compared
                                                    // case-insensitively with the placeholder type
                                                    // enum's ToString.
                                                    string[] array = SplitByChars(strShape, new char[] { '|' });
                                                    for (int i = 0; i < array.Length; i++)
                                                    {
                                                        string text3 = array[i];
                                                        P.PlaceholderValues placeholderValues = placeholderShape.Type.Value;
                                                        if (!AreStringsEqual(ToLowerCase(placeholderValues.ToString()), ToLowerCase(text3)))
                                                        {
                                                            continue;
                                                        }
                                                        // The size lives in the shape's own list style. A
                                                        // shape without one is skipped for this entry.
                                                        D.ListStyle listStyle2 = ((OpenXmlElement)GetTextBody(shape)).Elements<D.ListStyle>().FirstOrDefault();
                                                        if (listStyle2 == null)
                                                        {
                                                            continue;
                                                        }
                                                        string text2 = strSlider;
                                                        // The size is compared only when strSlider equals
                                                        // this message string. Otherwise the entry is passed
                                                        // over.
                                                        if (AreStringsEqual(text2, Localization.Messages.e8Z2cyNK3(5708)))
                                                        {
                                                            D.Level1ParagraphProperties level1ParagraphProperties2 = listStyle2.Elements<D.Level1ParagraphProperties>().FirstOrDefault();
                                                            if (level1ParagraphProperties2 == null)
                                                            {
                                                                continue;
                                                            }
                                                            D.DefaultRunProperties defaultRunProperties2 = level1ParagraphProperties2.Elements<D.DefaultRunProperties>().FirstOrDefault();
                                                            // The sz attribute is in hundredths of a point. For
                                                            // example, 2400 / 100.0 gives 24.0, which matches a
                                                            // strNew3 of "24" because the difference is below
                                                            // 0.001.
                                                            if (defaultRunProperties2 != null
                                                                && (Int32Value)GetFontSize(defaultRunProperties2) != null
                                                                && GetAbsoluteValue(((Int32Value)GetFontSize(defaultRunProperties2)).Value / 100.0 - ParseDouble(strNew3)) < 0.001)
                                                            {
                                                                return fltScor;
                                                            }
                                                        }
                                                    }
                                                }
                                                else if (placeholderShape != null && (UInt32Value)GetPlaceholderIndex(placeholderShape) != null)
                                                {
                                                    // This branch handles placeholders that carry only
                                                    // an index and no type. The split entries are not
                                                    // compared here; the list length just sets how many
                                                    // times the same list-style check runs.
                                                    string[] array = SplitByChars(strShape, new char[] { '|' });
                                                    for (int i = 0; i < array.Length; i++)
                                                    {
                                                        D.ListStyle listStyle = ((OpenXmlElement)GetTextBody(shape)).Elements<D.ListStyle>().FirstOrDefault();
                                                        if (listStyle == null)
                                                        {
                                                            continue;
                                                        }
                                                        string text2 = strSlider;
                                                        // The same strSlider gate as in the typed branch
                                                        // applies before any size is read.
                                                        if (AreStringsEqual(text2, Localization.Messages.e8Z2cyNK3(5708)))
                                                        {
                                                            D.Level1ParagraphProperties level1ParagraphProperties = listStyle.Elements<D.Level1ParagraphProperties>().FirstOrDefault();
                                                            if (level1ParagraphProperties == null)
                                                            {
                                                                continue;
                                                            }
                                                            D.DefaultRunProperties defaultRunProperties = level1ParagraphProperties.Elements<D.DefaultRunProperties>().FirstOrDefault();
                                                            // The same hundredths-of-a-point conversion and
                                                            // 0.001 tolerance are used as for typed
                                                            // placeholders.
                                                            if (defaultRunProperties != null
                                                                && (Int32Value)GetFontSize(defaultRunProperties) != null
                                                                && GetAbsoluteValue(((Int32Value)GetFontSize(defaultRunProperties)).Value / 100.0 - ParseDouble(strNew3)) < 0.001)
                                                            {
                                                                return fltScor;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        // Control arrives here when no layout placeholder matched,
                                        // or when no layout had the name strNew2. The master's own
                                        // text styles are then checked.
                                        P.TextStyles textStyles = (P.TextStyles)GetTextStyles(slideMaster);
                                        if (textStyles != null)
                                        {
                                            string[] array = SplitByChars(strShape, new char[] { '|' });
                                            for (int i = 0; i < array.Length; i++)
                                            {
                                                string text5 = array[i];
                                                // Only an strShape entry equal to this message
                                                // string triggers the title style check. Other
                                                // entries are skipped.
                                                if (!AreStringsEqual(text5, Localization.Messages.e8Z2cyNK3(22530)))
                                                {
                                                    continue;
                                                }
                                                // A master without a title style, or without a
                                                // level-one entry in it, gives no match here. The
                                                // result then falls through to 0.
                                                P.TitleStyle titleStyle = (P.TitleStyle)GetTitleStyle(textStyles);
                                                if (titleStyle == null)
                                                {
                                                    continue;
                                                }
                                                D.Level1ParagraphProperties level1ParagraphProperties3 = (D.Level1ParagraphProperties)GetLevel1ParagraphProperties(titleStyle);
                                                if (level1ParagraphProperties3 == null)
                                                {
                                                    continue;
                                                }
                                                D.DefaultRunProperties defaultRunProperties3 = level1ParagraphProperties3.Elements<D.DefaultRunProperties>().FirstOrDefault();
                                                // The master title size is converted from hundredths
                                                // of a point in the same way. For example, 4400
                                                // becomes 44.0.
                                                if (defaultRunProperties3 != null
                                                    && (Int32Value)GetFontSize(defaultRunProperties3) != null
                                                    && GetAbsoluteValue(((Int32Value)GetFontSize(defaultRunProperties3)).Value / 100.0 - ParseDouble(strNew3)) < 0.001)
                                                {
                                                    return fltScor;
                                                }
                                            }
                                        }
                                    }
                                    // Reaching this break means mode 0 found no match, either
                                    // because the theme name differed or because no size matched.
                                    // The flag is still false, so the result is 0.
                                    break;
                                case 5:
                                    // Mode 5 inverts the theme test: it rewards a theme name that
                                    // differs from strNew1. It compares against the trimmed name
                                    // without the lowercasing and substring removal used in mode
                                    // 0.
                                    if (AreStringsDifferent(strNew1, text4))
                                    {
                                        flag = true;
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any failure inside the walk is logged and scored as 0 instead of propagating.
                WriteError(strBackError, strError);
                return 0f;
            }
            // Mode 5 with equal names, and every unmatched mode 0 or unknown mode, end here with
            // 0.
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Only mode 5 with differing theme names reaches this return.
            return fltScor;
        }
    }
}
