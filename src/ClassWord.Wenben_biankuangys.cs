/*
 * Grades one scoring point of a Word document. It reads a paragraph range and an expected colour
 * from the rule fields, then checks each counted non-empty paragraph in that range: either the top
 * border of its text or the bottom border of the paragraph. A paragraph passes when either the
 * border's WdColor name or its WdColorIndex name matches the expected text. The first failing
 * paragraph logs the rule's error and scores zero. Any other rule code, a range beyond the
 * document or an exception also logs and scores zero, while an inverted range scores zero without
 * logging.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        private float Wenben_biankuangys(Document doc, Word_ScorePoint r)
        {
            if (r != null)
            {
                // getruler runs on r before any of the rule fields below are read; a null rule
                // returns zero without logging anything.
                getruler(r);
            }
            else
            {
                return 0f;
            }
            try
            {
                // Start and end are 1-based ordinals that count only non-empty paragraphs;
                // non-numeric text makes int.Parse throw, which ends in the catch below.
                int noWenStart = int.Parse(strStar.ToString());//开始段落
                int noWenEnd = int.Parse(strEnd.ToString());//结束段落
                // The bound is checked against the raw paragraph count, which includes empty
                // paragraphs.
                if (doc.Paragraphs.Count >= noWenEnd)
                {
                    if (noWenEnd >= noWenStart)
                    {
                        // Only these five rule codes are graded; every other code logs the error
                        // and scores zero.
                        if (strNew1.Equals("2-1-4-1") || strNew1.Equals("17-1-1-2") || strNew1.Equals("18-1-1-2") || strNew1.Equals("19-1-1-2") || strNew1.Equals("28-1-1-2"))
                        {
                            string[] a1 = { "文档第1段首行缩进2字符(2.5)", "文档第1段首行缩进2字符(2.5)", "文档第1段首行缩进2字符(2.5)", "文档第1段首行缩进2字符(1.5)", "文档第1段首行缩进2字符(2.1)", "文档第1段首行缩进2字符(2.01)", "文档第1段首行缩进2字符(1.9)", "文档第1段首行缩进2字符(2.49)", "文档第1段首行缩进2字符(2.26)", "文档第1段首行缩进2字符(2.4)", "文档第1段首行缩进2字符(2.51)", "文档第1段首行缩进2字符(1.99)", "第2段首行缩进2字符(1.5)第3段首行缩进2字符(2.5)", "第2段首行缩进2字符(2.5)第3段首行缩进2字符(2.01)", "第2段首行缩进2字符(2.26)第3段首行缩进2字符(2.5)", "第2段首行缩进2字符(1.5)第3段首行缩进2字符(1.9)", "第2段首行缩进2字符(1.9)第3段首行缩进2字符(2.5)", "第2段首行缩进2字符(2.4)第3段首行缩进2字符(2.5)", "第2段首行缩进2字符(1.8)第3段首行缩进2字符(2.48)", "第2段首行缩进3字符(2.5)第3段首行缩进4字符(2.49)", "第2段首行缩进3字符(2.26)第3段首行缩进4字符(2.01)", "第2段首行缩进5字符(2.21)第3段首行缩进6字符(2.49)", "第2段首行缩进2字符(2.01)第3段首行缩进2字符(1.5)", "第2段首行缩进2字符(2.4)第3段首行缩进2字符(1.9)", "第2段首行缩进2字符(1.59)第3段首行缩进2字符(2.4)", "第2段首行缩进2字符(2.26)第3段首行缩进2字符(1.4)", "第2段首行缩进2字符(1.9)第3段首行缩进2字符(1.5)", "第2段首行缩进2字符(1.5)第3段首行缩进2字符(2.5)", "第2段首行缩进2字符(2.3)第3段首行缩进2字符(1.9)", "文档第1段首行缩进2字符(2.1)", "第2段首行缩进2字符(3.28)第3段首行缩进2字符(2.51)", "第2段首行缩进2字符(1.99)第3段首行缩进2字符(2.35)", "第2段首行缩进2字符(1.89)第3段首行缩进2字符(1.94)", "第2段首行缩进2字符(2.26)第3段首行缩进2字符(2.25)" };
                            string[] a2 = { "文档第1段首行缩进0厘米", "文档第1段首行缩进0.13厘米", "文档第1段首行缩进2.2厘米", "文档第1段首行缩进0.5厘米", "文档第1段首行缩进5厘米", "第2段首行缩进0厘米第3段首行缩进10.5厘米", "第2段首行缩进0.13厘米第3段首行缩进10.5厘米", "第2段首行缩进2.2厘米第3段首行缩进10.5厘米", "第2段首行缩进0.5厘米第3段首行缩进10.5厘米", "第2段首行缩进1厘米第3段首行缩进10.5厘米", "第2段首行缩进0厘米第3段首行缩进10.1厘米", "第2段首行缩进0.34厘米第3段首行缩进10.5厘米", "第2段首行缩进1.1厘米第3段首行缩进10.5厘米", "第2段首行缩进0.2厘米第3段首行缩进10.5厘米", "第2段首行缩进3厘米第3段首行缩进10.5厘米", "第2段首行缩进2.5厘米第3段首行缩进8厘米", "第2段首行缩进3厘米第3段首行缩进8厘米", "第2段首行缩进3厘米第3段首行缩进11.5厘米", "第2段首行缩进2.5厘米第3段首行缩进9.5厘米", "第2段首行缩进3厘米第3段首行缩进9.5厘米", "第2段首行缩进2.5厘米第3段首行缩进11.5厘米", "第2段首行缩进2.3厘米第3段首行缩进10厘米", "第2段首行缩进2.2厘米第3段首行缩进10厘米", "第2段首行缩进3厘米第3段首行缩进10.6厘米", "第2段首行缩进1.5厘米第3段首行缩进9.5厘米", "第2段首行缩进2厘米第3段首行缩进8.5厘米", "第2段首行缩进3厘米第3段首行缩进9厘米", "第2段首行缩进1.8厘米第3段首行缩进11厘米", "第2段首行缩进3.5厘米第3段首行缩进10.5厘米", "第2段首行缩进3.2厘米第3段首行缩进9.5厘米", "第2段首行缩进1.5厘米第3段首行缩进10.6厘米", "第2段首行缩进3.2厘米第3段首行缩进8厘米", "第2段首行缩进2.8厘米第3段首行缩进8.6厘米", "第2段首行缩进3足厘米第3段首行缩进8厘米" };
                            // When strNew2 exactly equals an entry of a1, it is replaced by the a2
                            // entry at the same index. The first match wins, so for values
                            // repeated in a1 the earliest position decides. With no match, strNew2
                            // stays as it was.
                            for (int s = 0; s < 34; s++)
                            {
                                if (a1[s].Equals(strNew2.ToString()))
                                {
                                    strNew2 = a2[s];
                                    break;
                                }
                            }
                            for (int qi = noWenStart; qi <= noWenEnd; qi++)
                            {
                                int y = 1;
                                int pi = qi;
                                // The map is rebuilt for each target ordinal: one slot per
                                // paragraph, starting at zero.
                                int[] countRange = new int[doc.Paragraphs.Count];
                                for (int b1 = 1; b1 <= doc.Paragraphs.Count; b1++)
                                {
                                    countRange[b1 - 1] = 0;
                                }
                                // Gives non-empty paragraphs the numbers 1, 2, 3 in order;
                                // paragraphs whose text is empty or a lone carriage return keep 0.
                                // For example, the texts "A\r", "\r", "B\r" give [1, 0, 2].
                                for (int cb = 1; cb <= doc.Paragraphs.Count; cb++)
                                {
                                    if (doc.Paragraphs[cb].Range.Text.ToString().Equals("") || doc.Paragraphs[cb].Range.Text.Equals("\r"))
                                    {
                                        continue;
                                    }
                                    countRange[cb - 1] = y++;
                                }
                                // Finds the slot holding ordinal qi and turns it into a 1-based
                                // paragraph index. With [1, 0, 2] and qi = 2, slot 2 is found, so
                                // paragraph 3 is checked.
                                for (int cg = 0; cg <= countRange.Length; cg++)
                                {
                                    if (countRange[cg] == qi)
                                    {
                                        pi = cg + 1;
                                        break;
                                    }
                                }
                                // "F1" selects the top border of the text's font; any other value
                                // checks the paragraph's own bottom border.
                                if (strNew3.Equals("F1"))
                                {
                                    WdColor c1 = doc.Paragraphs[pi].Range.Font.Borders[WdBorderType.wdBorderTop].Color;
                                    // Compares the enum member's name, such as wdColorRed, with
                                    // the expected text.
                                    if (c1.ToString().Equals(strNew2))
                                    {
                                        continue;
                                    }
                                    WdColorIndex ci1 = doc.Paragraphs[pi].Range.Font.Borders[WdBorderType.wdBorderTop].ColorIndex;
                                    // As a fallback, "Color" is removed from the expected text and
                                    // the result is matched against the colour-index name, so
                                    // wdColorRed becomes wdRed.
                                    if (ci1.ToString().Equals(strNew2.ToString().Replace("Color", "")))
                                    {
                                        continue;
                                    }
                                }
                                else
                                {
                                    WdColor c2 = doc.Paragraphs[pi].Borders[WdBorderType.wdBorderBottom].Color;
                                    if (c2.ToString().Equals(strNew2))
                                    {
                                        continue;
                                    }
                                    WdColorIndex ci2 = doc.Paragraphs[pi].Borders[WdBorderType.wdBorderBottom].ColorIndex;
                                    // The bottom-border check uses the same two comparisons as the
                                    // top-border branch.
                                    if (ci2.ToString().Equals(strNew2.ToString().Replace("Color", "")))
                                    {
                                        continue;
                                    }
                                }
                                // This point is reached only when neither comparison matched, so
                                // one mismatched paragraph fails the whole point.
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            // Every paragraph in the range matched, so the point's full mark is
                            // returned.
                            return fltScor;
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else
                    {
                        // A start after the end scores zero, and unlike the other failures it
                        // writes no error.
                        return 0f;
                    }
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
            }
            catch
            {
                // Any exception from parsing, indexing or Word interop is logged as a failed point
                // and scores zero.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }
    }
}
