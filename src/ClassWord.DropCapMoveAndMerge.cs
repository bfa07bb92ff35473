/*
 * Scores three paragraph checks on an open Word document. Each check returns the score point's
 * fltScor on success, or calls WriteError and returns 0 on failure. Every method first rejects a
 * null score point and then calls getruler(r), so the shared fields strStar, strEnd, strNew1 to
 * strNew3, fltScor and the error strings are read only after that call. All later work sits in a
 * try block whose catch turns any parse or COM exception into the same error and a zero. The drop
 * cap and merge checks map ordinals counted over non-empty paragraphs onto real paragraph indexes,
 * while the move check uses its paragraph index directly.
 */
using System;
using System.Runtime.CompilerServices;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// Every paragraph from ordinal strStar to strEnd must pass the drop cap test. The first
        /// one that fails writes the error and returns 0, and fltScor is awarded only after the
        /// whole loop completes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_Shouzixg(Word.Document doc, Word_ScorePoint r)
        {
            float fltScor2 = 0f;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                int StarNumInt = int.Parse(strStar.ToString());
                int EndNumInt = int.Parse(strEnd.ToString());
                // This bound is checked against the raw paragraph count, before any empty
                // paragraphs are skipped.
                if (doc.Paragraphs.Count < EndNumInt)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (EndNumInt < StarNumInt)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                strNew3 = strNew3.ToString().Replace(StringTable.Get(26652), "");
                for (int i = StarNumInt; i <= EndNumInt; i++)
                {
                    // 跳过空段落，给其余段落编号
                    int numInt = 1;
                    int p = i;
                    // Gives each paragraph that is neither empty nor the table's blank text a
                    // running ordinal, leaving 0 for skipped ones, then finds the array slot
                    // holding ordinal i and turns it into a 1-based paragraph index. For example,
                    // text, blank, text gives [1,0,2], so ordinal 2 maps to paragraph 3.
                    int[] iTmp = new int[doc.Paragraphs.Count];
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        iTmp[j - 1] = 0;
                    }
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        if (doc.Paragraphs[j].Range.Text == "" || doc.Paragraphs[j].Range.Text == StringTable.Get(49638))
                        {
                            continue;
                        }
                        iTmp[j - 1] = numInt++;
                    }
                    for (int k = 0; k <= iTmp.Length; k++)
                    {
                        if (iTmp[k] == i)
                        {
                            p = k + 1;
                            break;
                        }
                    }

                    Word.DropCap dropCap = doc.Paragraphs[p].DropCap;
                    Word.WdDropPosition pos = dropCap.Position;
                    // The position's enum name must match the table string, the font and lines to
                    // drop must match exactly, and the expected distance must lie between
                    // DistanceFromText/28.5 and DistanceFromText/28.0. For example, a distance of
                    // 57 gives 2.0 and about 2.036, so an expected 2 passes.
                    if (pos.ToString() != StringTable.Get(64714)
                        || dropCap.FontName != strNew1.ToString()
                        || dropCap.LinesToDrop != int.Parse(strNew2.ToString())
                        || Convert.ToDouble(dropCap.DistanceFromText) / 28.0 < Convert.ToDouble(strNew3.ToString())
                        || Convert.ToDouble(dropCap.DistanceFromText) / 28.5 > Convert.ToDouble(strNew3.ToString()))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                }
                fltScor2 = fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                fltScor2 = 0f;
            }
            return fltScor2;
        }

        /// <summary>
        /// Passes when the text in strNew1 occurs at least once in the paragraph whose 1-based
        /// index is strNew2, counting empty paragraphs too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_YiDong(Word.Document doc, Word_ScorePoint r)
        {
            float fltScor2 = 0f;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                // strNew2 is parsed before its length is checked, so an empty or non-numeric value
                // throws here and is scored 0 by the catch.
                if (doc.Paragraphs.Count < int.Parse(strNew2.ToString()))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (strNew1.ToString().Length < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (strNew2.ToString().Length < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // StringCount's result must be positive for the moved text to count as present in
                // that paragraph.
                if (StringCount(doc.Paragraphs[int.Parse(strNew2.ToString())].Range.Text, (string)strNew1) <= 0)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                fltScor2 = fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                fltScor2 = 0f;
            }
            return fltScor2;
        }

        /// <summary>
        /// Passes as soon as any paragraph between ordinals strStar and strEnd contains every
        /// '~'-separated piece of strNew1. Unlike the drop cap check, one matching paragraph is
        /// enough.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_heb(Word.Document doc, Word_ScorePoint r)
        {
            float fltScor2 = 0f;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                int StarNumInt = int.Parse(strStar.ToString());
                if (StarNumInt < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                int EndNumInt = int.Parse(strEnd.ToString());
                if (EndNumInt < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (doc.Paragraphs.Count < EndNumInt)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (strNew1.ToString().Length < 2)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // For example, "abc~def" splits into "abc" and "def". Adjacent tildes or a tilde
                // at either end produce an empty piece.
                string[] strA = strNew1.ToString().Split(new char[] { '~' });
                if (strA.Length < 2)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                for (int i = StarNumInt; i <= EndNumInt; i++)
                {
                    // 跳过空段落，给其余段落编号
                    int numInt = 1;
                    int p = i;
                    int[] iTmp = new int[doc.Paragraphs.Count];
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        iTmp[j - 1] = 0;
                    }
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        if (doc.Paragraphs[j].Range.Text == "" || doc.Paragraphs[j].Range.Text == StringTable.Get(49638))
                        {
                            continue;
                        }
                        iTmp[j - 1] = numInt++;
                    }
                    for (int k = 0; k <= iTmp.Length; k++)
                    {
                        if (iTmp[k] == i)
                        {
                            p = k + 1;
                            break;
                        }
                    }

                    int found = 0;
                    string s = doc.Paragraphs[p].Range.Text;
                    for (int k = 0; k < strA.Length; k++)
                    {
                        // A piece is present when removing it makes the text shorter. An empty
                        // piece makes Replace throw, which the catch scores as 0.
                        if (s.Replace(strA[k], "").Length < s.Length)
                        {
                            found++;
                        }
                    }
                    // Returns straight away without writing an error, which skips the remaining
                    // paragraphs.
                    if (found == strA.Length)
                    {
                        return fltScor;
                    }
                }
                // Reached only when no paragraph in the range contained every piece.
                WriteError((string)strBackError, (string)strError);
                fltScor2 = 0f;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                fltScor2 = 0f;
            }
            return fltScor2;
        }
    }
}
