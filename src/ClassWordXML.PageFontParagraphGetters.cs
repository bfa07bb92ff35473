/*
 * Exposes single-property reads and value conversions from the Open XML SDK's Wordprocessing model
 * to callers that hold document objects as plain object references. Each getter casts its argument
 * to one SDK type and returns one property unchanged, so an absent child element or attribute
 * comes back as null for the caller to test, while a null or wrongly typed argument throws at the
 * cast or member access. A few methods only forward to other members of this partial class, and
 * the rest convert values between strings, numbers and booleans. Results are meant to be chained:
 * a RunProperties yields FontSize, whose Val is then read through GetHpsValue.
 */
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using A = DocumentFormat.OpenXml.Drawing;
using Path = System.IO.Path;

namespace GalneRa
{
    /// <summary>
    /// Word中XML类。
    /// </summary>
    partial class ClassWordXML

    {
        /// <summary>
        /// Height is the w:h attribute of w:pgSz in twentieths of a point, so 16838 means 841.9 pt;
        /// it is returned as an SDK attribute object, not a number.
        /// </summary>
        internal static object GetPageHeight(object pageSize)
        {
            return ((PageSize)pageSize).Height;
        }

        /// <summary>
        /// LinePitch is the document grid's line pitch in twentieths of a point, e.g. 312 is 15.6
        /// pt.
        /// </summary>
        internal static object GetDocGridLinePitch(object docGrid)
        {
            return ((DocGrid)docGrid).LinePitch;
        }

        /// <summary>
        /// Forwards the argument unchanged to GetDocFinalSettingsProperties and returns its result
        /// as is.
        /// </summary>
        internal static object GetFinalSettingsProperties(object value)
        {
            return GetDocFinalSettingsProperties(value);
        }

        internal static object GetSettingsPart(object settings)
        {
            return ((Settings)settings).DocumentSettingsPart;
        }

        /// <summary>
        /// Val is the measure as attribute text in twentieths of a point, e.g. "1440" for one inch;
        /// ConvertStringValue turns it into a plain string.
        /// </summary>
        internal static object GetTwipsValue(object measure)
        {
            return ((TwipsMeasureType)measure).Val;
        }

        /// <summary>
        /// Width uses the same twentieths-of-a-point unit as GetPageHeight; on a landscape page
        /// Width is the larger of the two.
        /// </summary>
        internal static object GetPageWidth(object pageSize)
        {
            return ((PageSize)pageSize).Width;
        }

        /// <summary>
        /// Copies the static data held by the field the handle names into the array in one block;
        /// the array's element type and length must fit that data or the runtime throws.
        /// </summary>
        internal static void InitializeArrayFromHandle(object array, RuntimeFieldHandle handle)
        {
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((Array)array, handle);
        }

        /// <summary>
        /// Forwards to GetAppointedParagraphAppointedInterTextRunProperties; textIndex is passed
        /// through untouched, so its meaning is set there.
        /// </summary>
        internal static object GetParagraphRunPropertiesByText(object value, object text, int textIndex)
        {
            return GetAppointedParagraphAppointedInterTextRunProperties(value, text, textIndex);
        }

        /// <summary>
        /// FontSize is the run's own w:sz child and is null when the run sets no size, so a caller
        /// falls back to the style and then the document-default sizes read further down.
        /// </summary>
        internal static object GetRunFontSize(object runProperties)
        {
            return ((RunProperties)runProperties).FontSize;
        }

        /// <summary>
        /// Val is in half-points: "21" means 10.5 pt, so halve it to get points.
        /// </summary>
        internal static object GetHpsValue(object measure)
        {
            return ((HpsMeasureType)measure).Val;
        }

        /// <summary>
        /// Forwards to GetAppointedParagraphStyleFontSizeByText with the same three arguments.
        /// </summary>
        internal static object GetParagraphStyleFontSizeByText(object value, object text, int textIndex)
        {
            return GetAppointedParagraphStyleFontSizeByText(value, text, textIndex);
        }

