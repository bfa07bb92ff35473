/*
 * Reads single properties from Open XML presentation, drawing and chart-style objects, and from a
 * few plain .NET values. Arguments arrive typed as object; each method casts them to one concrete
 * type and returns one member, again boxed as object in most cases. A wrong runtime type throws
 * InvalidCastException, and a null argument throws NullReferenceException when the property is
 * read. Chained calls walk down the document tree, for example theme, then theme elements, then
 * font scheme, then major font. Three methods only convert their arguments and forward them to
 * other members of this class, and none of the methods keeps any state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Presentation = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// NoInlining keeps this accessor a separate call frame, as it is on every method here; the
        /// result is null when the chart style part has no loaded root element.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartStyle(object chartStylePart)
        {
            return ((ChartStylePart)chartStylePart).ChartStyle;
        }

        /// <summary>
        /// The Id attribute comes back boxed as an OpenXml value object, not as a number, so
        /// callers must cast it back before comparing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChartStyleId(object chartStyle)
        {
            return ((DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle)chartStyle).Id;
        }

        /// <summary>
        /// The string overload of LastIndexOf compares using the current culture and returns -1
        /// when value does not occur.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int LastIndexOfString(object text, object value)
        {
            return ((String)text).LastIndexOf((String)value);
        }

        /// <summary>
        /// All three arguments are passed on unchanged; the other member of this class decides how
        /// they are interpreted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetShapePlaceholderIndex(object first, object second, object third)
                {
                    return GetAppointedShapePlaceholderIndex(first, second, third);
                }
                
        /// <summary>
        /// Convert.ToInt32 accepts a boxed int, long or numeric string, so boxed 3L and "3" both
        /// become 3, and null becomes 0; the first argument must really be a PresentationDocument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextParagraphLevel(object first, object second, object third)
        {
            return GetAppointedTextParagraphLevelInAppointedSlidePart((PresentationDocument)first, Convert.ToInt32(second), (string)third);
        }
                
        /// <summary>
        /// The placeholder and level indexes are already typed, so only the document, slide index
        /// and string need converting, in the same way as in GetTextParagraphLevel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetFontSizeByPlaceholderAndLevel(object first, object second, object third, uint placeholderIndex, int levelIndex)
        {
            return GetAppointedFontSizeInAppointedSlidePartByPlaceholderIndexAndLevelIndex((PresentationDocument)first, Convert.ToInt32(second), (string)third, placeholderIndex, levelIndex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRunProperties(object run)
        {
            return ((Drawing.Run)run).RunProperties;
        }

        /// <summary>
        /// The second argument goes through Convert.ToInt32 before the lookup, so any numeric box
        /// or numeric string is accepted as the slide index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeTree(object first, object second)
        {
            return GetAppointedShapeTreeInAppointedSlidePart((PresentationDocument)first, Convert.ToInt32(second));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool HasChildren(object element)
        {
            return ((OpenXmlElement)element).HasChildren;
        }

        /// <summary>
        /// Returns the live child list of the element, so adding or removing children through it
        /// changes the document itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildElements(object element)
        {
            return ((OpenXmlElement)element).ChildElements;
        }

        /// <summary>
        /// First step of the font chain; each later step returns null when the element it reads is
        /// missing from the theme.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThemeElements(object theme)
        {
            return ((Drawing.Theme)theme).ThemeElements;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontScheme(object themeElements)
        {
            return ((Drawing.ThemeElements)themeElements).FontScheme;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMajorFont(object fontScheme)
        {
            return ((Drawing.FontScheme)fontScheme).MajorFont;
        }

        /// <summary>
        /// Script and Typeface are string attribute values and come back null when the supplemental
        /// font does not set them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSupplementalFontScript(object supplementalFont)
        {
            return ((Drawing.SupplementalFont)supplementalFont).Script;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSupplementalFontTypeface(object supplementalFont)
        {
            return ((Drawing.SupplementalFont)supplementalFont).Typeface;
        }

        /// <summary>
        /// Returns the lvl attribute as a boxed Int32Value, or null when the paragraph properties
        /// leave the level unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParagraphLevel(object paragraphProperties)
        {
            return ((Drawing.TextParagraphPropertiesType)paragraphProperties).Level;
        }

        /// <summary>
        /// The list style is optional in a text body, so callers must expect null before asking for
        /// level properties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListStyle(object textBody)
        {
            return ((Presentation.TextBody)textBody).ListStyle;
        }

        /// <summary>
        /// Each of the nine level getters and the default getter below reads the matching child of
        /// the same list style and returns null when that level is not defined.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel1ParagraphProperties2(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level1ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel2ParagraphProperties(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level2ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel3ParagraphProperties2(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level3ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel4ParagraphProperties2(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level4ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel5ParagraphProperties2(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level5ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel6ParagraphProperties(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level6ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel7ParagraphProperties(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level7ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel8ParagraphProperties(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level8ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel9ParagraphProperties(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).Level9ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultParagraphProperties(object listStyle)
        {
            return ((Drawing.ListStyle)listStyle).DefaultParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideTransition(object slide)
        {
            return ((Presentation.Slide)slide).Transition;
        }

        /// <summary>
        /// FirstChild is null for an element without children, so callers usually check HasChildren
        /// first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstChild(object element)
        {
            return ((OpenXmlElement)element).FirstChild;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalName(object element)
        {
            return ((OpenXmlElement)element).LocalName;
        }

        /// <summary>
        /// Compares exact runtime types, so a derived type never matches its base:
        /// typeof(GroupShape) against typeof(Shape) gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreTypesEqual(Type left, Type right)
        {
            return left == right;
        }

        /// <summary>
        /// Pairs with GetGraphicData to reach the data inside a graphic frame, such as a table or
        /// chart reference.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGraphic(object graphicFrame)
        {
            return ((Presentation.GraphicFrame)graphicFrame).Graphic;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGraphicData(object graphic)
        {
            return ((Drawing.Graphic)graphic).GraphicData;
        }

        /// <summary>
        /// Null when the presentation has no table styles part, and in that case GetTableStyleList
        /// must not be called with the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableStylesPart(object presentationPart)
        {
            return ((PresentationPart)presentationPart).TableStylesPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableStyleList(object tableStylesPart)
        {
            return ((TableStylesPart)tableStylesPart).TableStyleList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableStyleId(object tableStyle)
        {
            return ((Drawing.TableStyleType)tableStyle).StyleId;
        }

        /// <summary>
        /// The result is meant for GetNonVisualDrawingProperties3, which accepts only
        /// NonVisualGroupShapeProperties.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetGroupShapeNonVisualProperties(object groupShape)
        {
            return ((Presentation.GroupShapeType)groupShape).NonVisualGroupShapeProperties;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNonVisualDrawingProperties3(object properties)
        {
            return ((Presentation.NonVisualGroupShapeProperties)properties).NonVisualDrawingProperties;
        }

        /// <summary>
        /// Parent is null for a root element or an element that has been detached from its tree.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParent(object element)
        {
            return ((OpenXmlElement)element).Parent;
        }

        /// <summary>
        /// Only an actual List&lt;String&gt; is accepted; any other list type throws
        /// InvalidCastException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetStringListCount(object list)
        {
            return ((List<String>)list).Count;
        }
    }
}
