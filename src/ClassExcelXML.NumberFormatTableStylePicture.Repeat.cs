/*
 * Scores three kinds of spreadsheet checks against one rule each: a number format on a list of
 * cells, the style of the first table on a worksheet, and the position of the first
 * two-cell-anchored picture. Each method takes the open document and a rule and calls getruler(r)
 * before it reads shared fields such as strSheet, strNew1 and strNew2. It then picks the first
 * pipe-separated sheet name that GetSheet finds. Every path ends in one of two results: fltScor
 * when the check passes, or 0 after a single WriteError call with strBackError and strError. Any
 * exception inside the try block is caught and scored as 0 the same way.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Passes only if every listed cell has the required format: blResult starts true and the
        /// first failing cell turns it false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)] public float CheckAppointedCellArrayNumberingFormat(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool blResult = true;
            string strValidCellNum;
            float ScorePoint;
            string[] arrCellPoint;
            try
            {
                // A null rule is scored 0 before getruler runs, so none of the shared fields are
                // read.
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    ScorePoint = 0f;
                    return ScorePoint;
                }
                else
                {
                    getruler(r);
                    // strArrayCell is a class field, so the split cell list stays there after this
                    // call. An empty strNew1 still splits into one empty cell name, which is
                    // checked once.
                    strArrayCell = ((string)strNew1).Split(new char[] { '|' });
                    strValidCellNum = "";
                    arrCellPoint = ((string)strSheet).Split(new char[] { '|' });
                    // The first sheet name that exists wins. If none exists, strValidCellNum stays
                    // empty and every cell check below gets an empty sheet name.
                    for (int j = 0; j < arrCellPoint.Length; j++)
                    {
                        if (GetSheet(sd, arrCellPoint[j]) != null)
                        {
                            strValidCellNum = arrCellPoint[j];
                            break;
                        }
                    }
                    arrCellPoint = (string[])strArrayCell;
                    for (int j = 0; j < arrCellPoint.Length; j++)
                    {
                        // strOld must parse as an integer; a non-numeric value throws, lands in
                        // the catch and scores 0. With cells "A1|B2" and A1 failing, the loop
                        // stops before B2 is checked.
                        if (!CheckCellNumberingFormat(sd, strValidCellNum, arrCellPoint[j], strNew2, strNew3, strStar, Int32.Parse((string)strOld)))
                        {
                            blResult = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                ScorePoint = 0f;
                return ScorePoint;
            }
            // A failed cell reaches here with blResult false, so the error is written once and 0
            // is returned.
            if (blResult)
                return fltScor;
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }
        /// <summary>
        /// 表格自动套用格式检验
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] private float Biaoge_AutoForamt(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Starts false, so a missing sheet, table, style or style name all fail the check.
            bool blResult = false;
            // Unlike the other two checks, this null test sits outside the try block.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                string strSheetName = "";
                string[] arrSheetName = ((string)strSheet).Split(new char[] { '|' });
                for (int j = 0; j < arrSheetName.Length; j++)
                {
                    if (GetSheet(sd, arrSheetName[j]) != null)
                    {
                        strSheetName = arrSheetName[j];
                        break;
                    }
                }
                // If no listed sheet exists, an empty name is passed here; a null part then falls
                // through to a score of 0.
                var wi = (DocumentFormat.OpenXml.Packaging.WorksheetPart)GetWorksheetPart(sd, strSheetName);
                if (wi != null)
                {
                    var tables = wi.TableDefinitionParts;
                    // Only the first table definition on the sheet is examined; any further tables
                    // are ignored.
                    if (tables != null && tables.Count() >= 1)
                    {
                        var table = GetTable(tables.FirstOrDefault());
                        if (table != null)
                        {
                            var tableStyle = GetTableStyleInfo(table);
                            if (tableStyle != null)
                            {
                                var styleName = (DocumentFormat.OpenXml.StringValue)GetTableStyleName(tableStyle);
                                // The style name must equal strNew1 exactly, as a case-sensitive
                                // string match.
                                if (styleName != null && styleName.Value == (string)strNew1)
                                {
                                    blResult = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (blResult)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }
        /// <summary>
        /// 插入图片位置检验
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns ></returns>
        [MethodImpl(MethodImplOptions.NoInlining)] public float CheckDrawingLocationPosition(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool blResult = false;
            try
            {
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                else
                {
                    getruler(r);
                    string strSheetName = "";
                    string[] arrSheetName = ((string)strSheet).Split(new char[] { '|' });
                    for (int i = 0; i < arrSheetName.Length; i++)
                    {
                        if (GetSheet(sd, arrSheetName[i]) != null)
                        {
                            strSheetName = arrSheetName[i];
                            break;
                        }
                    }
                    //获取当前sheet
                    var wsPart = (DocumentFormat.OpenXml.Packaging.WorksheetPart)GetWorksheetPart(sd, strSheetName);
                    if (wsPart != null)
                    {
                        //获取 drawing
                        var drawingsPart2 = wsPart.DrawingsPart;
                        if (drawingsPart2 != null)
                        {

                            var ws = (DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing)GetWorksheetDrawing(drawingsPart2);
                            if (ws != null)
                            {
                                //获取其中XDR元素集合
                                var anchors = ws.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor>();
                                // A drawing with no two-cell anchors is the one inner case that
                                // writes the error and returns 0 directly; other missing parts
                                // fall through with blResult false.
                                if (anchors != null && anchors.Count() >= 1)
                                {
                                    var twoCell = anchors.FirstOrDefault();
                                    var from = GetAnchorFromMarker(twoCell);
                                    var to = GetAnchorToMarker(twoCell);
                                    if (from != null && to != null)
                                    {
                                        int iFromCol = 0, iToCol = 0, iFromRow = 0, iToRow = 0;
                                        // Marker column and row indexes are zero-based. Adding 65
                                        // turns column 0 into the character code of 'A', and
                                        // adding 1 makes rows one-based, so a marker at column 1,
                                        // row 2 gives 66 ('B') and row 3.
                                        iFromCol = Int32.Parse((string)GetLeafText(GetMarkerColumnId(from))) + 65;
                                        iFromRow = Int32.Parse((string)GetLeafText(GetMarkerRowId(from))) + 1;
                                        iToCol = Int32.Parse((string)GetLeafText(GetMarkerColumnId(to))) + 65;
                                        iToRow = Int32.Parse((string)GetLeafText(GetMarkerRowId(to))) + 1;
                                        bool blStartInRange = true;
                                        // iLetters counts the letters in the range text starting
                                        // from -1, so when the letters lead it ends as the index
                                        // of the last letter. For "B2" it ends at 0, Substring(0,
                                        // 1) gives "B", and the row is read from index 1.
                                        int iLetters = -1;
                                        string strRange = (string)strNew1;
                                        for (int i = 0; i < strRange.Length; i++)
                                        {
                                            if (IsLetterChar(GetCharAt(strRange, i)))
                                                iLetters++;
                                        }
                                        // Text with no letters leaves iLetters at -1 and skips the
                                        // start test, so blResult is decided by the end test
                                        // alone.
                                        if (iLetters != -1)
                                        {
                                            int iStartCol = ParseChar(((string)strNew1).Substring(0, iLetters + 1));
                                            int iStartRow = Int32.Parse((string)SubstringFrom(strNew1, iLetters + 1));
                                            // The picture's from marker is compared against the
                                            // start cell in strNew1 here, and its to marker against
                                            // the end cell in strNew2 below. For example, with
                                            // strNew1 "B2", a from marker at row index 0 gives row
                                            // 1 and fails because 1 < 2.
                                            if (iFromCol < iStartCol || iFromRow < iStartRow)
                                            {
                                                blResult = false;
                                                // blStartInRange records the failed start test so
                                                // the end test below cannot turn the result back to
                                                // true.
                                                blStartInRange = false;
                                            }
                                            else
                                                blResult = true;
                                        }
                                        iLetters = -1;
                                        strRange = (string)strNew2;
                                        for (int i = 0; i < strRange.Length; i++)
                                        {
                                            if (IsLetterChar(GetCharAt(strRange, i)))
                                                iLetters++;
                                        }
                                        if (iLetters != -1)
                                        {
                                            int iEndCol = ParseChar(((string)strNew2).Substring(0, iLetters + 1));
                                            int iEndRow = Int32.Parse((string)SubstringFrom(strNew2, iLetters + 1));
                                            // The to column must not exceed the ParseChar value
                                            // of the end letters, and the to row must not exceed
                                            // the end row. Passing here sets true only when the
                                            // start test did not fail.
                                            if (iToCol > iEndCol || iToRow > iEndRow)
                                                blResult = false;
                                            else if (blStartInRange)
                                                blResult = true;
                                        }
                                    }
                                }
                                else
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Reached with blResult false when a sheet, drawing part, drawing or marker is
            // missing, so those cases also write the error and score 0.
            if (blResult)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }

    }
}