        /// <summary>
        /// Forwards to GetAppointedTypeDefaultStyle; type is passed through without being checked
        /// here.
        /// </summary>
        internal static object GetTypeDefaultStyle(object value, object type)
        {
            return GetAppointedTypeDefaultStyle(value, type);
        }

        internal static object GetStyleRunProperties(object style)
        {
            return ((Style)style).StyleRunProperties;
        }

        /// <summary>
        /// A style's FontSize uses the same half-point unit as a run's, so both results go through
        /// GetHpsValue.
        /// </summary>
        internal static object GetStyleRunFontSize(object styleRunProperties)
        {
            return ((StyleRunProperties)styleRunProperties).FontSize;
        }

        internal static object GetDefaultRunProperties(object value)
        {
            return GetRunPropertiesDefault(value);
        }

        /// <summary>
        /// RunPropertiesBaseStyle is the w:rPr inside w:rPrDefault, the document-wide base that run
        /// and style settings override.
        /// </summary>
        internal static object GetDefaultRunPropertiesBaseStyle(object runPropertiesDefault)
        {
            return ((RunPropertiesDefault)runPropertiesDefault).RunPropertiesBaseStyle;
        }

        /// <summary>
        /// The document-default size, the last level of the run, style and default cascade for font
        /// size.
        /// </summary>
        internal static object GetBaseStyleFontSize(object baseStyle)
        {
            return ((RunPropertiesBaseStyle)baseStyle).FontSize;
        }

        /// <summary>
        /// RunFonts holds font names per script; the Ascii and EastAsia getters below each read one
        /// attribute, and either can be null while the other is set.
        /// </summary>
        internal static object GetRunFonts2(object runProperties)
        {
            return ((RunProperties)runProperties).RunFonts;
        }

        internal static object GetRunFontsAscii(object runFonts)
        {
            return ((RunFonts)runFonts).Ascii;
        }

        internal static object GetRunFontsEastAsia(object runFonts)
        {
            return ((RunFonts)runFonts).EastAsia;
        }

        internal static object GetStyleRunFonts(object styleRunProperties)
        {
            return ((StyleRunProperties)styleRunProperties).RunFonts;
        }

        /// <summary>
        /// Forwards to GetDocDefaultRunFonts, the default-level counterpart of GetRunFonts2 and
        /// GetStyleRunFonts.
        /// </summary>
        internal static object GetDefaultDocRunFonts(object value)
        {
            return GetDocDefaultRunFonts(value);
        }

        /// <summary>
        /// The explicit StringValue-to-string conversion yields the attribute text, which is boxed
        /// back to object for the same object-based callers.
        /// </summary>
        internal static object ConvertStringValue(object value)
        {
            return (string)(DocumentFormat.OpenXml.StringValue)value;
        }

        internal static object GetStyleParagraphProperties(object style)
        {
            return ((Style)style).StyleParagraphProperties;
        }

        /// <summary>
        /// Justification is null when the style sets no alignment, leaving the paragraph-level
        /// value from GetParagraphJustification as the other place to look.
        /// </summary>
        internal static object GetStyleJustification(object styleParagraphProperties)
        {
            return ((StyleParagraphProperties)styleParagraphProperties).Justification;
        }

        internal static object GetParagraphJustification(object paragraphProperties)
        {
            return ((ParagraphProperties)paragraphProperties).Justification;
        }

        /// <summary>
        /// Border is the w:bdr child that draws a box around the run's text.
        /// </summary>
        internal static object GetRunBorder(object runProperties)
        {
            return ((RunProperties)runProperties).Border;
        }

        /// <summary>
        /// Size is in eighths of a point: 4 is half a point and 12 is 1.5 pt.
        /// </summary>
        internal static object GetBorderSize(object border)
        {
            return ((BorderType)border).Size;
        }

