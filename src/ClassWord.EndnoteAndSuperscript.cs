/*
 * Scoring checks for Word endnote settings and for raised or lowered text, each taking a Word
 * document and a score-point rule. Every method first rejects a null rule, then calls getruler(r)
 * before reading the shared instance fields strNew1, strNew2, strStar, strEnd and fltScor. A
 * passing check returns fltScor. A failing check calls WriteError and returns 0, and so does any
 * exception raised through Word interop, which the catch block handles the same way.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;


using Word = Microsoft.Office.Interop.Word;

using Excel = Microsoft.Office.Interop.Excel;

namespace GalneRa
{
//Word分类对象
partial class ClassWord
{
    #region 文本规范性

    /// <summary>
    /// Reads the endnote location only when strNew1 is 尾注 or 脚注. When strNew1 is neither, no
    /// location is read and 0 is returned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    float Wenben_weizhuszwz(Word.Document doc, Word_ScorePoint r)
    {
        string strId;

        if (r == null)
        {
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        getruler(r);
        try
        {
            Word.WdEndnoteLocation wdEndnote;

            if ((string)strNew1 == "尾注")
            {
                wdEndnote = doc.Endnotes.Location;
                strId = ((int)wdEndnote).ToString();
                if (strId == "0")
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            else if ((string)strNew1 == "脚注")
            {
                wdEndnote = doc.Endnotes.Location;
                strId = ((int)wdEndnote).ToString();
                if (strId == "1")
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            return this.fltScor;
        }
        catch (Exception e)
        {
            WriteError((string)strBackError, (string)strError);
        }
        return 0;
    }
    /// <summary>
    /// Translates the dialog label held in strNew1 into a WdNoteNumberStyle member name, then
    /// compares it with the name of the document's endnote number style.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    float Wenben_weizhubhgs(Word.Document doc, Word_ScorePoint r)
    {
        if (r == null)
        {
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        getruler(r);
        try
        {
            // strvs and strwd are parallel arrays: the label at index i maps to the enum name at
            // index i, so an entry added to one must go at the same index in the other.
            string[] strvs = new string[] 
            {
                "自定义","全角 0 - 9","半角 0 - 9", "包含于区域内的 0-9", "1, 2, 3, …",
                "一，二，三，…","一, 二, 三, …","Ⅰ, Ⅱ, Ⅲ, …", "A, B, C, …", "a., b., c., …",
                "第 1 章, 第 2 章, 第 3 章,…","第一章, 第二章, 第三章, …", "日韩文数字"
            };
            string[] strwd = new string[]
            {
                "wdNoteNumberStyleSymbol","wdNoteNumberStyleArabicFullWidth","wdNoteNumberStyleArabic", "wdNoteNumberStyleNumberInCircle", "wdNoteNumberStyleArabic",
                "wdNoteNumberStyleSimpChinNum1","wdNoteNumberStyleSimpChinNum2","wdNoteNumberStyleUppercaseRoman", "wdNoteNumberStyleUppercaseLetter", "wdNoteNumberStyleLowercaseLetter",
                "wdNoteNumberStyleKanjiDigit","wdNoteNumberStyleKanji", "wdNoteNumberStyleHanjaRead"
            };

            // The bound 13 matches both array lengths. For example, 半角 0 - 9 at index 2 becomes
            // wdNoteNumberStyleArabic. A label with no match leaves strNew1 unchanged.
            for (int i = 0; i < 13; i++)
            {
                if (strvs[i].ToString() == strNew1.ToString())
                {
                    // This overwrites the shared field strNew1, so the original label is available
                    // again only after getruler runs.
                    strNew1 = strwd[i].ToString();
                    break;
                }
            }

            Word.WdNoteNumberStyle wd;
            wd = doc.Endnotes.NumberStyle;

            if (wd.ToString().Equals(strNew1))
                return this.fltScor;

            WriteError((string)strBackError, (string)strError);
        }
        catch (Exception e)
        {
            WriteError((string)strBackError, (string)strError);
        }
        return 0;
    }
    /// <summary>
    /// Reads the endnote starting number and compares its decimal text with strNew1; for example, a
    /// StartingNumber of 3 becomes the text 3.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    float Wenben_weizhuqsbh(Word.Document doc, Word_ScorePoint r)
    {
        if (r == null)
        {
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        getruler(r);
        try
        {
            int ci;

            ci = doc.Endnotes.StartingNumber;

            if (ci.ToString().Equals(strNew1))
            {
                return this.fltScor;
            }

            WriteError((string)strBackError, (string)strError);
        }
        catch (Exception e)
        {
            WriteError((string)strBackError, (string)strError);
        }
        return 0;
    }
    /// <summary>
    /// Maps the two restart labels to WdNumberingRule member names, leaves any other strNew1 value
    /// as given, then compares the result with the name of the endnote numbering rule.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    float Wenben_weizhubhfs(Word.Document doc, Word_ScorePoint r)
    {
        if (r == null)
        {
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        getruler(r);
        try
        {
            Word.WdNumberingRule w;

            if (strNew1.ToString() == "重新启动每一页")
            {
                strNew1 = "wdRestartPage";
            }
            // This test runs after the first mapping, but wdRestartPage can never equal this
            // label, so the two checks cannot chain.
            if (strNew1.ToString() == "持续到下一节")
            {
                strNew1 = "wdRestartSection";
            }

            w = doc.Endnotes.NumberingRule;

            if (w.ToString().Equals(strNew1))
                return this.fltScor;

            WriteError((string)strBackError, (string)strError);
        }
        catch (Exception e)
        {
            WriteError((string)strBackError, (string)strError);
        }
        return 0;
    }
    /// <summary>
    /// Scans paragraphs strStar through strEnd, numbered by their order among non-empty paragraphs,
    /// for each occurrence of strNew2. It tests the Superscript flag for 尾注 or the Subscript flag
    /// for 脚注 on each matched character and fails on the first character that trips the test.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    float Wenben_wenzisxb(Word.Document doc, Word_ScorePoint r)
    {
        if (r == null)
        {
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        getruler(r);
        try
        {
            // int.Parse throws on non-numeric bounds; the catch block turns that into a logged
            // error and a result of 0.
            int z1 = int.Parse(strStar.ToString());
            int z2 = int.Parse(strEnd.ToString());

            int i, j, m;

            string d_text;

            int o;

            int kai;

            int[] b1;

            // The upper bound is checked against the raw paragraph count, which includes empty
            // paragraphs.
            if (doc.Paragraphs.Count < z2)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Only 尾注 and 脚注 are accepted, and a reversed range or empty search text is rejected
            // before any paragraph is scanned.
            if ((string)strNew1 != "尾注" && (string)strNew1 != "脚注")
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (z2 < z1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (strNew2.ToString() == "")
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            for (m = z1; m <= z2; m++)
            {
                o = 1;
                int p = m;
                // b1 is rebuilt on every pass. It gives each paragraph with text its 1-based
                // ordinal and leaves 0 for paragraphs whose text is empty or only a paragraph
                // mark; for example, paragraphs A, empty, B get 1, 0, 2.
                b1 = new int[doc.Paragraphs.Count];
                for (j = 1; j <= doc.Paragraphs.Count; j++)
                {
                    b1[j - 1] = 0;
                }

                for (j = 1; j <= doc.Paragraphs.Count; j++)
                {
                    if (doc.Paragraphs[j].Range.Text == "" || doc.Paragraphs[j].Range.Text == "\r")
                    {
                        continue;
                    }
                    b1[j - 1] = o++;
                }

                // Finds the entry whose ordinal equals m and stores its 1-based Word paragraph
                // index in p; with ordinals 1, 0, 2 and m equal to 2, p becomes 3.
                for (j = 0; j <= b1.Length; j++)
                {
                    if (b1[j] == m)
                    {
                        p = j + 1;
                        break;
                    }
                }

                d_text = doc.Paragraphs[p].Range.Text;

                int chang = d_text.Length;
                kai = 0;

                // IndexOf searches from position i. A miss sets i to chang, which ends the scan.
                // After a hit, i is set to kai, so the next search starts one character past the
                // match's start.
                for (i = 0; i < chang; i++)
                {
                    kai = d_text.IndexOf((string)strNew2, i);
                    if (kai < 0)
                    {
                        i = chang;
                        continue;
                    }
                    if (kai < i)
                    {
                        continue;
                    }

                    if ((string)strNew1 == "尾注")
                    {
                        // Range.Characters is 1-based, so kai + n for n from 1 to the search
                        // length covers each character of the 0-based match at kai; for example,
                        // kai 4 with length 2 checks characters 5 and 6.
                        for (int n = 1; n <= ((string)strNew2).Length; n++)
                        {
                            if (doc.Paragraphs[p].Range.Characters[kai + n].Font.Superscript >= 0)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }

                    if ((string)strNew1 == "脚注")
                    {
                        for (int n = 1; n <= ((string)strNew2).Length; n++)
                        {
                            if (doc.Paragraphs[p].Range.Characters[kai + n].Font.Subscript >= 0)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }

                    i = kai;
                }
            }

            return this.fltScor;
        }
        catch (Exception e)
        {
            WriteError((string)strBackError, (string)strError);
        }
        return 0;
    }
    #endregion
}
}
