/*
 * Grades two Word scoring points over a numbered paragraph range: one compares border line widths
 * and one compares paragraph alignment against a target held in the shared fields after
 * getruler(r). Both first check the range against doc.Paragraphs.Count and translate the target
 * code through a lookup table. They then renumber the document so that range numbers count only
 * non-empty paragraphs. The width grader returns fltScor when no paragraph matches the target, the
 * alignment grader when every paragraph does; otherwise, or on any exception, each calls
 * WriteError with strBackError and strError and returns zero.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        /// <summary>
        /// Shared by both graders and read only after getruler(r) has run; stored as object, so
        /// reads cast them or pass them through CharToStr and CharToInt.
        /// </summary>
        private object strStar;
        private object strEnd;
        private object strNew1;
        private object strNew3;
        private object strError;
        private object strBackError;
        /// <summary>
        /// Value returned when a scoring point passes.
        /// </summary>
        private float fltScor;

        /// <summary>
        /// A null scoring point records an error and returns zero before getruler runs.
        /// </summary>
        private float Wenben_biankuangkd(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            float rt2 = 0f;
            try
            {
                int a = 0;
                #region
                // Bounds are 1-based paragraph numbers; an end past the paragraph count, or below
                // the start, rejects the point before any paragraph is read.
                int intStar = CharToInt(CharToStr(strStar));
                int intEnd = CharToInt(CharToStr(strEnd));
                if (doc.Paragraphs.Count < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (intEnd < intStar)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                #endregion//---------------------------------------以上区域检测

                #region
                // Codes map by index: A to D stay the same, G becomes E and K becomes I; a code
                // not in strLT leaves strNew1 as read.
                string[] strLT = new string[] { "A", "B", "C", "D", "G", "H", "I", "J", "K" };
                string[] strLT1 = new string[] { "A", "B", "C", "D", "E", "F", "G", "H", "I" };
                for (int x = 0; x < 9; x++)
                {
                    if (CharToStr(strLT[x]) == CharToStr(strNew1))
                    {
                        strNew1 = strLT1[x];
                        break;
                    }
                }
                #endregion

                #region
                // Each pass rebuilds intPan: entry i holds the rank of paragraph i+1 among
                // non-empty paragraphs, or 0 if it is empty. Example: paragraphs "x", "", "y" give
                // {1,0,2}, so y=2 is found at m=2 and maps to document paragraph 3. The next pass
                // takes the next rank; a rank with no paragraph ends the loop.
                for (int y = intStar; y <= intEnd; y++)
                {
                    int intLable = 1;
                    int[] intPan = new int[doc.Paragraphs.Count];
                    for (int b = 1; b <= doc.Paragraphs.Count; b++)
                    {
                        intPan[b - 1] = 0;
                    }
                    for (int z = 1; z <= doc.Paragraphs.Count; z++)
                    {
                        if (CharToStr(doc.Paragraphs[z].Range.Text) != "" && doc.Paragraphs[z].Range.Text.TrimEnd('\r', '\a') != "")
                        {
                            intPan[z - 1] = intLable++;
                        }
                    }
                    int p = 0;
                    for (int m = 0; m < intPan.Length; m++)
                    {
                        if (intPan[m] == y)
                        {
                            p = m + 1;
                            break;
                        }
                    }
                    if (p == 0)
                    {
                        break;
                    }

                    // When strNew3 is the full-width less-than sign the font border width, and when
                    // it is the full-width equals sign the paragraph border width, of paragraph p is
                    // compared, by its enum name text, with strNew1; for any other strNew3, a stays 0.
                    if (object.Equals(strNew3, "＜"))
                    {
                        WdLineWidth s = doc.Paragraphs[p].Range.Font.Borders.OutsideLineWidth;
                        if (s.ToString().Equals(strNew1))
                        {
                            a = 1;
                        }
                    }
                    else if (object.Equals(strNew3, "＝"))
                    {
                        WdLineWidth u = doc.Paragraphs[p].Borders.OutsideLineWidth;
                        if (u.ToString().Equals(strNew1))
                        {
                            a = 1;
                        }
                    }
                }//-------------------------------循环1
                #endregion

                // Score is awarded only while a is still 0, meaning no compared width text
                // equalled strNew1.
                if (a != 1)
                {
                    rt2 = fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    rt2 = 0f;
                }
            }
            catch (Exception)
            {
                // Any exception from the range checks, the renumbering or a Word property read
                // ends here with an error and zero.
                WriteError((string)strBackError, (string)strError);
                rt2 = 0f;
            }
            return rt2;
        } // 方法结束

        private float Duanluo_duiq(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                // Unlike the border grader, a null scoring point returns zero without calling
                // WriteError.
                return 0f;
            }
            getruler(r);
            float x = 0f;
            try
            {
                // Alignment names map by index to the symbol at the same position in e, so 居中
                // becomes the second entry; an unlisted name leaves strNew1 as read.
                string[] c = new string[] { "两端对齐", "居中", "左对齐", "分散对齐", "右对齐" };
                string[] e = new string[] { "＞", "﹤", "﹥", "﹦", "α" };
                WdParagraphAlignment[] g = new WdParagraphAlignment[] { WdParagraphAlignment.wdAlignParagraphJustify, WdParagraphAlignment.wdAlignParagraphCenter, WdParagraphAlignment.wdAlignParagraphLeft, WdParagraphAlignment.wdAlignParagraphDistribute, WdParagraphAlignment.wdAlignParagraphRight };
                for (int s = 0; s <= 4; s++)
                {
                    if (CharToStr(c[s]) == CharToStr(strNew1))
                    {
                        strNew1 = e[s].ToString();
                        break;
                    }
                }

                #region
                int intStar = CharToInt(CharToStr(strStar));
                int intEnd = CharToInt(CharToStr(strEnd));
                if (doc.Paragraphs.Count < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (intEnd < intStar)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                #endregion

                #region
                // br starts true and is cleared at the first paragraph whose alignment differs
                // from strNew1; the loop then stops, so later paragraphs are never read.
                bool br = true;
                for (int y = intStar; y <= intEnd; y++)
                {
                    int intLable = 1;
                    int[] intPan = new int[doc.Paragraphs.Count];
                    for (int b = 1; b <= doc.Paragraphs.Count; b++)
                    {
                        intPan[b - 1] = 0;
                    }
                    for (int z = 1; z <= doc.Paragraphs.Count; z++)
                    {
                        if (CharToStr(doc.Paragraphs[z].Range.Text) != "" && doc.Paragraphs[z].Range.Text.TrimEnd('\r', '\a') != "")
                        {
                            intPan[z - 1] = intLable++;
                        }
                    }
                    int p = 0;
                    for (int m = 0; m < intPan.Length; m++)
                    {
                        if (intPan[m] == y)
                        {
                            p = m + 1;
                            break;
                        }
                    }
                    if (p == 0)
                    {
                        break;
                    }

                    WdParagraphAlignment a = doc.Paragraphs[p].Alignment;
                    int k = Array.IndexOf(e, strNew1 as string);
                    if (!(k >= 0 ? a == g[k] : a.ToString().Equals(strNew1)))
                    {
                        br = false;
                        break;
                    }
                }/////////////////////////////////循环1
                #endregion

                // Full score only if every paragraph in the range matched the target.
                if (br)
                {
                    x = fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    x = 0f;
                }
            }
            catch (Exception)
            {
                WriteError((string)strBackError, (string)strError);
                x = 0f;
            }
            return x;
        }
    }
}