        /// <summary>
        /// Unboxes a UInt32Value such as a border Size into a plain uint for arithmetic.
        /// </summary>
        internal static uint ConvertUInt32Value(object value)
        {
            return (uint)(DocumentFormat.OpenXml.UInt32Value)value;
        }

        /// <summary>
        /// Color is hex RGB text such as "FF0000", or "auto".
        /// </summary>
        internal static object GetBorderColor(object border)
        {
            return ((BorderType)border).Color;
        }

        internal static object GetBorderShadow(object border)
        {
            return ((BorderType)border).Shadow;
        }

        /// <summary>
        /// Casting through OpenXmlSimpleType to string gives the attribute's text as written in the
        /// XML, for example the value of an on/off attribute like Shadow.
        /// </summary>
        internal static object ConvertSimpleTypeToString(object value)
        {
            return (string)(DocumentFormat.OpenXml.OpenXmlSimpleType)value;
        }

        /// <summary>
        /// ParagraphBorders is read side by side through the four getters below, each of which is
        /// null when that side is not set.
        /// </summary>
        internal static object GetParagraphBorders(object paragraphProperties)
        {
            return ((ParagraphProperties)paragraphProperties).ParagraphBorders;
        }

        internal static object GetParagraphLeftBorder(object paragraphBorders)
        {
            return ((ParagraphBorders)paragraphBorders).LeftBorder;
        }

        /// <summary>
        /// LocalName is the tag without its namespace prefix, e.g. "left" for w:left, so a caller
        /// can tell border elements apart by name.
        /// </summary>
        internal static object GetElementLocalName(object element)
        {
            return ((DocumentFormat.OpenXml.OpenXmlElement)element).LocalName;
        }

        /// <summary>
        /// Space is the gap between border and text in whole points, not in the eighths used by
        /// Size.
        /// </summary>
        internal static object GetBorderSpace(object border)
        {
            return ((BorderType)border).Space;
        }

        internal static object GetParagraphRightBorder(object paragraphBorders)
        {
            return ((ParagraphBorders)paragraphBorders).RightBorder;
        }

        internal static object GetParagraphTopBorder(object paragraphBorders)
        {
            return ((ParagraphBorders)paragraphBorders).TopBorder;
        }

        internal static object GetParagraphBottomBorder(object paragraphBorders)
        {
            return ((ParagraphBorders)paragraphBorders).BottomBorder;
        }

        internal static object GetStyleParagraphBorders(object styleParagraphProperties)
        {
            return ((StyleParagraphProperties)styleParagraphProperties).ParagraphBorders;
        }

        internal static object GetStyleIndentation(object styleParagraphProperties)
        {
            return ((StyleParagraphProperties)styleParagraphProperties).Indentation;
        }

        /// <summary>
        /// Left is in twentieths of a point: 420 is 21 pt.
        /// </summary>
        internal static object GetIndentationLeft(object indentation)
        {
            return ((Indentation)indentation).Left;
        }

        /// <summary>
        /// Convert.ToString(double) follows the current culture, so 1.5 can come out as "1,5".
        /// </summary>
        internal static object ConvertDoubleToString(double value)
        {
            return Convert.ToString(value);
        }

        internal static object GetStyleSpacingBetweenLines(object styleParagraphProperties)
        {
            return ((StyleParagraphProperties)styleParagraphProperties).SpacingBetweenLines;
        }

        /// <summary>
        /// BeforeLines is in hundredths of a line, so 100 is one line, while Before in the next
        /// getter is in twentieths of a point.
        /// </summary>
        internal static object GetSpacingBeforeLines(object spacing)
        {
            return ((SpacingBetweenLines)spacing).BeforeLines;
        }

        internal static object GetSpacingBefore(object spacing)
        {
            return ((SpacingBetweenLines)spacing).Before;
        }

        internal static object GetParagraphSpacingBetweenLines(object paragraphProperties)
        {
            return ((ParagraphProperties)paragraphProperties).SpacingBetweenLines;
        }

