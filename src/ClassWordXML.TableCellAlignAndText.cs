/*
 * Grades table-cell score points in a candidate's Word document. Each check calls getruler on the
 * score point, then splits the start and end range strings on '-' into three numeric parts. It
 * rejects a range whose end part is smaller than its start part, looks cells up through
 * GetTableCell, and compares what it finds with the expected values. A match returns fltScor. A
 * null score point, a malformed range, a mismatch or an exception returns 0. Every one of these
 * zero results except the null case in Biaoge_wenzi also calls WriteError with strBackError and
 * strError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 文字/表格删改比对
        /// <summary>
        /// Passes when at least one cell in the rectangular block has a vertical alignment whose
        /// enum member name equals strNew1. Cells without properties or alignment are skipped
        /// rather than failed. For a start of 1-2-1 and an end of 1-3-2, GetTableCell is asked for
        /// (1,2,1), (1,2,2), (1,3,1) and (1,3,2), with the first part held fixed.
        /// </summary>
        public float CheckAppointedTableCellVerticalAlignment(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool blnRight = false;
            float sngScore = 0;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // strStar, strEnd, strNew1 and fltScor are all read only after getruler(r), so
                // keep this call first.
                getruler(r);
                string[] strTemp, strTemp2;
                char[] splitSign = new char[] { '-' };
                // The range strings must split into exactly three '-'-separated parts, as in
                // 1-2-3; any other count fails the point.
                strTemp = strStar.ToString().Split(splitSign);
                int i = 0;
                int j = 0;
                TableVerticalAlignmentValues a;
                strTemp2 = strEnd.ToString().Split(splitSign);

                // 题目要求编辑的表格、第几行出现问题，如果不存在，则返回0；
                if (strTemp.Length != 3 || strTemp2.Length != 3)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // Each end part must be at least its start part. Int32.Parse throws on a
                    // non-numeric part, and the outer catch turns that into an error and 0. The
                    // end's first part is only checked here, because the loops always use the
                    // start's first part.
                    if (Int32.Parse(strTemp2[0]) < Int32.Parse(strTemp[0])
                        || Int32.Parse(strTemp2[1]) < Int32.Parse(strTemp[1])
                        || Int32.Parse(strTemp2[2]) < Int32.Parse(strTemp[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    for (i = Int32.Parse(strTemp[1]); i <= Int32.Parse(strTemp2[1]); i++)
                    {
                        for (j = Int32.Parse(strTemp[2]); j <= Int32.Parse(strTemp2[2]); j++)
                        {
                            TableCell myCell = (TableCell)GetTableCellAt(wd, Int32.Parse(strTemp[0]), i, j);
                            if (myCell != null
                                && myCell.TableCellProperties != null
                                && myCell.TableCellProperties.TableCellVerticalAlignment != null)
                            {
                                // If Val is absent, reading .Value throws, and the catch below
                                // scores 0.
                                a = myCell.TableCellProperties.TableCellVerticalAlignment.Val.Value;
                                if (a.ToString().Equals(strNew1))
                                {
                                    blnRight = true;
                                }
                            }
                        }
                    }
                }

                // A single matching cell is enough, since nothing in the loops sets blnRight back
                // to false.
                if (blnRight)
                {
                    sngScore = fltScor;
                }
                else
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

            }
            catch
            {
                WriteError(strBackError, strError);
                sngScore = 0;
            }
            return sngScore;
        }

        /// <summary>
        /// Checks the text of one cell, the one named by the start range; the end range is only
        /// validated. strOld selects the mode: 0 needs an exact match and 1 needs containment. With
        /// any other value, result is never set and the point fails.
        /// </summary>
        private float Biaoge_wenzi(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Unlike the alignment check, a null score point returns 0 here without calling
            // WriteError.
            if (r == null)
            {
                return 0;
            }
            getruler(r);
            string[] strTemp, strTemp2;
            char[] splitSign = new char[] { '-' };
            int intRow, intCell, intCellIndex;
            strTemp = strStar.ToString().Split(splitSign);
            strTemp2 = strEnd.ToString().Split(splitSign);
            if (strTemp.Length != 3 || strTemp2.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            bool result = false;
            if (!strTemp.Concat(strTemp2).All(s => { int n; return Int32.TryParse(s, out n); }))
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (Int32.Parse(strTemp2[0]) < Int32.Parse(strTemp[0]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else if (Int32.Parse(strTemp2[1]) < Int32.Parse(strTemp[1]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else if (Int32.Parse(strTemp2[2]) < Int32.Parse(strTemp[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else {
                // Only the start parts are used for the lookup. They go to GetTableCell in the
                // same order as the first, second and third parts of the range string.
                intRow = Int32.Parse(strTemp[0]);
                intCell = Int32.Parse(strTemp[1]);
                intCellIndex = Int32.Parse(strTemp[2]);
                try
                {
                    TableCell myCell = (TableCell)GetTableCellAt(wd, intRow, intCell, intCellIndex);
                    if (myCell != null && myCell.InnerText != null)
                    {
                        IEnumerable<Paragraph> paragraphs = myCell.Elements<Paragraph>();
                        if (paragraphs != null)
                        {
                            Paragraph paragraph = paragraphs.FirstOrDefault();
                            if (paragraph != null)
                            {
                                // Only runs of the cell's first paragraph are visited, and only
                                // the first Text of each run. If no run has text, result stays
                                // false and the point fails.
                                IEnumerable<Run> runs = paragraph.Elements<Run>();
                                if(runs != null) {
                                    foreach (Run run in runs)
                                    {
                                        Text t = run.Elements<Text>().FirstOrDefault();
                                        if (t == null)
                                        {
                                            continue;
                                        }
                                        // strOld is parsed inside the loop, so a non-numeric value
                                        // throws on the first run with text, and the catch scores
                                        // 0.
                                        int intMode = Int32.Parse(strOld.ToString());
                                        string strSeparator = StringResources.Texts.e8Z2cyNK3(608);
                                        // The literal text &nbsp; is removed before trimming.
                                        // strCellText covers the whole cell and is the same for
                                        // every run, so the cell-level comparisons repeat on each
                                        // pass.
                                        string strRunText = t.InnerText.Replace("&nbsp;", "").Trim();
                                        string strCellText = myCell.InnerText.Replace("&nbsp;", "").Trim();

                                        if (intMode == 0)
                                        {
                                            // IndexOf > 0 means the separator is present and is
                                            // not the first character. The expected value is then
                                            // split at its first separator. If the separator sits
                                            // at index 3 in a 7-character trimmed value,
                                            // stringcompare is characters 0–2 and stringcompare2
                                            // is characters 4–6.
                                            if (strNew1.ToString().IndexOf(strSeparator) > 0)
                                            {
                                                string strNewTrim = strNew1.ToString().Trim();
                                                String stringcompare = strNewTrim.Substring(0, strNewTrim.IndexOf(strSeparator));
                                                String stringcompare2 = strNewTrim.Substring(strNewTrim.IndexOf(strSeparator) + 1, strNewTrim.Length - strNewTrim.IndexOf(strSeparator) - 1);
                                                // When strNew2 equals this resource string, either
                                                // part contained in the run or in the cell is
                                                // enough, but the cell must also contain a second
                                                // resource string.
                                                if (object.Equals(strNew2, StringResources.Texts.e8Z2cyNK3(31038)))
                                                {
                                                    if (strRunText.Contains(stringcompare)
                                                        || strRunText.Contains(stringcompare2)
                                                        || strCellText.Contains(stringcompare)
                                                        || strCellText.Contains(stringcompare2))
                                                    {
                                                        if (myCell.InnerText.Replace("&nbsp;", "").Replace("&nbsp;", "").Trim().Contains(StringResources.Texts.e8Z2cyNK3(31046)))
                                                        {
                                                            result = true;
                                                        }
                                                    }
                                                }
                                                else if (strRunText == stringcompare || strRunText == stringcompare2
                                                    || strCellText == stringcompare || strCellText == stringcompare2)
                                                {
                                                    result = true;
                                                }
                                            }
                                            else if (object.Equals(strNew2, StringResources.Texts.e8Z2cyNK3(31038)))
                                            {
                                                if (strRunText.Equals(strNew1) || strCellText.Equals(strNew1))
                                                {
                                                    if (strCellText.Contains(StringResources.Texts.e8Z2cyNK3(31046)))
                                                    {
                                                        result = true;
                                                    }
                                                }
                                            }
                                            else if (strRunText.Equals(strNew1) || strCellText.Equals(strNew1))
                                            {
                                                result = true;
                                            }
                                        }
                                        else if (intMode == 1)
                                        {
                                            // Mode 1 loosens mode 0: either part may appear
                                            // anywhere in the run or the cell, and strNew2 plays
                                            // no role. With no separator, only the run text is
                                            // searched for strNew1, and the cell text is not
                                            // consulted.
                                            if (strNew1.ToString().IndexOf(strSeparator) > 0)
                                            {
                                                string strNewTrim = strNew1.ToString().Trim();
                                                String stringcompare = strNewTrim.Substring(0, strNewTrim.IndexOf(strSeparator));
                                                String stringcompare2 = strNewTrim.Substring(strNewTrim.IndexOf(strSeparator) + 1, strNewTrim.Length - strNewTrim.IndexOf(strSeparator) - 1);
                                                if (strRunText.Contains(stringcompare)
                                                    || strRunText.Contains(stringcompare2)
                                                    || strCellText.Contains(stringcompare)
                                                    || strCellText.Contains(stringcompare2))
                                                {
                                                    result = true;
                                                }
                                            }
                                            else if (strRunText.Contains(strNew1.ToString()))
                                            {
                                                result = true;
                                            }
                                        }
                                    }
                                }
                            }
                        }


                    }
                    else {
                        // A missing cell counts as a wrong answer, with an error written and 0
                        // returned.
                        WriteError(strBackError, strError);
                        return 0;
                    }

                }
                catch
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
            }

            // result is only ever set to true, so one matching run anywhere in the loop is enough
            // to award fltScor.
            if (result)
            {
                return fltScor;
            }
            else {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion
    }
}
