/*
 * Scores two table checks in a Word document, each against one score point. Both methods first
 * call getruler on the point and then read the fields used after it: strStar and strEnd hold
 * dash-separated positions, strOld chooses the comparison, strNew1 to strNew3 hold expected
 * values, and fltScor is the score awarded. Any rule breach, failed lookup or thrown exception
 * calls WriteError with strBackError and strError and returns 0. A point therefore scores all or
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;



namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Reads the character spacing of each cell in a rectangular block of the table and
        /// requires every cell to pass the chosen comparison. The first failing cell ends scoring
        /// with 0.
        /// </summary>
        private float Biaoge_Wenzijianju(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Must stay ahead of the splits below, because strStar, strEnd and the other fields
            // are read only after this call.
            getruler(r);//写分
            char[] c1 = { '-' };
            string[] SzStrStar = (string[])SplitText(strStar, c1);
            string[] SzStrEnd = (string[])SplitText(strEnd, c1);
            // Both positions must split into exactly three parts, as in "1-2-3". A value such as
            // "1-2" fails here, before any table access.
            if (SzStrStar.Length != 3 || SzStrEnd.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // No end part may be below its start part, but equal parts are allowed, so "1-2-3" to
            // "1-2-3" checks a single cell. Part 0 is checked only here, while parts 1 and 2 drive
            // the row and cell loops.
            if (ParseInt(SzStrEnd[0]) < ParseInt(SzStrStar[0])
                || ParseInt(SzStrEnd[1]) < ParseInt(SzStrStar[1])
                || ParseInt(SzStrEnd[2]) < ParseInt(SzStrStar[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // A blank strNew1 leaves no way to choose between the signed and absolute tests, so it
            // scores 0.
            if (StringEquals(TrimString(strNew1), ""))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // IB becomes true only when some cell passes, so a range that checks no cell still
            // scores 0.
            bool IB = false;
            try
            {
                Table tabtest = (Table)GetTableInDocument(wd);
                if (tabtest != null)
                {
                    bool bEnd = false;
                    // Row and cell numbers are 1-based, hence ElementAt(z - 1) and ElementAt(j -
                    // 1). For example, start "1-2-3" and end "1-3-4" check cells 3 and 4 of row 2
                    // and then of row 3.
                    for (int z = ParseInt(SzStrStar[1]); z <= ParseInt(SzStrEnd[1]); z++)
                    {
                        IEnumerable<TableRow> i_rows = tabtest.Elements<TableRow>();
                        // Running past the last row stops the scan but keeps any passes found so
                        // far.
                        if (i_rows == null || i_rows.Count() < z)
                            break;
                        TableRow row = i_rows.ElementAt(z - 1);
                        for (int j = ParseInt(SzStrStar[2]); j <= ParseInt(SzStrEnd[2]); j++)
                        {
                            IEnumerable<TableCell> i_cells = row.Elements<TableCell>();
                            // A row shorter than the requested cell sets bEnd, which also stops
                            // the outer row loop.
                            if (i_cells == null || i_cells.Count() < j)
                            {
                                bEnd = true;
                                break;
                            }
                            IEnumerable<Paragraph> i_paras = i_cells.ElementAt(j - 1).Elements<Paragraph>();
                            if (i_paras == null)
                            {
                                bEnd = true;
                                break;
                            }
                            // Only the first run of the first paragraph, and its first property
                            // set, is read. If the paragraph or run is missing, FirstOrDefault
                            // yields null, the next member access throws, and the catch below
                            // scores 0.
                            IEnumerable<Run> i_runs = i_paras.FirstOrDefault().Elements<Run>();
                            if (i_runs == null)
                            {
                                bEnd = true;
                                break;
                            }
                            IEnumerable<RunProperties> i_rPrs = i_runs.FirstOrDefault().Elements<RunProperties>();
                            if (i_rPrs == null)
                            {
                                bEnd = true;
                                break;
                            }
                            RunProperties rPr = i_rPrs.FirstOrDefault();
                            Int32Value spacing = rPr == null || rPr.Spacing == null ? null : (Int32Value)GetSpacingValue(GetRunSpacing(rPr));
                            // Spacing is held in twentieths of a point and rounded to one decimal;
                            // a run without a spacing value has the default 0. For example, 30
                            // becomes 1.5 and -50 becomes -2.5.
                            double fDou = spacing == null ? 0d : RoundValue(ConvertIntToDouble(spacing.Value) / 20.00, 1);
                            String stAnswer = (string)strNew1;
                            // This branch compares the signed value, so expanded and condensed
                            // spacing of the same size count as different.
                            if (StringEquals(stAnswer, StringResources.Texts.e8Z2cyNK3(46634)))
                            {
                                // strOld picks the test against strNew2: 0 means equal within
                                // 0.00001, 1 means at most, and 3 means at least. For example,
                                // fDou 1.5 with strNew2 "2" passes test 1 and fails tests 0 and 3.
                                switch (ParseInt(strOld))
                                {
                                    case 0:
                                        if (AbsoluteValue(fDou - ParseDouble(strNew2)) < 0.00001)
                                            IB = true;
                                        else
                                        {
                                            WriteError((string)strBackError, (string)strError);
                                            return 0;
                                        }
                                        break;
                                    case 1:
                                        if (fDou <= ParseDouble(strNew2))
                                            IB = true;
                                        else
                                        {
                                            WriteError((string)strBackError, (string)strError);
                                            return 0;
                                        }
                                        break;
                                    case 2:
                                        break;
                                    case 3:
                                        if (fDou >= ParseDouble(strNew2))
                                            IB = true;
                                        else
                                        {
                                            WriteError((string)strBackError, (string)strError);
                                            return 0;
                                        }
                                        break;
                                }
                            }
                            else if (StringEquals(stAnswer, StringResources.Texts.e8Z2cyNK3(46642)))
                            {
                                // Runs the same tests on the magnitude only, so spacing of -1.5
                                // and of 1.5 both match an expected 1.5.
                                switch (ParseInt(strOld))
                                {
                                    case 0:
                                        if (AbsoluteValue(AbsoluteValue(fDou) - ParseDouble(strNew2)) < 0.00001)
                                            IB = true;
                                        else
                                        {
                                            WriteError((string)strBackError, (string)strError);
                                            return 0;
                                        }
                                        break;
                                    case 1:
                                        if (AbsoluteValue(fDou) <= ParseDouble(strNew2))
                                            IB = true;
                                        else
                                        {
                                            WriteError((string)strBackError, (string)strError);
                                            return 0;
                                        }
                                        break;
                                    case 2:
                                        break;
                                    case 3:
                                        if (AbsoluteValue(fDou) >= ParseDouble(strNew2))
                                            IB = true;
                                        else
                                        {
                                            WriteError((string)strBackError, (string)strError);
                                            return 0;
                                        }
                                        break;
                                }
                            }
                        }
                        if (bEnd)
                            break;
                    }
                }
            }
            catch
            {
                // Exceptions, including those from missing paragraphs, runs or properties, score 0
                // rather than stopping the scoring run.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Reaching here with IB true means every cell that was read passed, since any failure
            // has already returned 0.
            if (IB)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        /// <summary>
        /// Checks how one cell is merged: by its vertical merge kind, or else by the number of grid
        /// columns it spans.
        /// </summary>
        private float Biaoge_DanYuanGehb(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A missing point returns 0 without calling WriteError, unlike the spacing check
            // above.
            if (r == null)
                return 0;
            getruler(r);//写分
            bool I = false;
            char[] c1 = { '-' };
            string[] SzStrStar = (string[])SplitText(strStar, c1);
            string[] SzStrEnd = (string[])SplitText(strEnd, c1);
            if (SzStrStar.Length != 3 || SzStrEnd.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (ParseInt(SzStrEnd[0]) < ParseInt(SzStrStar[0])
                || ParseInt(SzStrEnd[1]) < ParseInt(SzStrStar[1])
                || ParseInt(SzStrEnd[2]) < ParseInt(SzStrStar[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Only the start position picks the cell, and its three parts go to GetTableCellAt in
            // order. strEnd is only validated above.
            int ssakk = ParseInt(SzStrStar[0]);
            int jjalla = ParseInt(SzStrStar[1]);
            int cv = ParseInt(SzStrStar[2]);
            try
            {
                TableCell cell = (TableCell)GetTableCellAt(wd, ssakk, jjalla, cv);
                if (cell != null)
                {
                    TableCellProperties prop = (TableCellProperties)GetCellProperties(cell);
                    // strOld chooses the merge direction, and any other value falls through to the
                    // column-span test.
                    if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(30180)))
                    {
                        if (prop != null && GetCellVerticalMerge(prop) != null)
                        {
                            VerticalMerge vMerge = (VerticalMerge)GetCellVerticalMerge(prop);
                            if (vMerge.Val != null)
                            {
                                MergedCellValues v = vMerge.Val.Value;
                                // The enum name of the merge value is compared as text with
                                // strNew3.
                                if (StringEquals(v.ToString(), strNew3))//判断合并单元格结束内容
                                    I = true;
                            }
                        }
                    }
                    else if (prop != null && GetCellGridSpan(prop) != null)
                    {
                        // The grid span is read as a number of columns and compared as text with
                        // strNew3. For example, a span of 3 matches strNew3 "3".
                        Int32Value span = (Int32Value)GetDecimalValue(GetCellGridSpan(prop));
                        if (span != null)
                        {
                            int szsd = span.Value;//取“列数”
                            if (StringEquals(szsd.ToString(), strNew3))
                                I = true;
                        }
                    }
                }
            }
            catch
            {
                // A cell lookup or property read that throws is scored as a mismatch.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (I)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
