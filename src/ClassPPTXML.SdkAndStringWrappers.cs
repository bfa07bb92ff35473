/*
 * Thin wrappers over Open XML SDK and string calls that take loosely typed object arguments, and
 * the slide lookups behind them: a slide part, its shapes, paragraphs, runs, tables and animation
 * targets (a slide is named by its number from 1 in show order).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing;
using Dgm = DocumentFormat.OpenXml.Drawing.Diagrams;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        private const string strSoliderFill = "SolidFill";
        private const string strGradientFill = "GradientFill";
        private const string strPictureFill = "PictureFill";
        private const string strNoFill = "NoFill";
        private const string txtl = "TitleStyle";

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SlidePart GetSlidePart(object pd, object index)
        {
            PresentationPart part = ((PresentationDocument)pd).PresentationPart;
            P.SlideId slideId = part.Presentation.SlideIdList.Elements<P.SlideId>().ElementAt(Convert.ToInt32(index) - 1);
            return (SlidePart)part.GetPartById(slideId.RelationshipId);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SlideMasterPart GetSlideMasterPart(object pd, object index)
        {
            return GetSlidePart(pd, index).SlideLayoutPart.SlideMasterPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeTree(object commonSlideData)
        {
            return ((P.CommonSlideData)commonSlideData).ShapeTree;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsEqual(object a, object b)
        {
            return (string)a == (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AreStringsDifferent(object a, object b)
        {
            return (string)a != (string)b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindIndexOf(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSubstring(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceCharacter(object text, char oldChar, char newChar)
        {
            return ((string)text).Replace(oldChar, newChar);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ToLowerCase(object text)
        {
            return ((string)text).ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string TrimString(object text)
        {
            return ((string)text).Trim();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string[] SplitByChars(object text, char[] separators)
        {
            return ((string)text).Split(separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object value)
        {
            return Convert.ToInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object value)
        {
            return Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ParseUIntValue(object value)
        {
            return Convert.ToUInt32(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAbsoluteValue(double value)
        {
            return Math.Abs(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double LongToDouble(long value)
        {
            return Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MoveNextItem(object enumerator)
        {
            return ((IEnumerator)enumerator).MoveNext();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object value)
        {
            ((IDisposable)value).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerXml(object element)
        {
            return ((OpenXmlElement)element).InnerXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerText(object element)
        {
            return ((OpenXmlElement)element).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNonVisualShapeProperties(object shape)
        {
            return ((OpenXmlElement)shape).GetFirstChild<P.NonVisualShapeProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetApplicationNonVisualDrawingProperties(object properties)
        {
            return ((OpenXmlElement)properties).GetFirstChild<P.ApplicationNonVisualDrawingProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNonVisualDrawingProperties2(object properties)
        {
            return ((OpenXmlElement)properties).GetFirstChild<P.NonVisualDrawingProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNonVisualPictureProperties(object picture)
        {
            return ((OpenXmlElement)picture).GetFirstChild<P.NonVisualPictureProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeName(object drawingProperties)
        {
            return ((P.NonVisualDrawingProperties)drawingProperties).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDescription(object drawingProperties)
        {
            return ((P.NonVisualDrawingProperties)drawingProperties).Description;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlaceholderShape(object properties)
        {
            return ((OpenXmlElement)properties).GetFirstChild<P.PlaceholderShape>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPlaceholderIndex(object placeholderShape)
        {
            return ((P.PlaceholderShape)placeholderShape).Index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureShapeProperties(object picture)
        {
            return ((P.Picture)picture).ShapeProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetShapeProperties(object shape)
        {
            return ((P.Shape)shape).ShapeProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextBody(object shape)
        {
            return ((OpenXmlElement)shape).GetFirstChild<P.TextBody>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlide(object slidePart)
        {
            return ((SlidePart)slidePart).Slide;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCommonSlideData(object slide)
        {
            return ((P.Slide)slide).CommonSlideData;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideMaster(object slideMasterPart)
        {
            return ((SlideMasterPart)slideMasterPart).SlideMaster;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThemePart(object slideMasterPart)
        {
            return ((SlideMasterPart)slideMasterPart).ThemePart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTheme(object themePart)
        {
            return ((ThemePart)themePart).Theme;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetThemeName(object theme)
        {
            return ((D.Theme)theme).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideLayoutIdList(object slideMaster)
        {
            return ((P.SlideMaster)slideMaster).SlideLayoutIdList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideLayout(object slideLayoutPart)
        {
            return ((SlideLayoutPart)slideLayoutPart).SlideLayout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideDataName(object commonSlideData)
        {
            return ((P.CommonSlideData)commonSlideData).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTextStyles(object slideMaster)
        {
            return ((P.SlideMaster)slideMaster).TextStyles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTitleStyle(object textStyles)
        {
            return ((P.TextStyles)textStyles).TitleStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBodyStyle(object textStyles)
        {
            return ((P.TextStyles)textStyles).BodyStyle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel1ParagraphProperties(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level1ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel2ParagraphProperties2(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level2ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel3ParagraphProperties(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level3ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel4ParagraphProperties(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level4ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel5ParagraphProperties(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level5ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel6ParagraphProperties2(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level6ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel7ParagraphProperties2(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level7ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLevel8ParagraphProperties2(object style)
        {
            return ((OpenXmlElement)style).GetFirstChild<D.Level8ParagraphProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFontSize(object runProperties)
        {
            return ((D.TextCharacterPropertiesType)runProperties).FontSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSchemeColor(object fill)
        {
            return ((OpenXmlElement)fill).GetFirstChild<D.SchemeColor>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRgbColorModelHex(object fill)
        {
            return ((OpenXmlElement)fill).GetFirstChild<D.RgbColorModelHex>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRgbValue(object rgbColor)
        {
            return ((D.RgbColorModelHex)rgbColor).Val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetOffset(object transform)
        {
            return ((OpenXmlElement)transform).GetFirstChild<D.Offset>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPointX(object offset)
        {
            return ((D.Point2DType)offset).X;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPointY(object offset)
        {
            return ((D.Point2DType)offset).Y;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSizeCx(object extents)
        {
            return ((D.PositiveSize2DType)extents).Cx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSizeCy(object extents)
        {
            return ((D.PositiveSize2DType)extents).Cy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPresentationPart(object pd)
        {
            return ((PresentationDocument)pd).PresentationPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPresentation(object presentationPart)
        {
            return ((PresentationPart)presentationPart).Presentation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideSize(object presentation)
        {
            return ((P.Presentation)presentation).SlideSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideWidth(object slideSize)
        {
            return ((P.SlideSize)slideSize).Cx;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideHeight(object slideSize)
        {
            return ((P.SlideSize)slideSize).Cy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDataModelRoot(object diagramDataPart)
        {
            return ((DiagramDataPart)diagramDataPart).DataModelRoot;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTargetShapeTarget(object targetElement)
        {
            return ((OpenXmlElement)targetElement).GetFirstChild<P.ShapeTarget>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParagraphPropertiesByText(object pd, object index, object text)
        {
            return ((D.Paragraph)ResolveTextBodyParagraphByText(pd, index, text))?.ParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEnumerable<Dgm.Point> GetAppointedSlidePartSmartArtPointCollection(object pd, object index)
        {
            return GetSlidePart(pd, index).DiagramDataParts.FirstOrDefault()?.DataModelRoot?.PointList?.Elements<Dgm.Point>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedOpenXmlElemnetInAppointedChildParentsNode(object element, Type parentNodeType)
        {
            OpenXmlElement e = ((OpenXmlElement)element).Parent;
            while (e != null && e.GetType() != parentNodeType)
                e = e.Parent;
            return e;
        }

        /// <summary>The shapes and pictures of a slide's shape tree with their drawing properties.</summary>
        private static IEnumerable<KeyValuePair<OpenXmlElement, P.NonVisualDrawingProperties>> GetShapeTreeDrawingProperties(object shapeTree)
        {
            if (shapeTree == null)
                return Enumerable.Empty<KeyValuePair<OpenXmlElement, P.NonVisualDrawingProperties>>();
            return ((P.ShapeTree)shapeTree).ChildElements
                .Select(e => new KeyValuePair<OpenXmlElement, P.NonVisualDrawingProperties>(e, e.Descendants<P.NonVisualDrawingProperties>().FirstOrDefault()))
                .Where(p => p.Value != null);
        }

        private static object GetAppointedElementNameInAppointedSlidePartShapeTreeById(object pd, object index, object id)
        {
            try
            {
                return GetShapeTreeDrawingProperties(GetShapeTree(GetSlidePart(pd, index).Slide.CommonSlideData))
                    .Where(p => p.Value.Id != null && p.Value.Id.ToString() == (string)id)
                    .Select(p => p.Value.Name?.Value)
                    .FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        private static object GetAppointedElementNameInAppointedSlideLayoutShapeTreeById(object pd, object index, object id)
        {
            try
            {
                return GetShapeTreeDrawingProperties(GetShapeTree(GetSlidePart(pd, index).SlideLayoutPart.SlideLayout.CommonSlideData))
                    .Where(p => p.Value.Id != null && p.Value.Id.ToString() == (string)id)
                    .Select(p => p.Value.Name?.Value)
                    .FirstOrDefault();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Ids of the slide's shapes named <paramref name="element"/> whose text holds <paramref name="key"/> (any text when key is empty).</summary>
        private static object GetAppointedSlidePartElementIdArray(object pd, object index, object element, object key)
        {
            try
            {
                IEnumerable<uint> ids = GetShapeTreeDrawingProperties(GetShapeTree(GetSlidePart(pd, index).Slide.CommonSlideData))
                    .Where(p => p.Value.Name == (string)element && p.Value.Id != null && p.Key.InnerText.Contains((string)key ?? ""))
                    .Select(p => p.Value.Id.Value);
                return string.Join("|", ids);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>The first such id, or 10000 when there is none.</summary>
        private static uint GetAppointedSlidePartElementId(object pd, object index, object element, object key)
        {
            string ids = (string)GetAppointedSlidePartElementIdArray(pd, index, element, key);
            return ids != "" ? Convert.ToUInt32(ids.Split('|')[0]) : 10000u;
        }

        private static object GetAppointedSlidePartTextBodyParagraphByText(object pd, object index, object text)
        {
            try
            {
                return GetSlidePart(pd, index).Slide.Descendants<D.Paragraph>().FirstOrDefault(p => p.InnerText.Contains((string)text));
            }
            catch
            {
                return null;
            }
        }

        private static object GetAppointedSlidePartParagraphPropertiesByText(object pd, object text, object me)
        {
            try
            {
                return ((PresentationDocument)pd).PresentationPart.SlideParts
                    .SelectMany(s => s.Slide.Descendants<D.Paragraph>())
                    .FirstOrDefault(p => p.InnerText.Contains((string)text))?.ParagraphProperties;
            }
            catch
            {
                return null;
            }
        }

        private static object GetAppointedSlidePartTransitionSound(object pd, object index)
        {
            try
            {
                return GetSlidePart(pd, index).Slide.Descendants<P.Sound>().FirstOrDefault()?.Name?.Value;
            }
            catch
            {
                return null;
            }
        }

        private static object GetAppointedSlidePartChart(object pd, object index)
        {
            try
            {
                return GetSlidePart(pd, index).ChartParts.FirstOrDefault()?.ChartSpace;
            }
            catch
            {
                return null;
            }
        }

        private static uint GetAppointedShapePlaceholderIndex(object pd, object index, object text)
        {
            try
            {
                return ((P.Shape)ResolveShapeByText(pd, index, text)).NonVisualShapeProperties.ApplicationNonVisualDrawingProperties.PlaceholderShape.Index.Value;
            }
            catch
            {
                return 0u;
            }
        }

        private static object GetAppointedTableCellInAppointedSlidePart(object pd, object index, int rowIndex, int columnIndex)
        {
            try
            {
                return ((D.Table)ResolveTableIfExists(pd, index))
                    .Elements<D.TableRow>().ElementAt(rowIndex - 1)
                    .Elements<D.TableCell>().ElementAt(columnIndex - 1);
            }
            catch
            {
                return null;
            }
        }

        private static object GetTableCellFontSizeInAppointedSlidePart(object pd, object index, int rowIndex, int columnIndex)
        {
            return ((D.TableCell)GetAppointedTableCellInAppointedSlidePart(pd, index, rowIndex, columnIndex))
                ?.Descendants<D.RunProperties>()
                .FirstOrDefault()?.FontSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRunProperties(object pd, object index, object text)
        {
            return GetSlidePart(pd, index).Slide
                .Descendants<D.Run>().FirstOrDefault(run => run.InnerText.Contains((string)text))?.RunProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSlideTransition(object pd, object index)
        {
            return GetSlidePart(pd, index).Slide.Transition;
        }
        private string[] strArrayValue;
        /// <summary>Distinct shape ids that the animations of a slide, its layout or its master target.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetAppointedSlidePartDifferentTargetElementShapeIdList(object pd, object index)
        {
            return GetSlidePart(pd, index).Slide.Descendants<P.ShapeTarget>().Select(t => t.ShapeId?.Value).Distinct().ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetAppointedSlideLayoutDifferentTargetElementShapeIdList(object pd, object index)
        {
            return GetSlidePart(pd, index).SlideLayoutPart.SlideLayout
                .Descendants<P.ShapeTarget>().Select(t => t.ShapeId?.Value)
                .Distinct().ToList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> GetAppointedSlideMasterDifferentTargetElementShapeIdList(object pd, object index)
        {
            return GetSlideMasterPart(pd, index).SlideMaster.Descendants<P.ShapeTarget>().Select(t => t.ShapeId?.Value).Distinct().ToList();
        }

        /// <summary>1-based place in the slide's shape tree of the first element whose text holds <paramref name="text"/>; 0 when none does.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetElementPosition(object pd, object index, object text)
        {
            int i = 0;
            foreach (OpenXmlElement e in GetSlidePart(pd, index).Slide.CommonSlideData.ShapeTree.ChildElements)
            {
                i++;
                if (e.InnerText.Contains((string)text))
                    return i;
            }
            return 0;
        }
    }
}
