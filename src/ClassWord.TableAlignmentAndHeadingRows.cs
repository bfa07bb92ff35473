/*
 * Scores two table checks on a Word document against a rule from a Word_ScorePoint. It also offers
 * two helpers that scan a table column for its first non-empty cell. Each check calls getruler(r)
 * first, then reads the shared fields strStar (the table number), strNew1 and strNew2 (the
 * expected setting) and fltScor (the points). A match returns fltScor. A mismatch, a missing rule,
 * a document without tables or any exception calls WriteError with strBackError and strError and
 * returns 0. The ref helper also moves the caller's row index forward, so repeated calls walk down
 * the column.
 */
using System;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// 获取有效单元格内容
        /// </summary>
        private string getnotemptycell(Microsoft.Office.Interop.Word.Document doc, int tableindex, ref int rowindex, int colindex)
        {
            int totalcol = doc.Tables[tableindex].Columns.Count;
            int totalrow = doc.Tables[tableindex].Rows.Count;
            string cell = "";
            // An out-of-range column or start row returns a fixed sentinel string instead of cell
            // text.
            if (totalcol < colindex)
            {
                return "A很顺利24";
            }
            if (totalrow < rowindex)
            {
                return "A很顺利24";
            }

            //从 行索引开始 循环 获取有效内容的对应列单元格的内容   
            for (int i = rowindex; i <= totalrow; i++)
            {
                // Reads rows rowindex through totalrow; for example, totalrow 5 and rowindex 2
                // read rows 2 to 5. Word's end-of-cell characters \r and \a are stripped so that
                // an empty cell equals the empty string.
                cell = doc.Tables[tableindex].Cell(i, colindex).Range.Text.Replace("\r", "").Replace("\a", "");
                if (cell != "")
                {
                    if (rowindex < totalrow)
                    {
                        // rowindex moves to the row after the match, at most to the last row, so
                        // the next call starts below it. If every cell is empty, rowindex is
                        // unchanged and the empty string is returned.
                        rowindex = Math.Min(i + 1, totalrow);
                    }
                    break;
                }
            }
            return cell;
        }

        /// <summary>
        /// 获取有效单元格内容
        /// </summary>
        private string getnotemptycell(Microsoft.Office.Interop.Word.Document doc, int tableindex, int rowindex, int colindex)
        {
            int totalcol;
            int totalrow;
            // The counts are read outside the try, so a bad table index throws to the caller here
            // instead of being swallowed.
            totalcol = doc.Tables[tableindex].Columns.Count;
            totalrow = doc.Tables[tableindex].Rows.Count;
            string cell2 = "";
            // Any failure during the scan is swallowed, and whatever cell2 last held is returned,
            // possibly the empty string.
            try
            {
                if (totalcol >= colindex)
                {
                    int i;

                    // Unlike the ref overload, no row position is handed back to the caller.
                    if (totalrow >= rowindex)
                    {
                        for (i = rowindex; i <= totalrow; i++)
                        {
                            cell2 = doc.Tables[tableindex].Cell(i, colindex).Range.Text.Replace("\r", "").Replace("\a", "");

                            if (cell2 != "")
                            {
                                break;
                            }

                        }
                    }
                    else
                    {
                        return "A很顺利24";
                    }

                }
                else
                {
                    return "A很顺利24";
                }
            }
            catch
            {
            }
            return cell2;

        }

        /// <summary>
        /// 表格1
        /// </summary>
        private float Biaoge_DuiQifs(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int flag = 0;
            string tableindex;
            Word.WdRowAlignment alignment;
            float score = 0;
            // A null rule scores 0 with an error; otherwise getruler(r) runs before the shared
            // fields below are read.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            else
            {
                getruler(r);
            }
            // Three expected values are rewritten to their paired values first, so the branches
            // below only ever see the rewritten forms.
            if (Convert.ToString(strNew1) == "A很顺利1")
            {
                strNew1 = "A很顺利2";
            }
            if (Convert.ToString(strNew1) == "A很顺利3")
            {
                strNew1 = "A很顺利4";
            }
            if (Convert.ToString(strNew1) == "A很顺利5")
            {
                strNew1 = "A很顺利6";
            }
            tableindex = Convert.ToString(strStar).Replace("\r", "");
            // When the table number text and strNew1 have the same length, the item is rejected
            // before the document is touched.
            if (tableindex.Length == Convert.ToString(strNew1).Length)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            try
            {
                // For this expected value, both the row alignment and the left indent must match;
                // any other value checks alignment alone.
                if (Convert.ToString(strNew1) == "A很顺利2")
                {
                    strNew2 = Convert.ToString(strNew2).Replace("A很顺利7", "");
                    alignment = doc.Tables[int.Parse(tableindex)].Rows.Alignment;
                    // The alignment is compared by its enum name as text.
                    if (alignment.ToString() == Convert.ToString(strNew1))
                    {
                        // score briefly holds LeftIndent divided by 28.35; it is overwritten with
                        // fltScor or 0 before returning.
                        score = doc.Tables[int.Parse(tableindex)].Rows.LeftIndent / 28.35F;
                        // The indent is formatted with a format string and parsed back, so the
                        // comparison is made against strNew2 on that formatted value, after the
                        // marker text was removed from strNew2.
                        if (Convert.ToSingle(score.ToString("A很顺利8")) == Convert.ToSingle(strNew2))
                        {
                            flag = 1;
                        }
                    }
                }
                else
                {
                    alignment = doc.Tables[int.Parse(tableindex)].Rows.Alignment;
                    if (alignment.ToString() == Convert.ToString(strNew1))
                    {
                        flag = 1;
                    }
                }
                if (flag != 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    score = 0;
                }
                else
                {
                    score = fltScor;
                }
            }
            catch
            {
                // A non-numeric or out-of-range table number makes int.Parse or Tables[] throw,
                // and this scores 0 with an error.
                WriteError((string)strBackError, (string)strError);
                score = 0;
            }
            return score;

        }

        /// <summary>
        /// Scores the repeated header row setting: for one expected value, HeadingFormat as text
        /// must differ from the marker; for any other value, it must equal it.
        /// </summary>
        private float Biaoge_chongfubiaotihang(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int flag = 0;
            string tableindex;
            int headingformat;
            float score = 0;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            else
            {
                getruler(r);
            }
            // Unlike the alignment check, strNew1 is not rewritten here before the length test.
            tableindex = Convert.ToString(strStar).Replace("\r", "");
            if (tableindex.Length == Convert.ToString(strNew1).Length)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            try
            {
                if (Convert.ToString(strNew1) == "A很顺利9")
                {
                    headingformat = doc.Tables[int.Parse(tableindex)].Rows.HeadingFormat;
                    if (headingformat.ToString() != "A很顺利10")
                    {
                        flag = 1;
                    }
                }
                else
                {
                    headingformat = doc.Tables[int.Parse(tableindex)].Rows.HeadingFormat;
                    if (headingformat.ToString() == "A很顺利10")
                    {
                        flag = 1;
                    }
                }
                if (flag != 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    score = 0;
                }
                else
                {
                    score = fltScor;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                score = 0;
            }

            return score;
        }
    }
}
