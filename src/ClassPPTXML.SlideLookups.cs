/*
 * Reads values from one slide of a PD-wrapped presentation: its shape tree, the first shape or
 * paragraph containing some text, that paragraph's level, a font size inherited from the slide
 * layout's placeholder list style, the slide's transition name, and a major-font typeface from the
 * master's theme. The text lookups build on each other: the paragraph-level lookup calls the shape
 * lookup, which calls the shape-tree lookup. Every method catches all exceptions and returns the
 * same fallback (null or 0) it uses for "not found", so callers cannot tell a missing element from
 * a failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Compression;
using System.Xml.Linq;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using ICSharpCode.SharpZipLib.Zip;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// 获取指定SlidePart中包含指定文本的Shape
        /// </summary>
        /// <param name="pd">PD文件</param>
        /// <param name="slidePartIndex">SlidePart索引</param>
        /// <param name="text">文本</param>
        /// <returns>指定SlidePart中包含指定文本的Shape</returns>
        private static DocumentFormat.OpenXml.Presentation.Shape GetAppointedShapeByTextInAppointedSlidePart(PD pd, int slidePartIndex, string text)
        {
            // The catch-all below turns any exception into the null returned for "no match". For
            // example, a null text makes Contains throw, and that ends as null.
            try
            {
                ShapeTree appointedShapeTree = GetAppointedShapeTreeInAppointedSlidePart(pd, slidePartIndex);
                if (appointedShapeTree != null)
                {
                    // Only direct Shape children of the tree are checked, in document order, and
                    // the first match wins. Shapes inside group shapes and non-Shape elements such
                    // as pictures are never examined. An empty text matches the first shape,
                    // because Contains("") is true.
                    foreach (DocumentFormat.OpenXml.Presentation.Shape shape in appointedShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>())
                    {
                        if (shape.InnerText != null)
                        {
                            // InnerText joins the text of all descendant runs and paragraphs, so a
                            // match can span several runs. Contains here is an ordinal,
                            // case-sensitive comparison.
                            if (shape.InnerText.Contains(text))
                            {
                                return shape;
                            }
                        }
                    }
                }
            }
            catch
            {

            }
            return null;

        }
        /// <summary>
        /// 获取指定SlidePart的ShapeTree
        /// </summary>
        /// <param name="pd">PD文件</param>
        /// <param name="slidePartIndex">SlidePart索引</param>
        /// <returns>指定SlidePart的ShapeTree</returns>
        private static DocumentFormat.OpenXml.Presentation.ShapeTree GetAppointedShapeTreeInAppointedSlidePart(PD pd, int slidePartIndex)
        {
            try
            {
                // This is a direct cast, not "as". If the returned part is not a SlidePart, the
                // InvalidCastException is caught and the method yields null.
                SlidePart appointedSlidePart = (SlidePart)pd.GetAppointedSlidePart(slidePartIndex);
                if (appointedSlidePart != null)
                {
                    DocumentFormat.OpenXml.Presentation.Slide appointedSlide = appointedSlidePart.Slide;
                    if (appointedSlide != null)
                    {
                        DocumentFormat.OpenXml.Presentation.CommonSlideData appointedCommonSlideData = appointedSlide.CommonSlideData;
                        if (appointedCommonSlideData != null)
                        {
                            // The shape tree is the slide's spTree element, which holds the shapes
                            // that the text lookups scan.
                            return appointedCommonSlideData.ShapeTree;
                        }
                    }
                }
            }
            catch
            {

            }
            return null;
        }
        /// <summary>
        /// 通过类型递归指定SlidePart中指定元素列表
        /// </summary>
        /// <param name="element">元素</param> 
        /// <param name="elementList">元素列表</param>
        /// <param name="elementType">元素类型</param>
        private static void GetAppointedSlidePartElementList(OpenXmlElement element,ref List<OpenXmlElement> elementList, Type elementType)
        {
            try
            {
                // A null element or a leaf ends the recursion. The starting element itself is
                // never tested or added, only its descendants.
                if (element != null && element.HasChildren == true)
                {
                    foreach (OpenXmlElement child in element.ChildElements)
                    {
                        // Descendants are collected before the child itself, giving a post-order
                        // list. For example, if child A and its own child B both match, the list
                        // gets B and then A.
                        GetAppointedSlidePartElementList(child, ref elementList,elementType);
                        // The type must match exactly, so subclasses of elementType are not
                        // collected. Every recursive call has its own try, so an exception under
                        // one child is swallowed there and the loop moves on to the next sibling,
                        // leaving a partial list.
                        if (child.GetType().Equals(elementType) == true)
                        {
                            // The list is only appended to, never cleared. Calling this twice with
                            // the same list adds every match again.
                            elementList.Add(child);
                        }
                    }
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// 获取指定SlidePart中包含指定文本的Paragraph层级
        /// </summary>
        /// <param name="pd">PD文件</param>
        /// <param name="slidePartIndex">SlidePart索引</param>
        /// <param name="text">文本</param>
        /// <returns>指定SlidePart中包含指定文本的Paragraph层级</returns>
        private static int GetAppointedTextParagraphLevelInAppointedSlidePart(PD pd, int slidePartIndex, string text)
        {
            try
            {
                // The paragraph is searched only inside the first shape whose text contains the
                // value. A later shape with the text in a levelled paragraph is not reached.
                DocumentFormat.OpenXml.Presentation.Shape appointedShape = GetAppointedShapeByTextInAppointedSlidePart(pd, slidePartIndex, text);
                if (appointedShape != null)
                {
                    DocumentFormat.OpenXml.Presentation.TextBody appointedTextBody = appointedShape.TextBody;
                    if (appointedTextBody != null)
                    {
                        foreach (DocumentFormat.OpenXml.Drawing.Paragraph paragraph in appointedTextBody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>())
                        {
                            // If the text only matches across paragraph boundaries in the shape's
                            // InnerText, no single paragraph contains it, and the result is 0.
                            if (paragraph.InnerText != null && paragraph.InnerText.Contains(text))
                            {
                                // A matching paragraph without pPr or without lvl does not stop
                                // the loop. Later matching paragraphs are still checked, and the
                                // first one with an explicit level wins.
                                if (paragraph.ParagraphProperties != null)
                                {
                                    if(paragraph.ParagraphProperties.Level != null)
                                    { 
                                        return paragraph.ParagraphProperties.Level.Value;
                                    }
                                }
                            }
                        }
                    }

                }
            }
            catch
            {

            }
            // A missing level, no match and a failure all give 0, which is the same value as the
            // top level.
            return 0;
        }
        /// <summary>
        /// 获取指定SlideLayout XML文档中指定Shape Placeholder层级字号（从SlidePart继承而来）
        /// </summary>
        /// <param name="placeholderIndex">占位符Index</param>
        /// <param name="levelIndex">Paragraph.ParagraphProperties.Level.Value层级</param>
        /// <returns></returns> 
        private static int GetAppointedFontSizeInAppointedSlidePartByPlaceholderIndexAndLevelIndex(PD pd,int slidePartIndex, string text, uint placeholderIndex,int levelIndex)
        {
            try
            {

                // Only the slide's layout is read from here on. Sizes set directly on the slide's
                // own shapes or in the master are not taken into account.
                SlidePart appointedSlidePart = (SlidePart)pd.GetAppointedSlidePart(slidePartIndex);
                if (appointedSlidePart == null)
                {
                    return 0;
                }
                DocumentFormat.OpenXml.Packaging.SlideLayoutPart appointedSlideLayoutPart = appointedSlidePart.SlideLayoutPart;
                if (appointedSlideLayoutPart == null)
                {
                    return 0;
                }
                DocumentFormat.OpenXml.Presentation.SlideLayout appointedSlideLayout = appointedSlideLayoutPart.SlideLayout;
                if (appointedSlideLayout == null)
                {
                    return 0;
                }
                DocumentFormat.OpenXml.Presentation.CommonSlideData appointedCommonSlideData = appointedSlideLayout.CommonSlideData;
                if (appointedCommonSlideData == null)
                {
                    return 0;
                }
                DocumentFormat.OpenXml.Presentation.ShapeTree appointedShapeTree = appointedCommonSlideData.ShapeTree;
                if (appointedShapeTree == null)
                {
                    return 0;
                }
                IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> shapes = appointedShapeTree.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                DocumentFormat.OpenXml.Presentation.Shape appointedShape = null;
                // The first layout shape whose placeholder idx equals placeholderIndex is chosen.
                // Shapes missing any link of the nvSpPr/nvPr/ph/idx chain are skipped.
                // Placeholders are matched by index only, never by type.
                foreach (DocumentFormat.OpenXml.Presentation.Shape shape in shapes)
                {

                    if (shape.NonVisualShapeProperties == null)
                    {
                        continue;
                    }
                    if (shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties == null)
                    {
                        continue;
                    }
                    if (shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape == null)
                    {
                        continue;
                    }
                    if (shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Index == null)
                    {
                        continue;
                    }
                    if (shape.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Index.Value != placeholderIndex)
                    {
                        continue;
                    }
                    appointedShape = shape;
                    break;

                }
                if (appointedShape != null)
                {
                    DocumentFormat.OpenXml.Presentation.TextBody appointedTextBody = appointedShape.TextBody;
                    
                    if (appointedTextBody != null)
                    {
                        DocumentFormat.OpenXml.Drawing.ListStyle appointedListStyle = appointedTextBody.ListStyle;
                        if (appointedListStyle != null)
                        {
                            DocumentFormat.OpenXml.Drawing.TextParagraphPropertiesType paragraphProperties = null;
                            // The zero-based paragraph level maps onto the one-based list-style
                            // elements: 0 gives lvl1pPr and 8 gives lvl9pPr, so a levelIndex of 2
                            // reads Level3ParagraphProperties. Any other value, negatives
                            // included, falls back to defPPr.
                            switch (levelIndex)
                            {
                                case 0:
                                    paragraphProperties = appointedListStyle.Level1ParagraphProperties;
                                    break;
                                case 1:
                                    paragraphProperties = appointedListStyle.Level2ParagraphProperties;
                                    break;
                                case 2:
                                    paragraphProperties = appointedListStyle.Level3ParagraphProperties;
                                    break;
                                case 3:
                                    paragraphProperties = appointedListStyle.Level4ParagraphProperties;
                                    break;
                                case 4:
                                    paragraphProperties = appointedListStyle.Level5ParagraphProperties;
                                    break;
                                case 5:
                                    paragraphProperties = appointedListStyle.Level6ParagraphProperties;
                                    break;
                                case 6:
                                    paragraphProperties = appointedListStyle.Level7ParagraphProperties;
                                    break;
                                case 7:
                                    paragraphProperties = appointedListStyle.Level8ParagraphProperties;
                                    break;
                                case 8:
                                    paragraphProperties = appointedListStyle.Level9ParagraphProperties;
                                    break;
                                default:
                                    paragraphProperties = appointedListStyle.DefaultParagraphProperties;
                                    break;
                            }
                            if (paragraphProperties != null)
                            {
                                // Only the first defRPr under the chosen paragraph properties is
                                // used.
                                IEnumerable<DocumentFormat.OpenXml.Drawing.DefaultRunProperties> appointedDefaultRunPropertiesList = paragraphProperties.Elements<DocumentFormat.OpenXml.Drawing.DefaultRunProperties>();
                                if (appointedDefaultRunPropertiesList != null && appointedDefaultRunPropertiesList.Count() > 0)
                                {
                                    DocumentFormat.OpenXml.Drawing.DefaultRunProperties appointedDefaultRunProperties = appointedDefaultRunPropertiesList.FirstOrDefault();
                                    if (appointedDefaultRunProperties.FontSize != null)
                                    {
                                        // sz is stored in hundredths of a point, and integer
                                        // division truncates. So 1800 becomes 18, and 1050 becomes
                                        // 10, not 10.5.
                                        return appointedDefaultRunProperties.FontSize.Value / 100;
                                    }
                                }
                            }


                        }

                    }
                }
            }
            catch
            {

            }
            // A missing slide, layout, placeholder, list style, level entry or sz attribute, and
            // any exception, all give 0.
            return 0;
        }
        /// <summary>
        /// 获取指定SlidePart的转换图似有效信息
        /// </summary>
        /// <param name="pd">PD文件</param>
        /// <param name="slidePartIndex">SlidePart索引</param>
        /// <returns>指定SlidePart的转换图似有效信息</returns>
        private static String GetAppointedSlidePartTransitionStyle(PD pd, int slidePartIndex)
        {
            try
            {
                // The same direct cast as the other slide lookups, so a part of the wrong type
                // ends in the catch and null.
                SlidePart appointedSlidePart = (SlidePart)pd.GetAppointedSlidePart(slidePartIndex);
                if (appointedSlidePart != null)
                {
                    Slide appointedSlide = appointedSlidePart.Slide;
                    if (appointedSlide != null)
                    {
                        // A p:transition placed directly on the slide takes priority. If it exists
                        // but has no child effect element, the result is null, and the
                        // AlternateContent path below is not tried.
                        DocumentFormat.OpenXml.Presentation.Transition appointTransition = appointedSlide.Transition;
                        if (appointTransition != null)
                        {
                            if (appointTransition.FirstChild != null)
                            {
                                // The result is the XML local name of the effect element without
                                // its prefix, for example "fade" for a p:fade child.
                                return appointTransition.FirstChild.LocalName;
                            }
                            return null;
                        }

                        // If there is no direct transition, the method looks at the first
                        // mc:AlternateContent child, its first Choice, and the first transition
                        // inside it. If the first AlternateContent holds something other than a
                        // transition, nothing further is searched, and the Fallback branch is
                        // never read.
                        IEnumerable<AlternateContent> appointedAlternateContentList = appointedSlide.Elements<AlternateContent>();

                        if (appointedAlternateContentList != null)
                        {
                            AlternateContent appointedAlternateContent = appointedAlternateContentList.FirstOrDefault();
                            if (appointedAlternateContent != null)
                            {
                                IEnumerable<AlternateContentChoice> appointedAlternateContentChoiceList = appointedAlternateContent.Elements<AlternateContentChoice>();
                                if (appointedAlternateContentChoiceList != null)
                                {
                                    AlternateContentChoice appointedAlternateContentChoice = appointedAlternateContentChoiceList.FirstOrDefault();
                                    if (appointedAlternateContentChoice != null)
                                    {
                                        IEnumerable<DocumentFormat.OpenXml.Presentation.Transition> appointedTransitionList = appointedAlternateContentChoice.Elements<DocumentFormat.OpenXml.Presentation.Transition>();
                                        if (appointedTransitionList != null)
                                        {
                                            DocumentFormat.OpenXml.Presentation.Transition appointedTransition = appointedTransitionList.FirstOrDefault();
                                            if (appointedTransition != null)
                                            {
                                                if (appointedTransition.HasChildren == true)
                                                {
                                                    // FirstOrDefault here enumerates the transition's
                                                    // child elements, because an OpenXmlElement is an
                                                    // enumerable of its children. It therefore yields
                                                    // the first child's name, just as FirstChild does
                                                    // above.
                                                    return appointedTransition.FirstOrDefault().LocalName;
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

            }
            // The result is null when neither path finds a transition with a child effect, or when
            // any exception occurs.
            return null;

        }
        /// <summary>
        /// 获取指定SlidePart所用SlideMaster中指定Script的主要字体
        /// </summary>
        /// <param name="pd">PD文件</param>
        /// <param name="slidePartIndex">SlidePart索引</param>
        /// <param name="script">Script</param>
        /// <returns>指定SlidePart所用SlideMaster中指定Script的主要字体</returns>
        private static string GetMajorFontInAppointedSlideMasterPartBySlidePartIndex(PD pd, int slidePartIndex,string script)
        {
            try
            {
                // The master is resolved from the slide index by PD, and its theme holds the font
                // scheme read below.
                SlideMasterPart appointedSlideMasterPart = (SlideMasterPart)pd.GetSlideMasterPartBySlidePartIndex(slidePartIndex);
                if (appointedSlideMasterPart != null)
                {
                    ThemePart appointedThemePart = appointedSlideMasterPart.ThemePart;
                    if (appointedThemePart != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Theme appointedTheme = appointedThemePart.Theme;
                        if (appointedTheme != null)
                        {
                            DocumentFormat.OpenXml.Drawing.ThemeElements appointedThemeElements = appointedTheme.ThemeElements;
                            if (appointedThemeElements != null)
                            {
                                DocumentFormat.OpenXml.Drawing.FontScheme appointedFontScheme = appointedThemeElements.FontScheme;
                                if (appointedFontScheme != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.MajorFont appointedMajorFont = appointedFontScheme.MajorFont;
                                    if (appointedMajorFont != null)
                                    {
                                        // Only the supplemental a:font entries of the major font
                                        // are scanned. The latin, east-Asian and complex-script
                                        // entries are never consulted, so a script with no
                                        // supplemental entry yields null.
                                        foreach (DocumentFormat.OpenXml.Drawing.SupplementalFont appointedSupplementalFont in appointedMajorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>())
                                        {
                                            if (appointedSupplementalFont.Script == null)
                                            {
                                                continue;
                                            }
                                            if (appointedSupplementalFont.Typeface == null)
                                            {
                                                continue;
                                            }
                                            // The script must equal the stored value exactly,
                                            // case-sensitive, and the first qualifying entry wins.
                                            // Entries missing a script or a typeface are skipped.
                                            if (appointedSupplementalFont.Script.Value.Equals(script) == false)
                                            {
                                                continue;
                                            }
                                            return appointedSupplementalFont.Typeface.Value;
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

            }
            // Null covers a missing master, theme or font scheme, no matching script, and any
            // exception.
            return null;
        }

  
    }
}
