/*
 * Scores one table-font check on a Word document opened through the Open XML SDK. getruler loads
 * the score point's settings. A start and an end position, each three dash-separated numbers, then
 * bound a rectangle of 1-based rows and columns in the table that GetTableInDocument returns. For
 * each cell in that rectangle, the first run of the first paragraph has its East Asian and ASCII
 * font names compared with strNew1 and strNew2: strOld 0 requires a match and strOld 1 forbids
 * one. A bad position, a failing cell, an exception, or no checked cell at all logs through
 * WriteError and gives 0; otherwise the field fltScor is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections;
using System.Security.Cryptography;
using Microsoft.Win32;
using System.Management;
using System.Xml.XPath;

namespace GalneRa
{
	internal partial class ClassWordXML
	{
        /// <summary>
        /// Returns fltScor only when every cell that reached a font check passed it and at least
        /// one did; every other path calls WriteError(strBackError, strError) and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_WenZhizt(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Holds the single dash used to split strStar and strEnd into their three parts.
            char[] c;

            // Used only for the zero returned on failure paths; the success path returns the field
            // fltScor instead.
            float floatScore=0;
            string text_S, eleText, eastText;

            // Becomes true once any cell passes its check. It stays false if there is no table or
            // every cell was skipped, and the end of the method scores that case as a failure.
            bool ETPosition=false;
            string[] startPos;
            string[] endPos;

            // A null score point is rejected before getruler is called.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Must come first: strStar, strEnd, strOld, strNew1, strNew2 and fltScor are only read
            // after this call.
            getruler(r);
            c = new char[] { '-' };
            // For example, "1-2-3" splits into "1", "2" and "3". Index 1 is the row and index 2
            // the column, both 1-based; index 0 only takes part in the order check below.
            startPos = (string[])SplitText(strStar, c);
            endPos = (string[])SplitText(strEnd, c);

            // Positions such as "2-3" or "1-2-3-4" are rejected here because they do not have
            // exactly three parts.
            if (startPos.Length != 3 || endPos.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            if (!startPos.Concat(endPos).All(s => { int n; return int.TryParse(s, out n); }))
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Each end part must be at least its start part. A start of 1-2-3 with an end of 1-4-2
            // fails on the column (2 < 3) even though the rows are in order.
            if (ParseInt(endPos[0]) < ParseInt(startPos[0]) || ParseInt(endPos[1]) < ParseInt(startPos[1]) || ParseInt(endPos[2]) < ParseInt(startPos[2]))
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            ETPosition = false;

            // Any exception in the scan lands in the catch below and scores zero. This includes
            // dereferencing a missing paragraph or font attribute.
            try{

                // If no table comes back, the loops are skipped and ETPosition stays false, so the
                // item scores zero.
                Table table1 = (Table)GetTableInDocument(wd);
                IEnumerable<TableRow> rows1;
                TableRow row1;
                IEnumerable<TableCell> Cells;
                IEnumerable<Paragraph> paragraph1;
                IEnumerable<Run> randlist;
                IEnumerable<RunProperties> elementlist;
                RunProperties reel;
                object runFonts;
                String startword, eleword;
                int searchRow, searchColumn, matchMode;
                // Lets the inner column loop end the outer row loop as well, since its break only
                // leaves the inner loop.
                bool stopSearch = false;
                // sep separates two acceptable font names within strNew1 or strNew2. blank is
                // passed to ReplaceText on both sides of most comparisons to be replaced with an
                // empty string.
                var sep = StringResources.Texts.e8Z2cyNK3(608);
                var blank = StringResources.Texts.e8Z2cyNK3(630);

                if (table1 != null)
                {
                    // Rows are 1-based up to endPos[1]; ElementAt(searchRow - 1) turns row 2 into
                    // the second TableRow.
                    for (searchRow = ParseInt(startPos[1]); searchRow <= ParseInt(endPos[1]) && !stopSearch; searchRow++)
                    {
                        rows1 = table1.Elements<TableRow>();

                        // A table with fewer rows than the current row ends the scan without an
                        // error, and cells already passed still count.
                        if (rows1 == null || rows1.Count() < searchRow)
                        {
                            break;
                        }

                        row1 = rows1.ElementAt(searchRow - 1);

                        // The column range restarts for every row, so the scan covers a rectangle.
                        // From 1-2-2 to 1-3-4 it checks 2 rows × 3 columns = 6 cells.
                        for (searchColumn = ParseInt(startPos[2]); searchColumn <= ParseInt(endPos[2]); searchColumn++)
                        {
                            Cells = row1.Elements<TableCell>();

                            // A row with too few cells stops the whole scan through stopSearch,
                            // not just this row; the result then rests on the cells checked so
                            // far.
                            if (Cells == null || Cells.Count() < searchColumn)
                            {
                                stopSearch = true;
                                break;
                            }

                            // Only the cell's first paragraph and that paragraph's first run are
                            // inspected; the formatting of later runs is ignored.
                            paragraph1 = Cells.ElementAt(searchColumn - 1).Elements<Paragraph>();

                            if (paragraph1 == null)
                            {
                                stopSearch = true;
                                break;
                            }

                            // FirstOrDefault yields null for a cell with no paragraph, and the
                            // member access then throws into the catch, which scores zero.
                            randlist = paragraph1.FirstOrDefault().Elements<Run>();

                            if (randlist == null)
                            {
                                stopSearch = true;
                                break;
                            }

                            elementlist = randlist.Take(1).SelectMany(run => run.Elements<RunProperties>());

                            if (elementlist == null)
                            {
                                stopSearch = true;
                                break;
                            }

                            // A first run without properties skips the cell rather than failing
                            // it, and a skipped cell does not set ETPosition.
                            reel = elementlist.FirstOrDefault();

                            if (reel == null)
                            {
                                continue;
                            }

                            // A run whose properties carry no font element is skipped in the same
                            // way.
                            runFonts = GetRunFonts2(reel);

                            if (runFonts == null)
                            {
                                continue;
                            }

                            // strOld selects the rule: 0 requires the fonts to match and 1
                            // requires them to differ. Any other value checks nothing, so
                            // ETPosition stays false and the item scores zero.
                            matchMode = ParseInt(strOld);

                            if (matchMode == 0)
                            {
                                // A non-empty strNew2 means an ASCII (Western) font name is
                                // expected alongside the East Asian one.
                                if (StringNotEquals(TrimString(strNew2), ""))
                                {
                                    if (StringNotEquals(TrimString(strNew1), ""))
                                    {
                                        // When strNew1 contains sep, it holds two acceptable East
                                        // Asian names.
                                        if (IndexOfText(strNew1, sep) >= 0)
                                        {
                                            // If trimmed strNew1 is 7 characters with sep at index
                                            // 3, startword gets start 0 and length 3. eleword gets
                                            // start 4 and length 7 - 3 - 1 = 3. Only the first
                                            // separator splits, and the + 1 skips one character.
                                            startword = (string)Substring2(TrimString(strNew1), 0, IndexOfText(TrimString(strNew1), sep));
                                            eleword = (string)Substring2(TrimString(strNew1), IndexOfText(TrimString(strNew1), sep) + 1, GetStringLength(TrimString(strNew1)) - IndexOfText(TrimString(strNew1), sep) - 1);

                                            // Calling ToString on the East Asian font throws if
                                            // the run has none, so a missing attribute ends in the
                                            // catch with zero.
                                            bool eastMatch = StringEquals(ReplaceText(TrimString(GetRunFontsEastAsia(runFonts).ToString()), blank, ""), ReplaceText(startword, blank, ""))
                                                || StringEquals(ReplaceText(TrimString(GetRunFontsEastAsia(runFonts).ToString()), blank, ""), ReplaceText(eleword, blank, ""));

                                            // The single & evaluates both sides. The cell passes
                                            // only when the East Asian font matches one
                                            // alternative and the ASCII font equals strNew2.
                                            if (!(eastMatch & StringEquals(ReplaceText(TrimString(GetRunFontsAscii(runFonts).ToString()), blank, ""), ReplaceText(TrimString(strNew2), blank, ""))))
                                            {
                                                WriteError(strBackError, strError);
                                                floatScore = 0.0f;
                                                return floatScore;
                                            }
                                            // One passing cell sets the flag, but every later cell
                                            // must still pass or the method returns zero.
                                            ETPosition = true;
                                        }
                                        else
                                        {
                                            // Without a separator, both fonts are compared exactly
                                            // after trimming and blank replacement.
                                            if (!(StringEquals(ReplaceText(TrimString(GetRunFontsEastAsia(runFonts).ToString()), blank, ""), ReplaceText(TrimString(strNew1), blank, "")) & StringEquals(ReplaceText(TrimString(GetRunFontsAscii(runFonts).ToString()), blank, ""), ReplaceText(TrimString(strNew2), blank, ""))))
                                            {
                                                WriteError(strBackError, strError);
                                                floatScore = 0.0f;
                                                return floatScore;
                                            }
                                            ETPosition = true;
                                        }
                                    }
                                    else
                                    {
                                        // With strNew1 empty, only the ASCII font is checked.
                                        // text_S is the raw attribute value, neither trimmed nor
                                        // blank-replaced, so this comparison is stricter than the
                                        // two-font branch.
                                        text_S = ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetRunFontsAscii(runFonts)).Value;

                                        if (IndexOfText(strNew2, sep) >= 0)
                                        {
                                            startword = (string)Substring2(TrimString(strNew2), 0, IndexOfText(TrimString(strNew2), sep));
                                            eleword = (string)Substring2(TrimString(strNew2), IndexOfText(TrimString(strNew2), sep) + 1, GetStringLength(TrimString(strNew2)) - IndexOfText(TrimString(strNew2), sep) - 1);

                                            // The raw text_S is compared against each
                                            // blank-replaced alternative; matching either one
                                            // passes.
                                            if (StringEquals(text_S, ReplaceText(startword, blank, "")) || StringEquals(text_S, ReplaceText(eleword, blank, "")))
                                            {
                                                ETPosition = true;
                                            }
                                            else
                                            {
                                                WriteError(strBackError, strError);
                                                floatScore = 0.0f;
                                                return floatScore;
                                            }
                                        }
                                        else
                                        {
                                            // Here both sides are trimmed, but blank is not
                                            // replaced.
                                            if (StringEquals(TrimString(text_S), TrimString(strNew2)))
                                            {
                                                ETPosition = true;
                                            }
                                            else
                                            {
                                                WriteError(strBackError, strError);
                                                floatScore = 0.0f;
                                                return floatScore;
                                            }
                                        }
                                    }
                                }
                                else if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(46618)))
                                {
                                    // With strNew2 empty and strNew1 equal to this resource text,
                                    // the cell passes only when the run has no East Asian font
                                    // value; any set East Asian font fails.
                                    if ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetRunFontsEastAsia(runFonts) == (DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)null)
                                    {
                                        ETPosition = true;
                                    }
                                    else
                                    {
                                        WriteError(strBackError, strError);
                                        floatScore = 0.0f;
                                        return floatScore;
                                    }
                                }
                                else
                                {
                                    // With strNew1 alone, only the East Asian font is checked.
                                    // Reading .Value throws when the attribute is absent, which
                                    // leads to zero.
                                    eleText = ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetRunFontsEastAsia(runFonts)).Value;

                                    if (IndexOfText(strNew1, sep) >= 0)
                                    {
                                        startword = (string)Substring2(TrimString(strNew1), 0, IndexOfText(TrimString(strNew1), sep));
                                        eleword = (string)Substring2(TrimString(strNew1), IndexOfText(TrimString(strNew1), sep) + 1, GetStringLength(TrimString(strNew1)) - IndexOfText(TrimString(strNew1), sep) - 1);

                                        // This uses the same two-alternative logic as the
                                        // ASCII-only branch, with the raw value on the left.
                                        if (StringEquals(eleText, ReplaceText(startword, blank, "")) || StringEquals(eleText, ReplaceText(eleword, blank, "")))
                                        {
                                            ETPosition = true;
                                        }
                                        else
                                        {
                                            WriteError(strBackError, strError);
                                            floatScore = 0.0f;
                                            return floatScore;
                                        }
                                    }
                                    else
                                    {
                                        if (StringEquals(TrimString(eleText), TrimString(strNew1)))
                                        {
                                            ETPosition = true;
                                        }
                                        else
                                        {
                                            WriteError(strBackError, strError);
                                            floatScore = 0.0f;
                                            return floatScore;
                                        }
                                    }
                                }
                            }
                            else if (matchMode == 1)
                            {
                                // In mode 1, a single matching comparison fails the cell: either
                                // East Asian alternative or the ASCII name. The cell passes only
                                // when all of them differ.
                                if (StringNotEquals(TrimString(strNew2), ""))
                                {
                                    // strNew1 is not required to be non-empty here; an empty
                                    // strNew1 is compared as it stands. A run without an East
                                    // Asian font never equals strNew1.
                                    object eastAsia = GetRunFontsEastAsia(runFonts) == null ? null : ReplaceText(TrimString(GetRunFontsEastAsia(runFonts).ToString()), blank, "");
                                    if (IndexOfText(strNew1, sep) >= 0)
                                    {
                                        startword = (string)Substring2(TrimString(strNew1), 0, IndexOfText(TrimString(strNew1), sep));
                                        eleword = (string)Substring2(TrimString(strNew1), IndexOfText(TrimString(strNew1), sep) + 1, GetStringLength(TrimString(strNew1)) - IndexOfText(TrimString(strNew1), sep) - 1);

                                        if (StringEquals(eastAsia, ReplaceText(startword, blank, ""))
                                            || StringEquals(eastAsia, ReplaceText(eleword, blank, ""))
                                            || StringEquals(ReplaceText(TrimString(GetRunFontsAscii(runFonts).ToString()), blank, ""), ReplaceText(TrimString(strNew2), blank, "")))
                                        {
                                            WriteError(strBackError, strError);
                                            floatScore = 0.0f;
                                            return floatScore;
                                        }
                                        ETPosition = true;
                                    }
                                    else
                                    {
                                        // Without a separator, the cell fails if the East Asian
                                        // font equals strNew1 or the ASCII font equals strNew2.
                                        if (StringEquals(eastAsia, ReplaceText(TrimString(strNew1), blank, ""))
                                            || StringEquals(ReplaceText(TrimString(GetRunFontsAscii(runFonts).ToString()), blank, ""), ReplaceText(TrimString(strNew2), blank, "")))
                                        {
                                            WriteError(strBackError, strError);
                                            floatScore = 0.0f;
                                            return floatScore;
                                        }
                                        ETPosition = true;
                                    }
                                }
                                else
                                {
                                    // With strNew2 empty, only the East Asian font must differ
                                    // from strNew1; a missing attribute differs from it.
                                    eastText = ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetRunFontsEastAsia(runFonts))?.Value;

                                    if (IndexOfText(strNew1, sep) >= 0)
                                    {
                                        startword = (string)Substring2(TrimString(strNew1), 0, IndexOfText(TrimString(strNew1), sep));
                                        eleword = (string)Substring2(TrimString(strNew1), IndexOfText(TrimString(strNew1), sep) + 1, GetStringLength(TrimString(strNew1)) - IndexOfText(TrimString(strNew1), sep) - 1);

                                        if (StringEquals(eastText, ReplaceText(startword, blank, "")) || StringEquals(eastText, ReplaceText(eleword, blank, "")))
                                        {
                                            WriteError(strBackError, strError);
                                            floatScore = 0.0f;
                                            return floatScore;
                                        }
                                        ETPosition = true;
                                    }
                                    else
                                    {
                                        // Both sides are trimmed before this comparison, but blank
                                        // is not replaced.
                                        if (eastText != null && StringEquals(TrimString(eastText), TrimString(strNew1)))
                                        {
                                            WriteError(strBackError, strError);
                                            floatScore = 0.0f;
                                            return floatScore;
                                        }
                                        ETPosition = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised during the table scan is logged and scored as zero.
                WriteError(strBackError, strError);
                floatScore = 0.0f;
                return floatScore;
            }

            // Reached with false when there was no table, the range lay outside the table, every
            // cell was skipped, or strOld was neither 0 nor 1.
            if (!ETPosition)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // The success result is the field fltScor, not the local floatScore.
            return fltScor;
        }
    }
}
