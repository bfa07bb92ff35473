/*
 * Scores two kinds of Word scoring point by reading paragraphs through the Interop object model.
 * Wenben_NeiRong compares paragraph text with an expected string, and Wenben_Zhiti compares the
 * East Asian and ASCII font names with expected names. Both call getruler on the scoring point and
 * then read the class fields strStar, strEnd, strOld, strNew1, strNew2, fltScor, strBackError and
 * strError. Both walk paragraph numbers from start to end, turning each number into a real
 * paragraph index that skips empty paragraphs. Both stop at the first mismatch and return fltScor
 * only when every paragraph passes; otherwise they return 0, usually after WriteError.
 */
using System;
using Microsoft.Office.Interop.Word;
using DocumentFormat.OpenXml.Packaging;
using Color = System.Drawing.Color;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Passes only if every paragraph numbered strStar to strEnd matches strNew1. When strOld
        /// is "#", a paragraph passes if its trimmed text contains the trimmed strNew1; otherwise
        /// the trimmed texts must be equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Wenben_NeiRong(Document doc, Word_ScorePoint r)
        {
            // A null scoring point scores 0 and records the error before getruler is reached.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            int kssz = int.Parse(strStar.ToString());//内容开始段
            int jssz = int.Parse(strEnd.ToString());//内容结束段
            try
            {
                // The end paragraph must exist in the document; otherwise the else branch records
                // the error and scores 0.
                if (doc.Paragraphs.Count >= jssz)//判断空格是否存在
                {
                    //设置变量
                    bool sf = true;
                    int[] zb;
                    int zb1;
                    int i, i1, i2;

                    // A reversed range or a start past the last paragraph scores 0.
                    if (jssz < kssz || doc.Paragraphs.Count < 1 || doc.Paragraphs.Count < kssz)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }

                    //判断字数内容
                    i = kssz;
                    while (i <= jssz)
                    {
                        // The numbering is rebuilt on every pass. Each paragraph whose text is not
                        // empty gets the next count from 1, and empty paragraphs keep 0.
                        zb1 = 1;
                        zb = new int[doc.Paragraphs.Count];
                        for (i1 = 1; i1 <= doc.Paragraphs.Count; i1++)
                        {
                            zb[i1 - 1] = 0;
                        }
                        //记录段落坐标
                        for (i1 = 1; i1 <= doc.Paragraphs.Count; i1++)
                        {
                            //去空判断
                            if ((doc.Paragraphs[i1].Range.Text.ToString().TrimEnd('\r', '\a')) != "" && (doc.Paragraphs[i1].Range.Text) != null)
                            {
                                zb[i1 - 1] = zb1;
                                zb1++;
                            }
                        }
                        // Finds the slot holding number i and turns it into the real 1-based
                        // paragraph index. Example: texts "a", "", "b" give zb = [1,0,2], so i = 2
                        // matches slot 2 and paragraph 3 is checked. If no slot holds i, the loop
                        // reads zb[zb.Length], which throws and lands in the catch.
                        for (i2 = 0; i2 <= zb.Length; i2++)
                        {
                            if (zb[i2] == i)
                            {
                                i = i2 + 1;
                                break;
                            }
                        }

                        // "#" in strOld switches from an exact comparison to a contains check.
                        if (strOld.ToString() == "#")//添加了符号
                        {
                            if (!doc.Paragraphs[i].Range.Text.ToString().Trim().Contains(strNew1.ToString().Trim()))
                            {
                                sf = false;
                                break;
                            }
                        }
                        else if (doc.Paragraphs[i].Range.Text.ToString().Trim() != strNew1.ToString().Trim())
                        {
                            sf = false;
                            break;
                        }
                        // i now holds the real index, so the next pass looks up the number after
                        // it.
                        i++;
                    }

                    // sf stays true only when the loop reached jssz without a break.
                    if (sf)
                    {
                        return fltScor;
                    }else{
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }else{
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch //当未找到时，
            {
                // Any exception, including a missing paragraph or an index past the array, scores
                // 0 and records the error.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        /// <summary>
        /// Checks the fonts of paragraphs strStar to strEnd. With strNew2 empty, only the East
        /// Asian font name is compared with strNew1; otherwise the East Asian name must match
        /// strNew1 and the ASCII name must match strNew2. Spaces are removed from both sides before
        /// comparing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Wenben_Zhiti(Document doc, Word_ScorePoint r)
        {
            string zt1 = "";
            string zt3 = "";
            int zhuxi;

            bool xh = false;
            float ret;
            int[] zb;


            // Unlike Wenben_NeiRong, a null point returns 0 without calling WriteError.
            if (r == null)
            {
                return 0;
            }else{
                getruler(r);

                try
                {
                    // Parsing sits inside the try, so non-numeric bounds end in the catch and
                    // score 0.
                    int kssz = int.Parse(strStar.ToString());//内容开始段
                    int jssz = int.Parse(strEnd.ToString());//内容结束段
                    if (doc.Paragraphs.Count >= jssz)//判断空格是否存在
                    {
                        int i, i1;
                        xh = true;
                        // A reversed range also returns 0 without recording the error.
                        if (jssz < kssz)
                        {
                            return 0;
                        }

                        //判断字体
                        zhuxi = kssz;
                        while (zhuxi <= jssz)
                        {
                            i1 = 1;
                            zb = new int[doc.Paragraphs.Count];
                            for (i = 1; i <= doc.Paragraphs.Count; i++)
                            {
                                zb[i - 1] = 0;
                            }
                            //记录段落坐标
                            for (i = 1; i <= doc.Paragraphs.Count; i++)
                            {
                                if ((doc.Paragraphs[i].Range.Text.ToString().TrimEnd('\r', '\a')!= "") && (doc.Paragraphs[i].Range.Text!=null))
                                {
                                    zb[i - 1] = i1;
                                    i1++;
                                }
                            }
                            // Same mapping as in Wenben_NeiRong: zhuxi becomes the real paragraph
                            // index, and a number no slot holds throws into the catch.
                            for (i = 0; i <= zb.Length; i++)
                            {
                                if (zb[i] == zhuxi)
                                {
                                    zhuxi = i + 1;
                                    break;
                                }
                            }

                            if (strNew2.ToString().Length == 0)
                            {
                                if (strNew1.ToString().IndexOf("#") >= 0)
                                {
                                    // A "#" in strNew1 lists two accepted East Asian names: the
                                    // text before the first "#" goes to zt1 and the text after it
                                    // to zt3. Example: "A#B" gives zt1 = "A" and zt3 = "B".
                                    zt1 = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf("#"));//截取选择行数之前的字符
                                    zt3 = strNew1.ToString().Substring(strNew1.ToString().IndexOf("#") + 1, (strNew1.ToString().Length - strNew1.ToString().IndexOf("#") - 1));
                                    // Fails only when the font name matches neither alternative.
                                    if (doc.Paragraphs[zhuxi].Range.Font.NameFarEast.ToString().Trim().Replace(" ", "") != zt1.Replace(" ", "").Trim() &&
                                        doc.Paragraphs[zhuxi].Range.Font.NameFarEast.ToString().Trim().Replace(" ", "") != zt3.Replace(" ", "").Trim())
                                    {
                                        xh = false;
                                        break;
                                    }
                                }
                                else if (doc.Paragraphs[zhuxi].Range.Font.NameFarEast.ToString().Replace(" ", "").Trim() != strNew1.ToString().Replace(" ", "").Trim())
                                {
                                    xh = false;
                                    break;
                                }
                            }

                            // When strNew1 is empty and strNew2 is not, neither block runs and the
                            // paragraph passes.
                            if (strNew1.ToString().Length > 0 && strNew2.ToString().Length > 0)
                            {
                                if (strNew1.ToString().IndexOf("#") >= 0)
                                {
                                    zt1 = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf("#"));//截取选择行数之前的字符
                                    zt3 = strNew1.ToString().Substring(strNew1.ToString().IndexOf("#") + 1, (strNew1.ToString().Length - strNew1.ToString().IndexOf("#") - 1));
                                    bool ztOk = doc.Paragraphs[zhuxi].Range.Font.NameFarEast.ToString().Replace(" ", "").Trim() == zt1.Replace(" ", "").Trim() ||
                                                doc.Paragraphs[zhuxi].Range.Font.NameFarEast.ToString().Replace(" ", "").Trim() == zt3.Replace(" ", "").Trim();
                                    // Both an East Asian alternative and the ASCII name must
                                    // match.
                                    if (!(ztOk && doc.Paragraphs[zhuxi].Range.Font.NameAscii.ToString().Replace(" ", "").Trim() == strNew2.ToString().Replace(" ", "").Trim()))
                                    {
                                        xh = false;
                                        break;
                                    }
                                }
                                else if (doc.Paragraphs[zhuxi].Range.Font.NameFarEast.ToString().Replace(" ", "").Trim() != strNew1.ToString().Replace(" ", "").Trim() ||
                                         doc.Paragraphs[zhuxi].Range.Font.NameAscii.ToString().Replace(" ", "").Trim() != strNew2.ToString().Replace(" ", "").Trim())
                                {
                                    xh = false;
                                    break;
                                }
                            }
                            // Moves past the real index just checked, as in Wenben_NeiRong.
                            zhuxi++;
                        }
                        
                        // xh is set true only after the end-paragraph check, and any break clears
                        // it.
                        if (xh == true)
                        {
                            return fltScor;
                        }else{
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                catch//当未找到时，
                {
                    // Parse failures and Interop errors land here, record the error and score 0.
                    WriteError((string)strBackError, (string)strError);
                    ret = 0;

                    return ret;
                }

            }
        }

    }
}
