/*
 * Scores one score point against a Word document by taking a rectangular cell range and an
 * alignment type from shared fields, then checking each cell's vertical alignment and
 * first-paragraph justification against the pair expected for that type. The range comes as two
 * dash-separated triples: a table number, a row and a column, all 1-based. The shared fields are
 * read only after getruler has run on the score point. Every failure path calls WriteError with
 * the shared error fields and returns 0. Otherwise fltScor is returned once the scan ends with its
 * success flag set.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 检查给定单元格区域内各单元格的垂直对齐方式和段落对齐方式
        /// </summary>
        /// <param name="wd">要操作的WORD</param>
        /// <param name="r">要操作的评分点</param>
        /// <returns>对齐正确返回该评分点分值，否则返回0</returns>
        private float Biaoge_DanYuanGedq(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // With no score point there is nothing to read, so the error is logged and nothing is
            // scored.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // strStar, strEnd, strNew1 and fltScor are only read after this call, so it must stay
            // ahead of them.
            getruler(r);

            char[] c = { '-' };
            // Both triples must split into exactly three integers. For example, "1-2-3" to "1-4-5"
            // means table 1, rows 2 to 4 and columns 3 to 5.
            string[] itemMianjika = strStar.Split(c);//先使用-分割
            string[] itemWeizhi = strEnd.Split(c);

            if (itemMianjika.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // The All check runs TryParse on all six parts, so the Convert.ToInt32 calls below
            // cannot meet a non-numeric part.
            if (itemWeizhi.Length != 3 || !itemMianjika.Concat(itemWeizhi).All(s => { int n; return Int32.TryParse(s, out n); }))
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // Each end number must be at least its start number. Equal values give a single table,
            // row or column, while a smaller end rejects the range.
            int iWeizhi_nruler1 = Convert.ToInt32(itemWeizhi[0]);
            int iMianji_nruler1 = Convert.ToInt32(itemMianjika[0]);
            if (iWeizhi_nruler1 < iMianji_nruler1)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            int iWeizhi_ruler2 = Convert.ToInt32(itemWeizhi[1]);
            int iMianji_ruler2 = Convert.ToInt32(itemMianjika[1]);
            if (iWeizhi_ruler2 < iMianji_ruler2)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            int iWeizhi_ruler3 = Convert.ToInt32(itemWeizhi[2]);
            int iMianji_ruler3 = Convert.ToInt32(itemMianjika[2]);
            if (iWeizhi_ruler3 < iMianji_ruler3)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            bool st = false;
            try
            {
                // Only the start triple's table number picks the table. The end triple's table
                // number is only checked for order.
                Table t = (Table)GetTableInDocument(wd, iMianji_nruler1);
                DocumentFormat.OpenXml.Wordprocessing.JustificationValues zhongxin;
                string ds;

                if (t != null)
                {
                    IEnumerable<TableRow> rows = t.Elements<TableRow>();
                    // A missing table or one without rows leaves st false, so the check below
                    // scores 0.
                    if ((rows != null) && (rows.Count() >= 1))
                    {
                        bool bStop = false;
                        // bStop lets a stop raised in the inner column loop also end this row
                        // loop.
                        for (int i = iMianji_ruler2; (i <= iWeizhi_ruler2) && !bStop; i++)
                        {
                            // ElementAt takes a 1-based index here. A row or column beyond the
                            // table makes it throw, and the catch then returns 0.
                            TableRow row = rows.ElementAt(i - 1);
                            if (row == null)
                            {
                                break;
                            }

                            IEnumerable<TableCell> cells = row.Elements<TableCell>();
                            if ((cells == null) || (cells.Count() < 1))
                            {
                                break;
                            }

                            // Columns are taken from each row's own cells, so rows with fewer
                            // cells than the range end in the catch.
                            for (int j = iMianji_ruler3; j <= iWeizhi_ruler3; j++)
                            {
                                TableCell cell = cells.ElementAt(j - 1);
                                if (cell == null)
                                {
                                    bStop = true;
                                    break;
                                }

                                IEnumerable<Paragraph> Paragraphs = cell.Elements<Paragraph>();
                                if (Paragraphs == null)
                                {
                                    bStop = true;
                                    break;
                                }

                                // Only the cell's first paragraph is judged for justification.
                                Paragraph p = Paragraphs.FirstOrDefault();
                                if (p == null)
                                {
                                    // A cell with no paragraph clears any earlier success and
                                    // stops both loops, so the result is 0.
                                    st = false;
                                    bStop = true;
                                    break;
                                }

                                // A cell without TableCellProperties throws here and ends in the
                                // catch with 0.
                                IEnumerable<TableCellVerticalAlignment> vAligns = cell.TableCellProperties.Elements<TableCellVerticalAlignment>();
                                if (vAligns == null)
                                {
                                    bStop = true;
                                    break;
                                }

                                // Only the first vertical-alignment element counts. It may be
                                // absent, which is handled after the expected values are chosen.
                                TableCellVerticalAlignment vAlign = vAligns.FirstOrDefault();

                                // The trimmed type string from strNew1 selects the expected
                                // vertical alignment and justification text. It is compared with
                                // the same resource strings on every cell.
                                string strType = (string)TrimString(strNew1);
                                string strVAlign;
                                string strJustify;

                                if (strType == StringResources.Literals.GetString(41786))
                                {
                                    strVAlign = StringResources.Literals.GetString(40802);
                                    strJustify = StringResources.Literals.GetString(11354);
                                }
                                else if (strType == StringResources.Literals.GetString(41842))
                                {
                                    strVAlign = StringResources.Literals.GetString(11316);
                                    strJustify = StringResources.Literals.GetString(11354);
                                }
                                else if (strType == StringResources.Literals.GetString(41800))
                                {
                                    strVAlign = StringResources.Literals.GetString(40802);
                                    strJustify = StringResources.Literals.GetString(11342);
                                }
                                else if (strType == StringResources.Literals.GetString(41814))
                                {
                                    strVAlign = StringResources.Literals.GetString(11316);
                                    strJustify = StringResources.Literals.GetString(40870);
                                }
                                else if (strType == StringResources.Literals.GetString(11124))
                                {
                                    // With strVAlign null, the vertical-alignment test below is
                                    // skipped for this type.
                                    strVAlign = null;  //只检查段落对齐
                                    strJustify = StringResources.Literals.GetString(40802);
                                }
                                else if (strType == StringResources.Literals.GetString(41728))
                                {
                                    strVAlign = StringResources.Literals.GetString(11332);
                                    strJustify = StringResources.Literals.GetString(40870);
                                }
                                else if (strType == StringResources.Literals.GetString(41770))
                                {
                                    strVAlign = StringResources.Literals.GetString(40802);
                                    strJustify = StringResources.Literals.GetString(40870);
                                }
                                else if (strType == StringResources.Literals.GetString(40790))
                                {
                                    strVAlign = null;  //只检查段落对齐
                                    strJustify = StringResources.Literals.GetString(40836);
                                }
                                else if (strType == StringResources.Literals.GetString(41744))
                                {
                                    strVAlign = StringResources.Literals.GetString(11332);
                                    strJustify = StringResources.Literals.GetString(40802);
                                }
                                else if (strType == StringResources.Literals.GetString(41830))
                                {
                                    strVAlign = StringResources.Literals.GetString(11316);
                                    strJustify = StringResources.Literals.GetString(40802);
                                }
                                else if (strType == StringResources.Literals.GetString(41756))
                                {
                                    strVAlign = StringResources.Literals.GetString(11332);
                                    strJustify = StringResources.Literals.GetString(11354);
                                }
                                else if (strType == StringResources.Literals.GetString(5602))
                                {
                                    strVAlign = StringResources.Literals.GetString(40802);
                                    strJustify = StringResources.Literals.GetString(40802);
                                }
                                else
                                {
                                    // A type that matches none of the known resource strings makes
                                    // the whole point score 0.
                                    WriteError(strBackError, strError);
                                    return 0.0f;
                                }

                                // The expected strings are compared with the enum names produced
                                // by ToString on the document's values.
                                if (strVAlign != null)
                                {
                                    // A cell with no vertical alignment set is skipped entirely.
                                    // Its justification is not checked and it does not set st.
                                    if (vAlign == null || vAlign.Val == null)
                                    {
                                        continue;
                                    }

                                    // A single cell whose vertical alignment differs fails the
                                    // whole range at once.
                                    ds = vAlign.Val.Value.ToString();
                                    if (ds != strVAlign)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                }

                                // A paragraph with no justification is treated as Left, so its
                                // enum name is compared like any explicit value.
                                zhongxin = (p.ParagraphProperties?.Justification?.Val != null) ? p.ParagraphProperties.Justification.Val.Value : JustificationValues.Left;
                                if (zhongxin.ToString() != strJustify)
                                {
                                    WriteError(strBackError, strError);
                                    return 0.0f;
                                }

                                // st only marks that this cell passed. Any later mismatch still
                                // returns 0 straight away.
                                st = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the scan, such as an out-of-range row or cell, yields 0 and not
                // a partial score.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // st stays false when no cell was fully checked, for example when every cell lacked a
            // vertical alignment or the table was missing.
            if (!st)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // The full value of the score point is awarded. No partial credit is given per cell.
            return fltScor;
        }
    }
}
