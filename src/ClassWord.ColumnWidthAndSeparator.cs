/*
 * Scores two page-layout checks on a Word document through Office Interop: the column width and
 * the line between columns, over a range of paragraphs set by the score point. Both methods take
 * the same path. getruler(r) runs first, then the start and end read from strStar and strEnd are
 * checked against each other and against the paragraph count. Each paragraph gets a running number
 * in sect, and only paragraphs whose number lies in that range are tested. Every failed check or
 * thrown exception calls WriteError with strBackError and strError and returns 0, while a pass
 * returns fltScor.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using GalneRa.UI;
using GalneRa.UI.Work_Staff;
using System;
using System.Linq;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using System.Text;
namespace GalneRa {
    internal partial class ClassWord {

        /// <summary>
        /// 掃描指定段落範圍的欄寬是否符合
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="r">計分點(沒輸入則為0)</param>
        /// <returns>0:不符。fltScor:符合</returns>
        private float Yemian_Lankuan(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // With a null score point no rule is loaded, so the method records the error and
            // scores zero before touching the document.
            if (r != null)
                getruler(r);
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            float fltResult;
            try
            {
                // c hands out running paragraph numbers from 1, and e starts at 1 and is set to 0
                // once any paragraph in range fails, so the point is awarded only if none fail.
                int c = 1;
                int e = 1;
                int i = Convert.ToInt32(strStar.ToString());
                int m = Convert.ToInt32(strEnd.ToString());
                // For example, start 3 with end 2 fails here, and end 12 in a 10-paragraph
                // document fails in the next test; Interop paragraph indexes are 1-based, so end
                // may equal Paragraphs.Count.
                if (m < i)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (m > doc.Paragraphs.Count)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                string o = string.Empty;
                string s = string.Empty;
                // o is strNew1 with the three-byte marker string removed, and s is set to that
                // marker only when removal shortened the text, that is, when the marker was
                // present.
                o = strNew1.ToString().Replace(Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc }), "");
                if (o.Length < strNew1.ToString().Length)
                {
                    s = Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc });
                }
                if (Equals(o, strNew1))
                {
                    o = strNew1.ToString().Replace(Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc }), "");
                    if (o.Length < strNew1.ToString().Length)
                    {
                        s = Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc });
                    }
                }
                // Scanning goes on only if text remains after removal and the marker was found; o
                // is later parsed as the required width, so a non-numeric value throws and the
                // catch scores zero.
                if (Equals(o, "") || Equals(s, ""))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // sect maps each paragraph (index minus 1) to its running number; entries left at
                // 0 are skipped whenever start is 1 or more.
                int[] sect = new int[doc.Paragraphs.Count];//宣告記錄陣列
                for (int q = 1; q <= doc.Paragraphs.Count; q++)
                {
                    sect[q - 1] = 0;
                }
                // Each paragraph that passes the text test takes the next value of c, so numbers
                // rise 1, 2, 3 in document order.
                for (int cg = 1; cg <= doc.Paragraphs.Count; cg++)//掃描段落
                {
                    if (!Equals(doc.Paragraphs[cg].Range.Text.ToString(), "")
                        || !Equals(doc.Paragraphs[cg].Range.Text, Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc })))
                        sect[cg - 1] = c++;
                }
                float fltMin = 0f;
                float fltMax = 0f;
                for (int ci = 1; ci <= doc.Paragraphs.Count; ci++)
                {
                    if (sect[ci - 1] < i || sect[ci - 1] > m)
                        continue;
                    if (strOld.Equals(""))
                    {
                        // The column width in points is divided by 10.6 and by 9.9 to give two
                        // bounds for the required value; a width of 212 points gives 20 and about
                        // 21.4.
                        fltMin = doc.Paragraphs[ci].Range.PageSetup.TextColumns.Width / 10.6f;
                        fltMax = doc.Paragraphs[ci].Range.PageSetup.TextColumns.Width / 9.9f;
                    }
                    else
                    {
                        fltMin = doc.Paragraphs[ci].Range.PageSetup.TextColumns[Convert.ToInt32(strOld)].Width / 10.6f;
                        fltMax = doc.Paragraphs[ci].Range.PageSetup.TextColumns[Convert.ToInt32(strOld)].Width / 9.9f;
                    }
                    float fltValue = Convert.ToSingle(o);
                    if (fltValue < fltMin || fltValue > fltMax)
                        e = 0;
                }
                // e is still 1 only when no paragraph in range met the condition above, and then
                // the full fltScor is returned.
                if (e != 0)
                {
                    fltResult = fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    fltResult = 0f;
                }
            }
            catch
            {
                // Any COM or conversion exception, such as a non-numeric start or end, ends in the
                // same error record and a zero score.
                WriteError((string)strBackError, (string)strError);
                fltResult = 0f;
            }
            return fltResult;
        }

        /// <summary>
        /// 掃描是否有插入分隔線
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>0：不符。fltScor：符合</returns>
        private float Yemian_fengexian(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            float fltResult;
            try
            {
                // Here o is the pass flag, and e is the LineBetween value every paragraph in range
                // must have: 0 by default, or -1, Word's true, when strNew1 equals the marker
                // string.
                int c = 1;
                int e = 0;
                if (Equals(strNew1, Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc })))
                    e = -1;
                // These are the same range checks as the width method, so a start after end or an
                // end past the last paragraph scores zero without scanning.
                int i = Convert.ToInt32(strStar.ToString());
                int m = Convert.ToInt32(strEnd.ToString());
                if (m < i)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                if (m > doc.Paragraphs.Count)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                int o = 1;
                int[] sect = new int[doc.Paragraphs.Count];//宣告記錄陣列
                for (int q = 1; q <= doc.Paragraphs.Count; q++)
                {
                    sect[q - 1] = 0;
                }
                for (int x = 1; x <= doc.Paragraphs.Count; x++)//掃描段落
                {
                    if (!Equals(doc.Paragraphs[x].Range.Text.ToString(), "")
                        || !Equals(doc.Paragraphs[x].Range.Text, Encoding.ASCII.GetString(new byte[] { 0xef, 0xbf, 0xbc })))
                        sect[x - 1] = c++;
                }
                for (int q = 1; q <= doc.Paragraphs.Count; q++)
                {
                    if (sect[q - 1] < i || sect[q - 1] > m)
                        continue;
                    // Range.PageSetup reflects the paragraph's own section, so each paragraph is
                    // compared with its section's setting, and one mismatch is enough to fail.
                    if (doc.Paragraphs[q].Range.PageSetup.TextColumns.LineBetween != e) //分欄切割線條
                        o = 0;
                }
                if (o != 0)
                {
                    fltResult = fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    fltResult = 0f;
                }
            }
            catch
            {
                // Exceptions from Interop or from parsing start and end are recorded as errors and
                // score zero.
                WriteError((string)strBackError, (string)strError);
                fltResult = 0f;
            }
            return fltResult;
        }
    }
}
