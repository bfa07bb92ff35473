/*
 * Grades two paragraph checks on a Word document, each scoring one score point. Both methods call
 * getruler(r) first and then read the shared fields strStar and strEnd (the range bounds), strNew1
 * or strNew2 (the expected value), strBackError and strError (passed to WriteError) and fltScor
 * (the score awarded). Range bounds count only non-empty paragraphs, so each method rebuilds a map
 * from that count to Word's own paragraph index before it reads a paragraph. Any failure writes
 * one error and returns 0; success returns fltScor unchanged.
 */
namespace GalneRa
{
    using System;
    using Microsoft.Office.Interop.Word;

    internal partial class ClassWord
    {
        /// <summary>
        /// Checks that the paragraphs from strStar to strEnd carry the list numbering named by
        /// strNew1, comparing the ListFormat.ListString that Word shows against the expected text.
        /// </summary>
        private float Duanluo_xianmudjfh(Document doc, Word_ScorePoint r)
        {
            string[] strArray0 = null;
            string[] strArray1 = null;
            int[] paragraphOrder = null;
            int startIndex = 0;
            int endIndex = 0;
            bool flag = false;
            // A null score point returns 0 without writing an error, unlike Duanluo_chaif.
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            // Convert.ToInt32 throws on non-numeric bounds; this sits outside the try, so such an
            // exception reaches the caller.
            startIndex = Convert.ToInt32(strStar.ToString().Trim());
            endIndex = Convert.ToInt32(strEnd.ToString().Trim());
            // The end bound is compared with the raw paragraph count, empty paragraphs included.
            if (doc.Paragraphs.Count < endIndex)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // flag is cleared only by the default switch branch, so an unrecognised style is
            // reported once, after the loop.
            flag = true;
            if (endIndex < startIndex)
            {
                return 0f;
            }
            // strArray0 holds the style names a score point may give and strArray1 holds the list
            // text at the same index. The loop rewrites strNew1 in place and stops at the first
            // match, so a rewritten value is not tested again. A value not in strArray0 is left
            // as it is.
            strArray1 = new string[] { "一、", "（一）", "1.", "（1）", "①", "A.", "a.", "(1)" };
            strArray0 = new string[] { "数字编号", "一、", "（一）", "1.", "（1）", "①", "A.", "a." };
            for (int nameIndex = 0; nameIndex < 8; nameIndex++)
            {
                if (strArray0[nameIndex] == (string)strNew1)
                {
                    strNew1 = strArray1[nameIndex];
                    break;
                }
            }
            try
            {
                int ordinal = startIndex;
                while (ordinal <= endIndex)
                {
                    int order = 1;
                    int paragraph = ordinal;
                    // The map is rebuilt on every pass; the document is not changed inside the
                    // loop, so each pass yields the same map.
                    paragraphOrder = new int[doc.Paragraphs.Count];
                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        paragraphOrder[i - 1] = 0;
                    }
                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        // Trim() does not remove the \x0007 character, which Word uses as a table
                        // cell's end mark, so a paragraph holding only that character needs its
                        // own test to count as empty.
                        if (doc.Paragraphs[i].Range.Text.Trim() == "" || doc.Paragraphs[i].Range.Text == "\x0007")
                        {
                            continue;
                        }
                        // Non-empty paragraphs are numbered 1, 2, 3… and empty ones keep 0. For
                        // example, paragraphs "A", "", "B" give [1, 0, 2].
                        paragraphOrder[i - 1] = order++;
                    }
                    for (int i = 0; i <= paragraphOrder.Length; i++)
                    {
                        // The ordinal is matched back to a 1-based Word index. With [1, 0, 2],
                        // ordinal 2 is found at i = 2, so paragraph becomes 3.
                        if (paragraphOrder[i] == ordinal)
                        {
                            paragraph = i + 1;
                            break;
                        }
                    }
                    // The match is exact, so a list string with extra characters, or an unnumbered
                    // paragraph (an empty string), fails.
                    switch ((string)strNew1)
                    {
                        case "一、":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "一、")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "（一）":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "（一）")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "1.":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "1.")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "（1）":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "（1）")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "①":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "①")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "A.":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "A.")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "a.":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "a.")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        case "(1)":
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() == "")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            if (doc.Paragraphs[paragraph].Range.ListFormat.ListString.ToString() != "(1)")
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                            break;

                        default:
                            flag = false;
                            break;
                    }
                    ordinal++;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            return fltScor;
        }

        /// <summary>
        /// Checks that each '~'-separated fragment of strNew2 appears in a paragraph of the range,
        /// fragment k going with the k-th paragraph.
        /// </summary>
        private float Duanluo_chaif(Document doc, Word_ScorePoint r)
        {
            int startIndex = 0;
            int endIndex = 0;
            string[] strArray = null;
            int partIndex = 0;
            int[] paragraphOrder = null;
            // Unlike Duanluo_xianmudjfh, a null score point also writes an error.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            startIndex = Convert.ToInt32(strStar.ToString().Trim());
            endIndex = Convert.ToInt32(strEnd.ToString().Trim());
            if (doc.Paragraphs.Count < endIndex)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (endIndex < startIndex)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // A value shorter than two characters is rejected before splitting, so an empty
            // expected value always scores 0.
            if (strNew2.ToString().Length < 2)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            strArray = strNew2.ToString().Split(new char[] { '~' });
            // The number of fragments must equal the number of paragraphs in the range. For
            // example, range 3 to 5 needs three fragments, such as "a~b~c".
            if (endIndex - startIndex + 1 != strArray.Length)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // partIndex advances once per pass, so fragment order follows paragraph order.
            partIndex = 0;
            try
            {
                int ordinal = startIndex;
                while (ordinal <= endIndex)
                {
                    int order = 1;
                    int paragraph = ordinal;
                    paragraphOrder = new int[doc.Paragraphs.Count];
                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        paragraphOrder[i - 1] = 0;
                    }
                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        if (doc.Paragraphs[i].Range.Text.Trim() == "" || doc.Paragraphs[i].Range.Text == "\x0007")
                        {
                            continue;
                        }
                        paragraphOrder[i - 1] = order++;
                    }
                    for (int i = 0; i <= paragraphOrder.Length; i++)
                    {
                        if (paragraphOrder[i] == ordinal)
                        {
                            paragraph = i + 1;
                            break;
                        }
                    }
                    // StringCount is given the trimmed paragraph text and the fragment, and any
                    // result below 1 counts as the fragment being absent.
                    if (StringCount(doc.Paragraphs[paragraph].Range.Text.Trim(), strArray[partIndex++]) < 1)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    ordinal++;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            return fltScor;
        }
    }
}
