/*
 * Gives the grading code a flat set of static helpers that take and return plain object values,
 * cast them to Open XML SDK spreadsheet, chart and packaging types, and read one property each. A
 * check uses them to walk a workbook step by step: document, WorkbookPart, Workbook, sheets,
 * worksheet parts, cells, styles and chart elements. The larger checks are forwarded unchanged to
 * other members of the same partial class, among them cell data, colour, border, row height,
 * numbering format and conditional formatting. Small wrappers over Convert, Math, string, char and
 * Stream let those checks parse attribute text, round numbers, split references and read part
 * bytes. Every cast is direct, so a value of the wrong type throws InvalidCastException, and a
 * missing optional attribute or child comes back as null.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Security.Cryptography;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace GalneRa {
    partial class ClassExcelXML {
        /// <summary>-------------equal to ExcelRow.RowIndex--------------</summary>
        internal static object GetRowIndex(object row) {
            // Returns the UInt32Value wrapper, not a plain uint; the number is 1-based as shown in
            // the sheet, so the third row reports 3.
            return ((DocumentFormat.OpenXml.Spreadsheet.Row)row).RowIndex;
        }

        /// <summary>-------------equal to ExcelRow.Hidden--------------</summary>
        internal static object GetRowHidden(object row) {
            // Null when the row has no hidden attribute, which the format treats as not hidden;
            // when present it wraps the parsed boolean.
            return ((DocumentFormat.OpenXml.Spreadsheet.Row)row).Hidden;
        }

        /// <summary> 解析获得Excel中指定单元格 </summary>
        /// <param name="sheetDataArray">某个Excel工作簿（Sheet）</param>
        /// <param name="row">行号（从1开始）</param>
        /// <param name="col">列号（从1开始）</param>
        /// <returns></returns>
        internal static object GetCellByIndex(object sheetDataArray, object row, object col) {
            // Forwards to GetAppointedCellByIndex with the arguments as given; no conversion or
            // bounds check happens here.
            return GetAppointedCellByIndex(sheetDataArray, row, col);
        }

        /// <summary>-------------equal to (ExcelCell).StyleIndex--------------</summary>
        internal static object GetCellStyleIndex(object cell) {
            // The result indexes the CellFormats list from GetCellFormats, so StyleIndex 4 selects
            // the fifth CellFormat; null when the cell has no s attribute, which SpreadsheetML
            // reads as index 0.
            return ((DocumentFormat.OpenXml.Spreadsheet.CellType)cell).StyleIndex;
        }

        /// <summary>------------获取含有所有单元格格式的数组------------</summary>
        internal static CellFormat[] GetCellFormats(object source) {
            // Forwards to GetCellFormatArray; a StyleIndex from GetCellStyleIndex is counted
            // against its result.
            return GetCellFormatArray(source);
        }

        /// <summary>--------------equal to (ExcelCellFormat).Alignment---------------</summary>
        internal static object GetCellFormatAlignment(object cellFormat) {
            // Null when the format has no alignment child, meaning default alignment.
            return ((DocumentFormat.OpenXml.Spreadsheet.CellFormat)cellFormat).Alignment;
        }

        /// <summary> 解析获得Excel中单元格的字体格式 </summary>
        internal static object GetCellFont(object source, object row, object col) {
            // Forwards to GetAppointedCellFont; the returned font is then read with GetFontName,
            // GetFontBold, GetFontSize and GetFontColor.
            return GetAppointedCellFont(source, row, col);
        }

        /// <summary>-------------(ExcelFont).FontName--------------</summary>
        internal static object GetFontName(object font) {
            // The typeface takes two steps: this returns the FontName element, and
            // GetFontNameValue reads its Val, e.g. "Calibri".
            return ((DocumentFormat.OpenXml.Spreadsheet.Font)font).FontName;
        }

        /// <summary>-------------(ExcelFontName).Val--------------</summary>
        internal static object GetFontNameValue(object fontName) {
            return ((DocumentFormat.OpenXml.Spreadsheet.FontName)fontName).Val;
        }

        /// <summary>-------------(ExcelFont).Bold--------------</summary>
        internal static object GetFontBold(object font) {
            // Bold is an element whose presence without a val marks the font bold, so a null
            // result means not bold.
            return ((DocumentFormat.OpenXml.Spreadsheet.Font)font).Bold;
        }

        internal static bool ParseBool(object text) {
            // Convert.ToBoolean accepts only "True" or "False" in any letter case, with
            // surrounding white space. It returns false for a null string and throws
            // FormatException for "1" or "0", the form SpreadsheetML often uses for booleans.
            return System.Convert.ToBoolean((string)text);
        }

        /// <summary>------------给定的坐标处是否有满足给定边框的单元格------------</summary>
        /// <example>CheckAppointedCellIsSetAppointedKindBorder(arrSheetData.ElementAt(0) , 3 , 1 , ExcelylineStyleValues.Thin , true)，判断给定的区域是否包含有至少一个设置了边框样式的单元格</example>
        internal static bool CheckCellBorderIsSet(object sheetData, object row, object col, object borderStyle, bool isNeedSet) {
            // Forwards to CheckAppointedCellIsSetAppointedKindBorder with every argument unchanged
            // and returns its verdict.
            return CheckAppointedCellIsSetAppointedKindBorder(sheetData, row, col, borderStyle, isNeedSet);
        }

        /// <summary> 判断x坐标处的单元格数据是否符合指定的数值。如果x坐标处没有单元格，就默认此处数值为""（空字符串）</summary>
        /// <param name="sheetData">Excel的sheet对象</param>
        /// <param name="row">Excel的行号</param>
        /// <param name="col">Excel的列号</param>
        /// <param name="data">比较的值</param>
        /// <returns></returns>
        internal static bool CheckCellDataIsRight(object source, object sheetData, object row, object col, object data, bool isDouble, int precision) {
            // Forwards to CheckAppointedCellDataIsRight; isDouble and precision are handed on
            // untouched, so any numeric tolerance is decided there.
            return CheckAppointedCellDataIsRight(source, sheetData, row, col, data, isDouble, precision);
        }

        /// <summary> 解析获得Excel中指定单元格对应的数据 </summary>
        /// <param name="sheetDataArray">某个Excel工作簿（Sheet）</param>
        /// <param name="row">行号（从1开始）</param>
        /// <param name="col">列号（从1开始）</param>
        /// <returns></returns>
        internal static object GetCellData(object sheetDataArray, object row, object col) {
            // Forwards to GetAppointedCellData and returns its result as object.
            return GetAppointedCellData(sheetDataArray, row, col);
        }

        internal static double ParseDouble(object text) {
            return System.Convert.ToDouble((string)text);
        }

        /// <summary>------------cs中的Round是带有可以实现5舍5入的一个重载------------</summary>
        internal static double RoundDouble(double value, int digits, System.MidpointRounding mode) {
            // With MidpointRounding.AwayFromZero, 2.5 rounded to 0 digits gives 3, while ToEven
            // gives 2; digits outside 0 to 15 throw ArgumentOutOfRangeException.
            return System.Math.Round(value, digits, mode);
        }

        internal static double AbsoluteValue(double value) {
            // Paired with RoundDouble, the gap between an expected and a found number can be taken
            // as a distance: AbsoluteValue(3.14 - 3.2) is about 0.06.
            return System.Math.Abs(value);
        }

        internal static object GetFontSize(object font) {
            // Returns the FontSize element, null if the font has none; GetFontSizeValue then reads
            // its Val in points, e.g. 11.
            return ((DocumentFormat.OpenXml.Spreadsheet.Font)font).FontSize;
        }

        internal static object GetFontSizeValue(object fontSize) {
            return ((DocumentFormat.OpenXml.Spreadsheet.FontSize)fontSize).Val;
        }

        /// <summary> 判断x坐标处的单元格数据是否符合指定的数值。如果x坐标处没有单元格，就默认此处是"没有"设置这种属性的</summary>
        /// <param name="sheetData">Excel的sheet对象</param>
        /// <param name="row">Excel的行号</param>
        /// <param name="col">Excel的列号</param>
        /// <param name="data">比较的值</param>
        /// <returns></returns>
        internal static bool CheckCellDataColor(object source, object sheetData, object row, object col, object data, bool isDouble, object Strtheme, int precision) {
            // Forwards to CheckAppointedCellDataColor with every argument unchanged.
            return CheckAppointedCellDataColor(source, sheetData, row, col, data, isDouble, Strtheme, precision);
        }

        internal static object GetFontColor(object font) {
            // Null when the font sets no colour; a colour may be given by rgb, theme or index, and
            // GetColorRgb reads only rgb.
            return ((DocumentFormat.OpenXml.Spreadsheet.Font)font).Color;
        }

        internal static object GetColorRgb(object color) {
            // The rgb text is eight hex digits in alpha, red, green, blue order, so opaque red
            // reads "FFFF0000"; null when the colour is given by theme or index.
            return ((DocumentFormat.OpenXml.Spreadsheet.ColorType)color).Rgb;
        }

        /// <summary> 解析获得Excel中单元格的背景色 </summary>
        internal static object GetCellFill(object source, object row, object col) {
            // Forwards to GetAppointedCellFill; the fill is then read through GetFillPattern and
            // GetPatternForegroundColor.
            return GetAppointedCellFill(source, row, col);
        }

        internal static object GetFillPattern(object fill) {
            return ((DocumentFormat.OpenXml.Spreadsheet.Fill)fill).PatternFill;
        }

        internal static object GetPatternForegroundColor(object patternFill) {
            // For a solid pattern the foreground colour is the visible cell shade, so it is read
            // here rather than the background colour; its hex comes from GetColorRgb.
            return ((DocumentFormat.OpenXml.Spreadsheet.PatternFill)patternFill).ForegroundColor;
        }

        /// <summary>-------------equal to Excel.Name.IndexOf--------------</summary>
        internal static int FindSubstringIndex(object text, object value) {
            // IndexOf with a string argument compares by the current culture. It returns -1 when
            // the value is absent and 0 when the value is empty, and "Sheet1".IndexOf("1") gives
            // 5; a null value throws ArgumentNullException.
            return ((string)text).IndexOf((string)value);
        }

        internal static bool CheckSheetConditionalFormatFontColor(object source, int dxfId, object color, object range, int campereKind) {
            // Forwards to the SpreadsheetDocument overload of
            // CheckAppointedSheetConditionalFormatingFontColor; dxfId is passed as is and names an
            // entry in the stylesheet's differential formats.
            return CheckAppointedSheetConditionalFormatingFontColor((DocumentFormat.OpenXml.Packaging.SpreadsheetDocument)source, dxfId, color, range, campereKind);
        }

        /// <summary>-------------equal to (Excel.WorksheetPart).Worksheet--------------</summary>
        internal static object GetWorksheet(object worksheetPart) {
            // The Worksheet root element is loaded from the part the first time it is read, so
            // this call can parse the part's XML.
            return ((DocumentFormat.OpenXml.Packaging.WorksheetPart)worksheetPart).Worksheet;
        }

        /// <summary>-------------equal to SortCondition.Reference--------------</summary>
        internal static object GetSortConditionReference(object sortCondition) {
            // Reference is the range sorted by one key, e.g. "B2:B20" when sorting by column B.
            // GetSortStateReference gives the whole sorted block, such as "A2:D20".
            return ((DocumentFormat.OpenXml.Spreadsheet.SortCondition)sortCondition).Reference;
        }

        /// <summary>-------------equal to SortState.Reference--------------</summary>
        internal static object GetSortStateReference(object sortState) {
            return ((DocumentFormat.OpenXml.Spreadsheet.SortState)sortState).Reference;
        }

        /// <summary>-------------equal to SortCondition.Descending--------------</summary>
        internal static object GetSortConditionDescending(object sortCondition) {
            // Null when absent, which the format reads as ascending; true marks a descending key.
            return ((DocumentFormat.OpenXml.Spreadsheet.SortCondition)sortCondition).Descending;
        }

        internal static uint ParseUInt(object text) {
            // Convert.ToUInt32 returns 0 for a null string and throws OverflowException for text
            // such as "-1" or anything above 4294967295.
            return System.Convert.ToUInt32((string)text);
        }

        /// <summary> 判断类型为Excel的Row的rowIndex对应的Row的height是否符合要求</summary>
        /// <param name="sheet">Excelsheet</param>
        /// <param name="rowIndex">RowIndex</param>
        /// <param name="height">要比较的高度</param>
        /// <param name="campareKind">为0代表完全匹配，1代表尽量匹配</param>
        /// <returns></returns>
        internal static bool CheckRowHeight(object source, object sheet, uint rowIndex, double height, int campareKind) {
            // Forwards to CheckAppointedRowHeight; campareKind is handed on unchanged.
            return CheckAppointedRowHeight(source, sheet, rowIndex, height, campareKind);
        }

        /// <summary> 判断类型为Excel的Row的rowIndex对应的Row的Wwidth是否符合要求</summary>
        /// <param name="sheet">Excelsheet</param>
        /// <param name="rowIndex">RowIndex</param>
        /// <param name="height">要比较的高度</param>
        /// <param name="campareKind">为0代表完全匹配，1代表尽量匹配</param>
        /// <returns></returns>
        internal static bool CheckRowWidth(object source, object sheet, uint rowIndex, double height, int campareKind) {
            // Forwards to CheckAppointedRowWidth with the arguments as received, including the
            // value named height.
            return CheckAppointedRowWidth(source, sheet, rowIndex, height, campareKind);
        }

        internal static bool CheckRowOutlineLevel(object source, object sheet, uint rowIndex, bool height) {
            // Forwards to CheckAppointedRowAccordingLevel, passing the bool parameter named height
            // in its place.
            return CheckAppointedRowAccordingLevel(source, sheet, rowIndex, height);
        }

        /// <summary>-------------equal to TablePart.Table--------------</summary>
        internal static object GetTable(object tablePart) {
            // Table is loaded from the table definition part when first read. GetTableStyleInfo
            // and GetTableStyleName then give the applied style name, e.g. "TableStyleMedium2".
            return ((DocumentFormat.OpenXml.Packaging.TableDefinitionPart)tablePart).Table;
        }

        internal static object GetTableStyleInfo(object table) {
            // Null when the table has no style information element.
            return ((DocumentFormat.OpenXml.Spreadsheet.Table)table).TableStyleInfo;
        }

        internal static object GetTableStyleName(object tableStyleInfo) {
            return ((DocumentFormat.OpenXml.Spreadsheet.TableStyleInfo)tableStyleInfo).Name;
        }

        internal static bool CheckCellNumberingFormat(object source, object sheetData, object row, object col, object formatCode, object formatId, int campareKind) {
            // Forwards to CheckAppointedCellNumberingFormat; formatCode and formatId are both
            // handed on, since built-in number formats appear in a workbook only by id while
            // custom ones have an id and a code.
            return CheckAppointedCellNumberingFormat(source, sheetData, row, col, formatCode, formatId, campareKind);
        }

        internal static object GetBarSeriesText(object series) {
            // Starts the chain that reads a series name: SeriesText, GetSeriesTextStringReference,
            // GetStringReferenceCache, each StringPoint of the cache, GetStringPointValue and
            // finally GetLeafText.
            return ((DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries)series).SeriesText;
        }

        internal static object GetSeriesTextStringReference(object seriesText) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.SeriesText)seriesText).StringReference;
        }

        internal static object GetStringReferenceCache(object stringReference) {
            // The cache holds the text last computed for the referenced cells, so the name can be
            // read without evaluating the formula.
            return ((DocumentFormat.OpenXml.Drawing.Charts.StringReference)stringReference).StringCache;
        }

        internal static object GetStringPointValue(object stringPoint) {
            // Despite the property name, for a string point this element holds the point's text,
            // which GetLeafText reads.
            return ((DocumentFormat.OpenXml.Drawing.Charts.StringPoint)stringPoint).NumericValue;
        }

        internal static object GetLeafText(object element) {
            // Works for any leaf text element, such as a cached point value or a drawing marker's
            // ColumnId, and returns its raw text.
            return ((DocumentFormat.OpenXml.OpenXmlLeafTextElement)element).Text;
        }

        internal static object GetScatterStyle(object scatterChart) {
            // Null when absent; its Val distinguishes scatter variants such as lines with markers
            // or smooth lines.
            return ((DocumentFormat.OpenXml.Drawing.Charts.ScatterChart)scatterChart).ScatterStyle;
        }

        internal static object GetLineGrouping(object lineChart) {
            // Grouping separates standard, stacked and percent-stacked line charts.
            return ((DocumentFormat.OpenXml.Drawing.Charts.LineChart)lineChart).Grouping;
        }

        internal static object GetLineSeriesText(object series) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries)series).SeriesText;
        }

        internal static object GetLineSeriesMarker(object series) {
            // Null when the series has no marker element; GetMarkerSymbol then gives the symbol
            // element.
            return ((DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries)series).Marker;
        }

        internal static object GetMarkerSymbol(object marker) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.Marker)marker).Symbol;
        }

        internal static object GetLine3DGrouping(object line3DChart) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.Line3DChart)line3DChart).Grouping;
        }

        internal static object GetPieSeriesText(object series) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.PieChartSeries)series).SeriesText;
        }

        internal static object GetChartStyle(object chartStylePart) {
            // Style and colour parts are optional in a package, so a chart may have neither.
            return ((DocumentFormat.OpenXml.Packaging.ChartStylePart)chartStylePart).ChartStyle;
        }

        internal static object GetChartStyleId(object chartStyle) {
            // Id identifies the chosen chart style; the colour variation carries its own Id, read
            // through GetColorStyleId.
            return ((DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle)chartStyle).Id;
        }

        internal static object GetChartColorStyle(object colorStylePart) {
            return ((DocumentFormat.OpenXml.Packaging.ChartColorStylePart)colorStylePart).ColorStyle;
        }

        internal static object GetColorStyleId(object colorStyle) {
            return ((DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ColorStyle)colorStyle).Id;
        }

        internal static object GetChartTitle(object chart) {
            // Null when the chart has no title element.
            return ((DocumentFormat.OpenXml.Drawing.Charts.Chart)chart).Title;
        }

        internal static object GetInnerText(object element) {
            // InnerText joins the text of all descendants, so a title split into the runs "Sales"
            // and " 2" comes back as "Sales 2".
            return ((DocumentFormat.OpenXml.OpenXmlElement)element).InnerText;
        }

        internal static object GetTitleChartText(object title) {
            // ChartText is null when the title text is generated automatically; when present it
            // holds either rich text or a StringReference to a cell.
            return ((DocumentFormat.OpenXml.Drawing.Charts.Title)title).ChartText;
        }

        internal static object GetChartTextStringReference(object chartText) {
            // A title bound to a cell has a StringReference whose formula, read with
            // GetStringReferenceFormula, is the cell address, such as Sheet1!$A$1.
            return ((DocumentFormat.OpenXml.Drawing.Charts.ChartText)chartText).StringReference;
        }

        internal static object GetStringReferenceFormula(object stringReference) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.StringReference)stringReference).Formula;
        }

        internal static object GetChartLegend(object chart) {
            // Null when no legend element is present.
            return ((DocumentFormat.OpenXml.Drawing.Charts.Chart)chart).Legend;
        }

        internal static object GetValueAxisTitle(object valueAxis) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.ValueAxis)valueAxis).Title;
        }

        internal static object GetCategoryAxisTitle(object categoryAxis) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis)categoryAxis).Title;
        }

        internal static void InitializeArrayFromHandle(object array, System.RuntimeFieldHandle fieldHandle) {
            // Fills the array from the static data block behind the field handle. The array must
            // hold a primitive element type and be no larger than that block, or an
            // ArgumentException is thrown.
            System.Runtime.CompilerServices.RuntimeHelpers.InitializeArray((System.Array)array, fieldHandle);
        }

        internal static object GetRgbHexValue(object rgbColor) {
            // A DrawingML hex colour has six digits and no alpha, e.g. "FF0000", unlike the
            // eight-digit spreadsheet colours from GetColorRgb.
            return ((DocumentFormat.OpenXml.Drawing.RgbColorModelHex)rgbColor).Val;
        }

        internal static object GetPartStream(object part, System.IO.FileMode mode, System.IO.FileAccess access) {
            // Opens the part's raw stream; with GetStreamLength, ReadStreamBytes and
            // ToBase64String the part's bytes can be read whole and encoded for comparison.
            return ((DocumentFormat.OpenXml.Packaging.OpenXmlPart)part).GetStream(mode, access);
        }

        internal static long GetStreamLength(object stream) {
            return ((System.IO.Stream)stream).Length;
        }

        internal static int ReadStreamBytes(object stream, object buffer, int offset, int count) {
            // Read may return fewer bytes than count and returns 0 at the end, so a full read has
            // to loop until the total matches the length.
            return ((System.IO.Stream)stream).Read((byte[])buffer, offset, count);
        }

        internal static object ToBase64String(object bytes) {
            // Every three bytes become four characters, so a 6-byte buffer yields 8 characters.
            return System.Convert.ToBase64String((byte[])bytes);
        }

        internal static object GetWorksheetDrawing(object drawingsPart) {
            // The worksheet drawing lists the anchors that place charts and pictures on the sheet.
            return ((DocumentFormat.OpenXml.Packaging.DrawingsPart)drawingsPart).WorksheetDrawing;
        }

        internal static object GetAnchorFromMarker(object anchor) {
            // A two-cell anchor fixes an object by its top-left FromMarker cell and its
            // bottom-right ToMarker cell.
            return ((DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor)anchor).FromMarker;
        }

        internal static object GetAnchorToMarker(object anchor) {
            return ((DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor)anchor).ToMarker;
        }

        internal static object GetMarkerColumnId(object marker) {
            // ColumnId and RowId are text elements holding zero-based indexes. Reading them with
            // GetLeafText and ParseUInt gives 2 for column C and 4 for row 5.
            return ((DocumentFormat.OpenXml.Drawing.Spreadsheet.MarkerType)marker).ColumnId;
        }

        internal static object GetMarkerRowId(object marker) {
            return ((DocumentFormat.OpenXml.Drawing.Spreadsheet.MarkerType)marker).RowId;
        }

        internal static char GetCharAt(object text, int index) {
            // Throws IndexOutOfRangeException when index is outside the string.
            return ((string)text)[index];
        }

        internal static bool IsLetterChar(char value) {
            // True for any Unicode letter. In "B12", index 0 is a letter and index 1 is not, and
            // that boundary separates column letters from row digits.
            return char.IsLetter(value);
        }

        internal static char ParseChar(object text) {
            // The string must be exactly one character long or FormatException is thrown; null
            // throws ArgumentNullException.
            return System.Convert.ToChar((string)text);
        }

        internal static object SubstringFrom(object text, int startIndex) {
            // "B12" from index 1 gives "12"; a startIndex equal to the length gives "", and a
            // larger one throws.
            return ((string)text).Substring(startIndex);
        }

        internal static object GetValueAxisScaling(object valueAxis) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.ValueAxis)valueAxis).Scaling;
        }

        internal static object GetScalingMinValue(object scaling) {
            // Null when the minimum is automatic; the number itself is read with
            // GetDoubleTypeValue.
            return ((DocumentFormat.OpenXml.Drawing.Charts.Scaling)scaling).MinAxisValue;
        }

        internal static object GetDoubleTypeValue(object doubleType) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)doubleType).Val;
        }

        internal static object GetScalingMaxValue(object scaling) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.Scaling)scaling).MaxAxisValue;
        }

        internal static object GetCategoryAxisScaling(object categoryAxis) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis)categoryAxis).Scaling;
        }

        internal static object GetCategoryAxisTextProperties(object categoryAxis) {
            // Text properties carry axis label formatting such as rotation and font.
            return ((DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis)categoryAxis).TextProperties;
        }

        internal static object GetValueAxisTextProperties(object valueAxis) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.ValueAxis)valueAxis).TextProperties;
        }

        internal static object GetCategoryAxisNumberingFormat(object categoryAxis) {
            // Null when the axis has no numbering format element; GetNumberingFormatCode then
            // gives the code, e.g. "0.00".
            return ((DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis)categoryAxis).NumberingFormat;
        }

        internal static object GetNumberingFormatCode(object numberingFormat) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat)numberingFormat).FormatCode;
        }

        internal static object GetValueAxisNumberingFormat(object valueAxis) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.ValueAxis)valueAxis).NumberingFormat;
        }

        internal static object GetAsciiEncoding() {
            // ASCII encoding replaces each character outside 0 to 127 with "?", so Chinese text
            // does not survive a round trip.
            return System.Text.Encoding.ASCII;
        }

        internal static object GetFilterColumnId(object filterColumn) {
            // ColumnId counts from 0 within the autofilter range, so the range's third column is 2
            // wherever the range starts.
            return ((DocumentFormat.OpenXml.Spreadsheet.FilterColumn)filterColumn).ColumnId;
        }

        internal static object GetFilterValue(object filter) {
            // Val is one checked value in the filter list; each checked value is a separate
            // Filter.
            return ((DocumentFormat.OpenXml.Spreadsheet.Filter)filter).Val;
        }

        internal static object GetTitleOverlay(object title) {
            // Overlay true lets the title sit over the plot area instead of taking space of its
            // own.
            return ((DocumentFormat.OpenXml.Drawing.Charts.Title)title).Overlay;
        }

        internal static object GetBooleanTypeValue(object booleanType) {
            return ((DocumentFormat.OpenXml.Drawing.Charts.BooleanType)booleanType).Val;
        }

        internal static object GetDataTableShowKeys(object dataTable) {
            // ShowKeys controls whether legend keys appear beside the rows of the chart's data
            // table.
            return ((DocumentFormat.OpenXml.Drawing.Charts.DataTable)dataTable).ShowKeys;
        }

        internal static object GetPercentageValue(object percentage) {
            // DrawingML percentages are in thousandths of a percent, so 50000 means 50%.
            return ((DocumentFormat.OpenXml.Drawing.PercentageType)percentage).Val;
        }

        /// <summary>-------------收集程序中的辅助方法，利用辅助函数减少代码----------</summary>
        #region 用来替换已有标注方法的辅助函数
        /// <summary>-------------辅助函数：通过Workbook的第index个WorksheetPart获得此WorksheetPart中的第counter个chart			----------</summary>
        internal static object GetBar3DSeriesInWorksheetChart(object workbook, object index, object counter) {
            // Forwards to GetAppointedBar3DChartSeriesInAppointedWorksheetPartChart with the
            // worksheet part index and chart counter unchanged.
            return GetAppointedBar3DChartSeriesInAppointedWorksheetPartChart(workbook, index, counter);
        }

        /// <summary>-------------辅助函数：通过Workbook的第index个WorksheetPart获得此WorksheetPart中的第counter个chart			----------</summary>
        internal static object GetPie3DSeriesInWorksheetChart(object workbook, object index, object counter) {
            // Same shape as the 3-D bar helper, forwarding to
            // GetAppointedPie3DChartSeriesInAppointedWorksheetPartChart.
            return GetAppointedPie3DChartSeriesInAppointedWorksheetPartChart(workbook, index, counter);
        }

        /// <summary>-------------辅助函数：辅助函数：通过Workbook的第index个WorksheetPart获得此WorksheetPart中的第counter个chart			----------</summary>
        internal static object GetBarSeriesInWorksheetChart(object workbook, object index, object counter) {
            // Forwards to the flat bar chart variant; the series it returns is read with
            // GetBarSeriesText.
            return GetAppointedBarChartSeriesInAppointedWorksheetPartChart(workbook, index, counter);
        }
        #endregion 用来替换已有标注方法的辅助函数

        /// <summary>---------开始 标注标注正确代码中用到基础方法----------</summary>
        internal static object ToUpperString(object text) {
            // ToUpper follows the current culture, so under a Turkish culture "i" becomes "İ"; it
            // lets letters such as column names be compared regardless of case.
            return ((string)text).ToUpper();
        }

        internal static object GetCellReference(object cell) {
            // The A1-style address, e.g. "C3"; GetCharAt and IsLetterChar can split it into
            // letters and digits.
            return ((DocumentFormat.OpenXml.Spreadsheet.CellType)cell).CellReference;
        }

        internal static object GetSheetArray2(object source) {
            // Forwards to GetSheetArray with the source unchanged.
            return GetSheetArray(source);
        }

        internal static object GetSheetName(object sheet) {
            return ((DocumentFormat.OpenXml.Spreadsheet.Sheet)sheet).Name;
        }

        internal static object GetSheetId(object sheet) {
            // Id is the relationship id, e.g. "rId1", that links the sheet entry to its worksheet
            // part; it is neither the numeric sheetId nor a position.
            return ((DocumentFormat.OpenXml.Spreadsheet.Sheet)sheet).Id;
        }

        internal static object GetWorksheetPartByIndex(object source, int index) {
            // Forwards to GetAppointedWorkSheetPart with index passed as an int.
            return GetAppointedWorkSheetPart(source, index);
        }

        internal static object GetWorkbookPart(object document) {
            // Null for a package that has no workbook part.
            return ((DocumentFormat.OpenXml.Packaging.SpreadsheetDocument)document).WorkbookPart;
        }

        /// <summary>---------结束 标注标注正确代码中用到基础方法----------</summary>
        internal static object GetWorkbook(object workbookPart) {
            // Loaded from the part on first access; its Sheets collection supplies the Sheet
            // entries read by GetSheetName and GetSheetId.
            return ((DocumentFormat.OpenXml.Packaging.WorkbookPart)workbookPart).Workbook;
        }
    }
}
