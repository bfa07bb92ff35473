/*
 * Scores two paragraph-formatting items on a Word document, one checking font scaling and one
 * checking character spacing. Both methods call getruler with the score point first, then read the
 * shared rule fields strStar, strEnd, strNew1, strNew2, fltScor, strBackError and strError. Each
 * method renumbers the paragraphs that are neither empty nor equal to "STR_D" and maps every
 * numbered position in the range to a physical paragraph. It then compares that paragraph's font
 * value, as text, with strNew2. Any failure, including a thrown exception, calls WriteError and
 * returns zero.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor only when Font.Scaling of every numbered paragraph from strStar to
        /// strEnd matches strNew2; the first mismatch stops the loop.
        /// </summary>
        private float WenBen_ZFJJ(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0f;
            }

            // Called before any of the rule fields below are read.
            getruler(r);
            try
            {
                // A non-numeric strStar or strEnd throws FormatException, which the catch turns
                // into an error and a zero score.
                int startIndex = Convert.ToInt32(Convert.ToString(strStar));
                int endIndex = Convert.ToInt32(Convert.ToString(strEnd));
                // The range is checked against the raw paragraph count. For example, with 5
                // paragraphs and strEnd of 7, an error is recorded.
                if (doc.Paragraphs.Count < endIndex)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                bool flag = true;
                // A reversed range returns zero without calling WriteError.
                if (endIndex < startIndex)
                {
                    return 0f;
                }

                // The prefixed text is written back into the field strNew2, not into a local copy.
                if ((string)strNew1 == "STR_A")
                {
                    strNew2 = "STR_C" + strNew2;
                }

                for (int number = startIndex; number <= endIndex; number++)
                {
                    // The map is rebuilt on every pass. ar[i-1] holds the paragraph's ordinal
                    // among counted paragraphs, or 0 if it was skipped. For example, texts "a",
                    // "STR_D", "b" give ar = {1,0,2}, so number 2 maps to paragraph 3.
                    int sequence = 1;
                    int[] ar = new int[doc.Paragraphs.Count];
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        ar[j - 1] = 0;
                    }

                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        if (Convert.ToString(doc.Paragraphs[i].Range.Text) == "")
                        {
                            continue;
                        }

                        if (doc.Paragraphs[i].Range.Text == "STR_D")
                        {
                            continue;
                        }

                        ar[i - 1] = sequence++;
                    }

                    // This starts as the raw number and is replaced by the 1-based position whose
                    // ordinal equals number.
                    int paragraphIndex = number;
                    for (int k = 0; k < ar.Length; k++)
                    {
                        if (ar[k] == number)
                        {
                            paragraphIndex = k + 1;
                            break;
                        }
                    }

                    int scaling = doc.Paragraphs[paragraphIndex].Range.Font.Scaling;
                    // Scaling is an int, so a value of 150 must match strNew2 exactly as "150".
                    if (scaling.ToString() != (string)strNew2)
                    {
                        flag = false;
                        break;
                    }
                }

                if (!flag)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }

        /// <summary>
        /// Mirrors WenBen_ZFJJ but reads Font.Spacing and tests strNew1 against "STR_B".
        /// </summary>
        private float Wenben_Wenzijianju(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0f;
            }

            getruler(r);
            try
            {
                int startIndex = Convert.ToInt32(Convert.ToString(strStar));
                int endIndex = Convert.ToInt32(Convert.ToString(strEnd));
                if (doc.Paragraphs.Count < endIndex)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                bool flag = true;
                if (endIndex < startIndex)
                {
                    return 0f;
                }

                if ((string)strNew1 == "STR_B")
                {
                    strNew2 = "STR_C" + strNew2;
                }

                for (int number = startIndex; number <= endIndex; number++)
                {
                    int sequence = 1;
                    int[] ar = new int[doc.Paragraphs.Count];
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        ar[j - 1] = 0;
                    }

                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        if (Convert.ToString(doc.Paragraphs[i].Range.Text) == "")
                        {
                            continue;
                        }

                        if (doc.Paragraphs[i].Range.Text == "STR_D")
                        {
                            continue;
                        }

                        ar[i - 1] = sequence++;
                    }

                    int paragraphIndex = number;
                    for (int k = 0; k < ar.Length; k++)
                    {
                        if (ar[k] == number)
                        {
                            paragraphIndex = k + 1;
                            break;
                        }
                    }

                    float spacing = doc.Paragraphs[paragraphIndex].Range.Font.Spacing;
                    // float.ToString follows the current culture, so 1.5 may render as "1.5" or
                    // "1,5", and strNew2 must match that text exactly.
                    if (spacing.ToString() != (string)strNew2)
                    {
                        flag = false;
                        break;
                    }
                }

                if (!flag)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }
    }
}
