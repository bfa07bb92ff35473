/*
 * Scores one table-margin step by comparing the expected margin with a table's cell margins on one
 * side. The shared fields strStar, strEnd, strOld and strNew1 are read only after getruler(r) has
 * run. The expected value is scaled into an integer string and checked first against the
 * table-wide default margins. If no default value is found for that side, each cell in a row and
 * column range is checked instead. Every failure calls WriteError with the shared error strings
 * and returns zero; success returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;

using System.Windows;

using DocumentFormat.OpenXml.Packaging;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Validation;
using GalneRa;
using System.Windows.Forms;


namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor only when every margin it compares equals the scaled target, and zero
        /// otherwise.
        /// </summary>
        private float Biaoge_CellMargins(WordprocessingDocument wd, Word_ScorePoint r)//表格间距
        {
            char[] c;
            string[] b;
            string[] a;

            // A missing score point gets zero before any shared field is touched.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);//根据配置传参

            getruler(r);

            // strStar and strEnd each read as table-row-column, so "1-2-3" and "1-4-5" mean table
            // 1, rows 2 to 4, columns 3 to 5.
            c = new char[] { '-' };

            b = ((string)strStar).Split(c);

            a = ((string)strEnd).Split(c);


            // Anything other than exactly three dash-separated parts is rejected, so the indexes
            // b[0..2] and a[0..2] below always exist.
            if (b.Length != 3 || a.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            #region 标记条件

            // The end may not come before the start in any part; equal parts mean a single row or
            // column. Only b[0] picks the table, so a[0] is used just in this check.
            if (Convert.ToInt32(a[0]) < Convert.ToInt32(b[0]) || Convert.ToInt32(a[1]) < Convert.ToInt32(b[1]) || Convert.ToInt32(a[2]) < Convert.ToInt32(b[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            #endregion

            // Stays false unless at least one margin comparison succeeds, so a run that compares
            // nothing ends in zero.
            bool bool_jg = false;

            try
            {
                // When the first marker is not found after the start of strNew1, the second marker
                // is stripped instead; either way the remaining number is then scaled.
                if (((string)strNew1).IndexOf(StringResources.Texts.e8Z2cyNK3(29484)) <= 0)
                {
                    // Convert.ToInt32 rounds to the nearest integer, with halves going to the even
                    // one, so "0.5" gives 0.5 × 567 = 283.5, which becomes "284".
                    strNew1 = Convert.ToInt32(Convert.ToDouble(((string)strNew1).Replace(StringResources.Texts.e8Z2cyNK3(29492), "")) * 567d).ToString();
                }
                else
                {
                    strNew1 = Convert.ToInt32(Convert.ToDouble(((string)strNew1).Replace(StringResources.Texts.e8Z2cyNK3(29484), "")) * 567d).ToString();
                }

                // b[0] is the table number passed to GetTableInDoc2; a null result skips both
                // checks and ends in zero.
                Table _Table = (Table)GetTableInDoc2(wd, Convert.ToInt32(b[0]));

                if (_Table != null)
                {
                    TableProperties tableProperties = _Table.Elements<TableProperties>().FirstOrDefault();

                    if (tableProperties != null)
                    {
                        // When the table has default cell margins and one exists for the chosen
                        // side, that value alone decides the score and no cells are read.
                        TableCellMarginDefault cellMarDefault = tableProperties.Elements<TableCellMarginDefault>().FirstOrDefault();//表格全局

                        if (cellMarDefault != null)
                        {
                            // An unrecognised side leaves strWidth null, so control falls through
                            // to the per-cell check.
                            string strSide = ((string)strOld).Trim();
                            string strWidth = null;

                            if (strSide == StringResources.Texts.e8Z2cyNK3(44690))
                            {
                                strWidth = cellMarDefault.TableCellLeftMargin?.Width?.Value.ToString();
                            }
                            else if (strSide == StringResources.Texts.e8Z2cyNK3(44700))
                            {
                                strWidth = cellMarDefault.TableCellRightMargin?.Width?.Value.ToString();
                            }
                            else if (strSide == StringResources.Texts.e8Z2cyNK3(44710))
                            {
                                strWidth = cellMarDefault.TopMargin?.Width?.Value;
                            }
                            else if (strSide == StringResources.Texts.e8Z2cyNK3(44720))
                            {
                                strWidth = cellMarDefault.BottomMargin?.Width?.Value;
                            }

                            // A mismatch returns zero at once, and a match returns the score
                            // without looking at any row.
                            if (strWidth != null)
                            {
                                if (strWidth != (string)strNew1)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }

                                bool_jg = true;
                                return fltScor;
                            }
                        }
                    }

                    // Per-cell check, reached when no table-wide default value was found for the
                    // side.
                    IEnumerable<TableRow> tr_table = _Table.Elements<TableRow>();

                    if (tr_table != null && tr_table.Count() >= 1)
                    {
                        bool bool_stop = false;

                        // bool_stop ends the outer row loop once the inner column loop breaks on a
                        // missing element.
                        for (int j = Convert.ToInt32(b[1]); j <= Convert.ToInt32(a[1]) && !bool_stop; j++)
                        {
                            for (int r1 = Convert.ToInt32(b[2]); r1 <= Convert.ToInt32(a[2]); r1++)
                            {
                                // Rows and columns are counted from 1. An index past the end makes
                                // ElementAt throw, and the catch turns that into a score of zero.
                                TableRow tr = tr_table.ElementAt(j - 1);
                                if (tr == null)
                                {
                                    bool_stop = true;
                                    break;
                                }

                                IEnumerable<TableCell> tableCell = tr.Elements<TableCell>();
                                if (tableCell == null || tableCell.Count() < 1)
                                {
                                    bool_stop = true;
                                    break;
                                }

                                TableCell tablecell = tableCell.ElementAt(r1 - 1);
                                if (tablecell == null)
                                {
                                    bool_stop = true;
                                    break;
                                }

                                IEnumerable<TableCellProperties> _TableCellProperties = tablecell.Elements<TableCellProperties>();
                                if (_TableCellProperties == null)
                                {
                                    bool_stop = true;
                                    break;
                                }

                                // A cell with no properties makes FirstOrDefault return null, so
                                // Elements throws and the catch returns zero.
                                IEnumerable<TableCellMargin> cellmar = _TableCellProperties.FirstOrDefault().Elements<TableCellMargin>();
                                if (cellmar == null)
                                {
                                    bool_stop = true;
                                    break;
                                }

                                TableCellMargin _TableCellMargin = cellmar.FirstOrDefault();
                                if (_TableCellMargin == null)
                                {
                                    bool_stop = true;
                                    break;
                                }

                                string strSide = ((string)strOld).Trim();
                                string strWidth;

                                if (strSide == StringResources.Texts.e8Z2cyNK3(44690))
                                {
                                    strWidth = _TableCellMargin.LeftMargin.Width.Value;
                                }
                                else if (strSide == StringResources.Texts.e8Z2cyNK3(44700))
                                {
                                    strWidth = _TableCellMargin.RightMargin.Width.Value;
                                }
                                else if (strSide == StringResources.Texts.e8Z2cyNK3(44710))
                                {
                                    strWidth = _TableCellMargin.TopMargin.Width.Value;
                                }
                                else if (strSide == StringResources.Texts.e8Z2cyNK3(44720))
                                {
                                    strWidth = _TableCellMargin.BottomMargin.Width.Value;
                                }
                                else
                                {
                                    // With an unknown side no cell is compared, so bool_jg stays
                                    // false.
                                    continue;
                                }

                                // Every visited cell must match, and the first mismatch ends the
                                // check with zero.
                                if (strWidth != (string)strNew1)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }

                                // The check can still pass if a later cell lacks a margin element
                                // and the scan stops, provided earlier cells matched.
                                bool_jg = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Reached when the table is missing or no cell margin was compared.
            if (bool_jg != true)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            return fltScor;
        }
    }
}
