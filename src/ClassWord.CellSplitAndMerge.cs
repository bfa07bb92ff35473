/*
 * Scores table split and merge checks in a Word document. Each method calls getruler(r), then
 * reads shared rule fields such as strStar, strEnd, strNew1, strNew2, strNew3 and strOld. strStar
 * and strEnd give a table number, row and column as hyphen-separated text, for example "1-2-3" for
 * table 1, row 2, column 3. The code compares the RowIndex and ColumnIndex that Word reports for
 * cells, picked by their place in the table's cell list, against those expected coordinates. A
 * failed check calls WriteError and gives 0. Only the split check can hold a score back in PubScor
 * for a later point.
 */
using System;
using System.Linq;
using Word = Microsoft.Office.Interop.Word;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Checks that cells strNew1 through strNew2 of the table lie one after another from the
        /// start cell, along a row when strOld is "All" and down a column otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_DanYuanGecf(Word.Document doc, Word_ScorePoint r)
        {
            char[] separator;
            string[] starts, ends;
            int i, posx1, posy1, posx2, posy2, jj, k;
            float fltScortmp;

            if (r == null)
            {
                return 0;
            }
            // getruler is called before any rule field below is read.
            getruler(r);
            separator = new char[] { '-' };
            starts = ((string)strStar).Split(separator);
            ends = ((string)strEnd).Split(separator);
            // Each coordinate string must split into exactly three parts: table, row and column.
            if (starts.Length != 3 || ends.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The end must not come before the start on any part. Non-numeric parts throw here,
            // outside the try, so the exception goes to the caller.
            if (Convert.ToInt32(ends[0]) < Convert.ToInt32(starts[0])
                || Convert.ToInt32(ends[1]) < Convert.ToInt32(starts[1])
                || Convert.ToInt32(ends[2]) < Convert.ToInt32(starts[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Word collections are 1-based, so i is used as given to index doc.Tables.
            i = Convert.ToInt32(starts[0]);
            posx1 = Convert.ToInt32(starts[1]);
            posy1 = Convert.ToInt32(starts[2]);
            Convert.ToInt32(ends[0]);
            posx2 = Convert.ToInt32(ends[1]);
            posy2 = Convert.ToInt32(ends[2]);
            // k counts the cells found at their expected positions.
            k = 0;
            try
            {
                // If strNew2 is past the last cell, both loops are skipped and k stays 0, so the
                // check below fails unless the range is empty.
                if (Convert.ToInt32(strNew2) <= doc.Tables[i].Range.Cells.Count)
                {
                    if (Convert.ToString(strOld) == "All")
                    {
                        // Example: start "1-2-1", end "1-2-3", strNew1 4, strNew2 6. Cells 4, 5
                        // and 6 must sit at row 2, columns 1, 2 and 3, which gives k = 3 = 6 - 4 +
                        // 1.
                        for (jj = Convert.ToInt32(strNew1); jj <= Convert.ToInt32(strNew2); jj++)
                        {
                            if (doc.Tables[i].Range.Cells[jj].RowIndex == posx1 && doc.Tables[i].Range.Cells[jj].ColumnIndex == posy1)
                            {
                                k++;
                            }
                            posy1++;
                            // The walk stops after column posy2. If the range holds more cells
                            // than the span, k falls short and the point fails.
                            if (posy1 > posy2)
                                break;
                        }
                    }
                    else
                    {
                        for (jj = Convert.ToInt32(strNew1); jj <= Convert.ToInt32(strNew2); jj++)
                        {
                            if (doc.Tables[i].Range.Cells[jj].RowIndex == posx1 && doc.Tables[i].Range.Cells[jj].ColumnIndex == posy1)
                            {
                                k++;
                            }
                            // Here the row advances while the column stays fixed, so the expected
                            // cells run down one column.
                            posx1++;
                            if (posx1 > posx2)
                                break;
                        }
                    }
                }
                // Every cell in the inclusive range strNew1..strNew2 must have matched.
                if (k != Convert.ToInt32(strNew2) - Convert.ToInt32(strNew1) + 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScortmp = 0;
                }
                else if (Convert.ToString(strNew3) == "UNREADABLE_STRING")
                {
                    PubScor = PubScor + fltScor;
                    fltScortmp = 0;
                }
                else
                {
                    // Otherwise any carried score is paid out with this point. For example,
                    // PubScor 2 and fltScor 3 return 5 and leave PubScor at 0. fltScor itself is
                    // overwritten with the sum.
                    fltScor = PubScor + fltScor;
                    PubScor = 0;
                    fltScortmp = fltScor;
                }
            }
            catch
            {
                // Any failure in the try block scores 0: an index outside Tables or Cells, a
                // non-numeric rule field, or an Interop error.
                WriteError((string)strBackError, (string)strError);
                fltScortmp = 0;
            }
            return fltScortmp;
        }

        /// <summary>
        /// Checks a merge by where the start cell and a second cell, strNew3, sit after merging.
        /// This gives fltScor directly and never reads or changes PubScor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_DanYuanGehb(Word.Document doc, Word_ScorePoint r)
        {
            char[] separator;
            string[] starts, ends;
            int i, posx1, posy1, k;
            float fltScortmp;

            if (r == null)
            {
                return 0;
            }
            getruler(r);
            separator = new char[] { '-' };
            starts = ((string)strStar).Split(separator);
            ends = ((string)strEnd).Split(separator);
            if (starts.Length != 3 || ends.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (Convert.ToInt32(ends[0]) < Convert.ToInt32(starts[0])
                || Convert.ToInt32(ends[1]) < Convert.ToInt32(starts[1])
                || Convert.ToInt32(ends[2]) < Convert.ToInt32(starts[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            i = Convert.ToInt32(starts[0]);
            posx1 = Convert.ToInt32(starts[1]);
            posy1 = Convert.ToInt32(starts[2]);
            Convert.ToInt32(ends[0]);
            Convert.ToInt32(ends[1]);
            Convert.ToInt32(ends[2]);
            k = 0;
            try
            {
                // When strNew2 equals the table's current cell count, only the start cell's
                // position is checked.
                if (Convert.ToInt32(strNew2) == doc.Tables[i].Range.Cells.Count)
                {
                    if (doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].RowIndex == posx1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].ColumnIndex == posy1)
                    {
                        k++;
                    }
                }
                else if (Convert.ToString(strOld) != "All")
                {
                    // Otherwise cell strNew3 must be the start cell's right-hand neighbour in the
                    // same row. For example, with start "1-1-1", cell strNew1 must be at (1,1) and
                    // cell strNew3 at (1,2).
                    if (doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].RowIndex == posx1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].ColumnIndex == posy1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].RowIndex == posx1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].ColumnIndex == posy1 + 1)
                    {
                        k++;
                    }
                }
                else
                {
                    // With strOld "All", cell strNew3 must sit directly below the start cell, one
                    // row down in the same column.
                    if (doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].RowIndex == posx1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].ColumnIndex == posy1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].RowIndex == posx1 + 1
                        && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].ColumnIndex == posy1)
                    {
                        k++;
                    }
                }
                // k is 0 or 1 here, so the check passes only when strNew2 - strNew1 + 1 equals
                // that value.
                if (k != Convert.ToInt32(strNew2) - Convert.ToInt32(strNew1) + 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScortmp = 0;
                }
                else
                {
                    fltScortmp = fltScor;
                }
            }
            catch
            {
                // Bad indexes, non-numeric fields or Interop errors score 0 after logging.
                WriteError((string)strBackError, (string)strError);
                fltScortmp = 0;
            }
            return fltScortmp;
        }

        /// <summary>
        /// Checks a merge by the row that cell strNew3 reaches from the start cell. strNew2 is used
        /// both as a cell count to compare against and as a row offset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_AdvancedMergeCells(Word.Document doc, Word_ScorePoint r)
        {
            char[] separator;
            string[] starts, ends;
            int i, posx1, posy1, k;
            float fltScortmp;

            if (r == null)
            {
                return 0;
            }
            getruler(r);
            separator = new char[] { '-' };
            starts = ((string)strStar).Split(separator);
            ends = ((string)strEnd).Split(separator);
            if (starts.Length != 3 || ends.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (Convert.ToInt32(ends[0]) < Convert.ToInt32(starts[0])
                || Convert.ToInt32(ends[1]) < Convert.ToInt32(starts[1])
                || Convert.ToInt32(ends[2]) < Convert.ToInt32(starts[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            i = Convert.ToInt32(starts[0]);
            posx1 = Convert.ToInt32(starts[1]);
            posy1 = Convert.ToInt32(starts[2]);
            Convert.ToInt32(ends[0]);
            Convert.ToInt32(ends[1]);
            Convert.ToInt32(ends[2]);
            k = 0;
            try
            {
                // When strNew2 equals the table's cell count, neither branch runs, k stays 0 and
                // the point fails.
                if (Convert.ToInt32(strNew2) != doc.Tables[i].Range.Cells.Count)
                {
                    if (Convert.ToString(strOld) != "All")
                    {
                        // Cell strNew3 must be strNew2 rows below the start cell in the same
                        // column. For example, start row 2 with strNew2 3 expects row 5.
                        if (doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].RowIndex == posx1
                            && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].ColumnIndex == posy1
                            && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].RowIndex == posx1 + Convert.ToInt32(strNew2)
                            && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].ColumnIndex == posy1)
                        {
                            k++;
                        }
                    }
                    else
                    {
                        // With strOld "All", cell strNew3 must be exactly one row below the start
                        // cell.
                        if (doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].RowIndex == posx1
                            && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew1)].ColumnIndex == posy1
                            && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].RowIndex == posx1 + 1
                            && doc.Tables[i].Range.Cells[Convert.ToInt32(strNew3)].ColumnIndex == posy1)
                        {
                            k++;
                        }
                    }
                }
                // Exactly one position match earns the full fltScor. PubScor is not touched here.
                if (k != 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScortmp = 0;
                }
                else
                {
                    fltScortmp = fltScor;
                }
            }
            catch
            {
                // Any exception inside the try block scores 0 after WriteError.
                WriteError((string)strBackError, (string)strError);
                fltScortmp = 0;
            }
            return fltScortmp;
        }
    }
}
