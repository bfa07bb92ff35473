/*
 * Reads a workbook's stylesheet through the Open XML SDK to check cell borders.
 * CheckAppointedCellIsSetAppointedKindBorder first gets the cell's cell-format index. It then
 * follows that format's BorderId into the border list from GetBorderArray and tests one named
 * border part against the wanted set or unset state. When the format index comes back as -1, it
 * instead accepts the first cell format in the workbook whose border matches. The remaining
 * helpers read a cell's border id and the stylesheet's cell styles, casting the object argument to
 * SpreadsheetDocument and returning null or uint.MaxValue when a part is absent.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 构造函数。
        /// </summary>
        public ClassExcelXML()
        {
            // Every string field starts empty rather than null, so later string work on them does
            // not meet null; KgCount begins at 2.
            strSheet = "";
            strStar = "";
            strEnd = "";
            strOld = "";
            strNew1 = "";
            strNew2 = "";
            strNew3 = "";
            strfen = "";
            strError = "";
            strBackError = "";
            strDescrErr = "";
            KgCount = 2;
        }

        /// <summary>
        /// 检查指定工作表中的指定单元格是否设置了指定边框类型的边框（找不到该单元格时遍历所有单元格样式，有多个则取第一个）。
        /// </summary>
        /// <param name="sd">待操作的表格文档对象。</param>
        /// <param name="sheetName">待操作的表格文档对象中的指定工作表的名称。</param>
        /// <param name="cellIndex">待操作的工作表中的指定单元格的索引（从列的英文首字母开始编号）。</param>
        /// <param name="borderKind">目标边框的类型。</param>
        /// <param name="isNeedSet">已设置任何边框返回假还是返回真？即未设置分支为真还是设置）分支为真。</param>
        /// <returns>单元格是否已设置边框。</returns>
        private static bool CheckAppointedCellIsSetAppointedKindBorder(object sd, object sheetName, object cellIndex, object borderKind, bool isNeedSet)
        {
            // rs stays false on every failure path, so a missing stylesheet part, index or border
            // reads as "does not match".
            bool rs = false;
            // Only -1 is treated as "no format index for this cell"; any other value is used
            // directly as an index into the cell-format array.
            int i = GetAppointedCellStyleIndex2(sd, sheetName, cellIndex);
            if (i == -1)
            {
                // Fallback: scan every cell format in order and return true for the first whose
                // border satisfies borderKind and isNeedSet; formats without a BorderId are
                // skipped.
                CellFormat[] allCellFormatArray = GetCellFormats(sd);
                if (allCellFormatArray == null) { return rs; }
                for (int j = 0; j < allCellFormatArray.Length; j++)
                {
                    CellFormat format = allCellFormatArray[j];
                    if (format == null || format.BorderId == null) { continue; }
                    uint formatBorderId = format.BorderId.Value;
                    Border[] allBorderArray = GetBorderArray(sd);
                    if (allBorderArray == null) { return rs; }
                    // An out-of-range border id ends the whole scan with false instead of moving
                    // on to the next format.
                    if (formatBorderId >= allBorderArray.Length) { return rs; }
                    Border border = allBorderArray[formatBorderId];
                    // borderKind is compared with object.Equals, so only a string exactly equal to
                    // one of the four names matches; any other value lets the loop run to the end
                    // and return false.
                    if (object.Equals(borderKind, "DiagonalUp"))
                    {
                        // The diagonal attribute must exist and equal isNeedSet: with isNeedSet
                        // false, a border with no DiagonalUp attribute is skipped, while one with
                        // DiagonalUp=false matches.
                        if (border.DiagonalUp == null || border.DiagonalUp.Value != isNeedSet) { continue; }
                        rs = true; return rs;
                    }
                    else if (object.Equals(borderKind, "DiagonalDown"))
                    {
                        if (border.DiagonalDown == null || border.DiagonalDown.Value != isNeedSet) { continue; }
                        rs = true; return rs;
                    }
                    else if (object.Equals(borderKind, "LeftBorder"))
                    {
                        // Left and right borders count as set when their element carries any
                        // attribute, such as a style; an element with no attributes counts as
                        // unset, and a missing element never matches.
                        if (border.LeftBorder == null || border.LeftBorder.HasAttributes != isNeedSet) { continue; }
                        rs = true; return rs;
                    }
                    else if (object.Equals(borderKind, "RightBorder"))
                    {
                        if (border.RightBorder == null || border.RightBorder.HasAttributes != isNeedSet) { continue; }
                        rs = true; return rs;
                    }
                }
                return rs;
            }
            // Direct path: the cell's own format index selects one CellFormat, whose BorderId
            // selects one Border.
            CellFormat[] csCellFormatArray = GetCellFormats(sd);
            if (csCellFormatArray == null) { return rs; }
            // These bounds and null checks turn an index past the array, or a format without a
            // border id, into false rather than an exception.
            if (i >= csCellFormatArray.Length) { return rs; }
            CellFormat cf = csCellFormatArray[i];
            if (cf == null) { return rs; }
            if (cf.BorderId == null) { return rs; }

            uint borderId = cf.BorderId.Value;
            Border[] borderArray = GetBorderArray(sd);
            if (borderArray != null && borderId < borderArray.Length)
            {
                Border b = borderArray[borderId];
                if (object.Equals(borderKind, "DiagonalUp"))
                {
                    // Same rule as the fallback loop: the attribute must be present, so an absent
                    // DiagonalUp gives false for both values of isNeedSet. Example: isNeedSet true
                    // with DiagonalUp=true gives true, while DiagonalUp=false gives false.
                    if (!isNeedSet)
                    {
                        if (b.DiagonalUp == null) { return rs; }
                        if (b.DiagonalUp.Value) { return rs; }
                        rs = true; return rs;
                    }
                    else
                    {
                        if (b.DiagonalUp == null) { return rs; }
                        else if (!b.DiagonalUp.Value) { return rs; }
                        else { rs = true; return rs; }
                    }
                }
                else if (object.Equals(borderKind, "DiagonalDown"))
                {
                    if (!isNeedSet)
                    {
                        if (b.DiagonalDown == null) { return rs; }
                        if (b.DiagonalDown.Value) { return rs; }
                        rs = true; return rs;
                    }
                    else
                    {
                        if (b.DiagonalDown == null) { return rs; }
                        else if (!b.DiagonalDown.Value) { return rs; }
                        else { rs = true; return rs; }
                    }
                }
                else if (object.Equals(borderKind, "LeftBorder"))
                {
                    // HasAttributes decides set or unset, so with isNeedSet false only a
                    // LeftBorder element with no attributes succeeds.
                    if (!isNeedSet)
                    {
                        if (b.LeftBorder == null) { return rs; }
                        if (b.LeftBorder.HasAttributes) { return rs; }
                        rs = true; return rs;
                    }
                    else
                    {
                        if (b.LeftBorder == null) { return rs; }
                        else if (!b.LeftBorder.HasAttributes) { return rs; }
                        else { rs = true; return rs; }
                    }
                }
                else if (object.Equals(borderKind, "RightBorder"))
                {
                    if (!isNeedSet)
                    {
                        if (b.RightBorder == null) { return rs; }
                        if (b.RightBorder.HasAttributes) { return rs; }
                        rs = true; return rs;
                    }
                    else
                    {
                        if (b.RightBorder == null) { return rs; }
                        else if (!b.RightBorder.HasAttributes) { return rs; }
                        else { rs = true; return rs; }
                    }
                }
                else
                {
                    return rs;
                }
            }

            // Reached when borderArray is null or borderId is not below its length.
            return rs;
        }

        /// <summary>
        /// 获取工作簿工作表中的边框组。
        /// </summary>
        /// <param name="sd">表格文档。</param>
        /// <returns>边框对象组。</returns>
        private static Border[] GetBorderArray(object sd)
        {
            // Walks WorkbookPart, WorkbookStylesPart, Stylesheet and Borders, returning null at
            // the first missing link; the array keeps the order of the Borders children, so a
            // BorderId indexes it directly.
            Border[] rs = null;
            SpreadsheetDocument doc = ((SpreadsheetDocument)sd);
            WorkbookPart workbookPart = doc.WorkbookPart;
            if (workbookPart == null) { return rs; }
            WorkbookStylesPart wbsPart = workbookPart.WorkbookStylesPart;
            if (wbsPart == null) { return rs; }
            Stylesheet stylesheet = wbsPart.Stylesheet;
            if (stylesheet == null) { return rs; }
            Borders borders = stylesheet.Borders;
            if (borders == null) { return rs; }
            IEnumerable<Border> ienumBorders = borders.Elements<Border>();
            rs = ienumBorders.ToArray();
            return rs;
        }

        /// <summary>
        /// 获取指定工作簿指定工作表指定单元格的单元格样式的边框标识符。
        /// </summary>
        /// <param name="sd">表格文档。</param>
        /// <param name="sheetName">工作簿名称。</param>
        /// <param name="cellIndex">单元格索引。</param>
        /// <returns>边框标识符。</returns>
        private static uint GetAppointedWorksheetPartAppointedCellFormatId(object sd, object sheetName, object cellIndex)
        {
            // uint.MaxValue is returned when the formats, the cell's format index or its BorderId
            // cannot be obtained.
            uint rs = uint.MaxValue;
            CellFormat[] csCellFormatArray = GetCellFormats(sd);
            if (csCellFormatArray == null) { return rs; }
            int ii = GetAppointedCellStyleIndex2(sd, sheetName, cellIndex);
            if (ii == -1) { return rs; }
            CellFormat cf = csCellFormatArray[ii];
            if (cf.BorderId != null) { rs = cf.BorderId.Value; }
            return rs;
        }

        /// <summary>
        /// 获取指定工作簿指定工作表中的指定单元格样式的指定值的单元格样式对象。
        /// </summary>
        /// <param name="sd">表格文档。</param>
        /// <param name="id">单元格样式的格式标识符。</param>
        /// <returns>单元格样式对象。</returns>
        private static CellStyle GetAppointedCellStyleByFormatId(object sd, uint id)
        {
            CellStyle rs = null;
            List<CellStyle> listAppointedWorksheetPartCellStyleList = GetAppointedWorksheetPartCellStyleList(sd);
            if (listAppointedWorksheetPartCellStyleList == null) { return rs; }
            // Returns the first style whose FormatId equals id; styles without a FormatId are
            // skipped. Example: with styles carrying FormatId 0, 3, 3 and id 3, the second style
            // is returned.
            foreach (var item in listAppointedWorksheetPartCellStyleList)
            {
                if (item.FormatId == null) { continue; }
                if (item.FormatId.Value != id) { continue; }
                rs = item;
                break;
            }
            return rs;
        }

        /// <summary>
        /// 获取指定工作簿指定工作表中的全部单元格样式。
        /// </summary>
        /// <param name="sd">表格文档。</param>
        /// <returns>单元格样式对象。</returns>
        private static List<CellStyle> GetAppointedWorksheetPartCellStyleList(object sd)
        {
            // Null, not an empty list, signals a missing workbook part, styles part, stylesheet or
            // CellStyles element; a CellStyles element with no children gives an empty list.
            List<CellStyle> rs = null;

            WorkbookPart wbPart = ((SpreadsheetDocument)sd).WorkbookPart;
            if (wbPart == null) { return rs; }
            WorkbookStylesPart wrpstyle = wbPart.WorkbookStylesPart;
            if (wrpstyle == null) { return rs; }
            Stylesheet style = wrpstyle.Stylesheet;
            if (style == null) { return rs; }

            CellStyles cellStyles = style.CellStyles;
            if (cellStyles == null) { return rs; }
            rs = cellStyles.Elements<CellStyle>().ToList();

            return rs;
        }
    }
}
