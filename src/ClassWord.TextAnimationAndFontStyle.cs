/*
 * Two scoring routines of ClassWord read rule fields after getruler(r) has run: strStar, strEnd,
 * strNew1, strNew2, strOld, fltScor, strError and strBackError. Both walk paragraphs strStar to
 * strEnd. Each requested number is remapped through a table that numbers only paragraphs passing
 * two text checks, and font values of the mapped paragraph are then read. Wenben_Wenzixg compares
 * a WdAnimation value with strNew1, and Wenben_Cuti tests two numeric font values against the
 * option named by strNew1. Each returns fltScor on a pass; otherwise, and on any exception, it
 * calls WriteError and returns 0.
 */
using System;
using System.Drawing;
using System.Management;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Grades one rule. It either locates the strNew2-th occurrence of strOld across the
        /// paragraph range or takes each whole paragraph, then compares that text's WdAnimation
        /// with strNew1. blHit starts true, and only a failing check clears it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Wenben_Wenzixg(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            float floSD = 0;
            // A null rule returns 0 without calling WriteError, because the error fields have not
            // been loaded yet.
            if (r == null)
                return 0;
            // getruler must run first, because every field read below comes from the rule it
            // loads.
            getruler(r);
            try
            {
                // strsCHH and strsNew are parallel seven-entry tables, and index k of one
                // corresponds to index k of the other.
                string[] strsCHH = new string[] { e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2410), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53230), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53242), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53254), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53266), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53278), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53290) };
                string[] strsNew = new string[] { e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53302), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53336), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53392), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53440), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53494), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53556), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53616) };
                for (int k = 0; k < 7; k++)
                {
                    // The first k whose check holds replaces strNew1 with strsNew[k]. If none
                    // holds, strNew1 is left as the rule gave it.
                    if (StringEquals(EfZHg2ceXJvhLyX8K9V(strsCHH[k]), EfZHg2ceXJvhLyX8K9V(strNew1)))
                    {
                        strNew1 = strsNew[k].ToString();
                        break;
                    }
                }

                // intNum is the occurrence to grade, counted from 1 across the whole range rather
                // than per paragraph.
                int intStar = ToInt32FromString(EfZHg2ceXJvhLyX8K9V(strStar));
                int intEnd = ToInt32FromString(EfZHg2ceXJvhLyX8K9V(strEnd));
                int intNum = ToInt32FromString(EfZHg2ceXJvhLyX8K9V(strNew2));
                // An end beyond the paragraph count is logged as an error, but a reversed range
                // just below returns 0 with nothing logged.
                if (GetParagraphCount(doc.Paragraphs) < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (intEnd < intStar)
                    return 0;

                bool blHit = true;
                Microsoft.Office.Interop.Word.WdAnimation fC;
                // The comparison of strOld with a fixed string chooses between occurrence mode
                // (this branch) and whole-paragraph mode (the else branch).
                if (!StringEquals(EfZHg2ceXJvhLyX8K9V(strOld), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60570)))
                {
                    int intIndex = 1;
                    int intEndIndex = 0;
                    int intCount = 0;
                    int intOffset = 0;
                    for (int intReq = intStar; intReq <= intEnd; intReq++)
                    {
                        int intRow = intReq;
                        int intHBH = 1;
                        // intsHBH is indexed by document paragraph minus one, and skipped
                        // paragraphs keep 0. Example: with four paragraphs where paragraph 2 is
                        // skipped, the table is {1,0,2,3}, so a requested row 3 maps to g=3 and
                        // intRow becomes 4.
                        int[] intsHBH = new int[GetParagraphCount(doc.Paragraphs)];
                        for (int j = 1; j <= GetParagraphCount(doc.Paragraphs); j++)
                        {
                            if (StringEquals(EfZHg2ceXJvhLyX8K9V(doc.Paragraphs[j].Range.Text), ""))
                                continue;
                            if (StringEquals(doc.Paragraphs[j].Range.Text, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49638)))
                                continue;
                            intsHBH[j - 1] = intHBH++;
                        }
                        for (int g = 0; g < intsHBH.Length; g++)
                        {
                            if (intsHBH[g] == intRow)
                            {
                                intRow = g + 1;
                                break;
                            }
                        }

                        // The position is relative to the paragraph text. intEndIndex adds the
                        // GetStringLength value of strOld to it.
                        intIndex = IndexOfString(doc.Paragraphs[intRow].Range.Text, EfZHg2ceXJvhLyX8K9V(strOld));
                        intEndIndex = intIndex + GetStringLength(EfZHg2ceXJvhLyX8K9V(strOld));
                        // A paragraph where the search gives a negative index adds nothing to
                        // intCount.
                        if (intIndex < 0)
                            continue;

                        for (int p = 0; p <= intNum; p++)
                        {
                            // intCount keeps running across paragraphs, so the target occurrence
                            // can lie in any paragraph of the range.
                            intCount++;
                            if (intCount == intNum)
                            {
                                // Summing the GetStringLength values of the texts of earlier
                                // paragraphs turns paragraph positions into document positions.
                                // Example: earlier paragraphs of 10 and 15 and a match at 4 give a
                                // start of 29.
                                for (int j = 1; j < intRow; j++)
                                    intOffset += GetStringLength(doc.Paragraphs[j].Range.Text);
                                intIndex += intOffset;
                                intEndIndex += intOffset;

                                object objStart = intIndex;
                                object objEnd = intEndIndex;
                                object objAfter = intEndIndex + 1;
                                object objBefore = intIndex - 1;
                                // rngText covers the match exactly. rngAfter extends it one
                                // position to the right and rngBefore one position to the left.
                                Microsoft.Office.Interop.Word.Range rngText = doc.Range(ref objStart, ref objEnd);
                                Microsoft.Office.Interop.Word.Range rngAfter = doc.Range(ref objStart, ref objAfter);
                                Microsoft.Office.Interop.Word.Range rngBefore = doc.Range(ref objBefore, ref objEnd);

                                // The wider ranges are checked first and the exact range last. Any
                                // triggering check clears blHit.
                                fC = GetFontAnimation(rngAfter.Font);
                                if (StringEquals(EfZHg2ceXJvhLyX8K9V(fC.ToString()), strNew1))
                                {
                                    blHit = false;
                                }
                                else
                                {
                                    fC = GetFontAnimation(rngBefore.Font);
                                    if (StringEquals(EfZHg2ceXJvhLyX8K9V(fC.ToString()), strNew1))
                                    {
                                        blHit = false;
                                    }
                                    else
                                    {
                                        fC = GetFontAnimation(rngText.Font);
                                        if (StringNotEquals(EfZHg2ceXJvhLyX8K9V(fC.ToString()), strNew1))
                                            blHit = false;
                                    }
                                }
                                // Only the chosen occurrence is graded. Later occurrences and
                                // paragraphs are not inspected by this pass.
                                break;
                            }

                            // The next search starts just past the current match, so overlapping
                            // matches are not counted twice.
                            intIndex = IndexOfStringFrom(doc.Paragraphs[intRow].Range.Text, EfZHg2ceXJvhLyX8K9V(strOld), intIndex + GetStringLength(EfZHg2ceXJvhLyX8K9V(strOld)));
                            if (intIndex < 0)
                                break;
                            intEndIndex = intIndex + GetStringLength(EfZHg2ceXJvhLyX8K9V(strOld));
                        }
                        if (intCount == intNum)
                            break;
                    }
                    // A negative intIndex left by the last lookup counts as a failure.
                    if (intIndex < 0)
                        blHit = false;
                }
                else
                {
                    for (int intReq = intStar; intReq <= intEnd; intReq++)
                    {
                        int intRow = intReq;
                        int intHBH = 1;
                        int[] intsHBH = new int[GetParagraphCount(doc.Paragraphs)];
                        for (int j = 1; j <= GetParagraphCount(doc.Paragraphs); j++)
                        {
                            if (StringEquals(EfZHg2ceXJvhLyX8K9V(doc.Paragraphs[j].Range.Text), ""))
                                continue;
                            if (StringEquals(doc.Paragraphs[j].Range.Text, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49638)))
                                continue;
                            intsHBH[j - 1] = intHBH++;
                        }
                        for (int g = 0; g < intsHBH.Length; g++)
                        {
                            if (intsHBH[g] == intRow)
                            {
                                intRow = g + 1;
                                break;
                            }
                        }

                        // In whole-paragraph mode, the first paragraph whose animation triggers
                        // the StringNotEquals check fails the rule and stops the loop.
                        fC = GetFontAnimation(doc.Paragraphs[intRow].Range.Font);
                        if (StringNotEquals(fC.ToString(), strNew1))
                        {
                            blHit = false;
                            break;
                        }
                    }
                }

                // fltScor is awarded only when every inspected text kept blHit true.
                if (blHit)
                {
                    floSD = fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    floSD = 0;
                }
            }
            catch
            {
                // Any exception thrown by the Word calls or the loops is logged the same way as a
                // failed check and scores 0.
                WriteError((string)strBackError, (string)strError);
                floSD = 0;
            }

            return floSD;
        }

        /// <summary>
        /// Grades paragraphs strStar to strEnd against the style option in strNew1. It returns 0 at
        /// the first failing paragraph, and returns fltScor only if all paragraphs pass.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Wenben_Cuti(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            float floSD = 0;
            if (r == null)
                return 0;
            getruler(r);
            try
            {
                int intStar = ToInt32FromString(EfZHg2ceXJvhLyX8K9V(strStar));
                int intEnd = ToInt32FromString(EfZHg2ceXJvhLyX8K9V(strEnd));
                // This uses the same range validation as Wenben_Wenzixg: an overflowing end is
                // logged, and a reversed range silently scores 0.
                if (GetParagraphCount(doc.Paragraphs) < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (intEnd < intStar)
                    return 0;

                for (int intReq = intStar; intReq <= intEnd; intReq++)
                {
                    int intRow = intReq;
                    int intHBH = 1;
                    // The same table remaps the requested number to a document paragraph index,
                    // skipping paragraphs that fail the two text checks.
                    int[] intsHBH = new int[GetParagraphCount(doc.Paragraphs)];
                    for (int j = 1; j <= GetParagraphCount(doc.Paragraphs); j++)
                    {
                        if (StringEquals(EfZHg2ceXJvhLyX8K9V(doc.Paragraphs[j].Range.Text), ""))
                            continue;
                        if (StringEquals(doc.Paragraphs[j].Range.Text, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49638)))
                            continue;
                        intsHBH[j - 1] = intHBH++;
                    }
                    for (int a = 0; a < intsHBH.Length; a++)
                    {
                        if (intsHBH[a] == intRow)
                        {
                            intRow = a + 1;
                            break;
                        }
                    }

                    string b = (string)EfZHg2ceXJvhLyX8K9V(strNew1);
                    bool blHit = true;
                    // Four fixed values of b select which of the Eom3SRvWTb9KIWukOGI and
                    // RKIcZxiespfTrDgGn1c font values must be negative. Any other b leaves blHit
                    // true, so the paragraph passes.
                    if (StringEquals(b, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6690)))
                    {
                        // This option fails only when both values are exactly 0, so one nonzero
                        // value is enough to pass.
                        if (Eom3SRvWTb9KIWukOGI(doc.Paragraphs[intRow].Range.Font) == 0 && RKIcZxiespfTrDgGn1c(doc.Paragraphs[intRow].Range.Font) == 0)
                            blHit = false;
                    }
                    else if (StringEquals(b, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(37898)))
                    {
                        // This option requires the RKIcZxiespfTrDgGn1c value to be negative.
                        if (RKIcZxiespfTrDgGn1c(doc.Paragraphs[intRow].Range.Font) >= 0)
                            blHit = false;
                    }
                    else if (StringEquals(b, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(7238)))
                    {
                        // This option requires the Eom3SRvWTb9KIWukOGI value to be negative.
                        if (Eom3SRvWTb9KIWukOGI(doc.Paragraphs[intRow].Range.Font) >= 0)
                            blHit = false;
                    }
                    else if (StringEquals(b, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(37906)))
                    {
                        // This option requires both values to be negative. If either is zero or
                        // positive, the paragraph fails.
                        if (Eom3SRvWTb9KIWukOGI(doc.Paragraphs[intRow].Range.Font) >= 0 || RKIcZxiespfTrDgGn1c(doc.Paragraphs[intRow].Range.Font) >= 0)
                            blHit = false;
                    }

                    // The first failing paragraph ends grading, so later paragraphs in the range
                    // are never read.
                    if (!blHit)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }

                // Reaching here means every paragraph in the range passed its check.
                floSD = fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                floSD = 0;
            }

            return floSD;
        }
    }
}
