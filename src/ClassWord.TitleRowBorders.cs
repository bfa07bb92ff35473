/*
 * Scores two exam items on a Word document table: whether the first row of a chosen table has the
 * expected border line width, and whether it has the expected border colour, on its top, bottom,
 * left and right edges. Both methods follow one flow. They reject a null score point or a document
 * with no tables, call getruler, and may swap the expected text through a lookup table. They then
 * read the table number from strStar and compare each edge in turn against strNew1. A full match
 * returns fltScor, while any mismatch, early exit or exception writes strBackError and strError
 * through WriteError and returns 0.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Runtime.CompilerServices;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    /// <summary>
    /// 文件处理
    /// </summary>
    internal partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor when all four edges of the first row of the chosen table report a line
        /// width whose enum name equals strNew1, and otherwise returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Biaotibkkd(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // getruler must run before the shared fields strNew1, strStar and fltScor are read
            // below, so it stays after the null check and ahead of any table access.
            getruler(r);
            // Word numbers its tables from 1, so an empty collection means there is no table to
            // score.
            if (doc.Tables.Count < 1)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            string[] array = new string[]
            {
                "三个系列标题",
                "表",
                "图",
                "脚注",
                "尾注",
                "引用",
                "书目",
                "超链接",
                "页码"
            };
            string[] names = new string[]
            {
                "三个系列标题的边框",
                "Table",
                "Image",
                "Footnote",
                "EndNote",
                "CitationBookmarkHyperlink",
                "Bibliography",
                "Hyperlink",
                "PageNumber"
            };
            // Each English key in names maps to the Chinese label at the same index in array, and
            // a hit rewrites strNew1 in place so the later comparisons use the mapped text; for
            // example "Table" becomes "表".
            for (int i = 0; i < 9; i++)
            {
                if (names[i] == strNew1)
                {
                    strNew1 = array[i];
                }
            }
            float result;
            try
            {
                // Stars are stripped from the table number, so "*2*" becomes "2", which
                // Convert.ToInt32 turns into table 2; non-numeric text throws and lands in the
                // catch.
                string value = strStar.Replace("*", "");
                if (value.Trim().Length != strNew1.Trim().Length)
                {
                    // Only the first row's Borders are examined, so borders set on later rows
                    // alone don't change the result.
                    Word.Borders borders = doc.Tables[Convert.ToInt32(value)].Rows[1].Borders;
                    Word.WdLineWidth wdLineWidth = borders[Word.WdBorderType.wdBorderTop].LineWidth;
                    // The enum's ToString gives the member name, such as wdLineWidth150pt, so
                    // strNew1 must hold that exact name; a value outside the enum yields a number
                    // string instead.
                    bool same = wdLineWidth.ToString() == strNew1;
                    // Each later edge is read only while all earlier edges matched, so checking
                    // stops at the first mismatch.
                    if (same)
                    {
                        wdLineWidth = borders[Word.WdBorderType.wdBorderBottom].LineWidth;
                        same = wdLineWidth.ToString() == strNew1;
                    }
                    if (same)
                    {
                        wdLineWidth = borders[Word.WdBorderType.wdBorderLeft].LineWidth;
                        same = wdLineWidth.ToString() == strNew1;
                    }
                    if (same)
                    {
                        wdLineWidth = borders[Word.WdBorderType.wdBorderRight].LineWidth;
                        same = wdLineWidth.ToString() == strNew1;
                    }
                    if (same)
                    {
                        result = fltScor;
                    }
                    else
                    {
                        WriteError(strBackError, strError);
                        result = 0f;
                    }
                }
                else
                {
                    WriteError(strBackError, strError);
                    result = 0f;
                }
            }
            catch
            {
                // Any failure, such as a non-numeric table number, an index past Tables.Count or a
                // COM error from Word, scores 0 and is logged rather than thrown.
                WriteError(strBackError, strError);
                result = 0f;
            }
            return result;
        }

        /// <summary>
        /// Same flow as the line-width check, but compares the Color of each edge of the first row
        /// against strNew1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Biaotibkys(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            string[] array = new string[]
            {
                "三个系列标题",
                "表",
                "表题注的边框",
                "Table",
                "",
                "图",
                "图题注的边框",
                "Image",
                "",
                "脚注",
                "脚注题注的边框",
                "Footnote",
                "",
                "尾注",
                "尾注题注的边框",
                "EndNote",
                "",
                "引用",
                "引文题注的边框",
                "CitationBookmarkHyperlink",
                "",
                "书目",
                "书目题注的边框",
                "Bibliography",
                "",
                "超链接",
                "超链接题注的边框",
                "Hyperlink",
                "",
                "页码",
                "页码题注的边框",
                "PageNumber",
                "",
                ""
            };
            string[] names = new string[]
            {
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            };
            // The lookup runs on the trimmed strNew1 and stops at the first matching index; when
            // nothing matches, strNew1 keeps its untrimmed text for the comparisons.
            for (int i = 0; i < 34; i++)
            {
                if (names[i] == strNew1.Trim())
                {
                    strNew1 = array[i];
                    break;
                }
            }
            float result;
            try
            {
                string value = strStar.Replace("*", "");
                if (value.Trim().Length != strNew1.Trim().Length)
                {
                    // WdColor.ToString gives a member name such as wdColorRed for named colours
                    // and a plain number for other RGB values, so strNew1 must use the same form.
                    Word.WdColor val = doc.Tables[Convert.ToInt32(value)].Rows[1].Borders[Word.WdBorderType.wdBorderTop].Color;
                    bool same = val.ToString() == strNew1;
                    if (same)
                    {
                        // Each edge fetches the table again through doc.Tables rather than reusing
                        // an earlier Borders object, so every read goes back through Word.
                        val = doc.Tables[Convert.ToInt32(value)].Rows[1].Borders[Word.WdBorderType.wdBorderBottom].Color;
                        same = val.ToString() == strNew1;
                    }
                    if (same)
                    {
                        val = doc.Tables[Convert.ToInt32(value)].Rows[1].Borders[Word.WdBorderType.wdBorderLeft].Color;
                        same = val.ToString() == strNew1;
                    }
                    if (same)
                    {
                        val = doc.Tables[Convert.ToInt32(value)].Rows[1].Borders[Word.WdBorderType.wdBorderRight].Color;
                        same = val.ToString() == strNew1;
                    }
                    if (same)
                    {
                        result = fltScor;
                    }
                    else
                    {
                        WriteError(strBackError, strError);
                        result = 0f;
                    }
                }
                else
                {
                    WriteError(strBackError, strError);
                    result = 0f;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                result = 0f;
            }
            return result;
        }
    }
}
