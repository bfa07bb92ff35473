/*
 * Scores two table checks on an open Word document through the interop object model, each
 * returning the point's score on success and 0 after WriteError otherwise. Both methods first call
 * getruler with the score point, then read rule fields shared by the class. strStar gives a
 * 1-based table index. In the border check, strNew1 holds the required style. In the sort check,
 * strEnd gives the header row, strOld the header text, strNew1 the value kind and strNew2 the
 * direction. Any exception inside the main body is caught and turned into a failed point.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using GalneRa;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Checks that all four outer borders of a table's first row have the required line style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Biaotibkxx(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // A null score point fails at once, so getruler always runs before any rule field is
            // read.
            if (r != null) getruler(r);
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // The break means this loop body runs once and acts as a single guard for a document
            // with no tables.
            while (2 != 0)
            {
                if (doc.Tables.Count < 1) //word没有详细表格
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                break;
            }
            // Title strings and strLineStyle are parallel arrays of 25 entries, and the loop below
            // relies on both having that length.
            string[] strTitle = new string[] {
                "表1-1 报告编号：","表1-2 报告编号：","表1-3 报告编号：","表1-4 报告编号：","表1-5 报告编号：","表1-6 报告编号：","表1-7 报告编号：","表1-8 报告编号：",
                "表1-9 报告编号：","表1-10 报告编号：","表2-1","表3-1","表3-2","表3-3","表3-4","表3-5","表3-6","表3-7","表3-8","表3-9","表3-10","表3-11","表4-1 报告编号：",
                "表4-2 报告编号：","表4-3 报告编号："};
            string[] strLineStyle = new string[] {
                "","","","","","","","","","","","","","","","","","","","","","","","",""};

            // When strNew1 equals a title, for example "表1-3 报告编号：" at index 2, it is replaced by
            // strLineStyle[2]; when nothing matches, strNew1 keeps its value.
            for (int i = 0; i < 25; i++)
            {
                if (Convert.ToString(strNew1).Equals(strTitle[i]))
                {
                    strNew1 = strLineStyle[i];
                    break;
                }
            }

            try
            {
                // strStar with carriage returns removed is the 1-based table index, so "2\r"
                // becomes "2" and selects doc.Tables[2].
                string strTitle1 = Convert.ToString(strStar);
                strTitle1 = strTitle1.Replace("\r", "");

                float fltScorNw = 0;

                if (strTitle1.Length == Convert.ToString(strNew1).Length)
                {
                    WriteError((string)strBackError, (string)strError);
                    return fltScorNw;
                }

                //确定表格的位置
                if (doc.Tables[Convert.ToInt32(strTitle1)].Rows[1].Borders[WdBorderType.wdBorderTop].LineStyle.ToString().Equals(strNew1) &&
                    doc.Tables[Convert.ToInt32(strTitle1)].Rows[1].Borders[WdBorderType.wdBorderBottom].LineStyle.ToString().Equals(strNew1) &&
                    doc.Tables[Convert.ToInt32(strTitle1)].Rows[1].Borders[WdBorderType.wdBorderLeft].LineStyle.ToString().Equals(strNew1) &&
                    doc.Tables[Convert.ToInt32(strTitle1)].Rows[1].Borders[WdBorderType.wdBorderRight].LineStyle.ToString().Equals(strNew1))
                {
                    // Reached only when the LineStyle of the top, bottom, left and right borders
                    // all convert to text equal to strNew1; a single mismatch falls to the else
                    // branch.
                    fltScorNw = fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScorNw = 0;
                }
                return fltScorNw;
            }
            catch
            {
                // Covers a non-numeric index, an index outside the table collection, and any
                // interop failure.
                WriteError((string)strBackError, (string)strError);
                float fltScorNw = 0;
                return fltScorNw;
            }

        }

        /// <summary>
        /// Checks that the column whose header cell matches strOld is ordered by strNew1's kind in
        /// strNew2's direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Paixu(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            string h;
            // h is read after getruler runs, so it holds this point's strStar.
            if (r != null) getruler(r);
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            h = Convert.ToString(strStar);
            h = h.Replace("\r", "");
            while (2 != 0)
            {
                if (doc.Tables.Count < 1) //word没有详细表格
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                break;
            }

            // The point fails unless removing carriage returns shortened h.
            if (h.Length == Convert.ToString(strStar).Length)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            try
            {
                int m = Convert.ToInt32(h);
                float fltScorNw = 0;
                string ss = "";
                int row = 0, tab = 1;
                string st1 = "";
                double dobS = 0, dobOld = 0;
                tab = m;
                row = doc.Tables[tab].Rows.Count; //表格的总行数
                int iCol = doc.Tables[tab].Columns.Count; // 表格的总列数
                // Tables with fewer than three rows get full marks without any comparison.
                if (row < 3)
                {
                    fltScorNw = fltScor;
                    return fltScorNw;
                }

                int iHead = Convert.ToInt32(strEnd);
                int iSort = 0;
                for (int i = 1; i <= iCol; i++)
                {
                    // Searches header row iHead from column 1 and takes the first cell whose text,
                    // without "\r", equals strOld.
                    if (Convert.ToString(doc.Tables[tab].Cell(iHead, i).Range.Text.Replace("\r", "")).Equals(strOld))
                    {
                        iSort = i;
                        break;
                    }
                }
                if (iSort == 0)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                ss = "";
                // st1 always holds the previous non-empty value and ss the current one, so each
                // pass compares a neighbouring pair.
                st1 = getnotemptycell(doc, tab, iHead + 1, iSort);
                dobOld = 0;
                dobS = 0;
                // i runs up to row, so the last row is also fetched as a new value.
                for (int i = iHead + 2; i <= row; i++)
                {
                    ss = st1.Replace("\r", "");
                    // An empty value makes Substring throw, which the catch turns into a failed
                    // point.
                    if (ss.Substring(ss.Length - 1, 1).Equals("'") || ss.Substring(ss.Length - 1, 1).Equals("\r"))
                    {
                        ss = ss.Substring(0, ss.Length - 1);
                    }
                    // Only the copy iRow is passed by ref, so getnotemptycell cannot move the loop
                    // index i.
                    int iRow = i;
                    st1 = getnotemptycell(doc, tab, ref iRow, iSort);
                    if (st1.Substring(st1.Length - 1, 1).Equals("'") || st1.Substring(st1.Length - 1, 1).Equals("\r"))
                    {
                        st1 = st1.Substring(0, st1.Length - 1);
                    }

                    string dk = Convert.ToString(strNew1);
                    if (dk.Equals("浓度"))
                    {
                        dobOld = Convert.ToDouble(ss);
                        dobS = Convert.ToDouble(st1.Replace("\r", ""));
                    }
                    else if (dk.Equals("日期"))
                    {
                        // Dates compare as ticks, so a later date gives a larger number.
                        DateTime dt = Convert.ToDateTime(ss);
                        dobOld = dt.Ticks;
                        dt = Convert.ToDateTime(st1.Replace("\r", ""));
                        dobS = dt.Ticks;
                    }
                    else if (dk.Equals("") || dk.Equals(""))
                    {
                        // Text compares with string.Compare: "显示标识" needs ss not greater than st1
                        // (ascending), and "显示测试值" needs ss not less than st1.
                        if (Convert.ToString(strNew2).Equals("显示标识"))
                        {
                            if (string.Compare(ss, st1) > 0)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                        else if (Convert.ToString(strNew2).Equals("显示测试值"))
                        {
                            if (string.Compare(ss, st1) < 0)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }

                    if (dk.Equals("浓度") || dk.Equals("日期"))
                    {
                        if (Convert.ToString(strNew2).Equals("显示标识"))
                        {
                            // For "显示标识" a smaller next value fails, e.g. 5 then 3; for "显示测试值" a
                            // larger next value fails.
                            if (dobS < dobOld)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                        else if (Convert.ToString(strNew2).Equals("显示测试值"))
                        {
                            if (dobS > dobOld)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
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
            // Reached only when every compared pair kept the required order.
            return fltScor;
        }
    }
}
