/*
 * Scores a Word table question by checking cell margins. It validates a start and an end X-Y-Z
 * range read from rule fields, finds element X of the document body as a table, and compares the
 * margin side chosen by strOld with the expected value in strNew1. The table's default cell margin
 * is tried first, and the cells of the range are examined only if it does not match. A match
 * returns fltScor; any failed check, mismatch or exception calls WriteError(strBackError,
 * strError) and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Linq;
namespace GalneRa
{
    internal partial class ClassWordXML
    {
        //--------------------計算表格範圍答案(表格Index ,打開 Word_ScorePoint)-------------
        private float Biaoge_CellMargins(WordprocessingDocument wd , Word_ScorePoint r)
        {
            // Coordinates are written as "X-Y-Z", so splitting on '-' turns "3-1-2" into
            // {"3","1","2"}.
            char[] splitchars = new char[] {'-'}; //設置分隔符
            string[] strStartXYZ, strEnd_xyz;
            bool blnFlag;
            Table tblTemp;//声明Table类的实例
            TableProperties tblProTemp;
            // The rule fields strStar, strEnd, strNew1 and strOld are read only after getruler(r)
            // has run on a non-null rule.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                getruler(r);
            }
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            // Both ends of the range come from the rule as text, so each must split into exactly
            // three parts before any index is used.
            strStartXYZ = strStar.ToString().Split(splitchars);
            strEnd_xyz = strEnd.ToString().Split(splitchars);
            if (strStartXYZ.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (strEnd_xyz.Length != 3)//應為三個數字:Ｘ、Ｙ、Ｚ
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // All six parts must parse as integers; otherwise the Convert.ToInt32 calls below
            // would throw.
            if (!strStartXYZ.Concat(strEnd_xyz).All(p => int.TryParse(p, out _)))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Each coordinate of the start must not exceed the matching end coordinate. For
            // example, "0-1-1" to "0-2-3" passes, but "0-3-1" to "0-2-3" fails on Y.
            if (Convert.ToInt32(strStartXYZ[0]) > Convert.ToInt32(strEnd_xyz[0]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (Convert.ToInt32(strStartXYZ[1]) > Convert.ToInt32(strEnd_xyz[1]))
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (Convert.ToInt32(strStartXYZ[2]) > Convert.ToInt32(strEnd_xyz[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // blnFlag records whether a margin matched and decides the final score.
            blnFlag = false;
            try
            {
                if (strNew1.ToString().CompareTo("$左$") > 0)
                {
                    strNew1 = strNew1.ToString().Replace("$左$", "");
                }
                else
                {
                    strNew1 = strNew1.ToString().Replace("$其他$", "");
                }
                int row , column ;
                // X is a zero-based index into all body children, not only tables. If that child
                // is not a Table, the cast throws and the catch returns 0.
                tblTemp = (Table)wd.MainDocumentPart.Document.Body.ChildElements[ Convert.ToInt32(strStartXYZ[0]) ];
                if (tblTemp != null)
                {
                    // The table-wide default margin is tried first; if it is missing, control
                    // falls through to the per-cell scan.
                    tblProTemp = tblTemp.Elements<TableProperties>().FirstOrDefault();//取表格的屬性
                    if (tblProTemp != null)
                    {
                        TableCellMarginDefault tableCellMarginDefault1 = tblProTemp.Elements<TableCellMarginDefault>().FirstOrDefault() ;//表格緩衝屬性
                        if (tableCellMarginDefault1 != null)
                        {
                            string strNowOld = strOld.ToString().Trim();
                            // strOld picks the side: "$答錯$" means right, "$空$" means top, "$立$"
                            // means bottom and "$左$" means left. Any other value matches nothing
                            // here.
                            if (strNowOld.CompareTo("$答錯$") == 0)
                            {
                                // The width is divided by 567 and compared with strNew1 within
                                // 0.01, so a width of 1134 gives 2.0 and matches an expected "2"
                                // or "2.005".
                                if (tableCellMarginDefault1.TableCellRightMargin != null && Math.Abs(Convert.ToDouble(tableCellMarginDefault1.TableCellRightMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01)
                                {
                                    blnFlag = true;
                                }
                            }
                            else
                            {
                                if (strNowOld.CompareTo("$空$") == 0)
                                {
                                    if (tableCellMarginDefault1.TopMargin != null && Math.Abs(Convert.ToDouble(tableCellMarginDefault1.TopMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01)
                                    {
                                        blnFlag = true;
                                    }
                                }
                                else
                                {
                                    if (strNowOld.CompareTo("$立$") == 0)
                                    {
                                        if (tableCellMarginDefault1.BottomMargin != null && Math.Abs(Convert.ToDouble(tableCellMarginDefault1.BottomMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01)
                                        {
                                            blnFlag = true;
                                        }
                                    }
                                    else
                                    {
                                        if (strNowOld.CompareTo("$左$") == 0)
                                        {
                                            if (tableCellMarginDefault1.TableCellLeftMargin != null && Math.Abs(Convert.ToDouble(tableCellMarginDefault1.TableCellLeftMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01)
                                            {
                                                blnFlag = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The per-cell scan runs only when the table default did not match, so a
                    // matching default alone earns the score.
                    if (!blnFlag)
                    {
                        IEnumerable<TableRow> rows = tblTemp.Elements<TableRow>();
                        if (rows != null && rows.Count() >= 1) // 表格存在row
                        {
                            bool blnStop = false;
                            // Y and Z are one-based, hence the row - 1 and column - 1 below. A row
                            // or column past the end makes ElementAt throw, which the catch turns
                            // into 0.
                            row = Convert.ToInt32(strStartXYZ[1]);
                            while (!blnStop && row <= Convert.ToInt32(strEnd_xyz[1]))
                            {
                                TableRow tbr1 = rows.ElementAt(row - 1);//表格內容的item的index(行列)
                                if (tbr1 == null)
                                {
                                    break;
                                }
                                IEnumerable<TableCell> cells = tbr1.Elements<TableCell>();
                                if (cells == null || cells.Count() < 1)
                                {
                                    break;
                                }
                                // The column restarts at the start Z for every row, so the scan
                                // covers the whole rectangle from (Y,Z) to (Y',Z').
                                column = Convert.ToInt32(strStartXYZ[2]);
                                while (column <= Convert.ToInt32(strEnd_xyz[2]))
                                {
                                    TableCell tbc1 = cells.ElementAt(column - 1);//表格內容的item的單元格x y z
                                    if (tbc1 == null)
                                    {
                                        blnStop = true;
                                        break;
                                    }
                                    IEnumerable<TableCellProperties> tcp1 = tbc1.Elements<TableCellProperties>();//單元格屬性
                                    if (tcp1 == null)
                                    {
                                        blnStop = true;
                                        break;
                                    }
                                    // If a cell has no TableCellProperties, FirstOrDefault yields
                                    // null and the call throws, ending in the catch and a score of
                                    // 0.
                                    IEnumerable<TableCellMargin> b2 = tcp1.FirstOrDefault().Elements<TableCellMargin>();//表格緩衝屬性
                                    if (b2 == null)
                                    {
                                        blnStop = true;
                                        break;
                                    }
                                    TableCellMargin tablecellmargin1 = b2.FirstOrDefault();
                                    // A cell without a TableCellMargin stops the whole scan, not
                                    // just this row. blnFlag keeps the value earned by earlier
                                    // cells, so the result depends on whether a previous cell
                                    // already matched.
                                    if (tablecellmargin1 == null)
                                    {
                                        blnStop = true;
                                        break;
                                    }
                                    // The side is chosen the same way as for the table default,
                                    // but here each examined cell must match or the method fails
                                    // at once.
                                    string strCellOld = strOld.ToString().Trim();
                                    if (strCellOld.CompareTo("$答錯$") == 0)
                                    {
                                        // A cell also matches when its raw width text equals
                                        // strNew1 exactly, e.g. width "567" against an expected
                                        // "567". If RightMargin is absent, the property access
                                        // throws and the catch returns 0.
                                        if (Math.Abs(Convert.ToDouble(tablecellmargin1.RightMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01
                                            || tablecellmargin1.RightMargin.Width.Value == Convert.ToString(strNew1))
                                        {
                                            blnFlag = true;
                                        }
                                        else
                                        {
                                            // The first mismatching cell fails the whole question;
                                            // cells after it are not checked.
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else
                                    {
                                        // The top side uses the same test, accepting either the
                                        // divided value within 0.01 or the exact width text.
                                        if (strCellOld.CompareTo("$空$") == 0)
                                        {
                                            if (Math.Abs(Convert.ToDouble(tablecellmargin1.TopMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01
                                                || tablecellmargin1.TopMargin.Width.Value == Convert.ToString(strNew1))
                                            {
                                                blnFlag = true;
                                            }
                                            else
                                            {
                                                WriteError(strBackError, strError);
                                                return 0;
                                            }
                                        }
                                        else
                                        {
                                            // The bottom side uses the same test; if BottomMargin
                                            // is missing, the access throws into the catch.
                                            if (strCellOld.CompareTo("$立$") == 0)
                                            {
                                                if (Math.Abs(Convert.ToDouble(tablecellmargin1.BottomMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01
                                                    || tablecellmargin1.BottomMargin.Width.Value == Convert.ToString(strNew1))
                                                {
                                                    blnFlag = true;
                                                }
                                                else
                                                {
                                                    WriteError(strBackError, strError);
                                                    return 0;
                                                }
                                            }
                                            else
                                            {
                                                // For an unrecognised strOld, none of these branches
                                                // run, the cell is skipped and blnFlag stays as it
                                                // was.
                                                if (strCellOld.CompareTo("$左$") == 0)
                                                {
                                                    if (Math.Abs(Convert.ToDouble(tablecellmargin1.LeftMargin.Width.Value) / 567 - Convert.ToDouble(strNew1)) < 0.01
                                                        || tablecellmargin1.LeftMargin.Width.Value == Convert.ToString(strNew1))
                                                    {
                                                        blnFlag = true;
                                                    }
                                                    else
                                                    {
                                                        WriteError(strBackError, strError);
                                                        return 0;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // After the last column, control returns to the outer loop for
                                    // the next row, unless blnStop was set.
                                    column++ ;
                                }
                                row++;
                            }//While 結尾
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised while looking up the table, rows, cells or margins, or
                // while parsing strNew1, lands here and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }
            // blnFlag is true only if the default margin matched, or at least one cell matched and
            // none mismatched before the scan ended.
            if (blnFlag)
                return fltScor;
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
