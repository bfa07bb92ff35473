/*
 * Finds the fill that styles a given cell and reads a cell's formula text. The fill lookup chains
 * the cell's format index into the stylesheet's cell formats, and each format's fill id into the
 * list of fills. Each step returns null, an empty string or false instead of going on when a part
 * is missing or an index is out of range. For a shared formula with no text of its own, the text
 * is taken from the first cell in the same sheet that carries the same shared index.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq;
using GalneRa;

namespace GalneRa
{
    partial class ClassExcelXML
    {

        #region GetAppointedCellFill
        /// <summary>
        /// Returns null whenever any link in the chain is absent. For example, format index 3 with
        /// FillId 2 returns the third Fill, while a format index past the end of the cell formats
        /// array returns null.
        /// </summary>
        private static Fill GetAppointedCellFill(object sd,object sheetName, object cellIndex)
        {
            Fill f = null;

            int index = GetAppointedCellStyleIndex2(sd,sheetName,cellIndex);
            // A result of -1 from the sheet lookup ends the search before any stylesheet access.
            if (index == -1)
            {
                return f;
            }
            CellFormat[] cf = GetCellFormats(sd);
            if (cf == null)
            {
                return f;
            }
            if (index >= cf.Length)
            {
                return f;
            }
            CellFormat format = cf[index];
            // A cell format without a fill id has no fill to report.
            if (format.FillId == null)
            {
                return f;
            }
            uint fillIndex = format.FillId.Value;
            Fill[] fillArray = GetFillArray(sd);
            if (fillArray == null)
            {
                return f;
            }
            // fillIndex is unsigned, so only the upper bound needs checking.
            if (fillIndex >= fillArray.Length)
            {
                return f;
            }
            f = fillArray[fillIndex];
            return f;
        }
        #endregion

        #region GetFillArray
        /// <summary>
        /// Copies the stylesheet's fills into an array in document order, so a FillId can be used
        /// directly as an index. Returns null if the workbook part, styles part, stylesheet or
        /// fills element is missing.
        /// </summary>
        private static Fill[] GetFillArray(object sd)
        {
            Fill[] fillArray = null;
            WorkbookPart workbookPart = (WorkbookPart)GetWorkbookPart(sd);
            if (workbookPart == null)
            {
                return fillArray;
            }
            WorkbookStylesPart stylesPart = workbookPart.WorkbookStylesPart;
            if (stylesPart == null)
            {
                return fillArray;
            }
            Stylesheet stylesheet = stylesPart.Stylesheet;
            if(stylesheet ==null)
            {
                return fillArray;
            }
            Fills fills = stylesheet.Fills;
            if(fills == null)
            {
                return fillArray;
            }

            // The array is sized from the number of child elements, not from the Count attribute.
            fillArray = new Fill[fills.ChildElements.Count];
            int fillsCount = 0;
            foreach(Fill f in fills)
            {
                fillArray[fillsCount++] = f;
            }
            return fillArray;
        }
        #endregion

        #region CheckAppointedSheetCellHaveSetFunction
        /// <summary>
        /// Returns true whenever the cell has any formula element, shared or not, with functionText
        /// set to its text. Returns false with empty text when the cell or its formula is missing.
        /// </summary>
        private static bool CheckAppointedSheetCellHaveSetFunction(object sd, object sheetName, object cellIndex, out string  functionText)
        {
            functionText = string.Empty;
            bool isSharedFunctionResult = false;

            Cell cel = (Cell)GetCellByIndex(sd, sheetName, cellIndex);

            if (cel == null)
            {
                return isSharedFunctionResult;
            }
            if (cel.CellFormula == null)
            {
                return isSharedFunctionResult;
            }
            functionText = (string)GetLeafText(cel.CellFormula);
            // Only a shared formula with an empty text of its own falls back to the sheet-wide
            // search by shared index.
            if (functionText == string.Empty
                && cel.CellFormula.FormulaType != null
                && cel.CellFormula.FormulaType.Value == CellFormulaValues.Shared
                && cel.CellFormula.SharedIndex != null)
            {
                uint un = cel.CellFormula.SharedIndex.Value;
                functionText = GetAppointedFunctionTextBySharedIndex(sd, sheetName, un);
            }
            isSharedFunctionResult = true;

            return isSharedFunctionResult;
        }
        #endregion

        #region GetAppointedFunctionTextBySharedIndex
        /// <summary>
        /// Scans rows, and the cells within each row, in document order and returns the text of the
        /// first formula carrying sharedId, or empty if none does. For example, with B2 holding
        /// si=0 and text A2*2 and B3 holding si=0 with no text, a search for 0 stops at B2 and
        /// returns A2*2.
        /// </summary>
        private static string GetAppointedFunctionTextBySharedIndex(object sd, object sheetName, uint sharedId)
        {
            string functionText = string.Empty;
            IEnumerable<Row> rows = GetSheetDataByName(sd, sheetName).Elements<Row>();
            if (rows == null)
            {
                return functionText;
            }
            Row[] rowsArray = rows.ToArray();
            if (rowsArray == null)
            {
                return functionText;
            }

            for (int i=0;i<rowsArray.Length;i++)
            {
                Row r = rowsArray[i];
                bool setCheck = false;

                foreach (var cell in r.Elements<Cell>())
                {
                    if (cell.CellFormula == null)
                    {
                        continue;
                    }
                    // A formula with no type attribute is not skipped here, so it can still match
                    // on its shared index.
                    if (cell.CellFormula.FormulaType != null && cell.CellFormula.FormulaType.Value != CellFormulaValues.Shared)
                    {
                        continue;
                    }
                    if (cell.CellFormula.SharedIndex == null)
                    {
                        continue;
                    }
                    if (cell.CellFormula.SharedIndex.Value != sharedId)
                    {
                        continue;
                    }

                    functionText = (string)GetLeafText(cell.CellFormula);
                    // setCheck carries the inner break out to the row loop, so the scan stops at
                    // the first match.
                    setCheck = true;
                    break;
                }

                if (setCheck)
                {
                    break;
                }

            }
            return functionText;
        }
        #endregion

    }
}
