/*
 * Scores whether a chosen slide master's theme name and layout text settings match expected values
 * held in instance fields. The public method passes the score point to getruler and then runs
 * CheckSlideMasterThemeAlignment. It returns fltScor on success, and otherwise calls WriteError
 * and returns 0. The check compares a normalized theme name, then walks the master's slide layouts
 * for one with a given name. It passes if that layout has a shape, judged by
 * CheckLayoutShapeAlignment, whose level-one paragraph XML contains strNew3. Failing that, it
 * tries the master's title style. A mode parsed from strOld decides which comparison runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        #region CheckingAppointedSlideMasterPartThemeBySlideParagraphAlignment//CheckAppointedSlideMasterTheme(ParagraphAlignment)
        /// <summary>
        /// Returns fltScor only when r is non-null, no exception escapes, and the check passes.
        /// Each other path calls WriteError with strBackError and strError and returns 0.
        /// NoInlining stops the JIT from inlining this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlideMasterPartThemeBySlideParagraphAlignment(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // Order matters: getruler is given r before the check reads the string fields
                // strSlider, strOld, strNew1 to strNew3 and strShape.
                getruler(r);
                flag = CheckSlideMasterThemeAlignment(pd);
            }
            catch
            {
                // Any exception raised while resolving parts, casting elements or reading values
                // inside the check lands here and scores zero.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }

        /// <summary>
        /// Resolves the slide master selected by strSlider and then its theme. Returns false when
        /// the master part, theme part, theme or theme name is missing.
        /// </summary>
        private bool CheckSlideMasterThemeAlignment(PresentationDocument pd)
        {
            SlideMasterPart mainPart = GetSlideMasterPart(pd, strSlider);
            if (mainPart == null)
            {
                return false;
            }
            Presentation.SlideMaster slidemaster = (Presentation.SlideMaster)GetSlideMaster(mainPart);
            Enumerable.Count((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(slidemaster));
            ThemePart themePart = (ThemePart)GetThemePart(mainPart);
            if (themePart == null)
            {
                return false;
            }
            Drawing.Theme theme = (Drawing.Theme)GetTheme(themePart);
            if (theme == null || GetThemeName(theme) == null)
            {
                return false;
            }
            // Zero-width spaces (U+200B) become ordinary spaces before trimming. Those at either
            // end are removed, and inner ones compare as plain spaces.
            string rule = TrimString(ReplaceCharacter(((OpenXmlComparableSimpleReference<string>)GetThemeName(theme)).Value, '\u200B', ' '));
            // Mode 0 runs the full name and layout check. Mode 5 passes only when strNew1 differs
            // from the theme name. Any other value fails.
            int num = ParseInt(strOld);
            switch (num)
            {
                case 0:
                    // Both sides are lowercased, then localized string 630 is removed, then 22518,
                    // then 630 again. The second pass removes occurrences of 630 that only join up
                    // once the 22518 text is gone. The rest of mode 0 runs only when the two
                    // results are equal.
                    if (AreStringsEqual(
                        ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), ""),
                        ReplaceText(ReplaceText(ReplaceText(ToLowerCase(rule.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "")))
                    {
                        // Both enumerators are disposed in finally blocks, so the early returns
                        // inside the loops still release them.
                        IEnumerator<SlideLayoutPart> layoutEnumerator = mainPart.SlideLayoutParts.GetEnumerator();
                        try
                        {
                            while (MoveNextItem(layoutEnumerator))
                            {
                                // A layout without CommonSlideData ends the whole check with
                                // false, even if a later layout would have matched.
                                Presentation.CommonSlideData commonSlideData = ((OpenXmlElement)GetSlideLayout(layoutEnumerator.Current)).Elements<Presentation.CommonSlideData>().FirstOrDefault();
                                if (commonSlideData == null)
                                {
                                    return false;
                                }
                                // Only layouts whose name equals strNew2 are inspected; every
                                // other layout is skipped.
                                if (!AreStringsEqual(((OpenXmlComparableSimpleReference<string>)GetSlideDataName(commonSlideData)).Value.ToString(), strNew2))
                                {
                                    continue;
                                }
                                Presentation.ShapeTree shapeTree = commonSlideData.Elements<Presentation.ShapeTree>().FirstOrDefault();
                                // In a layout whose name matches, a missing or empty shape tree
                                // fails the check outright instead of moving on to the next
                                // layout.
                                if (shapeTree == null)
                                {
                                    return false;
                                }
                                IEnumerable<Presentation.Shape> enumerable = shapeTree.Elements<Presentation.Shape>();
                                if (enumerable.FirstOrDefault() == null)
                                {
                                    return false;
                                }
                                IEnumerator<Presentation.Shape> shapeEnumerator = enumerable.GetEnumerator();
                                try
                                {
                                    // The first shape that passes CheckLayoutShapeAlignment makes
                                    // the check succeed. If none does, the outer loop goes on with
                                    // the remaining layouts.
                                    while (MoveNextItem(shapeEnumerator))
                                    {
                                        if (CheckLayoutShapeAlignment(shapeEnumerator.Current))
                                        {
                                            return true;
                                        }
                                    }
                                }
                                finally
                                {
                                    if (shapeEnumerator != null)
                                    {
                                        DisposeObject(shapeEnumerator);
                                    }
                                }
                            }
                        }
                        finally
                        {
                            if (layoutEnumerator != null)
                            {
                                DisposeObject(layoutEnumerator);
                            }
                        }

                        // This fallback runs only after no layout succeeded. It tries the master's
                        // title style when strShape equals localized string 22530 or 22610.
                        Presentation.TextStyles textStyles = (Presentation.TextStyles)GetTextStyles(slidemaster);
                        if (textStyles != null)
                        {
                            string text = strShape;
                            if (AreStringsEqual(text, Localization.Messages.GetString(22530)) || AreStringsEqual(text, Localization.Messages.GetString(22610)))
                            {
                                Presentation.TitleStyle titleStyle = (Presentation.TitleStyle)GetTitleStyle(textStyles);
                                if (titleStyle != null)
                                {
                                    Drawing.Level1ParagraphProperties level1ParagraphProperties = (Drawing.Level1ParagraphProperties)GetLevel1ParagraphProperties(titleStyle);
                                    // Passes when the level-one title properties, serialized to
                                    // XML with string 630 removed and then lowercased, contain
                                    // strNew3. strNew3 itself is compared as is.
                                    if (level1ParagraphProperties != null && ContainsText(ToLowerCase(ReplaceText(GetInnerXml(level1ParagraphProperties).ToString(), Localization.Messages.GetString(630), "")), strNew3))
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }
                    return false;
                // Mode 5 compares strNew1 with rule directly, without the lowercasing and removals
                // used in mode 0.
                case 5:
                    return AreStringsDifferent(strNew1, rule);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Decides whether one layout shape holds strNew3 in its list style. Shapes with a typed
        /// placeholder are matched by type against strShape, while other shapes need a placeholder
        /// index. Both paths also require strSlider to equal localized string 5708.
        /// </summary>
        private bool CheckLayoutShapeAlignment(Presentation.Shape shape)
        {
            // Each link in the chain is null-checked before the next getter runs on it. The type
            // branch is taken only when the placeholder and its Type are both present.
            if (shape != null
                && GetNonVisualShapeProperties(shape) != null
                && GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)) != null
                && GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape))) != null
                && ((Presentation.PlaceholderShape)GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)))).Type != null)
            {
                // strShape holds one or more placeholder type names separated by '|'. For example,
                // "A|B" gives ["A", "B"], and the shape qualifies if its type string equals either
                // one.
                string[] array = SplitByChars(strShape, new char[] { '|' });
                for (int index = 0; index < array.Length; index++)
                {
                    string placeholderTypeName = array[index];
                    Presentation.PlaceholderValues type = ((Presentation.PlaceholderShape)GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)))).Type.Value;
                    if (!AreStringsEqual(type.ToString(), placeholderTypeName))
                    {
                        continue;
                    }
                    // A matching type without a list style moves on to the next name rather than
                    // failing.
                    Drawing.ListStyle listStyle = ((OpenXmlElement)GetTextBody(shape)).Elements<Drawing.ListStyle>().FirstOrDefault();
                    if (listStyle == null)
                    {
                        continue;
                    }
                    string text = strSlider;
                    if (!AreStringsEqual(text, Localization.Messages.GetString(5708)))
                    {
                        continue;
                    }
                    Drawing.Level1ParagraphProperties level1ParagraphProperties = listStyle.Elements<Drawing.Level1ParagraphProperties>().FirstOrDefault();
                    if (level1ParagraphProperties == null)
                    {
                        continue;
                    }
                    // Level-one properties are searched first. If they lack strNew3, the whole
                    // list style XML is searched, which also covers any other levels it holds.
                    if (ContainsText(ToLowerCase(ReplaceText(GetInnerXml(level1ParagraphProperties).ToString(), Localization.Messages.GetString(630), "")), strNew3))
                    {
                        return true;
                    }
                    if (ContainsText(ToLowerCase(ReplaceText(GetInnerXml(listStyle).ToString(), Localization.Messages.GetString(630), "")), strNew3))
                    {
                        return true;
                    }
                }
                // A typed placeholder whose names all failed returns false here, without trying
                // the index path below.
                return false;
            }

            // Reached only for shapes without a typed placeholder; of those, only ones with a
            // placeholder index continue.
            if (GetPlaceholderIndex(GetPlaceholderShape(GetApplicationNonVisualDrawingProperties(GetNonVisualShapeProperties(shape)))) == null)
            {
                return false;
            }
            Drawing.ListStyle listStyle2 = ((OpenXmlElement)GetTextBody(shape)).Elements<Drawing.ListStyle>().FirstOrDefault();
            if (listStyle2 == null)
            {
                return false;
            }
            string text2 = strSlider;
            if (!AreStringsEqual(text2, Localization.Messages.GetString(5708)))
            {
                return false;
            }
            Drawing.Level1ParagraphProperties level1ParagraphProperties2 = listStyle2.Elements<Drawing.Level1ParagraphProperties>().FirstOrDefault();
            if (level1ParagraphProperties2 == null)
            {
                return false;
            }
            // Unlike the typed branch, only the level-one properties are searched here, with no
            // fallback to the whole list style.
            return ContainsText(ToLowerCase(ReplaceText(GetInnerXml(level1ParagraphProperties2).ToString(), Localization.Messages.GetString(630), "")), strNew3);
        }
        #endregion
    }
}
