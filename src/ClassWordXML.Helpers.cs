/*
 * Thin wrappers that take loosely typed object arguments: text and number helpers, Open XML
 * accessors, and the paragraph, run, section, header/footer, table, drawing, style and numbering
 * lookups over a WordprocessingDocument.
 * Paragraph, table and drawing indexes are 1-based; section indexes are 0-based (callers pass n - 1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        private object strArrayValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ParseDouble(object text)
        {
            return Convert.ToDouble((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object c, object e)
        {
            return (string)c != (string)e;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SplitText(object text, object separators)
        {
            return ((string)text).Split((char[])separators);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Substring2(object text, int start, int length)
        {
            return ((string)text).Substring(start, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringValue(object value)
        {
            return Convert.ToString(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double AbsoluteValue(double value)
        {
            return Math.Abs(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundValue(double value, int decimals)
        {
            return Math.Round(value, decimals);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string IntToString(int value)
        {
            return value.ToString();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ConvertInt32Value(object value)
        {
            return ((Int32Value)value).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint GetUInt32Value(object value)
        {
            return ((UInt32Value)value).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsOnValue(object value)
        {
            return ((OnOffValue)value).Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetElementCount(object list)
        {
            return ((IEnumerable<object>)list).Count();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMainDocumentPart(object wd)
        {
            return ((WordprocessingDocument)wd).MainDocumentPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocument(object mainPart)
        {
            return ((MainDocumentPart)mainPart).Document;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetBody(object document)
        {
            return ((Document)document).Body;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeader(object headerPart)
        {
            return ((HeaderPart)headerPart).Header;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHeaderPart(object header)
        {
            return ((Header)header).HeaderPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleDefinitionsPart(object mainPart)
        {
            return ((MainDocumentPart)mainPart).StyleDefinitionsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNumberingDefinitionsPart(object mainPart)
        {
            return ((MainDocumentPart)mainPart).NumberingDefinitionsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyles(object part)
        {
            return ((StyleDefinitionsPart)part).Styles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleId(object style)
        {
            return ((Style)style).StyleId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleName(object style)
        {
            return ((Style)style).StyleName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleNameValue(object styleName)
        {
            return ((StyleName)styleName).Val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocFinalSettingsProperties(object wd)
        {
            return ((WordprocessingDocument)wd).MainDocumentPart.DocumentSettingsPart?.Settings;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingAnchor(object drawing)
        {
            return ((Drawing)drawing).Anchor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDrawingInline(object drawing)
        {
            return ((Drawing)drawing).Inline;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetAnchorText(object anchor)
        {
            return ((OpenXmlElement)anchor).OuterXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementXml(object element)
        {
            return ((OpenXmlElement)element).OuterXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInnerXml(object element)
        {
            return ((OpenXmlElement)element).InnerXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLocalName(object element)
        {
            return ((OpenXmlElement)element).LocalName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFooterJustification(object footer)
        {
            return ((OpenXmlElement)footer).Descendants<Justification>().FirstOrDefault()?.Val?.InnerText ?? "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLeafTextContent(object element)
        {
            return ((OpenXmlLeafTextElement)element).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHorizontalOffset(object position)
        {
            return ((DW.HorizontalPosition)position).PositionOffset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVerticalOffset(object position)
        {
            return ((DW.VerticalPosition)position).PositionOffset;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRelativeFrom(object position)
        {
            return ((OpenXmlElement)position).GetAttributes().FirstOrDefault(a => a.LocalName == "relativeFrom").Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IsAnchorBehindDoc(object anchor)
        {
            return ((DW.Anchor)anchor).BehindDoc;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetIndentation(object paragraphProperties)
        {
            return ((ParagraphProperties)paragraphProperties).Indentation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLeftChars(object indentation)
        {
            return ((Indentation)indentation).LeftChars;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRightChars(object indentation)
        {
            return ((Indentation)indentation).RightChars;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRunPropertyElement(object runProperties)
        {
            return ((RunProperties)runProperties).Position;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetValAttribute(object position)
        {
            return ((Position)position).Val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetParagraphStyleIdElement(object paragraphProperties)
        {
            return ((ParagraphProperties)paragraphProperties).ParagraphStyleId;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPictureDrawingPropertiesName(object drawingProperties)
        {
            return ((DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties)drawingProperties).Name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColorTemperatureValue(object colorTemperature)
        {
            return ((DocumentFormat.OpenXml.Office2010.Drawing.ColorTemperature)colorTemperature).ColorTemperatureValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetVmlBackgroundFillColor(object background)
        {
            return ((DocumentFormat.OpenXml.Vml.Background)background).Fillcolor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPackageProperty1(object props)
        {
            return ((System.IO.Packaging.PackageProperties)props).Title ?? "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPackageProperty2(object props)
        {
            return ((System.IO.Packaging.PackageProperties)props).Creator ?? "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPackageProperty3(object props)
        {
            return ((System.IO.Packaging.PackageProperties)props).Keywords ?? "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPackageProperty4(object props)
        {
            return ((System.IO.Packaging.PackageProperties)props).Subject ?? "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageMarginTop(object margin)
        {
            return ((PageMargin)margin).Top;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageMarginBottom(object margin)
        {
            return ((PageMargin)margin).Bottom;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageMarginLeft(object margin)
        {
            return ((PageMargin)margin).Left;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageMarginRight(object margin)
        {
            return ((PageMargin)margin).Right;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRunPropertiesDefault(object wd)
        {
            return GetStylesOf(wd)?.DocDefaults?.RunPropertiesDefault;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDocDefaultRunFonts(object wd)
        {
            return GetStylesOf(wd)?.DocDefaults?.RunPropertiesDefault?.RunPropertiesBaseStyle?.RunFonts;
        }

        // Lookups over the main document part.

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Styles GetStylesOf(object wd)
        {
            return ((WordprocessingDocument)wd).MainDocumentPart?.StyleDefinitionsPart?.Styles;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Body GetBodyOf(object wd)
        {
            return ((WordprocessingDocument)wd).MainDocumentPart?.Document?.Body;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Paragraph[] GetDocParagraphs(object wd)
        {
            return GetBodyOf(wd)?.Descendants<Paragraph>().ToArray() ?? new Paragraph[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IEnumerable<Paragraph> GetAppointedParagraphCollectionByText(object wd, object text)
        {
            return GetDocParagraphs(wd).Where(p => p.InnerText.Contains((string)text));
        }

        /// <summary>The textIndex-th (1-based) paragraph whose text contains text, or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Paragraph GetAppointedParagraphByText(object wd, object text, int textIndex)
        {
            return GetAppointedParagraphCollectionByText(wd, text).Skip(textIndex - 1).FirstOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedParagraphPropertyByText(object wd, object text, int textIndex)
        {
            return GetAppointedParagraphByText(wd, text, textIndex)?.ParagraphProperties;
        }

        /// <summary>The first run of the textIndex-th paragraph containing text whose own text contains it (else the paragraph's first run).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Run FindRunByText(object wd, object text, int textIndex)
        {
            Paragraph p = GetAppointedParagraphByText(wd, text, textIndex);
            return p?.Descendants<Run>().FirstOrDefault(x => x.InnerText.Contains((string)text)) ?? p?.Descendants<Run>().FirstOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedParagraphAppointedInterTextRunProperties(object wd, object text, int textIndex)
        {
            return FindRunByText(wd, text, textIndex)?.RunProperties;
        }

        /// <summary>The font size of the style of the textIndex-th paragraph containing text, or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedParagraphStyleFontSizeByText(object wd, object text, int textIndex)
        {
            string id = GetAppointedParagraphByText(wd, text, textIndex)?.ParagraphProperties?.ParagraphStyleId?.Val;
            return id == null ? null : ((Style)GetStyleById(wd, id))?.StyleRunProperties?.FontSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static List<SectionProperties> GetSectionPropertiesCollectionInDoc(object wd)
        {
            return GetBodyOf(wd)?.Descendants<SectionProperties>().ToList() ?? new List<SectionProperties>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFinalSectionProperties(object wd)
        {
            return GetBodyOf(wd)?.Elements<SectionProperties>().LastOrDefault();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindSectionPropertiesByIndex(object wd, int index)
        {
            return GetSectionPropertiesCollectionInDoc(wd).ElementAtOrDefault(index);
        }

        /// <summary>The 0-based section holding the textIndex-th paragraph containing text (the section whose properties come next in the body), or -1.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAppointedSectionIndexByText(object wd, object text, int textIndex)
        {
            Paragraph p = GetAppointedParagraphByText(wd, text, textIndex);
            if (p == null)
                return -1;
            int n = 0;
            foreach (OpenXmlElement e in GetBodyOf(wd).Descendants())
            {
                if (e == p)
                    return n;
                if (e is SectionProperties)
                    n++;
            }
            return -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableInDoc2(object wd, int tableIndex)
        {
            return GetBodyOf(wd)?.Elements<Table>().ElementAtOrDefault(tableIndex - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedIndexDrawing(object wd, int drawingIndex)
        {
            return GetBodyOf(wd)?.Descendants<Drawing>().ElementAtOrDefault(drawingIndex - 1);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedStyleParagraphPropertiesByStyleId(object wd, object id)
        {
            return GetAppointedStyleById(wd, id)?.StyleParagraphProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedStyleFontRunPropertiesByStyleId(object wd, object id)
        {
            return GetAppointedStyleById(wd, id)?.StyleRunProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStyleIdByName(object wd, object styleType, object name)
        {
            return GetAppointedStyleIdByName(wd, styleType, name);
        }

        /// <summary>The default style of the type (e.g. "paragraph"), or null.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedTypeDefaultStyle(object wd, object type)
        {
            return GetStylesOf(wd)?.Elements<Style>()
                .FirstOrDefault(s => s.Default != null && s.Default.Value && s.Type != null && s.Type.InnerText == (string)type);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedNumbering(object wd, object id)
        {
            return GetAppointedNumbringInstanceById(wd, Convert.ToInt32(id));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedAbstractNumbering(object wd, object id)
        {
            return GetAppointedAbstractNumObjectById(wd, Convert.ToInt32(id));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAppointedHyperlinkRelationshipID(object wd, object id)
        {
            return ((WordprocessingDocument)wd).MainDocumentPart.HyperlinkRelationships
                .FirstOrDefault(h => h.Id == (string)id)?.Uri.ToString();
        }

        /// <summary>
        /// The header reference of headerType (the attribute text, e.g. "default") in section sectionIndex (1-based) of
        /// sectionList; a section without one inherits the previous section's. Null when none is found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static HeaderReference GetAppointedTypeHeaderReferenceInAppointedSection(List<SectionProperties> sectionList, int sectionIndex, object headerType, bool isEvenAndOddHeaders)
        {
            if (sectionIndex < 1 || sectionIndex > sectionList.Count) return null;
            HeaderReference hr = sectionList[sectionIndex - 1]
                .Elements<HeaderReference>().FirstOrDefault(h => h.Type != null && string.Equals(h.Type.InnerText, (string)headerType, StringComparison.OrdinalIgnoreCase));
            return hr ?? GetAppointedTypeHeaderReferenceInAppointedSection(sectionList, sectionIndex - 1, headerType, isEvenAndOddHeaders);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindSectionHeaderPart(object wd, int sectionIndex, object headerType)
        {
            HeaderReference hr = GetAppointedTypeHeaderReferenceInAppointedSection(GetSectionPropertiesCollectionInDoc(wd), sectionIndex, headerType, false);
            return hr?.Id == null ? null : ((WordprocessingDocument)wd).MainDocumentPart.GetPartById(hr.Id.Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindSectionFooterPart(object wd, int sectionIndex, object footerType)
        {
            FooterReference fr = GetAppointedTypeFooterReferenceInAppointedSection(GetSectionPropertiesCollectionInDoc(wd), sectionIndex, footerType, false);
            return fr?.Id == null ? null : ((WordprocessingDocument)wd).MainDocumentPart.Parts
                .FirstOrDefault(p => p.RelationshipId == fr.Id.Value)?.OpenXmlPart;
        }
    }
}
