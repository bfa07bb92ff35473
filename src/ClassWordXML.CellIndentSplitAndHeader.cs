/*
 * Scores a Word document against one rule. Each method loads the rule with getruler, then reads
 * the shared fields strStar, strEnd, strNew1, strNew2 and strOld. It checks the document against
 * those parameters and returns fltScor on a pass, or 0 after WriteError on a failure. Exceptions
 * during inspection are caught and scored as failures. Two of the methods walk table cells by
 * 1-based positions parsed from dash-separated triples. One compares paragraph indentation across
 * a range of cells. The other compares a sum of cell widths with a reference cell's width.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Rewrites strNew1 through a fixed lookup table and returns fltScor. A null rule, or an
        /// exception in the final comparison, scores 0 after WriteError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_ChaRuYeMei(WordprocessingDocument wd, Word_ScorePoint r)
        {
            string[] s;
            string[] e;
            int i;

            // A null rule is reported and scored 0 before getruler is called, so no field is read
            // for it.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            // s and e are parallel eight-entry tables: the entry at a position in s maps to the
            // entry at the same position in e. Both must keep the length that the loop bound of 8
            // assumes.
            s = new string[] { StringTable.Strings.e8Z2cyNK3(44808), StringTable.Strings.e8Z2cyNK3(44822), StringTable.Strings.e8Z2cyNK3(44836), StringTable.Strings.e8Z2cyNK3(44850), StringTable.Strings.e8Z2cyNK3(44870), StringTable.Strings.e8Z2cyNK3(44890), StringTable.Strings.e8Z2cyNK3(57948), StringTable.Strings.e8Z2cyNK3(44910) };
            e = new string[] { StringTable.Strings.e8Z2cyNK3(57244), StringTable.Strings.e8Z2cyNK3(57958), StringTable.Strings.e8Z2cyNK3(57198), StringTable.Strings.e8Z2cyNK3(57244), StringTable.Strings.e8Z2cyNK3(57288), StringTable.Strings.e8Z2cyNK3(57338), StringTable.Strings.e8Z2cyNK3(57338), StringTable.Strings.e8Z2cyNK3(57338) };

            // Both sides are trimmed before the comparison, so surrounding spaces in strNew1 do
            // not block a match. The first matching entry wins and stops the loop; with no match,
            // strNew1 keeps its value.
            for (i = 0; i < 8; i++)
                if (StringEquals(TrimString(s[i]), TrimString(strNew1)))
                {
                    strNew1 = e[i].ToString();
                    break;
                }

            try
            {
                StringEquals(strOld, StringTable.Strings.e8Z2cyNK3(58006));
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }

        /// <summary>
        /// Checks the character-unit indentation of the first paragraph of each cell in a row and
        /// cell range of a table. It passes only when every visited cell satisfies the comparison
        /// that strOld selects.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_IndentInChar(WordprocessingDocument wd, Word_ScorePoint r)
        {
            char[] c;
            string[] e;
            string[] s;
            bool fOldOrNew;
            bool finished;
            bool cellOk;
            int indexRow;
            int indexCell;
            IEnumerable<TableRow> rows;
            TableRow tablerow;
            IEnumerable<TableCell> cellsInRow;
            IEnumerable<Paragraph> paragraphsInCell;
            Paragraph paragraphInCell;
            double indent;
            double tableindent;
            string strtemp;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            // strStar and strEnd are dash-separated triples such as "1-2-1" and "1-3-2". The
            // second part is a row and the third a cell, both 1-based, and each triple must split
            // into exactly three parts.
            c = new char[] { '-' };
            e = (string[])SplitText(strStar, c);
            s = (string[])SplitText(strEnd, c);
            if (e.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (s.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Each part of the end triple must be at least the matching start part, so the range
            // cannot run backwards.
            if (ParseInt(s[0]) < ParseInt(e[0]) || ParseInt(s[1]) < ParseInt(e[1]) || ParseInt(s[2]) < ParseInt(e[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // fOldOrNew holds the verdict of the last cell checked. It starts false, so a table
            // that is not found, or a range where no cell is visited, fails.
            fOldOrNew = false;
            try
            {
                Table table = GetTableInDoc(wd);
                if (table != null)
                {
                    finished = false;
                    // With start "1-2-1" and end "1-3-2", rows 2 and 3 are visited, with cells 1
                    // and 2 of each: four cells in all. A row index past the table's last row ends
                    // the walk but keeps the verdict of the cells already checked.
                    for (indexRow = ParseInt(e[1]); indexRow <= ParseInt(s[1]); indexRow++)
                    {
                        rows = table.Elements<TableRow>();
                        if (rows == null || rows.Count() < indexRow)
                            break;
                        tablerow = rows.ElementAt(indexRow - 1);

                        for (indexCell = ParseInt(e[2]); indexCell <= ParseInt(s[2]); indexCell++)
                        {
                            cellsInRow = tablerow.Elements<TableCell>();
                            // A row with too few cells stops both loops, again keeping the verdict
                            // of earlier cells.
                            if (cellsInRow == null || cellsInRow.Count() < indexCell)
                            {
                                finished = true;
                                break;
                            }
                            paragraphsInCell = cellsInRow.ElementAt(indexCell - 1).Elements<Paragraph>();
                            if (paragraphsInCell == null)
                            {
                                finished = true;
                                break;
                            }
                            // Only the first paragraph of the cell is measured.
                            paragraphInCell = paragraphsInCell.FirstOrDefault();

                            indent = 0;
                            tableindent = 0;
                            strtemp = strNew2;
                            // strNew2 selects left or right indentation. Any other value, or a
                            // missing indentation value, leaves indent at 0.
                            if (StringEquals(strtemp, StringTable.Strings.e8Z2cyNK3(11342)))
                            {
                                if (GetLeftChars(GetIndentation(GetParagraphProperties(paragraphInCell))) != null)
                                    indent = ((OpenXmlSimpleValue<int>)GetLeftChars(GetIndentation(GetParagraphProperties(paragraphInCell)))).Value;
                            }
                            else if (StringEquals(strtemp, StringTable.Strings.e8Z2cyNK3(11354)))
                            {
                                if (GetRightChars(GetIndentation(GetParagraphProperties(paragraphInCell))) != null)
                                    indent = ((OpenXmlSimpleValue<int>)GetRightChars(GetIndentation(GetParagraphProperties(paragraphInCell)))).Value;
                            }
                            // The stored value is in hundredths of a character, so 200 becomes 2.0
                            // and 150 becomes 1.5 after rounding to one decimal.
                            tableindent = RoundValue(indent / 100d, 1);

                            strtemp = strOld;
                            cellOk = false;
                            // strOld picks how the expected value strNew1 is compared with the
                            // measured indent: near-equality within 1e-05, expected below
                            // measured, expected above measured, or inequality. An unrecognised
                            // strOld fails the cell.
                            if (StringEquals(strtemp, StringTable.Strings.e8Z2cyNK3(5320)))
                            {
                                if (AbsoluteValue(ParseDouble(strNew1) - tableindent) < 1e-05)
                                    cellOk = true;
                            }
                            else if (StringEquals(strtemp, StringTable.Strings.e8Z2cyNK3(5708)))
                            {
                                if (ParseDouble(strNew1) < tableindent)
                                    cellOk = true;
                            }
                            else if (StringEquals(strtemp, StringTable.Strings.e8Z2cyNK3(10866)))
                            {
                                if (ParseDouble(strNew1) > tableindent)
                                    cellOk = true;
                            }
                            else if (StringEquals(strtemp, StringTable.Strings.e8Z2cyNK3(10818)))
                            {
                                if (ParseDouble(strNew1) != tableindent)
                                    cellOk = true;
                            }
                            // One failing cell ends both loops with fOldOrNew false, so it fails
                            // the whole range.
                            fOldOrNew = cellOk;
                            if (!cellOk)
                            {
                                finished = true;
                                break;
                            }
                        }
                        if (finished)
                            break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (!fOldOrNew)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }

        /// <summary>
        /// Adds up the widths of a run of cells in one row. It passes when the total equals the
        /// width of a reference cell named by strNew1, multiplied by strNew2 when strNew2 is
        /// non-empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_DanYuanGecf(WordprocessingDocument wd, Word_ScorePoint r)
        {
            char[] c;
            string[] e;
            string[] i;
            string[] m;
            int o, s, x;
            bool fOldOrNew;
            bool complete;
            double indexwidth;
            TableCell tablecell;
            TableCellProperties indexcell;

            // A null rule scores 0 here without calling WriteError.
            if (r == null)
                return 0;
            getruler(r);

            c = new char[] { '-' };
            e = (string[])SplitText(strStar, c);
            i = (string[])SplitText(strEnd, c);
            // strNew1 is a dash-separated triple naming the reference cell. With fewer than three
            // parts, the index access inside the try throws and the check scores 0.
            m = (string[])SplitText(strNew1, c);
            if (e.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (i.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (ParseInt(i[0]) < ParseInt(e[0]) || ParseInt(i[1]) < ParseInt(e[1]) || ParseInt(i[2]) < ParseInt(e[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // o, s and x are the three parts of strStar, passed to GetTableCellAt in that order to
            // locate the start cell.
            o = ParseInt(e[0]);
            s = ParseInt(e[1]);
            x = ParseInt(e[2]);
            fOldOrNew = false;
            try
            {
                // If no start cell is found, fOldOrNew stays false and the check fails.
                TableCell startCell = (TableCell)GetTableCellAt(wd, o, s, x);
                if (startCell != null)
                {
                    GetTableCellProperties(startCell);
                    // Both branches of this test perform the same width sum and comparison.
                    if (StringEquals(strOld, StringTable.Strings.e8Z2cyNK3(41002)))
                    {
                        indexwidth = 0;
                        tablecell = (TableCell)GetTableCellAt(wd, ParseInt(m[0]), ParseInt(m[1]), ParseInt(m[2]));
                        if (tablecell != null)
                        {
                            indexcell = (TableCellProperties)GetTableCellProperties(tablecell);
                            complete = true;
                            // The first two parts of strStar stay fixed, so only the cell position
                            // varies, from e[2] through i[2]. A missing cell marks the run
                            // incomplete, which fails the check. Example: widths 2000 and 3000
                            // total 5000. That passes against a reference width of 2500 with
                            // strNew2 "2", or against 5000 with strNew2 empty.
                            for (int indexCol = ParseInt(e[2]); indexCol <= ParseInt(i[2]); indexCol++)
                            {
                                TableCell cell = (TableCell)GetTableCellAt(wd, ParseInt(e[0]), ParseInt(e[1]), indexCol);
                                if (cell == null)
                                {
                                    complete = false;
                                    break;
                                }
                                TableCellProperties property = (TableCellProperties)GetTableCellProperties(cell);
                                indexwidth += ParseDouble(ConvertStringValue(GetTableWidthValue(GetCellWidth(property))));
                            }
                            if (complete)
                            {
                                if (StringNotEquals(strNew2, ""))
                                {
                                    // The widths are compared as doubles for exact equality, with
                                    // no tolerance.
                                    if (indexwidth == ParseDouble(ConvertStringValue(GetTableWidthValue(GetCellWidth(indexcell)))) * ParseDouble(strNew2))
                                        fOldOrNew = true;
                                }
                                else if (indexwidth == ParseDouble(ConvertStringValue(GetTableWidthValue(GetCellWidth(indexcell)))))
                                {
                                    fOldOrNew = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        indexwidth = 0;
                        tablecell = (TableCell)GetTableCellAt(wd, ParseInt(m[0]), ParseInt(m[1]), ParseInt(m[2]));
                        if (tablecell != null)
                        {
                            indexcell = (TableCellProperties)GetTableCellProperties(tablecell);
                            complete = true;
                            // Same walk as the other branch: widths of the start row's cells from
                            // e[2] through i[2] are summed.
                            for (int indexCol = ParseInt(e[2]); indexCol <= ParseInt(i[2]); indexCol++)
                            {
                                TableCell cell = (TableCell)GetTableCellAt(wd, ParseInt(e[0]), ParseInt(e[1]), indexCol);
                                if (cell == null)
                                {
                                    complete = false;
                                    break;
                                }
                                TableCellProperties property = (TableCellProperties)GetTableCellProperties(cell);
                                indexwidth += ParseDouble(ConvertStringValue(GetTableWidthValue(GetCellWidth(property))));
                            }
                            if (complete)
                            {
                                // A non-empty strNew2 is parsed as a multiplier on the reference
                                // width. Otherwise the total must match the reference width
                                // itself.
                                if (StringNotEquals(strNew2, ""))
                                {
                                    if (indexwidth == ParseDouble(ConvertStringValue(GetTableWidthValue(GetCellWidth(indexcell)))) * ParseDouble(strNew2))
                                        fOldOrNew = true;
                                }
                                else if (indexwidth == ParseDouble(ConvertStringValue(GetTableWidthValue(GetCellWidth(indexcell)))))
                                {
                                    fOldOrNew = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // A false verdict is reported through WriteError and scored 0. A pass returns the
            // rule's fltScor.
            if (!fOldOrNew)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }
    }
}
