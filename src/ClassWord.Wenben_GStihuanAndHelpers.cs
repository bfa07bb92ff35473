/*
 * Grades emphasis-mark scoring rules against an open Word document, and also counts text and shuts
 * Word down. Wenben_GStihuan first calls getruler, which copies the rule's fields into shared
 * fields: start and end paragraph, search text, occurrence number, score and error text. The
 * grader then reads those fields, so getruler must run before they are used. The grader either
 * checks every paragraph in a range or finds the nth occurrence of a string and builds Word ranges
 * around it. Any failed check or exception writes the rule's error and scores zero.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
namespace GalneRa
{
    partial class ClassWord
    {
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private float Wenben_GStihuan(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int c = 1;//记录查找到的字符开始位置
            int e = 0;//记录字符出现的次数
            int i = 0;//记录查找到的字符结束位置
            int m = 0;//记录前面段落的字符总长度
            bool y = false;//判断标注
            if (r == null)
                return 0;
            getruler(r);
            try
            {
                int star = int.Parse(strStar.ToString());//开始段落
                int end = int.Parse(strEnd.ToString());//结束段落
                int times = int.Parse(strNew2.ToString());//要检查的第几次出现
                // Fails the rule when the document has fewer paragraphs than the rule's end
                // paragraph, e.g. end 5 in a 4-paragraph document.
                if (doc.Paragraphs.Count < end)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // The rule passes unless a check below clears this flag, and the flag alone
                // decides the score at the end.
                y = true;
                // A reversed range returns zero without recording an error, unlike the other
                // failures.
                if (end < star)
                    return 0;
                // An empty search text means each paragraph in the range is checked as a whole.
                if (strOld.ToString() == "")
                {
                    //按段落检查着重号
                    int by = star;
                    while (by <= end)
                    {
                        int cb = 1;
                        // Rebuilt on each pass. For each actual paragraph, cg holds its number
                        // among non-empty paragraphs, or 0 for an empty one. If paragraph 2 is
                        // empty, paragraphs 1, 3 and 4 get 1, 2 and 3.
                        int[] cg = new int[doc.Paragraphs.Count];
                        for (int cq = 1; cq <= doc.Paragraphs.Count; cq++)
                            cg[cq - 1] = 0;
                        //为非空段落依次编号
                        for (int dk = 1; dk <= doc.Paragraphs.Count; dk++)
                        {
                            if (doc.Paragraphs[dk].Range.Text == "")
                                continue;
                            if (doc.Paragraphs[dk].Range.Text == "")
                                continue;
                            cg[dk - 1] = cb++;
                        }
                        //根据编号找到实际的段落
                        for (int k = 0; k <= cg.Length; k++)
                        {
                            // Turns the rule's paragraph number into an actual index, so number 2
                            // in the example above becomes paragraph 3.
                            if (cg[k] == by)
                            {
                                by = k + 1;
                                break;
                            }
                        }
                        // A paragraph whose emphasis-mark text is empty fails the whole rule and
                        // stops the scan.
                        if (doc.Paragraphs[by].Range.Font.EmphasisMark.ToString() == "")
                        {
                            y = false;
                            break;
                        }
                        by++;
                    }
                }
                else
                {
                    //在段落中查找字符并检查着重号
                    int ff = star;
                    while (ff <= end)
                    {
                        int fz = 1;
                        int[] id = new int[doc.Paragraphs.Count];
                        for (int k = 1; k <= doc.Paragraphs.Count; k++)
                            id[k - 1] = 0;
                        //为非空段落依次编号
                        for (int n = 1; n <= doc.Paragraphs.Count; n++)
                        {
                            if (doc.Paragraphs[n].Range.Text == "")
                                continue;
                            if (doc.Paragraphs[n].Range.Text == "")
                                continue;
                            id[n - 1] = fz++;
                        }
                        //根据编号找到实际的段落
                        for (int g = 0; g <= id.Length; g++)
                        {
                            if (id[g] == ff)
                            {
                                ff = g + 1;
                                break;
                            }
                        }
                        // c is the match's offset inside the paragraph text and i the offset just
                        // past it; -1 means the text is not in this paragraph.
                        c = doc.Paragraphs[ff].Range.Text.IndexOf(strOld.ToString());
                        i = c + strOld.ToString().Length;
                        if (c >= 0)
                        {
                            // e counts occurrences, and the occurrence where e reaches times is
                            // the one checked. With times 2, the first match only moves the search
                            // past itself, and the second match is checked.
                            for (int mt = 0; mt <= times; mt++)
                            {
                                e++;
                                if (e != times)
                                {
                                    c = doc.Paragraphs[ff].Range.Text.IndexOf(strOld.ToString(), c + strOld.ToString().Length);
                                    i = c + strOld.ToString().Length;
                                }
                                else
                                {
                                    //加上前面段落的长度，得到在文档中的位置
                                    for (int wd = 1; wd < ff; wd++)
                                        m += doc.Paragraphs[wd].Range.Text.Length;
                                    // Adding the lengths of earlier paragraphs turns the paragraph
                                    // offset into a document position. A match at offset 4 in
                                    // paragraph 3, after paragraphs of length 10 and 5, gives c =
                                    // 19.
                                    c += m;
                                    i += m;
                                    object startPos = c;
                                    object endPos = i;
                                    // endNext and startPrev widen the match by one character after
                                    // and before it; startPrev stays at c when the match starts at
                                    // position 0 or below.
                                    object endNext = i + 1;
                                    object startPrev = c - 1;
                                    if (c <= 0)
                                        startPrev = c;
                                    // qx is the match itself, sd the match plus the next
                                    // character, and st the previous character plus the match.
                                    Microsoft.Office.Interop.Word.Range qx = doc.Range(ref startPos, ref endPos);
                                    Microsoft.Office.Interop.Word.Range sd = doc.Range(ref startPos, ref endNext);
                                    Microsoft.Office.Interop.Word.Range st = doc.Range(ref startPrev, ref endPos);
                                    // The ranges that must carry an emphasis mark depend on
                                    // whether the match starts after the document's first
                                    // position.
                                    if (c > 0)
                                    {
                                        if (sd.Font.EmphasisMark.ToString() == "" || qx.Font.EmphasisMark.ToString() == "")
                                            y = false;
                                    }
                                    else
                                    {
                                        if (sd.Font.EmphasisMark.ToString() == "" || st.Font.EmphasisMark.ToString() == "" || qx.Font.EmphasisMark.ToString() == "")
                                            y = false;
                                    }
                                    // Only the requested occurrence is checked, so the loop stops
                                    // once it is handled.
                                    break;
                                }
                            }
                        }
                        ff++;
                    }
                    // c holds the search result from the last paragraph, so no match there fails
                    // the rule.
                    if (c < 0)
                        y = false;
                }
                // A failure records the rule's error and scores zero; success returns the score
                // that getruler parsed.
                if (!y)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                // Any exception, such as a non-numeric paragraph field in the rule or a failing
                // Word call, records the error and scores zero.
                WriteError((string)strBackError, (string)strError);
                return (0);

            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void closemyword()
        {
                object Nothing = System.Reflection.Missing.Value;
                if (myword != null)
                {
                    // Releases the active document's COM reference before quitting Word; Missing
                    // fills each optional Quit argument so Word uses its defaults.
                    Marshal.ReleaseComObject(((Microsoft.Office.Interop.Word._Application)myword).ActiveDocument);//释放资源
                    ((Microsoft.Office.Interop.Word._Application)((Microsoft.Office.Interop.Word._Application)myword).Application).Quit(ref Nothing, ref Nothing, ref Nothing);
                    // Clearing myword makes a second call do nothing.
                    myword = null;
                }
        }
        /// <summary>
        /// 获取字符串出现的次数
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public int StringCount(string strText, string strSel)
        {

            string text = strText;
            string sel = strSel;
            // An empty pattern returns 0, which also avoids dividing by zero.
            if (sel.Length >= 1)
            {
                // Removing every match and dividing the lost length by the pattern length counts
                // non-overlapping matches. "abcab" with "ab" leaves "c", so (5 - 1) / 2 = 2; "aaa"
                // with "aa" gives 1.
                string result = text.Replace(sel, "");
                return (text.Length - result.Length) / sel.Length;
            }
            return 0;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private int StringCount(Microsoft.Office.Interop.Word.Document doca, int star, int end, string strSel)
        {

            int count = doca.Paragraphs.Count;

            // A start past the last paragraph or an empty pattern counts nothing, and an end past
            // the last paragraph is clamped to it.
            if (count < star)
                return 0;
            if (strSel.Length < 1)
                return 0;
            if (count < end)
                end = count;
            try
            {
                int ccount = 0;
                for (int i = star; i <= end; ++i)
                {
                    // The paragraph text and the pattern both pass through DeleteBuny_Space.
                    // Counts are summed per paragraph, so a match spanning two paragraphs is not
                    // counted.
                    int temp = StringCount(DeleteBuny_Space(doca.Paragraphs[i].Range.Text), DeleteBuny_Space(strSel));
                    ccount = ccount + temp;
                }
                return ccount;
            }
            catch
            {

                // A failing Word call inside the loop records the rule's error and returns 0.
                WriteError((string)strBackError, (string)strError);
                return 0;//位置
            }
        }

        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private void getruler(Word_ScorePoint r)
        {
            if ((r != null))
            {
                // Copies the rule's fields by position into the shared fields the graders read;
                // fields 8 and 9 also make up the error message.
                strStar = r[1].ToString();
                strEnd = r[2].ToString();
                strOld = r[3].ToString();
                strNew1 = r[4].ToString();
                strNew2 = r[5].ToString();
                strNew3 = r[6].ToString();
                strfen = r[7].ToString();
                strDescrErr = r[9].ToString();

                // An empty score field gives 0; otherwise float.Parse converts it and throws on
                // text that is not a number.
                if (strfen.ToString().Length >= 1)
                {
                    fltScor = float.Parse(strfen.ToString());
                }
                else
                {

                    fltScor = 0;

                }          
                // The error text is field 8, then a label meaning "should be changed to", then
                // field 9.
                strError = r[8].ToString() + "," + "应改为：" + r[9].ToString();

            }
            else
            {
                // A null rule leaves the shared fields holding the previous rule's values.
                return;
            }
        }
    }
}
