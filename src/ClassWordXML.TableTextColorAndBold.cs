/*
 * Scores a Word document by checking text formatting over a rectangular cell range of a table.
 * Both methods call getruler(r) and then read the shared fields strStar, strEnd, strOld, strNew1
 * and fltScor. They split the start and end positions on dashes into three numbers and walk rows,
 * then columns, of the table that GetTableInDoc returns. Each cell is judged by the run properties
 * of its first run in its first paragraph. A method returns fltScor only if no cell fails and at
 * least one cell passed; otherwise it calls WriteError and returns 0, including when an exception
 * is caught.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;


namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Checks the text color of each cell in the range, in a mode that strOld chooses.
        /// </summary>
        private float Biaoge_WenZhiys(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null) { WriteError(strBackError, strError); return 0; }
            getruler(r);

            // Positions look like "1-2-1"; with strStar "1-2-1" and strEnd "1-4-3" the scan covers
            // rows 2 to 4 and columns 1 to 3, both 1-based. The first number is only compared here
            // and never picks a cell.
            char[] c = { '-' }; string[] l_lineStar = strStar.ToString().Split(c); string[] l_lineEnd = strEnd.ToString().Split(c);
            if (l_lineStar.Length != 3 || l_lineEnd.Length != 3) { WriteError(strBackError, strError); return 0; }
            // Each part of the end must be at least the matching part of the start, so an inverted
            // range fails before the table is touched.
            if (Convert.ToInt32(l_lineEnd[0]) < Convert.ToInt32(l_lineStar[0])) { WriteError(strBackError, strError); return 0; }
            if (Convert.ToInt32(l_lineEnd[1]) < Convert.ToInt32(l_lineStar[1])) { WriteError(strBackError, strError); return 0; }
            if (Convert.ToInt32(l_lineEnd[2]) < Convert.ToInt32(l_lineStar[2])) { WriteError(strBackError, strError); return 0; }

            bool l_true = false;
            try
            {
                Table l_table = GetTableInDoc(wd);

                IEnumerable<TableRow> l_tr = l_table.Elements<TableRow>();

                int row = Convert.ToInt32(l_lineStar[1]);
                bool l_stop = false;

                while (!l_stop && row <= Convert.ToInt32(l_lineEnd[1]))
                {
                    TableRow r1;
                    // A range running past the last row ends the scan without failing, so the
                    // score rests on the rows already checked.
                    if (l_tr.Count() >= row)
                        r1 = l_tr.ElementAt(row - 1);
                    else
                        break;

                    IEnumerable<TableCell> l_tc = r1.Elements<TableCell>();

                    int comumn = Convert.ToInt32(l_lineStar[2]);

                    while (comumn <= Convert.ToInt32(l_lineEnd[2]))
                    {
                        // A column past this row's cell count sets l_stop, which also ends the
                        // outer loop, so later rows are never checked.
                        if (l_tc.Count() < comumn)
                        {
                            l_stop = true;
                            break;
                        }

                        IEnumerable<Paragraph> l_text = l_tc.ElementAt(comumn - 1).Elements<Paragraph>();
                        // A cell with no paragraph, run or run properties makes one of these
                        // accesses throw, and the catch turns that into a score of 0.
                        IEnumerable<Run> l_run = l_text.FirstOrDefault().Elements<Run>();
                        IEnumerable<RunProperties> l_runPr = l_run.FirstOrDefault().Elements<RunProperties>();
                        RunProperties l_item = l_runPr.FirstOrDefault();

                        // A cell with no color element stops the whole scan without failing it;
                        // l_true keeps whatever earlier cells set.
                        if (l_item.Color == null)
                        {
                            l_stop = true;
                            break;
                        }

                        String strCurrent = l_item.Color.Val.Value.ToString();

                        // Mode 0 requires the color to equal strNew1, and mode 5 requires it to
                        // differ. Any other value checks nothing and never sets l_true, so the
                        // method ends with 0.
                        int strConver = Convert.ToInt32(strOld);

                        if (strConver == 0)
                        {
                            if (!string.Equals(strCurrent, strNew1))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            l_true = true;
                        }
                        else if (strConver == 5)
                        {
                            if (string.Equals(strCurrent, strNew1))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            l_true = true;
                        }
                        comumn++;
                    }
                    row++;
                }
                // l_true is still false when no cell passed, for example when the first cell is
                // already out of range or has no color.
                if (l_true == false)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                return fltScor;
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

        }
        /// <summary>
        /// Checks whether each cell in the range is bold, as strNew1 requires, using the same range
        /// parsing and scan as the color check.
        /// </summary>
        private float Biaoge_WenziBold(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null) { WriteError(strBackError, strError); return 0; }
            getruler(r);

            char[] c = { '-' }; string[] l_lineStar = strStar.ToString().Split(c); string[] l_lineEnd = strEnd.ToString().Split(c);
            if (l_lineStar.Length != 3 || l_lineEnd.Length != 3) { WriteError(strBackError, strError); return 0; }
            if (Convert.ToInt32(l_lineEnd[0]) < Convert.ToInt32(l_lineStar[0])) { WriteError(strBackError, strError); return 0; }
            if (Convert.ToInt32(l_lineEnd[1]) < Convert.ToInt32(l_lineStar[1])) { WriteError(strBackError, strError); return 0; }
            if (Convert.ToInt32(l_lineEnd[2]) < Convert.ToInt32(l_lineStar[2])) { WriteError(strBackError, strError); return 0; }

            bool l_true = false;
            try
            {
                Table l_table = GetTableInDoc(wd);

                IEnumerable<TableRow> l_tr = l_table.Elements<TableRow>();

                int row = Convert.ToInt32(l_lineStar[1]);
                bool l_stop = false;

                while (!l_stop && row <= Convert.ToInt32(l_lineEnd[1]))
                {
                    TableRow r1;
                    if (l_tr.Count() >= row)
                        r1 = l_tr.ElementAt(row - 1);
                    else
                        break;

                    IEnumerable<TableCell> l_tc = r1.Elements<TableCell>();

                    int comumn = Convert.ToInt32(l_lineStar[2]);

                    while (comumn <= Convert.ToInt32(l_lineEnd[2]))
                    {
                        if (l_tc.Count() < comumn)
                        {
                            l_stop = true;
                            break;
                        }

                        IEnumerable<Paragraph> l_text = l_tc.ElementAt(comumn - 1).Elements<Paragraph>();
                        // The null-conditional chain treats a cell with no paragraph, run or run
                        // properties as not bold instead of throwing.
                        IEnumerable<Run> l_run = l_text.FirstOrDefault()?.Elements<Run>() ?? Enumerable.Empty<Run>();
                        IEnumerable<RunProperties> l_runPr = l_run.FirstOrDefault()?.Elements<RunProperties>() ?? Enumerable.Empty<RunProperties>();
                        RunProperties l_item = l_runPr.FirstOrDefault();

                        // When strNew1 is "true", each cell needs a Bold element; any other value
                        // requires that it be absent. Only the element's presence is tested, not
                        // its value.
                        if (string.Equals(strNew1, "true"))
                        {
                            if (l_item?.Bold == null)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            l_true = true;
                        }
                        else if (l_item?.Bold != null)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                        else
                        {
                            l_true = true;
                        }
                        comumn++;
                    }
                    row++;
                }
                // This fails only when no cell was checked, since every visited cell either passes
                // or returns 0 at once.
                if (l_true == false)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }


    }
}
