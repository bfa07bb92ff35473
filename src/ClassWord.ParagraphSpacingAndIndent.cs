/*
 * Grades two kinds of paragraph-format scoring points on a Word document opened through Office
 * Interop. Each method calls getruler(r) first, then reads the shared fields strStar, strEnd,
 * strNew1, strNew2 and fltScor. It checks the paragraph range, splits the expected text into a
 * number and a unit marker, and compares every paragraph in the range against that number.
 * Paragraph numbers count only non-empty paragraphs, so each one is first mapped onto the
 * document's own paragraph index. Any mismatch or exception calls WriteError and returns 0, and a
 * full pass returns fltScor.
 */
using System;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Checks spacing before or spacing after, chosen by strNew1, for paragraphs strStar
        /// through strEnd, and returns fltScor or 0.
        /// </summary>
        private float Duanluo_duanjj(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int intParagraphs = 0;
            string duanjj = "";
            string Dr = "";
            float returnval = 0;
            int S = 0, x = 0;
            int[] Arrays;
            int Tzh = 0, sl = 0, i = 0;
            double bltLJ = 0, RetVal = 0;

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // getruler(r) must run before the shared fields below are read, because every later
            // step depends on them.
            getruler(r);
            try
            {
                // Convert.ToString then ToInt32 throws on non-numeric text, which lands in the
                // catch and scores 0.
                int intStar = Convert.ToInt32(Convert.ToString(strStar));

                intParagraphs = Convert.ToInt32(Convert.ToString(strEnd));

                // strEnd may not exceed the paragraph count, and the range may not run backwards;
                // for example, start 3 and end 2 fails here.
                if (doc.Paragraphs.Count < intParagraphs)
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                if (intParagraphs < intStar)
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                // Only two values of strNew1 are accepted; they select the before and after
                // branches further down.
                if (!Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63862)) && !Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63870)))
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                // Splits strNew2 into a number and a unit by removing each known marker in turn.
                // Dr keeps the first marker whose removal shortened the text. A marker is tried
                // only if the earlier ones left the text unchanged. For example, "2" followed by
                // the first marker gives duanjj "2" and Dr set to that marker.
                duanjj = Convert.ToString(strNew2).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652), "");
                if (duanjj.Length < Convert.ToString(strNew2).Length)
                {
                    Dr = e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652);
                }
                if (Equals(duanjj, strNew2))
                {
                    duanjj = Convert.ToString(strNew2).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854), "");
                    if (duanjj.Length < Convert.ToString(strNew2).Length)
                    {
                        Dr = e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854);
                    }
                }
                if (Equals(duanjj, strNew2))
                {
                    duanjj = Convert.ToString(strNew2).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2258), "");
                    if (duanjj.Length < Convert.ToString(strNew2).Length)
                    {
                        Dr = e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2258);
                    }
                }

                // If no marker was found, or only a marker was given, there is nothing to compare,
                // so the method returns 0. No error is written on this path.
                if (duanjj == "" || Dr == "")
                {
                    returnval = 0;
                    return returnval;
                }

                for (int n = intStar; n <= intParagraphs; n++)
                {
                    S = n;
                    x = 1;
                    // The lookup table is rebuilt for each S. Entry k holds the ordinal of
                    // paragraph k+1 among the counted paragraphs, or 0 if it is skipped.
                    Arrays = new int[doc.Paragraphs.Count];
                    for (sl = 1; sl <= doc.Paragraphs.Count; sl++)
                    {
                        Arrays[sl - 1] = 0;
                    }

                    for (Tzh = 1; Tzh <= doc.Paragraphs.Count; Tzh++)
                    {
                        // Paragraphs whose text is empty or equals the fixed marker string are
                        // left out of the count. With texts "A", marker and "B", Arrays becomes
                        // [1, 0, 2].
                        if (Convert.ToString(doc.Paragraphs[Tzh].Range.Text) == "" || doc.Paragraphs[Tzh].Range.Text == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49638))
                        {
                            continue;
                        }
                        Arrays[Tzh - 1] = x++;
                    }

                    // Finds the array slot holding ordinal S and sets S to the matching 1-based
                    // document index. With the table above, S = 2 becomes 3.
                    for (i = 0; i <= Arrays.Length; i++)
                    {
                        if (Arrays[i] == S)
                        {
                            S = i + 1;
                            break;
                        }
                    }

                    if (Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63862)))
                    {
                        if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652))
                        {
                            // The space is read in points and multiplied by 0.035, so 20 points
                            // gives 0.7.
                            bltLJ = doc.Paragraphs[S].Range.ParagraphFormat.SpaceBefore * 0.035;
                            // Both sides are formatted with the same format string, so the
                            // comparison works on rounded text and not on raw doubles.
                            if (bltLJ.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52456)) != Convert.ToDecimal(duanjj).ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52456)))
                            {
                                WriteError((string)strBackError, (string)strError);
                                returnval = 0;
                                return returnval;
                            }
                        }
                        if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854))
                        {
                            // Here the expected number is scaled by 10.5 and compared exactly. An
                            // expected 1 requires SpaceBefore to be exactly 10.5.
                            if (Convert.ToDouble(doc.Paragraphs[S].Range.ParagraphFormat.SpaceBefore) != Convert.ToDouble(duanjj) * 10.5)
                            {
                                WriteError((string)strBackError, (string)strError);
                                returnval = 0;
                                return returnval;
                            }
                        }
                        if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2258))
                        {
                            // With the third unit, the line-unit property is compared directly
                            // with the expected number, without scaling.
                            if (doc.Paragraphs[S].Range.ParagraphFormat.LineUnitBefore != Convert.ToSingle(duanjj))
                            {
                                WriteError((string)strBackError, (string)strError);
                                returnval = 0;
                                return returnval;
                            }
                        }
                    }

                    // This mirrors the spacing-before branch but reads SpaceAfter and
                    // LineUnitAfter, so the two blocks must stay in step.
                    if (Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63870)))
                    {
                        if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652))
                        {
                            RetVal = doc.Paragraphs[S].Range.ParagraphFormat.SpaceAfter * 0.035;
                            if (RetVal.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52456)) != Convert.ToDecimal(duanjj).ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52456)))
                            {
                                WriteError((string)strBackError, (string)strError);
                                returnval = 0;
                                return returnval;
                            }
                        }
                        if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854))
                        {
                            if (Convert.ToDouble(doc.Paragraphs[S].Range.ParagraphFormat.SpaceAfter) != Convert.ToDouble(duanjj) * 10.5)
                            {
                                WriteError((string)strBackError, (string)strError);
                                returnval = 0;
                                return returnval;
                            }
                        }
                        if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2258))
                        {
                            if (doc.Paragraphs[S].Range.ParagraphFormat.LineUnitAfter != Convert.ToSingle(duanjj))
                            {
                                WriteError((string)strBackError, (string)strError);
                                returnval = 0;
                                return returnval;
                            }
                        }
                    }
                }

                // Reached only when every paragraph in the range matched.
                returnval = fltScor;
            }
            catch
            {
                // Covers parse failures, COM errors and index errors alike; each is recorded and
                // scored 0.
                WriteError((string)strBackError, (string)strError);
                returnval = 0;
            }

            return returnval;
        }
        /// <summary>
        /// Checks the first-line indent of paragraphs strStar through strEnd, in one of two forms
        /// chosen by strNew1, and returns fltScor or 0.
        /// </summary>
        private float Duanluo_Shouhangsj(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int intStar = 0, intParagraphs = 0;
            string Dr = "", duanjj = "";
            float returnval = 0;
            int S = 0, x = 0;
            int[] Arrays;
            int Tzh = 0, sl = 0, i = 0;
            double bltLJ = 0;

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);

            try
            {
                // The mode is validated before the range here, but either failure has the same
                // outcome: WriteError and 0.
                if (!Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63878)) && !Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63890)))
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                intStar = Convert.ToInt32(Convert.ToString(strStar));
                intParagraphs = Convert.ToInt32(Convert.ToString(strEnd));

                if (doc.Paragraphs.Count < intParagraphs)
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                if (intParagraphs < intStar)
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                // Only two unit markers are tried here. A value carrying the third one leaves Dr
                // empty and fails below.
                duanjj = Convert.ToString(strNew2).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652), "");
                if (duanjj.Length < Convert.ToString(strNew2).Length)
                {
                    Dr = e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652);
                }
                if (Equals(duanjj, strNew2))
                {
                    duanjj = Convert.ToString(strNew2).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854), "");
                    if (duanjj.Length < Convert.ToString(strNew2).Length)
                    {
                        Dr = e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854);
                    }
                }

                // Unlike the spacing check, a missing number or unit here also records an error.
                if (duanjj == "" || Dr == "")
                {
                    WriteError((string)strBackError, (string)strError);
                    returnval = 0;
                    return returnval;
                }

                // For the first mode, a fixed prefix is put before the number before it is parsed.
                // The same expected text therefore compares as a different value in the two modes.
                if (Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63878)))
                {
                    duanjj = e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(37892) + duanjj;
                }

                // This uses the same non-empty-paragraph mapping as the spacing check, so S ends
                // up as a document paragraph index.
                for (int n = intStar; n <= intParagraphs; n++)
                {
                    S = n;
                    x = 1;
                    Arrays = new int[doc.Paragraphs.Count];
                    for (sl = 1; sl <= doc.Paragraphs.Count; sl++)
                    {
                        Arrays[sl - 1] = 0;
                    }

                    for (Tzh = 1; Tzh <= doc.Paragraphs.Count; Tzh++)
                    {
                        if (Convert.ToString(doc.Paragraphs[Tzh].Range.Text) == "" || doc.Paragraphs[Tzh].Range.Text == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49638))
                        {
                            continue;
                        }
                        Arrays[Tzh - 1] = x++;
                    }

                    for (i = 0; i <= Arrays.Length; i++)
                    {
                        if (Arrays[i] == S)
                        {
                            S = i + 1;
                            break;
                        }
                    }

                    if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26652))
                    {
                        // FirstLineIndent is scaled by 0.035 and compared as formatted text; 28
                        // points gives 0.98.
                        bltLJ = doc.Paragraphs[S].Range.ParagraphFormat.FirstLineIndent * 0.035;
                        if (bltLJ.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52456)) != Convert.ToDecimal(duanjj).ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52456)))
                        {
                            WriteError((string)strBackError, (string)strError);
                            returnval = 0;
                            return returnval;
                        }
                    }
                    if (Dr == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(63854))
                    {
                        // The character-unit indent is a float and is compared exactly with the
                        // parsed expected value.
                        if (doc.Paragraphs[S].Range.ParagraphFormat.CharacterUnitFirstLineIndent != Convert.ToSingle(duanjj))
                        {
                            WriteError((string)strBackError, (string)strError);
                            returnval = 0;
                            return returnval;
                        }
                    }
                }

                // All paragraphs in the range passed, so the full mark for the scoring point is
                // returned.
                returnval = fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                returnval = 0;
            }

            return returnval;
        }
    }
}
