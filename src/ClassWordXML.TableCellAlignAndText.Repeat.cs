/*
 * Scores two checks on Word tables in an Open XML document against a scoring rule: one looks for a
 * vertical alignment value in a block of cells, the other looks for expected text in listed cells.
 * Both call getruler(r) first and then read the rule through fields such as strStar, strEnd,
 * strOld, strNew1 and strNew2, so that call must come before any of those reads. Cell positions
 * are written as "table-row-cell" strings and fetched through GetTableCellAt. Each method returns
 * fltScor when at least one cell matches. A null rule, malformed or reversed coordinates, an
 * exception or no match returns 0, and every such 0 except the null rule in Biaoge_wenzi is
 * preceded by WriteError with strBackError and strError.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Passes when at least one cell in the block from strStar to strEnd has a vertical
        /// alignment whose enum name equals strNew1 by StringEquals. Cells that are missing, or
        /// have no properties or no vertical alignment element, are skipped rather than failing the
        /// check, so a block where no cell sets alignment scores 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedTableCellVerticalAlignment(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false until some cell matches and is never cleared, so a single matching cell
            // is enough.
            bool flag = false;
            try
            {
                if (r == null)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // Must run before strStar, strEnd and strNew1 are read below.
                this.getruler(r);
                char[] separator = new char[]
                {
                    '-'
                };
                string[] array = (string[])SplitText(this.strStar, separator);
                string[] array2 = (string[])SplitText(this.strEnd, separator);
                // Both ends need exactly three dash-separated parts in table-row-cell order; for
                // example "1-2-3" parses to table 1, row 2, cell 3.
                if (array.Length != 3 || array2.Length != 3)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // Each part is compared on its own, so start "1-2-3" with end "1-4-2" is rejected
                // because cell 2 is below 3, even though the row moves forward.
                if (ParseInt(array2[0]) < ParseInt(array[0]) || ParseInt(array2[1]) < ParseInt(array[1]) || ParseInt(array2[2]) < ParseInt(array[2]))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // Rows and cells are walked inclusively, all within the start's table; the end's
                // table index is used only in the check above. Start "1-1-1" to end "1-2-2" visits
                // four cells.
                for (int i = ParseInt(array[1]); i <= ParseInt(array2[1]); i++)
                {
                    for (int j = ParseInt(array[2]); j <= ParseInt(array2[2]); j++)
                    {
                        TableCell tableCell = (TableCell)GetTableCellAt(wd, ParseInt(array[0]), i, j);
                        if (tableCell == null || GetTableCellProperties(tableCell) == null || GetTableCellVerticalAlignment(GetTableCellProperties(tableCell)) == null)
                        {
                            continue;
                        }
                        // If the alignment element has no Val, this access throws and the catch
                        // below turns it into a 0 score.
                        TableVerticalAlignmentValues value = ((TableCellVerticalAlignment)GetTableCellVerticalAlignment(GetTableCellProperties(tableCell))).Val.Value;
                        if (StringEquals(value.ToString(), this.strNew1))
                        {
                            flag = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception raised while reading the rule or the document ends the check with
                // 0.
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Checks text in listed cells: strStar and strEnd hold '|'-separated lists of
        /// table-row-cell positions paired by order, and strOld selects mode 0 or 1 for how strNew1
        /// is matched. It returns fltScor when any run of any listed cell passes, else 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_wenzi(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag;
            int num;
            if (r == null)
            {
                return 0f;
            }
            this.getruler(r);

            flag = false;

            try
            {
                // num picks the strEnd segment paired with the current strStar segment; if strEnd
                // has fewer segments, the indexing throws and the catch returns 0.
                num = 0;

                string[] array = (string[])SplitText(this.strStar, new char[]
                {
                    '|'
                });

                string[] array2 = (string[])SplitText(this.strEnd, new char[]
                {
                    '|'
                });

                foreach (string text in array)
                {
                    char[] separator = new char[]
                    {
                        '-'
                    };

                    string[] array3 = (string[])SplitText(text, separator);
                    string[] array4 = (string[])SplitText(array2[num], separator);
                    if (array3.Length != 3 || array4.Length != 3)
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    num++;
                    if (ParseInt(array4[0]) < ParseInt(array3[0]) || ParseInt(array4[1]) < ParseInt(array3[1]) || ParseInt(array4[2]) < ParseInt(array3[2]))
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // Only the start coordinates locate the cell; the end segment takes part only
                    // in the length and ordering checks above.
                    int tableIndex = ParseInt(array3[0]);
                    int rowIndex = ParseInt(array3[1]);
                    int cellIndex = ParseInt(array3[2]);

                    //定义一个指定的表格内的元素的类
                    TableCell tableCell = (TableCell)GetTableCellAt(wd, tableIndex, rowIndex, cellIndex);

                    // Only the first paragraph's runs are visited, but cellText uses the whole
                    // cell's inner text, so text in later paragraphs can still match through the
                    // cell comparisons.
                    if (tableCell != null && GetInnerText(tableCell) != null)
                    {
                        IEnumerable<Paragraph> enumerable = tableCell.Elements<Paragraph>();
                        if (enumerable != null)
                        {
                            Paragraph paragraph = enumerable.FirstOrDefault<Paragraph>();
                            if (paragraph != null)
                            {
                                IEnumerable<Run> enumerable2 = paragraph.Elements<Run>();
                                if (enumerable2 != null)
                                {
                                    using (IEnumerator<Run> enumerator2 = enumerable2.GetEnumerator())
                                    {
                                        while (enumerator2.MoveNext())
                                        {
                                            Run run = enumerator2.Current;
                                            DocumentFormat.OpenXml.Wordprocessing.Text text2 = run.Elements<DocumentFormat.OpenXml.Wordprocessing.Text>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.Text>();
                                            // Runs without a Text element are skipped.
                                            if (text2 == null)
                                            {
                                                continue;
                                            }

                                            // strOld is parsed for each run as the mode; values
                                            // other than 0 and 1 set nothing, so the method then
                                            // returns 0.
                                            int num2 = ParseInt(this.strOld);
                                            string mark = StringResources.Literals.GetString(608);
                                            string blank = StringResources.Literals.GetString(630);
                                            // runText is this run's text and cellText the whole
                                            // cell's text, each with resource string 630 removed
                                            // and then trimmed; the cell values are recomputed for
                                            // every run though they do not change between runs.
                                            object runText = TrimString(ReplaceText(GetInnerText(text2), blank, ""));
                                            object cellText = TrimString(ReplaceText(GetInnerText(tableCell), blank, ""));
                                            object cellText2 = TrimString(ReplaceText(ReplaceText(GetInnerText(tableCell), blank, ""), blank, ""));

                                            switch (num2)
                                            {
                                                case 0:
                                                    // A result above 0 means the mark occurs in strNew1
                                                    // past its first character, so strNew1 is split into
                                                    // two alternatives; otherwise strNew1 is matched
                                                    // whole.
                                                    if (IndexOfText(this.strNew1, mark) > 0)
                                                    {
                                                        string text3 = (string)SubstringText(TrimString(this.strNew1), 0, IndexOfText(TrimString(this.strNew1), mark));
                                                        // text4 starts one character past the mark and runs
                                                        // to the end of the trimmed string; for a
                                                        // 7-character value with the mark at index 3, text3
                                                        // is indexes 0 to 2 and text4 is indexes 4 to 6.
                                                        string text4 = (string)SubstringText(TrimString(this.strNew1), IndexOfText(TrimString(this.strNew1), mark) + 1, GetStringLength(TrimString(this.strNew1)) - IndexOfText(TrimString(this.strNew1), mark) - 1);
                                                        // When strNew2 equals resource string 41856, a text
                                                        // match alone is not enough and cellText2 must also
                                                        // contain resource string 41864. Otherwise it passes
                                                        // if the run equals text3, the cell equals text4, or
                                                        // either part occurs anywhere in the cell.
                                                        if (StringEquals(this.strNew2, StringResources.Literals.GetString(41856)))
                                                        {
                                                            if ((ContainsText(runText, text3) || ContainsText(runText, text4) || ContainsText(cellText2, text3) || ContainsText(cellText2, text4)) && ContainsText(cellText2, StringResources.Literals.GetString(41864)))
                                                            {
                                                                flag = true;
                                                            }
                                                        }
                                                        else if (StringEquals(runText, text3) || StringEquals(cellText, text4) || ContainsText(cellText2, text3) || ContainsText(cellText2, text4))
                                                        {
                                                            flag = true;
                                                        }
                                                    }
                                                    else if (StringEquals(this.strNew2, StringResources.Literals.GetString(41856)))
                                                    {
                                                        // With no split, the run must equal strNew1 exactly
                                                        // or the cell must contain it, along with the extra
                                                        // 41864 requirement.
                                                        if ((StringEquals(runText, this.strNew1) || ContainsText(cellText, this.strNew1)) && ContainsText(cellText, StringResources.Literals.GetString(41864)))
                                                        {
                                                            flag = true;
                                                        }
                                                    }
                                                    else if (StringEquals(runText, this.strNew1) || ContainsText(cellText, this.strNew1))
                                                    {
                                                        flag = true;
                                                    }
                                                    break;
                                                // Mode 1 uses containment only and ignores strNew2:
                                                // either part, or the whole strNew1, found in the
                                                // run or the cell passes.
                                                case 1:
                                                    if (IndexOfText(this.strNew1, mark) > 0)
                                                    {
                                                        string text5 = (string)SubstringText(TrimString(this.strNew1), 0, IndexOfText(TrimString(this.strNew1), mark));
                                                        string text6 = (string)SubstringText(TrimString(this.strNew1), IndexOfText(TrimString(this.strNew1), mark) + 1, GetStringLength(TrimString(this.strNew1)) - IndexOfText(TrimString(this.strNew1), mark) - 1);
                                                        if (ContainsText(runText, text5) || ContainsText(runText, text6) || ContainsText(cellText, text5) || ContainsText(cellText, text6))
                                                        {
                                                            flag = true;
                                                        }
                                                    }
                                                    else if (ContainsText(runText, this.strNew1) || ContainsText(cellText, this.strNew1))
                                                    {
                                                        flag = true;
                                                    }
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Exceptions, such as a missing strEnd segment, yield 0 after WriteError.
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (!flag)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return this.fltScor;
        }
    }
}
