/*
 * Reads sheet details from an Open XML spreadsheet opened as a SpreadsheetDocument: the
 * differential formats in the workbook stylesheet, the width of columns whose range covers a given
 * index, the height of a row, and a row's hidden flag. Each method takes the document as a plain
 * object and casts it. Sheet lookups go through GetWorksheetPartByName, GetSheetDataByName and
 * GetAppointedRowHeight2, and their results are compared with the caller's value. The two public
 * checks swallow every exception and report false unless a match was already found. All methods
 * are static and keep no state between calls, so they can be called in any order.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns the stylesheet's differential formats as an array, or null when the workbook
        /// part, styles part, stylesheet or dxfs collection is missing. Each entry sits at its
        /// zero-based position, which is the dxfId that conditional formatting rules refer to. The
        /// cast to SpreadsheetDocument throws for any other object, and nothing here catches it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DifferentialFormat[] GetDifferentialFormats(object sd)
        {
            DifferentialFormat[] arrFormats = null;

            var wbPart = ((SpreadsheetDocument)sd).WorkbookPart;

            if (wbPart != null)
            {
                var sp = wbPart.WorkbookStylesPart;

                if (sp != null)
                {
                    var ss = sp.Stylesheet;

                    if (ss != null)
                    {
                        var formats = ss.DifferentialFormats;

                        if (formats != null)
                        {
                            // The array is sized from the child count before the loop, so the
                            // foreach fills slots 0 to Count-1 in document order.
                            arrFormats = new DifferentialFormat[formats.ChildElements.Count];

                            int index = 0;

                            foreach (DifferentialFormat item in formats)
                            {
                                arrFormats[index++] = item;
                            }
                        }
                    }
                }
            }

            return arrFormats;
        }

        /// <summary>
        /// Compares the width of each column whose Min..Max range contains rowIndex with the height
        /// argument; campareKind picks the test (0 near-equal, 1 greater, 2 less, 3 less-or-equal).
        /// Success is never reset once set, so a single matching column is enough for true. Any
        /// exception is caught, and the value reached so far is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckAppointedRowWidth(object sd, object sheetName, uint rowIndex, double height, Int32 campareKind)
        {
            bool success = false;

            try
            {
                WorksheetPart wsPart = GetWorksheetPartByName(sd, sheetName);

                if (wsPart != null)
                {
                    Worksheet ws = wsPart.Worksheet;

                    // Only the first Columns element of the worksheet is searched; with no Columns
                    // element the result stays false.
                    var wsColumns = ws.Elements<Columns>().FirstOrDefault();

                    if (wsColumns != null)
                    {
                        var columns = wsColumns.Elements<Column>();

                        if (columns != null)
                        {
                            if (columns.Count() > 0)
                            {
                                foreach (var column in columns)
                                {
                                    // Columns without Min or Max, and those whose inclusive range
                                    // does not cover rowIndex, are skipped. With Min=3 and Max=5,
                                    // rowIndex 4 is tested and rowIndex 6 is not.
                                    if (column.Min == null || column.Max == null || rowIndex < column.Min.Value || rowIndex > column.Max.Value) continue;

                                    // A break inside an if below leaves only this switch, not the
                                    // foreach, so the remaining columns are still visited; that
                                    // cannot turn success back to false.
                                    switch (campareKind)
                                    {
                                        // The equality case tries several offsets and the 1.088
                                        // ratio, first within 0.02 and then again within 0.1. For
                                        // width 10.625 and height 10, the first test gives |10.625
                                        // - 10 - 0.625| = 0 and matches at once.
                                        case 0: //等于

                                            if (Math.Abs(column.Width - height - 0.625) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height) <= 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height - 0.15) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height + 0.15) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height + 0.01) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height - 0.01) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            // Allows the width to be 1.088 times the argument:
                                            // width 10 and height 10.88 differ by 0 here.
                                            if (Math.Abs(column.Width * 1.088 - height) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height * 1.088) < 0.02)
                                            {
                                                success = true;

                                                break;
                                            }

                                            // The same set of offsets again with the wider 0.1
                                            // tolerance, so width 10.7 and height 10 still match
                                            // through |10.7 - 10 - 0.625| = 0.075.
                                            if (Math.Abs(column.Width - height - 0.625) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height) <= 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height - 0.15) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height + 0.15) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height + 0.01) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height - 0.01) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width * 1.088 - height) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (Math.Abs(column.Width - height * 1.088) < 0.1)
                                            {
                                                success = true;

                                                break;
                                            }

                                            break;
                                        // True when any of the tests holds, which means the width
                                        // exceeds the smallest of the shifted or scaled
                                        // thresholds. For height 10 the smallest is 10 / 1.088 ≈
                                        // 9.19, so width 9.5 passes through 9.5 * 1.088 = 10.336 >
                                        // 10.
                                        case 1:

                                            if (column.Width - 0.625 > height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width > height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width > height + 0.15)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width > height - 0.15)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width > height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width > height - 0.01)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width * 1.088 > height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width > height * 1.088)
                                            {
                                                success = true;

                                                break;
                                            }

                                            break;
                                        // True when the width is below the largest threshold. For
                                        // height 10 that is 10 * 1.088 = 10.88, so width 10.7
                                        // passes even though it is above the height.
                                        case 2:

                                            if (column.Width - 0.625 < height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width < height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width < height + 0.15)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width < height - 0.15)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width < height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width < height - 0.01)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width * 1.088 < height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width < height * 1.088)
                                            {
                                                success = true;

                                                break;
                                            }

                                            break;
                                        // The same as case 2, with each comparison inclusive, so
                                        // width exactly 10.88 against height 10 also passes
                                        // through the last test.
                                        case 3: //原始列宽小于指定

                                            if (column.Width - 0.625 <= height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width <= height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width <= height + 0.15)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width <= height - 0.15)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width <= height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width <= height - 0.01)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width * 1.088 <= height)
                                            {
                                                success = true;

                                                break;
                                            }

                                            if (column.Width <= height * 1.088)
                                            {
                                                success = true;

                                                break;
                                            }

                                            break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }

            return success;
        }

        /// <summary>
        /// height may hold several values separated by '|', and the row passes when any one of them
        /// satisfies the chosen comparison. The loop stops at the first value that matches.
        /// Conversion errors and lookup exceptions are caught, leaving the result from earlier
        /// values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckAppointedRowHeight(object sd, object sheetName, uint rowIndex, object height, Int32 campareKind)
        {
            bool success = false;

            try
            {
                // The object is turned into text before splitting, so a plain number works as a
                // single value. For example, 15 gives ["15"] and "14|15.3" gives ["14", "15.3"].
                string[] heights = height.ToString().Split('|');

                for (int i = 0; i < heights.Length; i++)
                {
                    string strHeight = heights[i];

                    // The current row height is fetched again for each value, and the same sheet
                    // and row are passed every time.
                    double currRowHeight = GetAppointedRowHeight2(sd, sheetName, rowIndex);

                    // An unknown campareKind matches no case, so every value is skipped and the
                    // result is false.
                    switch (campareKind)
                    {
                        // The 0.08 test is contained in the 0.5 test, so the match window is
                        // |current - value| < 0.5. With a current height of 15 and input
                        // "14|15.3", 14 fails (difference 1) and 15.3 passes (difference 0.3).
                        case 0: //等于

                            if (Math.Abs(currRowHeight - Convert.ToDouble(strHeight)) < 0.08)
                            {
                                success = true;

                                break;
                            }

                            if (Math.Abs(currRowHeight - Convert.ToDouble(strHeight)) < 0.5)
                            {
                                success = true;
                            }

                            break;
                        // Strictly greater: a current height of 15 against value 15 fails, while
                        // against 14.9 it passes.
                        case 1:

                            if (currRowHeight > Convert.ToDouble(strHeight))
                            {
                                success = true;

                                break;
                            }

                            break;
                        case 2:

                            if (currRowHeight < Convert.ToDouble(strHeight))
                            {
                                success = true;

                                break;
                            }

                            break;
                        case 3: //原始行高小于指定

                            if (currRowHeight <= Convert.ToDouble(strHeight))
                            {
                                success = true;

                                break;
                            }

                            break;
                    }

                    // The break inside the switch leaves only the switch, so this check is what
                    // ends the loop once a value matches.
                    if (success)
                    {
                        break;
                    }
                }
            }
            catch
            {
            }

            return success;
        }

        /// <summary>
        /// Returns the Hidden flag of the row whose RowIndex equals rowIndex. The result is false
        /// when the sheet data is not found, when no row has that index, or when the row has no
        /// Hidden attribute. Exceptions from the lookup are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static bool GetAppointedRowAccordingLevel(object sd, object sheetName, uint rowIndex)
        {
            bool result = false;

            var sheetData = GetSheetDataByName(sd, sheetName);

            if (sheetData != null)
            {
                var rows = sheetData.Elements<Row>();

                if (rows != null)
                {
                    // Rows are scanned in order and the first row with a matching RowIndex is
                    // used; rows without a RowIndex attribute never match.
                    Row theRow = null;

                    foreach (var row in rows)
                    {
                        if (row.RowIndex != null && row.RowIndex.Value == rowIndex)
                        {
                            theRow = row;

                            break;
                        }
                    }

                    if (theRow != null)
                    {
                        // A missing Hidden attribute leaves the result false, which reads the row
                        // as shown.
                        if (theRow.Hidden != null)
                        {
                            result = theRow.Hidden.Value;
                        }
                    }
                    else
                    {
                        result = false;
                    }
                }
            }

            return result;
        }
    }
}
