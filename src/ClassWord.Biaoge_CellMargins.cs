/*
 * Checks whether every cell in a block of a submitted document's tables has the chosen padding
 * side inside a narrow band around an expected value, and returns the item's score or zero.
 * Biaoge_CellMargins calls getruler and then reads shared fields of ClassWord. strStar and strEnd
 * give the first and last table-row-column triple. strOld picks the padding side, strNew1 picks
 * which pair of divisors applies, and strNew2 is the expected value. Every failing path goes
 * through WriteError with strBackError and strError and yields 0, whether the settings are bad or
 * a Word call throws.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// 表格格式判定
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="r">如果 r不为 null 则调整ruler</param>
        /// <returns></returns>
        private float Biaoge_CellMargins(Document doc, Word_ScorePoint r)
        {
            // Hold the '-'-separated parts of strStar and strEnd once they are split.
            string[] val = null;
            string[] array = null;
            // Starts true and is only ever set to false, so one failing cell fails the whole item
            // even if every other cell passes.
            bool flag = true;
            // A null r ends the check with zero before getruler runs.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Runs before any table is read, and the fields read below are used only after this
            // call.
            getruler(r);
            // With no tables in the document nothing can be checked, so the item scores zero.
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            char[] strSeparator = new char[1]
            {
                '-'
            };
            // Both ends must read as table-row-column. For example, "1-2-1" to "1-3-2" covers
            // table 1, rows 2 to 3, columns 1 to 2, which is four cells.
            val = ((string)strStar).Split(strSeparator);
            array = ((string)strEnd).Split(strSeparator);
            // Any other number of parts, such as "1-2", fails the item before Word is touched.
            if (val.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (array.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Each part of the end triple must be at least the matching start part. Equal parts
            // are allowed, so identical start and end strings check a single cell.
            int s0, s1, s2, e0, e1, e2;
            if (!int.TryParse(val[0], out s0) || !int.TryParse(val[1], out s1) || !int.TryParse(val[2], out s2) || !int.TryParse(array[0], out e0) || !int.TryParse(array[1], out e1) || !int.TryParse(array[2], out e2) || e0 < s0 || e1 < s1 || e2 < s2)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // From here on, any exception scores zero through the catch below. That covers a table
            // or cell index outside the document's collections and a strNew2 that does not parse
            // as a number.
            try
            {
                // Word's Tables collection and Cell(row, column) are 1-based, so the indices in
                // strStar and strEnd count from 1. The loops do not stop early after a failing
                // cell.
                for (int l = int.Parse(val[0]); l <= int.Parse(array[0]); l++)
                {
                    for (int m = int.Parse(val[1]); m <= int.Parse(array[1]); m++)
                    {
                        // A strOld that matches none of the four cases leaves flag untouched for
                        // that cell, so it passes.
                        for (int n = int.Parse(val[2]); n <= int.Parse(array[2]); n++)
                        {
                            float num2;
                            // When strNew1 is "行高", a cell passes when padding/28.5 is at most
                            // strNew2 and padding/28 is at least strNew2, so padding must lie
                            // between 28 and 28.5 times the expected value.
                            if ("行高" == (string)strNew1)
                            {
                                switch ((string)strOld)
                                {
                                    case "上边距":
                                        // This case reads TopPadding. The three cases below repeat
                                        // the same two tests on BottomPadding, LeftPadding and
                                        // RightPadding.
                                        num2 = doc.Tables[l].Cell(m, n).TopPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28.5);
                                        // Upper bound test. For an expected value of 1, padding
                                        // 28.8 gives 28.8/28.5, about 1.011, which is above 1 and
                                        // fails. The break then only leaves the switch, so the
                                        // lower test is skipped and the loops go on.
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        // Lower bound test on a fresh read with the smaller
                                        // divisor. Padding 27.9 passes the upper test (about
                                        // 0.979) but gives about 0.996 here, which is below 1 and
                                        // fails. Padding 28.2 gives about 0.989 and then 1.007, so
                                        // it passes.
                                        num2 = doc.Tables[l].Cell(m, n).TopPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                    case "下边距":
                                        num2 = doc.Tables[l].Cell(m, n).BottomPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).BottomPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                    case "左边距":
                                        num2 = doc.Tables[l].Cell(m, n).LeftPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).LeftPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                    case "右边距":
                                        num2 = doc.Tables[l].Cell(m, n).RightPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).RightPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(28);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                // Any strNew1 other than "行高" uses the divisors 10.5 and 10
                                // instead, with the same two tests.
                                switch ((string)strOld)
                                {
                                    case "上边距":
                                        num2 = doc.Tables[l].Cell(m, n).TopPadding;
                                        // A cell passes when padding lies between 10 and 10.5
                                        // times strNew2. For example, an expected value of 0.5
                                        // accepts padding from 5 to 5.25, while 5.3 gives about
                                        // 0.505 here and fails.
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).TopPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                    case "下边距":
                                        num2 = doc.Tables[l].Cell(m, n).BottomPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).BottomPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                    case "左边距":
                                        num2 = doc.Tables[l].Cell(m, n).LeftPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).LeftPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                    case "右边距":
                                        num2 = doc.Tables[l].Cell(m, n).RightPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10.5);
                                        if (Convert.ToSingle(num2.ToString("")) > Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                            break;
                                        }
                                        num2 = doc.Tables[l].Cell(m, n).RightPadding;
                                        num2 = Convert.ToSingle(num2.ToString()) / Convert.ToSingle(10);
                                        if (Convert.ToSingle(num2.ToString("")) < Convert.ToSingle(strNew2.ToString()))
                                        {
                                            flag = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // Reached only after every cell in the block has been visited. One false result
                // anywhere logs the error and scores zero.
                if (!flag)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // Full score only; partial credit is never given for a partly correct block.
                return fltScor;
            }
            catch
            {
                // The exception itself is discarded. The caller sees the same logged error and
                // zero as for a padding outside the band.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }
    }
}
