/*
 * Reads a cell's fill and formula text from an open SpreadsheetDocument that is passed in as an
 * object. The fill lookup follows a chain: the cell's style index, then the stylesheet's
 * CellFormat list, then that format's FillId, then the Fills list. It returns null as soon as any
 * link is missing or out of range. The formula check reports whether a cell has a CellFormula at
 * all. When that formula's text is empty and it is a shared formula, it recovers the text by
 * scanning the same sheet for the first cell with the same shared index. The methods keep no state
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 取得指定sheet的Cell顏色
        /// </summary>
        /// <param name="sd">file.xlsx</param>
        /// <param name="sheetName">sheetName</param>
        /// <param name="cellIndex">CellIndex, Ex: "B3"</param>
        private static Fill GetAppointedCellFill(object sd, object sheetName, object cellIndex)
        {
            Fill CellFill = null;

            int StyleIndex = GetAppointedCellStyleIndex(sd, sheetName, cellIndex);

            if (StyleIndex == -1) return null;   //若Cell本身沒資料 => 傳回 -1

            CellFormat[] styles = GetCellFormatArray(sd);     //取得Cell格式集合

            // StyleIndex is a zero-based position in the CellFormat array, so with three formats
            // an index of 3 returns null instead of throwing.
            if (styles == null || StyleIndex >= styles.Length) return null;

            CellFormat style = styles[StyleIndex];

            if (style.FillId == null) return null;

            // FillId is also positional: a FillId of 2 selects the third Fill in the stylesheet.
            uint FillIndex = style.FillId.Value;

            Fill[] cellfills = GetFillArray(sd);

            if (cellfills == null || FillIndex >= cellfills.Length) return null;

            CellFill = cellfills[FillIndex];

            return CellFill;
        }


        /// <summary>
        /// 取得Stylesheet的Fill集合
        /// </summary>
        private static Fill[] GetFillArray(object sd)
        {
            Fill[] fillarr = null;

            WorkbookPart wbp = ((SpreadsheetDocument)sd).WorkbookPart;

            if (wbp != null)
            {
                WorkbookStylesPart wbsp = wbp.WorkbookStylesPart;

                if (wbsp != null)
                {
                    Stylesheet Excestyle = wbsp.Stylesheet;

                    if (Excestyle != null)
                    {
                        Fills cellfill = Excestyle.Fills;

                        if (cellfill != null)
                        {
                            // The Fill children are copied in document order so that array
                            // positions line up with FillId values; null is returned whenever any
                            // part of the styles chain is absent.
                            fillarr = new Fill[cellfill.ChildElements.Count];

                            int i = 0;

                            foreach (Fill tmpfill in cellfill)
                                fillarr[i++] = tmpfill;
                        }
                    }
                }
            }

            return fillarr;
        }


        /// <summary>
        /// 查詢此位置的Cell是否有函數 and return functionText
        /// </summary>
        private static bool CheckAppointedSheetCellHaveSetFunction(object sd, object sheetName, object cellIndex, out string functionText)
        {
            functionText = string.Empty;

            Cell c = GetAppointedCell(sd, sheetName, cellIndex);

            if (c != null)
            {
                if (c.CellFormula != null)
                {
                    functionText = c.CellFormula.Text;

                    // A cell that only reuses a shared formula stores its type and shared index
                    // with empty text, so only this empty case needs the extra sheet scan.
                    if (functionText == string.Empty)
                    {
                        if (c.CellFormula.FormulaType != null)
                        {
                            if (c.CellFormula.FormulaType.Value == CellFormulaValues.Shared)
                            {
                                if (c.CellFormula.SharedIndex != null)
                                {
                                    UInt32 sharedId = c.CellFormula.SharedIndex.Value;

                                    functionText = GetAppointedFunctionTextBySharedIndex(sd, sheetName, sharedId);
                                }
                            }
                        }
                    }

                    // True is returned whenever a CellFormula element exists, even if the text is
                    // still empty after the shared lookup.
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// 取得共用函數字串
        /// </summary>
        private static string GetAppointedFunctionTextBySharedIndex(object sd, object sheetName, uint sharedId)
        {
            string functiontext = string.Empty;

            IEnumerable<Row> rows = GetAppointedSheetData(sd, sheetName).Elements<Row>();
            DocumentFormat.OpenXml.Spreadsheet.Row[] rowArr = null;

            if (rows != null)
            {
                rowArr = rows.ToArray<Row>();

                int x = 0;

                if (rowArr != null)
                {
                    while (x < rowArr.Length)
                    {
                        Row attr = rowArr[x];
                        bool comparesuccess = false;

                        foreach (Cell resultCell1 in attr.Elements<Cell>())
                        {
                            if (resultCell1.CellFormula == null)
                            {
                                continue;
                            }

                            // A formula with no type attribute is not skipped here; only an
                            // explicit non-shared type is.
                            if (resultCell1.CellFormula.FormulaType != null && resultCell1.CellFormula.FormulaType.Value != CellFormulaValues.Shared) continue;

                            if (resultCell1.CellFormula.SharedIndex == null)
                            {
                                continue;
                            }

                            if (resultCell1.CellFormula.SharedIndex.Value != sharedId)
                                continue;

                            // The first cell found row by row with a matching shared index
                            // supplies the text, whatever that text is.
                            functiontext = resultCell1.CellFormula.Text;

                            comparesuccess = true;

                            break;
                        }

                        // The flag carries the inner break out to the row loop, so the scan stops
                        // at the first match. If no cell matches, an empty string is returned.
                        if (comparesuccess)
                            break;

                        x++;
                    }
                }
            }
            return functiontext;
        }
    }

}
