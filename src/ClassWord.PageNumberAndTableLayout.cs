/*
 * Scores word-processing exam items on an open Word document through Interop: each private method
 * takes a score point, calls getruler on it, then reads the fields strStar, strNew1, strNew2 and
 * fltScor to decide the result. A method returns fltScor when the document matches and otherwise
 * calls WriteError with strBackError and strError and returns 0. The page-number check moves the
 * active window into the current page header before reading its settings. The wrap-distance check
 * converts table distances from points to centimetres, and the split and merge checks compare
 * table, row and column counts as text. Every comparison is an exact text or number match, so any
 * difference from the expected value counts as a mismatch.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Office.Interop.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Word = Microsoft.Office.Interop.Word;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Vbe.Interop;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Color = System.Drawing.Color;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassWord 
    {
        /// <summary>
        /// 页眉页码检查
        /// </summary>
        /// 
        /// <param name="doc">文件变量</param>
        /// <param name="r">评分点</param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_Yemeiymgs(Word.Document doc, Word_ScorePoint r)
        {
            // A missing score point fails the item at once, so getruler is never reached.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // getruler(r) runs before any of the strNew1, strNew2, strStar or fltScor fields are
            // read below.
            getruler(r);

            bool flag = false;

            if (!object.Equals(strNew2, StringTable.Get(61154)))
            {
                Convert.ToInt32(strNew2);
            }

            // If strNew1 equals one of these section names that has an entry at the same index of
            // array2, it is replaced by that entry before it is compared with the page-number
            // style; any other value is kept as given.
            string[] array = new string[] { "封面", "扉页", "前言", "致谢", "目录", "声明", "摘要", "附件", "附录", "references", "summary", "reference", "附表" };
            string[] array2 = new string[]
            {
                StringTable.Get(60912), StringTable.Get(61314), StringTable.Get(61382), StringTable.Get(61450),
                StringTable.Get(61518), StringTable.Get(61584), StringTable.Get(26808), StringTable.Get(58406),
                StringTable.Get(61650), StringTable.Get(7970), StringTable.Get(24144), StringTable.Get(26800)
            };

            for (int num = 0; num < array.Length; num++)
            {
                if (num < array2.Length && array[num].ToString() == strNew1.ToString())
                {
                    strNew1 = array2[num].ToString();
                    break;
                }
            }

            try
            {
                // When strStar with every '~' removed is exactly as long as strNew1, the item
                // fails before the document is touched; for example "1~" against "1" gives lengths
                // 1 and 1.
                if (strStar.ToString().Replace("~", "").Length == strNew1.ToString().Length)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                // The view must be in the current page header before Selection.HeaderFooter is
                // read, because the page-number settings below come from the selection's header;
                // the method does not switch the view back afterwards.
                doc.ActiveWindow.ActivePane.View.SeekView = Word.WdSeekView.wdSeekCurrentPageHeader;

                Word.WdPageNumberStyle wdPageNum = doc.ActiveWindow.Selection.HeaderFooter.PageNumbers.NumberStyle;
                // The style is compared by its enum member name, so strNew1 must hold that exact
                // name, such as wdPageNumberStyleArabic, for flag to become true.
                if (object.Equals(wdPageNum.ToString(), strNew1))
                {
                    flag = true;
                }

                // 页码续前节
                if (object.Equals(strNew2, StringTable.Get(61154)))
                {
                    // In this branch the item passes only when numbering continues from the
                    // previous section and the style matched; strNew2 is not read as a number
                    // here.
                    if (!doc.ActiveWindow.Selection.HeaderFooter.PageNumbers.RestartNumberingAtSection && flag)
                    {
                        return fltScor;
                    }
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                // 起始页码
                if (doc.ActiveWindow.Selection.HeaderFooter.PageNumbers.RestartNumberingAtSection && flag)
                {
                    // Here strNew2 is the expected starting page number: numbering must restart at
                    // the section, the style must match, and StartingNumber as text must equal
                    // strNew2, so a start of 3 passes only for "3".
                    int startNumber = doc.ActiveWindow.Selection.HeaderFooter.PageNumbers.StartingNumber;
                    if (object.Equals(startNumber.ToString(), strNew2))
                    {
                        return fltScor;
                    }
                }
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            catch
            {
                // Any exception raised while reading the header or its page numbers is scored as a
                // wrong answer rather than passed to the caller.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }

        /// <summary>
        /// 表格文字环绕距正文距离检查
        /// </summary>
        /// 
        /// <param name="doc">文档变量</param>
        /// <param name="r">评分点</param> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_WenZihrJLXX(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);

            // 判断是否存在表格
            if (doc.Tables.Count < 1)
            {
                // Without at least one table nothing can be checked, so the item fails.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            char[] array = new char[] { '~' };
            string text = "";

            try
            {
                // text2 is strStar with its '~' marks removed and serves as the 1-based index into
                // doc.Tables, so "2~" selects the second table.
                string text2 = strStar.ToString().Replace("~", "");

                if (text2.ToString().Length == strNew1.ToString().Length)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                // 上、下距离
                if (strNew1.ToString().Length > 1)
                {
                    string[] array2 = strNew1.ToString().Split(array);
                    if (array2.Length < 1)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }

                    text = array2[0].Replace(StringTable.Get(61774), "");
                    // A piece is checked only when removing the marker text made it shorter, that
                    // is when the marker was present; the rest, after StringTable.Get(26652) is
                    // also removed, must parse as a number or the catch fails the item.
                    if (text.Length < array2[0].Length)
                    {
                        string value = text.Replace(StringTable.Get(26652), "");
                        // Word gives the distance in points, and dividing by 28.35 turns it into
                        // centimetres rounded to one decimal: 14.175 points becomes 0.5, which
                        // matches an expected "0.5" or "0.50".
                        float num = doc.Tables[Convert.ToInt32(text2)].Rows.DistanceTop / 28.35f;
                        if (Convert.ToDouble(num.ToString("0.0")) != Convert.ToDouble(value))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }

                    // When there is no second piece, no bottom distance is required.
                    if (array2.Length > 1)
                    {
                        text = array2[1].Replace(StringTable.Get(61780), "");
                        if (text.Length < array2[1].Length)
                        {
                            string value = text.Replace(StringTable.Get(26652), "");
                            float num = doc.Tables[Convert.ToInt32(text2)].Rows.DistanceBottom / 28.35f;
                            if (Convert.ToDouble(num.ToString("0.0")) != Convert.ToDouble(value))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                        }
                    }
                }

                // 左、右距离
                if (strNew2.ToString().Length > 1)
                {
                    string[] array3 = strNew2.ToString().Split(array);
                    if (array3.Length < 1)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }

                    text = array3[0].Replace(StringTable.Get(61786), "");
                    if (text.Length < array3[0].Length)
                    {
                        string value = text.Replace(StringTable.Get(26652), "");
                        float num = doc.Tables[Convert.ToInt32(text2)].Rows.DistanceLeft / 28.35f;
                        if (Convert.ToDouble(num.ToString("0.0")) != Convert.ToDouble(value))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }

                    if (array3.Length > 1)
                    {
                        text = array3[1].Replace(StringTable.Get(61792), "");
                        if (text.Length < array3[1].Length)
                        {
                            string value = text.Replace(StringTable.Get(26652), "");
                            float num = doc.Tables[Convert.ToInt32(text2)].Rows.DistanceRight / 28.35f;
                            if (Convert.ToDouble(num.ToString("0.0")) != Convert.ToDouble(value))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Reaching this point means every requested distance matched, including the case where
            // neither strNew1 nor strNew2 asked for any.
            return fltScor;
        }

        /// <summary>
        /// 表格拆分检查
        /// </summary>
        /// 
        /// <param name="doc">Doc对象</param>
        /// <param name="r">评分点</param> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Chaifen(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);

            strStar.ToString().Replace("~", "");

            // 判断表格数量
            int c = doc.Tables.Count;
            // The split is judged only by the total number of tables in the document, as text; for
            // two tables strNew1 must be exactly "2", so "02" or " 2" fails.
            if (!object.Equals(c.ToString(), strNew1))
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            return fltScor;
        }


        /// <summary>
        /// 表格合并检查
        /// </summary>
        /// 
        /// <param name="doc">doc对象</param>
        /// <param name="r">评分点</param> 
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Hebing(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);

            // 判断只存在一张表格
            if (doc.Tables.Count != 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }

            float score;
            try
            {
                string text = strStar.ToString().Replace("~", "");
                if (doc.Tables.Count > 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    score = 0f;
                }
                else
                {
                    // 比较行数和列数
                    int num = doc.Tables[Convert.ToInt32(text)].Rows.Count;
                    if (object.Equals(num.ToString(), strNew1))
                    {
                        num = doc.Tables[Convert.ToInt32(text)].Columns.Count;
                        if (object.Equals(num.ToString(), strNew2))
                        {
                            score = fltScor;
                        }
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            score = 0f;
                        }
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        score = 0f;
                    }
                }
            }
            catch
            {
                // Any exception while reading the table, such as strStar not converting to a
                // number, ends here with a score of zero.
                WriteError((string)strBackError, (string)strError);
                score = 0f;
            }
            return score;
        }
    }
}