        internal static object GetSpacingAfterLines(object spacing)
        {
            return ((SpacingBetweenLines)spacing).AfterLines;
        }

        internal static object GetSpacingAfter(object spacing)
        {
            return ((SpacingBetweenLines)spacing).After;
        }

        internal static object GetParagraphFrameProperties(object paragraphProperties)
        {
            return ((ParagraphProperties)paragraphProperties).FrameProperties;
        }

        /// <summary>
        /// Lines is the drop cap's height counted in text lines.
        /// </summary>
        internal static object GetFrameLines(object frameProperties)
        {
            return ((FrameProperties)frameProperties).Lines;
        }

        /// <summary>
        /// HorizontalSpace is the gap to surrounding text in twentieths of a point.
        /// </summary>
        internal static object GetFrameHorizontalSpace(object frameProperties)
        {
            return ((FrameProperties)frameProperties).HorizontalSpace;
        }

        /// <summary>
        /// HangingChars is in hundredths of a character: 200 means two characters.
        /// </summary>
        internal static object GetIndentationHangingChars(object indentation)
        {
            return ((Indentation)indentation).HangingChars;
        }

        /// <summary>
        /// FirstLine is in twentieths of a point, unlike the character-based FirstLineChars below.
        /// </summary>
        internal static object GetIndentationFirstLine(object indentation)
        {
            return ((Indentation)indentation).FirstLine;
        }

        internal static object GetIndentationFirstLineChars(object indentation)
        {
            return ((Indentation)indentation).FirstLineChars;
        }

        /// <summary>
        /// Forwards to GetAppointedSectionIndexByText and returns its int unchanged.
        /// </summary>
        internal static int GetSectionIndexByText(object value, object text, int textIndex)
        {
            return GetAppointedSectionIndexByText(value, text, textIndex);
        }

        /// <summary>
        /// Convert.ToBoolean(string) accepts only "True" or "False", ignoring case and surrounding
        /// white space; null gives false, and any other text throws FormatException.
        /// </summary>
        internal static bool ConvertStringToBool(object value)
        {
            return Convert.ToBoolean((string)value);
        }

        internal static object GetColumnCount(object columns)
        {
            return ((Columns)columns).ColumnCount;
        }

        internal static object GetColumnSeparator(object columns)
        {
            return ((Columns)columns).Separator;
        }

        /// <summary>
        /// Space is the gap between columns in twentieths of a point.
        /// </summary>
        internal static object GetColumnSpace(object columns)
        {
            return ((Columns)columns).Space;
        }

        internal static object GetChildElements(object element)
        {
            return ((DocumentFormat.OpenXml.OpenXmlElement)element).ChildElements;
        }

        /// <summary>
        /// The position counts every kind of child element, so index 2 is the third child whatever
        /// its type.
        /// </summary>
        internal static object GetChildElementAt(object elements, int index)
        {
            return ((DocumentFormat.OpenXml.OpenXmlElementList)elements)[index];
        }

        /// <summary>
        /// OuterXml serialises the element with its own tag and all of its descendants.
        /// </summary>
        internal static object GetOuterXml(object element)
        {
            return ((DocumentFormat.OpenXml.OpenXmlElement)element).OuterXml;
        }

        /// <summary>
        /// Forwards to GetTableInDoc2 with the same table index.
        /// </summary>
        internal static object GetTableInDocument(object value, int tableIndex)
        {
            return GetTableInDoc2(value, tableIndex);
        }

        internal static object GetTableWidth(object tableProperties)
        {
            return ((TableProperties)tableProperties).TableWidth;
        }

        /// <summary>
        /// FootnotesPart is null when the document has no footnotes, so the chain to GetFootnotes
        /// must stop there.
        /// </summary>
        internal static object GetFootnotesPart(object mainDocumentPart)
        {
            return ((MainDocumentPart)mainDocumentPart).FootnotesPart;
        }

