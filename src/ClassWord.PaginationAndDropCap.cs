/*
 * Scores paragraph formatting in a graded Word document: Duanluo_FenYe checks the pagination
 * options and Duanluo_Shouzixch checks the drop-cap settings over a range of non-empty paragraphs.
 * Both call getruler first and then read the shared fields strStar, strEnd, strNew1 to strNew3 and
 * fltScor. For each wanted number they renumber the non-empty paragraphs, find the document
 * paragraph that carries that number, and test it. A bad range, a mismatch or any exception calls
 * WriteError with strBackError and strError and yields 0; otherwise fltScor is returned whole.
 */
using System;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor only if every selected paragraph has each pagination option that strNew1
        /// asks for; options that strNew1 does not ask for are never checked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Duanluo_FenYe(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // getruler runs before strStar, strEnd, strNew1 or fltScor is read, and it is given
            // the score point that has just been checked for null.
            getruler(r);
            try
            {
                // Each flag is set when strNew1 contains a given dot character. Widow control and
                // keep-together test the ASCII ".", and keep-with-next and page-break-before test
                // the full-width "．". For example, strNew1 "a．b" sets only boolKeepNext and
                // boolPageBreak.
                bool boolWidow = false, boolKeepNext = false, boolKeepTogether = false, boolPageBreak = false;
                strNew2 = strNew1;
                if (strNew2.ToString().Replace(".", "").Length < strNew1.ToString().Length)
                {
                    boolWidow = true;
                    strNew2 = strNew1;
                }
                if (strNew2.ToString().Replace("．", "").Length < strNew1.ToString().Length)
                {
                    boolKeepNext = true;
                    strNew2 = strNew1;
                }
                if (strNew2.ToString().Replace(".", "").Length < strNew1.ToString().Length)
                {
                    boolKeepTogether = true;
                    strNew2 = strNew1;
                }
                if (strNew2.ToString().Replace("．", "").Length < strNew1.ToString().Length)
                {
                    boolPageBreak = true;
                }

                // strStar and strEnd are 1-based numbers that count only non-empty paragraphs, not
                // raw document paragraph indexes.
                int intStart = (StringLibra.StrToInt(strStar.ToString()));
                int intEnd = (StringLibra.StrToInt(strEnd.ToString()));
                // intEnd is compared with the raw paragraph count, and intEnd below intStart is
                // rejected, so an inverted range never scores.
                if (doc.Paragraphs.Count < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (intEnd < intStart)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                for (int j = intStart; j <= intEnd; j++)
                {
                    // number the non-empty paragraphs
                    int number = 1;
                    int intOrdinal = j;
                    // The numbering is rebuilt on every pass. Each slot holds 0 for an empty
                    // paragraph or the paragraph's running number among the non-empty ones.
                    int[] intNumberPara = new int[doc.Paragraphs.Count];
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        intNumberPara[k - 1] = 0;
                    }
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        // A paragraph counts as empty when its text is "" or just the paragraph
                        // mark "\r". For paragraphs "\r", "x\r", "y\r" the array becomes [0, 1,
                        // 2].
                        if (doc.Paragraphs[k].Range.Text == "")
                            continue;
                        if (doc.Paragraphs[k].Range.Text == "\r")
                            continue;
                        intNumberPara[k - 1] = number++;
                    }
                    // This finds the slot that holds number j and turns it into a 1-based document
                    // index. With [0, 1, 2] and j = 1, slot 1 matches, so paragraph 2 is the one
                    // tested.
                    for (int k = 0; k <= intNumberPara.Length; k++)
                    {
                        if (intNumberPara[k] == j)
                        {
                            j = k + 1;
                            break;
                        }
                    }

                    // Word interop reports these options as integers where true is -1, so a value
                    // below 0 means the option is on.
                    if (boolWidow && !(doc.Paragraphs[j].Range.ParagraphFormat.WidowControl < 0))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    if (boolKeepNext && !(doc.Paragraphs[j].Range.ParagraphFormat.KeepWithNext < 0))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    if (boolKeepTogether && !(doc.Paragraphs[j].Range.ParagraphFormat.KeepTogether < 0))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    if (boolPageBreak && !(doc.Paragraphs[j].Range.ParagraphFormat.PageBreakBefore < 0))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                    j = intOrdinal;
                }
                return fltScor;
            }
            catch
            {
                // Any exception, such as one from a COM call on the document, scores 0 just like a
                // mismatch.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        /// <summary>
        /// Returns fltScor only if every selected paragraph has a normal (in-text) drop cap with
        /// the expected font, line count and distance. strNew1 holds the font, strNew2 the lines to
        /// drop, and strNew3 the distance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Duanluo_Shouzixch(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                string strFontName1 = "";
                string strFontName2 = "";
                int intStart = (StringLibra.StrToInt(strStar.ToString()));
                int intEnd = (StringLibra.StrToInt(strEnd.ToString()));
                if (doc.Paragraphs.Count < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (intEnd < intStart)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // Every "%" is stripped so that strNew3 can be parsed as a plain number in the
                // distance checks below.
                strNew3 = strNew3.ToString().Replace("%", "");

                for (int j = intStart; j <= intEnd; j++)
                {
                    // number the non-empty paragraphs
                    int number = 1;
                    int intOrdinal = j;
                    int[] intNumberPara = new int[doc.Paragraphs.Count];
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        intNumberPara[k - 1] = 0;
                    }
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        if (doc.Paragraphs[k].Range.Text == "")
                            continue;
                        if (doc.Paragraphs[k].Range.Text == "\r")
                            continue;
                        intNumberPara[k - 1] = number++;
                    }
                    for (int k = 0; k <= intNumberPara.Length; k++)
                    {
                        if (intNumberPara[k] == j)
                        {
                            j = k + 1;
                            break;
                        }
                    }

                    float fltDistance;
                    // Without a "." in strNew1, the whole string must match the drop cap's own
                    // FontName exactly.
                    if (strNew1.ToString().IndexOf(".") < 0)
                    {
                        if (doc.Paragraphs[j].DropCap.Position != WdDropPosition.wdDropNormal)
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        if (doc.Paragraphs[j].DropCap.FontName != strNew1.ToString())
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        // strNew2 is converted with StringLibra.StrToInt and must equal
                        // LinesToDrop exactly.
                        if (doc.Paragraphs[j].DropCap.LinesToDrop != StringLibra.StrToInt(strNew2.ToString()))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        fltDistance = Convert.ToSingle(doc.Paragraphs[j].DropCap.DistanceFromText / 28f);
                        if (Convert.ToDouble(fltDistance.ToString()) < Convert.ToDouble(strNew3.ToString()))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        fltDistance = Convert.ToSingle(doc.Paragraphs[j].DropCap.DistanceFromText / 28.5f);
                        if (Convert.ToDouble(fltDistance.ToString()) > Convert.ToDouble(strNew3.ToString()))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else
                    {
                        // A "." in strNew1 splits it at its first dot into two acceptable font
                        // names. For example, "FontA.FontB" gives "FontA" and "FontB".
                        strFontName1 = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf("."));
                        strFontName2 = strNew1.ToString().Substring(strNew1.ToString().IndexOf(".") + 1, strNew1.ToString().Length - strNew1.ToString().IndexOf(".") - 1);
                        if (doc.Paragraphs[j].DropCap.Position != WdDropPosition.wdDropNormal)
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        // In this branch the paragraph text's NameFarEast is checked instead of
                        // DropCap.FontName, and it passes if it equals either name. The
                        // non-short-circuit "&" evaluates both comparisons.
                        if ((doc.Paragraphs[j].Range.Font.NameFarEast != strFontName1) & (doc.Paragraphs[j].Range.Font.NameFarEast != strFontName2))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        if (doc.Paragraphs[j].DropCap.LinesToDrop != StringLibra.StrToInt(strNew2.ToString()))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        fltDistance = Convert.ToSingle(doc.Paragraphs[j].DropCap.DistanceFromText / 28f);
                        if (Convert.ToDouble(fltDistance.ToString()) < Convert.ToDouble(strNew3.ToString()))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                        fltDistance = Convert.ToSingle(doc.Paragraphs[j].DropCap.DistanceFromText / 28.5f);
                        if (Convert.ToDouble(fltDistance.ToString()) > Convert.ToDouble(strNew3.ToString()))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    j = intOrdinal;
                }
                // Reached only when every paragraph in the range passed all four checks.
                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
