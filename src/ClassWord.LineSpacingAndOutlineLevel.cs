/*
 * Scores two paragraph-formatting checks from a Word_ScorePoint: line spacing and outline level.
 * Each method calls getruler on the score point first, then reads the shared rule fields strNew1,
 * strNew2, strStar, strEnd and fltScor. It translates strNew1 through a pair of parallel lookup
 * tables and walks the Word Paragraphs collection from strStar to strEnd. The first paragraph that
 * differs, an invalid span or any exception is logged through WriteError with strBackError and
 * strError and yields 0. Otherwise the item's fltScor is returned.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor only if every paragraph in the configured span has the expected
        /// LineSpacingRule, and, for two of the rule entries, also the expected LineSpacing value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_hangjj(Document doc, Word_ScorePoint r)
        {
            // A null score point is treated as a failed item rather than thrown, so the caller
            // always gets a number.
            if (r == null)
            {
                WriteError((string) strBackError, (string) strError);
                return 0f;
            }
            getruler(r);

            float num7;
            try
            {
                // The two arrays are parallel: a match at index o in strings replaces strNew1 with
                // ruleNames[o], so later comparisons use the ruleNames form; if nothing matches,
                // strNew1 is kept unchanged.
                string[] strings = new string[] { "", "", "", "", "", "" };
                string[] ruleNames = new string[] { "", "", "", "", "", "" };

                for (int o = 0; o < 6; o++)
                {
                    if (strings[o] == strNew1.ToString())
                    {
                        strNew1 = ruleNames[o];
                        break;
                    }
                }

                // int.Parse throws on non-numeric bounds, and the catch below turns that into a
                // logged zero.
                int start = int.Parse(strStar.ToString());
                int end = int.Parse(strEnd.ToString());
                // Word paragraphs are 1-based, so end may equal Paragraphs.Count but not exceed
                // it; a reversed span is likewise rejected before any paragraph is read.
                if (doc.Paragraphs.Count < end)
                {
                    WriteError((string) strBackError, (string) strError);
                    return 0f;
                }
                if (end < start)
                {
                    WriteError((string) strBackError, (string) strError);
                    return 0f;
                }

                int x = start;
                while (x <= end)
                {
                    // order maps each document paragraph to its ordinal among the paragraphs not
                    // skipped by the text tests, and skipped ones stay 0; it is rebuilt on every
                    // pass of the while loop. For four paragraphs with the second skipped, order
                    // is {1,0,2,3}, so x = 2 is found at cg = 2 and reads document paragraph 3.
                    int[] order = new int[doc.Paragraphs.Count];
                    int y = 1;
                    for (int cb = 1; cb <= doc.Paragraphs.Count; cb++)
                    {
                        string text = doc.Paragraphs[cb].Range.Text;
                        if (text == "")
                        {
                            continue;
                        }
                        if (text == "")
                        {
                            continue;
                        }
                        order[cb - 1] = y++;
                    }

                    int p = x;
                    for (int cg = 0; cg <= order.Length; cg++)
                    {
                        if (order[cg] == x)
                        {
                            p = cg + 1;
                            break;
                        }
                    }

                    ParagraphFormat format = doc.Paragraphs[p].Range.ParagraphFormat;
                    // For the fifth and sixth rule entries the spacing value is checked as well;
                    // every other rule is judged by LineSpacingRule alone.
                    if (strNew1.ToString() == ruleNames[4])
                    {
                        if (format.LineSpacingRule.ToString() != strNew1.ToString())
                        {
                            WriteError((string) strBackError, (string) strError);
                            return 0f;
                        }
                        // The spacing is compared as text, so strNew2 must be written exactly as
                        // LineSpacing formats, for example 18 rather than 18.0.
                        if (format.LineSpacing.ToString("") != strNew2.ToString())
                        {
                            WriteError((string) strBackError, (string) strError);
                            return 0f;
                        }
                    }
                    else if (strNew1.ToString() == ruleNames[5])
                    {
                        if (format.LineSpacingRule.ToString() != strNew1.ToString())
                        {
                            WriteError((string) strBackError, (string) strError);
                            return 0f;
                        }
                        string actual = format.LineSpacing.ToString("");
                        // Here strNew2 counts lines and is converted to points at 12 per line: 1.5
                        // gives 18, whose text must match LineSpacing's.
                        float expected = float.Parse(strNew2.ToString()) * 12f;
                        if (actual != expected.ToString(""))
                        {
                            WriteError((string) strBackError, (string) strError);
                            return 0f;
                        }
                    }
                    else
                    {
                        if (format.LineSpacingRule.ToString() != strNew1.ToString())
                        {
                            WriteError((string) strBackError, (string) strError);
                            return 0f;
                        }
                    }
                    x++;
                }
                // Reached only when every checked paragraph passed.
                num7 = fltScor;
            }
            catch
            {
                // Any COM or parse error, including a bad paragraph index, ends in the same logged
                // zero as a mismatch.
                WriteError((string) strBackError, (string) strError);
                num7 = 0f;
            }
            return num7;
        }

        /// <summary>
        /// Same span walk as Duanluo_hangjj, but each paragraph's OutlineLevel must equal strNew1
        /// after translation through the ten-entry tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_DaGangjb(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string) strBackError, (string) strError);
                return 0f;
            }
            getruler(r);

            float num;
            try
            {
                string[] array = new string[] { "", "", "", "", "", "", "", "", "", "" };
                string[] levelNames = new string[] { "", "", "", "", "", "", "", "", "", "" };

                // Unlike the line-spacing check, this loop bound follows the array length; an
                // unmatched strNew1 is compared as given.
                for (int o = 0; o < array.Length; o++)
                {
                    if (array[o] == strNew1.ToString())
                    {
                        strNew1 = levelNames[o];
                        break;
                    }
                }

                int start = int.Parse(strStar.ToString());
                int end = int.Parse(strEnd.ToString());
                if (doc.Paragraphs.Count < end)
                {
                    WriteError((string) strBackError, (string) strError);
                    return 0f;
                }
                if (end < start)
                {
                    WriteError((string) strBackError, (string) strError);
                    return 0f;
                }

                int x = start;
                while (x <= end)
                {
                    int[] order = new int[doc.Paragraphs.Count];
                    int y = 1;
                    for (int cb = 1; cb <= doc.Paragraphs.Count; cb++)
                    {
                        string text = doc.Paragraphs[cb].Range.Text;
                        if (text == "")
                        {
                            continue;
                        }
                        if (text == "")
                        {
                            continue;
                        }
                        order[cb - 1] = y++;
                    }

                    int p = x;
                    for (int cg = 0; cg <= order.Length; cg++)
                    {
                        if (order[cg] == x)
                        {
                            p = cg + 1;
                            break;
                        }
                    }

                    // The comparison uses the enum's ToString, which gives the member name, so the
                    // translated strNew1 must be spelled as that name.
                    WdOutlineLevel level = doc.Paragraphs[p].Range.ParagraphFormat.OutlineLevel;
                    if (level.ToString() != strNew1.ToString())
                    {
                        WriteError((string) strBackError, (string) strError);
                        return 0f;
                    }
                    x++;
                }
                // fltScor is the whole item's score, with no partial credit per paragraph.
                num = fltScor;
            }
            catch
            {
                WriteError((string) strBackError, (string) strError);
                num = 0f;
            }
            return num;
        }
    }
}