        internal static object GetFootnotes(object footnotesPart)
        {
            return ((FootnotesPart)footnotesPart).Footnotes;
        }

        /// <summary>
        /// EndnotesPart is null when the document has no endnotes, as with footnotes.
        /// </summary>
        internal static object GetEndnotesPart(object mainDocumentPart)
        {
            return ((MainDocumentPart)mainDocumentPart).EndnotesPart;
        }

        internal static object GetEndnotes(object endnotesPart)
        {
            return ((EndnotesPart)endnotesPart).Endnotes;
        }

        internal static object GetTableCellProperties(object tableCell)
        {
            return ((TableCell)tableCell).TableCellProperties;
        }

        internal static object GetTableRowProperties(object tableRow)
        {
            return ((TableRow)tableRow).TableRowProperties;
        }

        /// <summary>
        /// Val is the row height in twentieths of a point.
        /// </summary>
        internal static object GetTableRowHeightValue(object rowHeight)
        {
            return ((TableRowHeight)rowHeight).Val;
        }

        internal static object GetTableIndentationWidth(object tableIndentation)
        {
            return ((TableIndentation)tableIndentation).Width;
        }

        internal static object GetTableCellVerticalAlignment(object tableCellProperties)
        {
            return ((TableCellProperties)tableCellProperties).TableCellVerticalAlignment;
        }

        internal static object GetTableCellBorders(object tableCellProperties)
        {
            return ((TableCellProperties)tableCellProperties).TableCellBorders;
        }

        internal static object GetTableCellRightBorder(object tableCellBorders)
        {
            return ((TableCellBorders)tableCellBorders).RightBorder;
        }

        internal static object GetTableCellTopBorder(object tableCellBorders)
        {
            return ((TableCellBorders)tableCellBorders).TopBorder;
        }

        /// <summary>
        /// The radix must be 2, 8, 10 or 16; digits are lowercase, so 255 in base 16 gives "ff",
        /// and outside base 10 a negative comes out in two's complement, -1 giving "ffffffff".
        /// </summary>
        internal static object ConvertIntToRadixString(int value, int radix)
        {
            return Convert.ToString(value, radix);
        }

        /// <summary>
        /// ToUpper follows the current culture; "ff" becomes "FF".
        /// </summary>
        internal static object ConvertToUpper(object value)
        {
            return ((string)value).ToUpper();
        }

        internal static object GetTableCellShading(object tableCellProperties)
        {
            return ((TableCellProperties)tableCellProperties).Shading;
        }

        /// <summary>
        /// Reaches the settings part from the main document part, the other route besides
        /// GetSettingsPart from a Settings element.
        /// </summary>
        internal static object GetMainDocumentSettingsPart(object mainDocumentPart)
        {
            return ((MainDocumentPart)mainDocumentPart).DocumentSettingsPart;
        }

        internal static object GetDocumentSettings(object settingsPart)
        {
            return ((DocumentSettingsPart)settingsPart).Settings;
        }

        /// <summary>
        /// GetPartById resolves a relationship id such as a footer reference's r:id among this
        /// container's own relationships, so the id must come from that same container.
        /// </summary>
        internal static object FindPartById(object container, object id)
        {
            return ((OpenXmlPartContainer)container).GetPartById((string)id);
        }

        internal static object GetFooter(object footerPart)
        {
            return ((FooterPart)footerPart).Footer;
        }

        /// <summary>
        /// A long converts to double exactly only up to 2^53; 9007199254740993 becomes
        /// 9007199254740992.
        /// </summary>
        internal static double ConvertLongToDouble(long value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// VerticalTextAlignment is the w:vertAlign child for superscript or subscript, and it is
        /// null when not set.
        /// </summary>
        internal static object GetRunVerticalTextAlignment(object runProperties)
        {
            return ((RunProperties)runProperties).VerticalTextAlignment;
        }

    }
}
