/*
 * Thin wrappers that take loosely typed object arguments: sheet, cell and style lookups by sheet
 * name and cell reference (a sheet's part comes from GetAppointedOpenXmlPartBySheetName), part,
 * chart and pivot table accessors, and string and number helpers.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Sheet[] GetSheetArray(object sd)
        {
            return ((SpreadsheetDocument)sd).WorkbookPart?.Workbook?.Sheets?.Elements<Sheet>().ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WorksheetPart GetAppointedWorkSheetPart(object sd, int index)
        {
            Sheet[] s = GetSheetArray(sd);
            return s == null || index < 0 || index >= s.Length ? null : GetAppointedOpenXmlPartBySheetName(sd, s[index].Name.Value) as WorksheetPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static SheetData GetSheetDataByName(object sd, object sheetName)
        {
            return (GetAppointedOpenXmlPartBySheetName(sd, sheetName) as WorksheetPart)?.Worksheet?.GetFirstChild<SheetData>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Cell GetAppointedCellByIndex(object sd, object sheetName, object cellIndex)
        {
            return GetSheetDataByName(sd, sheetName)
                ?.Descendants<Cell>().FirstOrDefault(c => c.CellReference != null && c.CellReference.Value == (string)cellIndex);
        }

        /// <summary>The cell's index into the cell formats (0 when it has no s attribute), or -1 when there is no such cell.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetAppointedCellStyleIndex2(object sd, object sheetName, object cellIndex)
        {
            Cell c = GetAppointedCellByIndex(sd, sheetName, cellIndex);
            return c == null ? -1 : (int)(c.StyleIndex?.Value ?? 0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static CellFormat[] GetCellFormatArray(object sd)
        {
            return ((SpreadsheetDocument)sd).WorkbookPart?.WorkbookStylesPart?.Stylesheet?.CellFormats?.Elements<CellFormat>().ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Font GetAppointedCellFont(object sd, object sheetName, object cellIndex)
        {
            int i = GetAppointedCellStyleIndex2(sd, sheetName, cellIndex);
            CellFormat[] f = GetCellFormatArray(sd);
            Font[] fonts = ((SpreadsheetDocument)sd).WorkbookPart?.WorkbookStylesPart?.Stylesheet?.Fonts?.Elements<Font>().ToArray();
            if (i < 0 || f == null || fonts == null || i >= f.Length)
                return null;
            uint id = f[i].FontId?.Value ?? 0;
            return id < fonts.Length ? fonts[id] : null;
        }

        /// <summary>The cell's text (shared strings resolved), or null when there is no such cell.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetAppointedCellData(object sd, object sheetName, object cellIndex)
        {
            Cell c = GetAppointedCellByIndex(sd, sheetName, cellIndex);
            if (c == null)
                return null;
            if (c.DataType != null && c.DataType.Value == CellValues.SharedString)
                return ((SpreadsheetDocument)sd).WorkbookPart.SharedStringTablePart.SharedStringTable
                    .Elements<SharedStringItem>().ElementAt(int.Parse(c.CellValue.Text)).InnerText;
            if (c.DataType != null && c.DataType.Value == CellValues.InlineString)
                return c.InlineString?.InnerText ?? "";
            return c.CellValue?.Text ?? "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double GetAppointedRowHeight2(object sd, object sheetName, uint rowIndex)
        {
            Worksheet ws = (GetAppointedOpenXmlPartBySheetName(sd, sheetName) as WorksheetPart)?.Worksheet;
            Row row = ws?.GetFirstChild<SheetData>()
                ?.Elements<Row>().FirstOrDefault(x => x.RowIndex != null && x.RowIndex.Value == rowIndex);
            return row?.Height?.Value ?? ws?.SheetFormatProperties?.DefaultRowHeight?.Value ?? 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckAppointedRowAccordingLevel(object sd, object sheetName, uint rowIndex, bool level)
        {
            return GetAppointedRowAccordingLevel(sd, sheetName, rowIndex) == level;
        }

        /// <summary>kind 0: the cell's number format id equals formatId or its format code equals formatCode; kind 5: neither.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckAppointedCellNumberingFormat(object sd, object sheetName, object cellIndex, object formatCode, object formatId, object unused, int kind)
        {
            int i = GetAppointedCellStyleIndex2(sd, sheetName, cellIndex);
            CellFormat[] f = GetCellFormatArray(sd);
            if (i < 0 || f == null || i >= f.Length)
                return false;
            uint id = f[i].NumberFormatId?.Value ?? 0;
            NumberingFormat nf = ((SpreadsheetDocument)sd).WorkbookPart.WorkbookStylesPart.Stylesheet.NumberingFormats
                ?.Elements<NumberingFormat>().FirstOrDefault(n => n.NumberFormatId != null && n.NumberFormatId.Value == id);
            bool same = id.ToString() == (string)formatId || (nf?.FormatCode?.Value ?? "") == (string)formatCode;
            return kind == 5 ? !same : same;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckCellWordWrap(object sd, object sheetName, object cellIndex, object wordWrap, object kind)
        {
            return CheckAppointedCellWordWrap((SpreadsheetDocument)sd, (string)sheetName, (string)cellIndex, Convert.ToBoolean(wordWrap), Convert.ToInt32(kind));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckCellDeleteDataIsRight(object sd, object sheetName, object cellIndex, object cellData, object cellData2, bool isDouble, int precision)
        {
            return CheckAppointedCellDeleteDataIsRight(sd, sheetName, cellIndex, cellData, cellData2, isDouble, precision);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool CheckCellDataColorTwo(object sd, object sheetName, object cellIndex, object cellData, object cellFill, bool isDouble, int precision)
        {
            return CheckAppointedCellDataColorTwo((SpreadsheetDocument)sd, (string)sheetName, (string)cellIndex, (string)cellData, (string)cellFill, isDouble, precision);
        }

        // The part, worksheet part or sheet data of the sheet named sheetName.

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static WorksheetPart GetWorksheetPartByName(object sd, object sheetName)
        {
            return GetAppointedOpenXmlPartBySheetName(sd, sheetName) as WorksheetPart;
        }

        // Accessors of parts, charts and elements.

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetSpreadsheetDocumentWorkbookPart(object sd)
        {
            return ((SpreadsheetDocument)sd).WorkbookPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetWorkbookPartWorkbook(object workbookPart)
        {
            return ((WorkbookPart)workbookPart).Workbook;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetWorksheetPartWorksheet(object worksheetPart)
        {
            return ((WorksheetPart)worksheetPart).Worksheet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawingsPart GetWorksheetPartDrawingsPart(object worksheetPart)
        {
            return ((WorksheetPart)worksheetPart).DrawingsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal DrawingsPart GetChartsheetPartDrawingsPart(object chartsheetPart)
        {
            return ((ChartsheetPart)chartsheetPart).DrawingsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DrawingsPart getDrawingsPart(object part)
        {
            return part is ChartsheetPart ? ((ChartsheetPart)part).DrawingsPart : ((WorksheetPart)part).DrawingsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SearchDrawingsPartOfWorksheetPart(object part)
        {
            return ((WorksheetPart)part).DrawingsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object SearchDrawingsPartOfChartsheetPart(object part)
        {
            return ((ChartsheetPart)part).DrawingsPart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetChartPartChartSpace(object chartPart)
        {
            return ((ChartPart)chartPart).ChartSpace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static C.ChartSpace getChartSpace(object chartPart)
        {
            return ((ChartPart)chartPart).ChartSpace;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetChartPlotArea(object chart)
        {
            return ((C.Chart)chart).PlotArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object FindPlotArea(object chart)
        {
            return ((C.Chart)chart).PlotArea;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMinAxisValue(object scaling)
        {
            return ((C.Scaling)scaling).MinAxisValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMaxAxisValue(object scaling)
        {
            return ((C.Scaling)scaling).MaxAxisValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDoubleValue(object doubleType)
        {
            return ((C.DoubleType)doubleType).Val;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetLinePropertiesWidth(object outline)
        {
            return ((DocumentFormat.OpenXml.Drawing.Outline)outline).Width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPageSetupScale(object pageSetup)
        {
            return ((PageSetup)pageSetup).Scale;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefinedNames(object workbook)
        {
            return ((Workbook)workbook).DefinedNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnMin(object column)
        {
            return ((Column)column).Min;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetColumnHidden(object column)
        {
            return ((Column)column).Hidden;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableDefinitionTable(object tablePart)
        {
            return ((TableDefinitionPart)tablePart).Table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTableAutoFilter(object table)
        {
            return ((Table)table).AutoFilter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static UInt32Value GetColorNumber(object color)
        {
            return ((ColorType)color).Theme;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementInnerText(object element)
        {
            return ((OpenXmlElement)element).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementInnerXml(object element)
        {
            return ((OpenXmlElement)element).InnerXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetElementOuterXml(object element)
        {
            return ((OpenXmlElement)element).OuterXml;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSimpleTypeInnerText(object value)
        {
            return ((OpenXmlSimpleType)value).InnerText;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToStringValue(object value)
        {
            return value.ToString();
        }

        /// <summary>The first field area (row, column, page or data fields) named by area in the sheet's first pivot table.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetPivotTableElement(object sd, object sheetName, object area)
        {
            PivotTableDefinition p = (GetAppointedOpenXmlPartBySheetName(sd, sheetName) as WorksheetPart)?.PivotTableParts
                .FirstOrDefault()?.PivotTableDefinition;
            if (p == null)
                return null;
            string a = (string)area;
            if (a == StringTable.Strings.e8Z2cyNK3(3666))
                return p.RowFields;
            if (a == StringTable.Strings.e8Z2cyNK3(3688))
                return p.ColumnFields;
            if (a == StringTable.Strings.e8Z2cyNK3(3716))
                return p.PageFields;
            if (a == StringTable.Strings.e8Z2cyNK3(3740))
                return p.DataFields;
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal object GetPivotCacheFields(object sd, object sheetName)
        {
            return (GetAppointedOpenXmlPartBySheetName(sd, sheetName) as WorksheetPart)?.PivotTableParts
                .FirstOrDefault()?.PivotTableCacheDefinitionPart?.PivotCacheDefinition?.CacheFields
                ?.Elements<CacheField>().ToArray();
        }

        // String and number helpers.

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ContainsText(object text, object value)
        {
            return ((string)text).Contains((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string ReplaceText(object text, object oldValue, object newValue)
        {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string NormalizeText(object text)
        {
            return text.ToString().Trim().ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool MatchesText(object text, object value)
        {
            return ((string)text).Trim().ToLower() == ((string)value).Trim().ToLower();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringEquals(object text, object value)
        {
            return (string)text == (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool StringNotEquals(object text, object value)
        {
            return (string)text != (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object Split(object text, char[] separator)
        {
            return ((string)text).Split(separator);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string GetSubstring(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetLength(object text)
        {
            return ((string)text).Length;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ToInt(object text)
        {
            return Convert.ToInt32(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double RoundWithMode(double value, int digits, MidpointRounding mode)
        {
            return Math.Round(value, digits, mode);
        }
    }
}
