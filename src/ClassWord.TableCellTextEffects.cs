/*
 * Grades formatting inside Word tables by visiting every cell in a box of tables, rows and columns
 * and testing each cell once. Both methods follow the same path. They call getruler with the score
 * point, read the instance fields strStar, strEnd, strNew1, strNew2 and fltScor, validate the
 * range, translate one rule value through two parallel arrays, and then walk the cells. The
 * translation overwrites strNew1 or strNew2 in place, so later code sees the translated value.
 * Each failure passes strBackError and strError to WriteError and returns zero, and a full pass
 * returns fltScor.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// Checks text highlight in every cell of the range. strNew1 picks one of two modes and
        /// strNew2 holds the colour name to compare against. The method returns fltScor only if no
        /// cell fails its test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_WenziTuChu(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            // With no tables at all there is nothing to inspect, so the item scores zero.
            if (TableCount(doc.Tables) < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            char[] separator = new char[]
            {
                '-'
            };
            // strStar and strEnd are table-row-column triples. For example, "1-2-1" to "1-3-2"
            // covers table 1, rows 2 and 3, and columns 1 and 2, which is four cells.
            string[] start = (string[])SplitText(strStar, separator);
            string[] end = (string[])SplitText(strEnd, separator);
            // A triple with a part missing, such as "1-2", fails here before any cell is read.
            if (start.Length != 3 || end.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Every coordinate of the end must be at least the matching start coordinate, because
            // the range is a box and not a span in reading order. "1-3-1" to "1-2-5" is therefore
            // rejected.
            if (ToInt(end[0]) < ToInt(start[0])
                || ToInt(end[1]) < ToInt(start[1])
                || ToInt(end[2]) < ToInt(start[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Each entry pairs by position with the entry at the same index in ruleNames.
            string[] wordNames = new string[]
            {
                StringTable.Get(52596),
                StringTable.Get(52626),
                StringTable.Get(52654),
                StringTable.Get(52680),
                StringTable.Get(52720),
                StringTable.Get(52748),
                StringTable.Get(52782),
                StringTable.Get(52814),
                StringTable.Get(52852),
                StringTable.Get(52880),
                StringTable.Get(52910),
                StringTable.Get(52934),
                StringTable.Get(52968),
                StringTable.Get(53000),
                StringTable.Get(53026),
                StringTable.Get(53062),
                StringTable.Get(53092),
                StringTable.Get(53120),
                StringTable.Get(53150)
            };
            string[] ruleNames = new string[]
            {
                StringTable.Get(53164),
                StringTable.Get(2690),
                StringTable.Get(2722),
                StringTable.Get(2714),
                StringTable.Get(3018),
                StringTable.Get(2770),
                StringTable.Get(2754),
                StringTable.Get(2778),
                StringTable.Get(2762),
                StringTable.Get(2818),
                StringTable.Get(2706),
                StringTable.Get(2992),
                StringTable.Get(2834),
                StringTable.Get(3018),
                StringTable.Get(53180),
                StringTable.Get(2786),
                StringTable.Get(2698),
                StringTable.Get(2730),
                StringTable.Get(53190),
                StringTable.Get(53198)
            };
            // Replaces strNew2 with the paired name that the highlight's enum text is compared to.
            // Because of the break the first match wins, so a rule name listed twice maps to its
            // earlier position. A value with no match is kept unchanged.
            for (int index = 0; index < wordNames.Length; index++)
            {
                if (TextEquals(ruleNames[index], ToText(strNew2)))
                {
                    strNew2 = wordNames[index];
                    break;
                }
            }

            // An empty mode fails before any Word call is made.
            if (TextEquals(ToText(strNew1), ""))
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Any exception from the Word calls lands in the catch below and scores zero, for
            // example a cell index outside the table.
            try
            {
                // Word collections are 1-based, so the coordinates are used exactly as written in
                // the rule.
                for (int table = ToInt(start[0]); table <= ToInt(end[0]); table++)
                {
                    for (int row = ToInt(start[1]); row <= ToInt(end[1]); row++)
                    {
                        for (int column = ToInt(start[2]); column <= ToInt(end[2]); column++)
                        {
                            WdColorIndex highlight;
                            // In this mode a cell fails only when its highlight text equals
                            // strNew2 and also equals strNew2 with the text from
                            // StringTable.Get(53216) removed. The highlight is read a second time
                            // before the second comparison.
                            if (TextEquals(ToText(strNew1), StringTable.Get(53208)))
                            {
                                highlight = GetHighlight(doc.Tables[table].Cell(row, column).Range);
                                if (ValueEquals(highlight.ToString(), strNew2))
                                {
                                    highlight = GetHighlight(doc.Tables[table].Cell(row, column).Range);
                                    if (ValueEquals(highlight.ToString(), ReplaceText(strNew2, StringTable.Get(53216), "")))
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0f;
                                    }
                                }
                            }
                            // In this mode a cell fails when its highlight's enum text is empty.
                            // If strNew1 matches neither mode name, no cell can fail and fltScor
                            // is returned.
                            if (TextEquals(ToText(strNew1), StringTable.Get(6630)))
                            {
                                highlight = GetHighlight(doc.Tables[table].Cell(row, column).Range);
                                if (TextEquals(highlight.ToString(), ""))
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // This line is reached only after every cell in the box has passed.
            return fltScor;
        }

        /// <summary>
        /// Applies the same range checks, cell walk and error handling as the highlight check, but
        /// tests each cell's font animation against strNew1. Unlike that method, a null score point
        /// returns zero without calling WriteError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_WenZhixg(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            if (TableCount(doc.Tables) < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            char[] separator = new char[]
            {
                '-'
            };
            string[] start = (string[])SplitText(strStar, separator);
            string[] end = (string[])SplitText(strEnd, separator);
            if (start.Length != 3 || end.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (ToInt(end[0]) < ToInt(start[0])
                || ToInt(end[1]) < ToInt(start[1])
                || ToInt(end[2]) < ToInt(start[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Each rule name pairs by position with wordNames, and a matching strNew1 is replaced
            // by its partner.
            string[] ruleNames = new string[]
            {
                StringTable.Get(2410),
                StringTable.Get(53230),
                StringTable.Get(53242),
                StringTable.Get(53254),
                StringTable.Get(53266),
                StringTable.Get(53278),
                StringTable.Get(53290)
            };
            string[] wordNames = new string[]
            {
                StringTable.Get(53302),
                StringTable.Get(53336),
                StringTable.Get(53392),
                StringTable.Get(53440),
                StringTable.Get(53494),
                StringTable.Get(53556),
                StringTable.Get(53616)
            };
            // Both sides go through ToText before comparing. The first match ends the search, and
            // a value with no match stays as given.
            for (int index = 0; index < 7; index++)
            {
                if (TextEquals(ToText(ruleNames[index]), ToText(strNew1)))
                {
                    strNew1 = wordNames[index].ToString();
                    break;
                }
            }

            try
            {
                for (int table = ToInt(start[0]); table <= ToInt(end[0]); table++)
                {
                    for (int row = ToInt(start[1]); row <= ToInt(end[1]); row++)
                    {
                        for (int column = ToInt(start[2]); column <= ToInt(end[2]); column++)
                        {
                            // A cell fails as soon as its font animation's enum text equals the
                            // translated strNew1.
                            WdAnimation animation = GetAnimation(doc.Tables[table].Cell(row, column).Range.Font);
                            if (ValueEquals(animation.ToString(), strNew1))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Returned only when no cell in the range matched.
            return fltScor;
        }
    }
}
