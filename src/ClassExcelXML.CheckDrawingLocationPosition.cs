/*
 * Scores whether the first two-cell-anchored drawing on a worksheet lies inside a cell rectangle,
 * returning fltScor when it does and 0 otherwise. The sheet is the first name in the '|'-separated
 * strSheet that exists in the workbook. The picture's top-left marker is compared with the minimum
 * cell in strNew1, and its bottom-right marker with the maximum cell in strNew2. A missing part,
 * an out-of-range position or an exception ends with WriteError(strBackError, strError) and a
 * score of 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        //--------------------------------------------------------- 
        // Drawing object Check
        //---------------------------------------------------------
        public float CheckDrawingLocationPosition(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // returnCode decides the score at the end and stays false unless a bound check passes.
            // belowMinimum remembers a failed start check so the later end check cannot turn the
            // result back to true.
            Boolean returnCode = false;
            Boolean belowMinimum = false;
            String MyWorkSheetID = null;
            WorksheetPart MyWorkSheetPart;

            DrawingsPart drawingsPart;
            WorksheetDrawing worksheetDrawing;
            IEnumerable<TwoCellAnchor> twoCellAnchors;

            FromMarker MyStartFromMarker;  // A : STARTPOINT
            ToMarker MyEndToMarker; // B: ENDPOINT

            int i;
            int letterIndex;

            int insExwStartColExcel;
            int insExwEndColExcel;
            int MinPictureCol;
            int MaxPictureCol;

            int insExwStartRowExcel;
            int insExwEndRowExcel;
            int MinPictureRow;
            int MaxPictureRow;

            String[] SplitWorkSheet = null;
            int z;

            String e;

            try
            {
                // A null rule is reported and scored 0 before getruler is called.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // getruler runs before strSheet, strNew1, strNew2 and fltScor are read below.
                getruler(r);
                e = "";
                // Names are tried in list order, and the loop stops at the first one the workbook
                // contains. For example, "Sheet9|Data" with no Sheet9 selects Data.
                SplitWorkSheet = strSheet.Split('|');
                z = 0;
                while (z < SplitWorkSheet.Length)
                {
                    String sheetName = SplitWorkSheet[z];
                    DocumentFormat.OpenXml.Spreadsheet.Sheet mySheet = sd.WorkbookPart.Workbook
                        .Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>()
                        .FirstOrDefault(s => s.Name == sheetName);
                    if (mySheet != null)
                    {
                        e = sheetName;
                        MyWorkSheetID = mySheet.Id;
                        break;
                    }
                    z++;
                }

                // e stays empty when no listed sheet exists, which leaves returnCode false and the
                // score 0.
                if (e != "")
                {
                    MyWorkSheetPart = (WorksheetPart)sd.WorkbookPart.GetPartById(MyWorkSheetID);

                    if (MyWorkSheetPart != null)
                    {
                        drawingsPart = MyWorkSheetPart.DrawingsPart;

                        if (drawingsPart != null)
                        {
                            worksheetDrawing = drawingsPart.WorksheetDrawing;

                            if (worksheetDrawing != null)
                            {
                                // Only two-cell anchors are read, so pictures placed with one-cell
                                // or absolute anchors are not seen here.
                                twoCellAnchors = worksheetDrawing.Elements<TwoCellAnchor>();

                                if (twoCellAnchors != null && twoCellAnchors.Count() >= 1)
                                {
                                    // Only the first anchor is checked, even when the drawing
                                    // holds several.
                                    TwoCellAnchor twoCellAnchor = twoCellAnchors.FirstOrDefault();
                                    MyStartFromMarker = twoCellAnchor.FromMarker;
                                    MyEndToMarker = twoCellAnchor.ToMarker;

                                    if (MyStartFromMarker != null && MyEndToMarker != null)
                                    {
                                        // Marker indices are zero-based. Adding 65 turns the
                                        // column into the character code of its letter, and adding
                                        // 1 gives the one-based row. Column 2, row 4 becomes 67
                                        // ('C') and row 5.
                                        insExwStartColExcel = Convert.ToInt32(MyStartFromMarker.ColumnId.InnerText) + 65;
                                        insExwStartRowExcel = Convert.ToInt32(MyStartFromMarker.RowId.InnerText) + 1;

                                        // letterIndex ends as the letter count minus one, and the
                                        // substrings assume the letters lead the reference. For
                                        // "C5" it is 0, which gives column 'C' (67) and row 5.
                                        letterIndex = -1;
                                        for (i = 0; i < strNew1.Length; i++)
                                        {
                                            if (Char.IsLetter(strNew1[i]))
                                            {
                                                letterIndex++;
                                            }
                                        }

                                        // If the bound has no letters, the start check is skipped
                                        // and returnCode keeps its previous value.
                                        if (letterIndex != -1)
                                        {
                                            // Convert.ToChar accepts only a one-character string;
                                            // any other length throws, and the catch scores 0.
                                            MinPictureCol = Convert.ToChar(strNew1.Substring(0, letterIndex + 1));
                                            MinPictureRow = Convert.ToInt32(strNew1.Substring(letterIndex + 1));

                                            // The column and the row of the top-left corner must
                                            // both be at or past the minimum cell. With bound C5,
                                            // a picture starting at B7 fails on the column.
                                            if (insExwStartColExcel < MinPictureCol || insExwStartRowExcel < MinPictureRow)
                                            {
                                                returnCode = false;
                                                belowMinimum = true;
                                            }
                                            else
                                            {
                                                returnCode = true;
                                            }
                                        }

                                        insExwEndColExcel = Convert.ToInt32(MyEndToMarker.ColumnId.InnerText) + 65;
                                        insExwEndRowExcel = Convert.ToInt32(MyEndToMarker.RowId.InnerText) + 1;

                                        letterIndex = -1;
                                        for (i = 0; i < strNew2.Length; i++)
                                        {
                                            if (Char.IsLetter(strNew2[i]))
                                            {
                                                letterIndex++;
                                            }
                                        }

                                        if (letterIndex != -1)
                                        {
                                            MaxPictureCol = Convert.ToChar(strNew2.Substring(0, letterIndex + 1));
                                            MaxPictureRow = Convert.ToInt32(strNew2.Substring(letterIndex + 1));

                                            // The bottom-right corner must not pass the maximum
                                            // cell in either direction. With bound H20, an end at
                                            // G18 passes.
                                            if (insExwEndColExcel > MaxPictureCol || insExwEndRowExcel > MaxPictureRow)
                                            {
                                                returnCode = false;
                                            }
                                            else
                                            {
                                                // A passing end check yields true only if the start
                                                // check did not already fail. If strNew1 had no
                                                // letters, belowMinimum is false, so the end check
                                                // alone decides.
                                                returnCode = !belowMinimum;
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
                // Any exception is reported and scored 0. Examples are a non-numeric row in a
                // bound, a missing marker element, or a part that is not a WorksheetPart.
                WriteError(strBackError, strError);
                return 0;
            }

            // fltScor is returned only when returnCode is true; every other path reports the error
            // and returns 0.
            if (returnCode)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
