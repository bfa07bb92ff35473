/*
 * Grades one rule of a Word document: whether every cell in a rectangular range of one table has
 * the expected vertical and horizontal alignment. The rule is loaded first, then its start and end
 * positions are parsed and checked. Next the table is located and its cells are walked row by row,
 * comparing each cell's alignment against the pair of texts that the expected setting selects. Any
 * failed step records an error and returns zero; otherwise the rule's score is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using DocumentFormat.OpenXml;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using Bookmark = DocumentFormat.OpenXml.Wordprocessing.Bookmark;
using System.Management;
using Microsoft.Win32;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor when the checked cells match, and 0 otherwise; every zero path calls
        /// WriteError first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_DanYuanGedq(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // With no rule there is nothing to compare, so the check fails at once.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Called before strStar, strEnd, strNew1 and fltScor are read below, which take their
            // values from the rule after this call.
            getruler(r);
            char[] c0 = { '-' };
            // Each position is expected as three dash-separated parts: table, row, column. For
            // example, "1-2-1" to "1-3-2" covers table 1, rows 2 to 3, columns 1 to 2.
            string[] pos = (string[])SplitText(strStar, c0);
            string[] pos1 = (string[])SplitText(strEnd, c0);

            // Any other number of parts, such as "1-2", or a part that is not a number cannot
            // describe a cell, so the rule is rejected.
            if (pos.Length != 3 || pos1.Length != 3 || !pos.Concat(pos1).All(s => { int n; return Int32.TryParse(s, out n); }))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The end must not come before the start in any part, so both loops below run at least
            // once.
            if (ParseInt(pos1[0]) < ParseInt(pos[0]) || ParseInt(pos1[1]) < ParseInt(pos[1]) || ParseInt(pos1[2]) < ParseInt(pos[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Set once any cell passes both checks; if no cell does, the method scores zero at the
            // end.
            bool m = false;
            try
            {
                // Only the start's table part picks the table; the end's table part is used only
                // in the order check above.
                Table table = (Table)GetTableInDoc2(wd, ParseInt(pos[0]));
                if (table != null)
                {
                    List<TableRow> rows = table.Elements<TableRow>().ToList();
                    if (rows.Count >= 1)
                    {
                        // A missing row, cell or paragraph sets this flag to end the scan; the
                        // break only leaves the inner loop, and the outer condition then stops it.
                        bool stop = false;
                        int x = ParseInt(pos[1]);
                        // Rows and columns are 1-based in the rule, hence the x - 1 and y - 1
                        // indexes below.
                        while (!stop && x <= ParseInt(pos1[1]))
                        {
                            int y = ParseInt(pos[2]);
                            while (y <= ParseInt(pos1[2]))
                            {
                                // A row or column beyond the table makes ElementAt throw, which
                                // the catch turns into an error and a zero score.
                                TableRow tr = rows.ElementAt(x - 1);
                                if (tr == null)
                                {
                                    stop = true;
                                    break;
                                }
                                List<TableCell> cells = tr.Elements<TableCell>().ToList();
                                if (cells.Count < 1)
                                {
                                    stop = true;
                                    break;
                                }
                                TableCell cell = cells.ElementAt(y - 1);
                                if (cell == null)
                                {
                                    stop = true;
                                    break;
                                }
                                Paragraph parg = cell.Elements<Paragraph>().FirstOrDefault();
                                if (parg == null)
                                {
                                    m = false;
                                    stop = true;
                                    break;
                                }
                                // This is read before the setting is known, because the cell's own
                                // properties are needed whichever setting applies.
                                TableCellVerticalAlignment t = ((OpenXmlElement)GetCellProperties(cell)).Elements<TableCellVerticalAlignment>().FirstOrDefault();
                                // The expected setting is trimmed before it is compared with the
                                // known setting texts below.
                                string vals = (string)TrimString(strNew1);

                                bool checkVertical = true;
                                string verticalText;
                                string justifyText;
                                // Each recognised setting maps to one pair of expected texts: a
                                // vertical alignment and a paragraph justification.
                                if (StringEquals(vals, StringResources.Texts.GetString(30912)))
                                {
                                    verticalText = StringResources.Texts.GetString(9310);
                                    justifyText = StringResources.Texts.GetString(29650);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(30928)))
                                {
                                    verticalText = StringResources.Texts.GetString(9310);
                                    justifyText = StringResources.Texts.GetString(29634);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(30940)))
                                {
                                    verticalText = StringResources.Texts.GetString(9310);
                                    justifyText = StringResources.Texts.GetString(9332);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(30954)))
                                {
                                    verticalText = StringResources.Texts.GetString(29634);
                                    justifyText = StringResources.Texts.GetString(29650);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(30970)))
                                {
                                    verticalText = StringResources.Texts.GetString(29634);
                                    justifyText = StringResources.Texts.GetString(29634);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(30982)))
                                {
                                    verticalText = StringResources.Texts.GetString(29634);
                                    justifyText = StringResources.Texts.GetString(9332);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(30996)))
                                {
                                    verticalText = StringResources.Texts.GetString(9294);
                                    justifyText = StringResources.Texts.GetString(29650);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(31012)))
                                {
                                    verticalText = StringResources.Texts.GetString(9294);
                                    justifyText = StringResources.Texts.GetString(29634);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(31024)))
                                {
                                    verticalText = StringResources.Texts.GetString(9294);
                                    justifyText = StringResources.Texts.GetString(9332);
                                }
                                else if (StringEquals(vals, StringResources.Texts.GetString(9136)))
                                {
                                    // This setting checks justification only, so the cell's
                                    // vertical alignment is ignored.
                                    checkVertical = false;
                                    verticalText = null;
                                    justifyText = StringResources.Texts.GetString(29634);
                                }
                                else
                                {
                                    // An unrecognised setting cannot be graded, so the whole rule
                                    // fails.
                                    WriteError(strBackError, strError);
                                    return 0;
                                }

                                if (checkVertical)
                                {
                                    // A cell with no vertical alignment value is skipped without
                                    // setting m, so a range of only such cells scores zero.
                                    if (t == null || (object)t.Val == null)
                                    {
                                        y++;
                                        continue;
                                    }
                                    TableVerticalAlignmentValues ver = t.Val.Value;
                                    // The enum's name is compared as text with the expected
                                    // resource string.
                                    if (NotEqualStrings(ver.ToString(), verticalText))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0;
                                    }
                                }
                                // A paragraph with no justification value counts as left-aligned.
                                JustificationValues justi = (parg.ParagraphProperties?.Justification?.Val != null) ? parg.ParagraphProperties.Justification.Val.Value : JustificationValues.Left;
                                if (NotEqualStrings(justi.ToString(), justifyText))
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                                // Records that at least one cell matched fully.
                                m = true;
                                y++;
                            }
                            x++;
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading the document counts as a failed check.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached when every visited cell that was not skipped matched, or when the scan
            // stopped early after at least one match.
            if (m)
            {
                return fltScor;
            }
            // Also reached when the table is missing or has no rows, since m was never set.
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
