/*
 * Grades one list-numbering rule against a Word document. The rule gives a start and end ordinal
 * (strStar and strEnd) and a required style key (strNew1). Each ordinal is mapped to a real
 * paragraph index by skipping paragraphs whose text is empty or matches a fixed string. That
 * paragraph's ListFormat.ListString, and sometimes its ListType, is then compared with what the
 * key requires. The first mismatch or any exception calls WriteError and scores zero; passing
 * every paragraph returns fltScor.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using WordOpenApi = Microsoft.Office.Interop.Word;


namespace GalneRa
{
    internal partial class ClassWord
    {
        #region objWord 检查章节目录

        /// <summary>
        /// Gives 0f on a null rule, a bad range, an unknown style key, any mismatch or any
        /// exception, and fltScor only when every ordinal in the range passes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_xianmubh(WordOpenApi.Document doc, Word_ScorePoint r)
        {
            // lens and lene are the 1-based ordinals of the first and last paragraph to check.
            // cnts is the running count that the counting styles compare against. One call takes
            // only one branch, so the count always starts from zero.
            int lens = 0, lene = 0, cnts = 0;
            bool Flage = false;
            WordOpenApi.WdListType ltype;

            // Returns zero without logging an error.
            if (r == null) return 0f;
            // getruler(r) runs before strStar, strEnd and strNew1 are read below. These
            // conversions sit outside the try, so a non-numeric value throws to the caller.
            getruler(r);
            lens = Convert.ToInt32(strStar.ToString());
            lene = Convert.ToInt32(strEnd.ToString());
            // An end ordinal past the document's paragraph count is logged as an error.
            if (doc.Paragraphs.Count < lene)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Flage stays true unless the style key matches no branch (see the final else).
            Flage = true;
            // An inverted range scores zero but logs no error.
            if (lene < lens) return 0f;

            String[] strSE = { e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2300), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2496), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2502), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2508), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2514), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2520), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6878), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6884), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6890) };
            String[] strSEf = { e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2410), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52076), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52084), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52092), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52100), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52108), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52116), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52124), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52132), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52140) };

            // Replaces strNew1 with strSE[x] when it equals strSEf[x], so either spelling picks
            // the same branch below. For example, a value equal to strSEf[3] becomes strSE[3], the
            // key tested at the e8Z2cyNK3(2502) branch.
            for (int x = 0; x < 10; x++)
            {
                if (string.Equals(strSEf[x], strNew1))
                    strNew1 = strSE[x];
            }

            try
            {
                int y = lens;
                while (y <= lene)
                {
                    // Rebuilds the ordinal map on every pass. Skipped paragraphs get 0 and real
                    // ones get 1, 2, 3… For texts [A, skipped, B], cs_appear is [1, 0, 2].
                    int number = 1;
                    int[] cs_appear = new int[doc.Paragraphs.Count];
                    for (int cg = 1; cg <= doc.Paragraphs.Count; cg++)
                    {
                        if (doc.Paragraphs[cg].Range.Text.ToString() == "") continue;
                        if (doc.Paragraphs[cg].Range.Text == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49638)) continue;
                        cs_appear[cg - 1] = number++;
                    }
                    // Converts ordinal y to a 1-based paragraph index: with [1, 0, 2], y = 2
                    // becomes 3. If no slot holds y, cq reaches cs_appear.Length, the index
                    // throws, and the catch scores zero. Until the end of this pass y holds the
                    // paragraph index; it is turned back into the next ordinal before the loop test.
                    for (int cq = 0; cq <= cs_appear.Length; cq++)
                    {
                        if (cs_appear[cq] == y)
                        {
                            y = cq + 1;
                            break;
                        }
                    }

                    string strN1 = (string)strNew1;
                    // This key requires the paragraph to carry no list numbering at all.
                    if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500))
                    {
                        if (doc.Paragraphs[y].Range.ListFormat.ListString.ToString() != "")
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2300))
                    {
                        // The list string must be the running count plus the suffix
                        // e8Z2cyNK3(52076). The first checked paragraph must show "1" followed by
                        // that suffix, the second "2" followed by it, and so on.
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == ""
                            || strList != (++cnts).ToString() + e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52076))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2496))
                    {
                        // The empty test comes first, so Substring never gets length -1. All
                        // characters but the last must equal the running count, and the last must
                        // be one of two allowed strings.
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == ""
                            || strList.Substring(0, strList.Length - 1) != (++cnts).ToString()
                            || (strList.Substring(strList.Length - 1, 1) != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52150)
                                && strList.Substring(strList.Length - 1, 1) != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52156)))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2502))
                    {
                        // Fixed-symbol styles: every paragraph in the range must show exactly the
                        // same list string.
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == "" || strList != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52092))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2508))
                    {
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == "" || strList != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52100))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2514))
                    {
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == "" || strList != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52108))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2520))
                    {
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == "" || strList != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52116))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6878))
                    {
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == "" || strList != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52124))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6884))
                    {
                        // The list string must be non-empty. ListType.ToString() gives the
                        // WdListType member name, which must equal e8Z2cyNK3(52162).
                        if (doc.Paragraphs[y].Range.ListFormat.ListString.ToString() == "")
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                        ltype = doc.Paragraphs[y].Range.ListFormat.ListType;
                        if (ltype.ToString() != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52162))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6890))
                    {
                        // The expected number comes from the paragraph's ordinal, not from cnts. With
                        // lens = 3 and ordinal 5, the prefix, 3 and the suffix are concatenated.
                        if (doc.Paragraphs[y].Range.ListFormat.ListString.ToString()
                            != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6232) + (cs_appear[y - 1] - lens + 1) + e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52150))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                        // Same list-type check as the branch above.
                        ltype = doc.Paragraphs[y].Range.ListFormat.ListType;
                        if (ltype.ToString() != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52162))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (strN1 == e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6896))
                    {
                        // This key is not in strSE, so the mapping above never produces it.
                        // strNew1 must already hold it. The list string must be the bare running
                        // count with no suffix.
                        string strList = doc.Paragraphs[y].Range.ListFormat.ListString.ToString();
                        if (strList == "" || strList != (++cnts).ToString())
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else
                    {
                        // An unknown key still lets the loop walk the range without checking
                        // anything. The error is raised once after the loop.
                        Flage = false;
                    }
                    y = cs_appear[y - 1] + 1;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            // Reached only after the whole range was walked without a mismatch. Only the
            // unknown-key case lands here.
            if (!Flage)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Every checked paragraph matched, so the rule's full stored score is awarded.
            return fltScor;
        }

        #endregion
    }
}
