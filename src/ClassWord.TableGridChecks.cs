/*
 * Grades table formatting in a Word document opened through Interop, one scoring point at a time.
 * Each method takes a Word_ScorePoint, calls getruler on it, and only then reads the shared fields
 * strStar, strEnd, strNew1 and fltScor, so getruler must run before any of those fields is used.
 * strStar, and strEnd for range checks, locates the table and cells, while strNew1 holds the
 * expected value. A match returns fltScor; any mismatch, bad setup or caught exception calls
 * WriteError with strBackError and strError and returns 0.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using GalneRa;
using ICSharpCode.SharpZipLib.Zip;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Checks that the inner vertical and inner horizontal borders of one table both have the
        /// expected line width, and awards fltScor only when both match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Neixiankd(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            // strStar holds the 1-based table number, possibly wrapped in asterisks; for example
            // "*2*" becomes "2".
            string text = this.strStar.ToString().Replace("*", "");
            // A point whose table number text equals the expected value is rejected before any
            // table is read.
            if (text.ToString().Trim() == this.strNew1.ToString().Trim())
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            float result;
            try
            {
                // Word's Tables collection is 1-based, so a table number larger than Count cannot
                // be read. Non-numeric text makes Convert.ToInt32 throw, which lands in the catch
                // below.
                if (doc.Tables.Count < 1 || doc.Tables.Count < Convert.ToInt32(text))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // array and array2 are parallel: the label at index i in array2 maps to the code
                // string at the same index in array.
                string[] array = new string[]
                {
                    "68",
                    "67",
                    "66",
                    "65",
                    "29",
                    "8",
                    "7",
                    "-4",
                    "-6"
                };
                string[] array2 = new string[]
                {
                    "双线",
                    "细线",
                    "粗线",
                    "虚线",
                    "点线",
                    "点划线",
                    "波浪线",
                    "间隔三实线",
                    "间隔三虚线"
                };
                // When strNew1 holds one of the labels, it is overwritten in the shared field with
                // the matching code. Later readers of strNew1 therefore see the code, not the
                // label. When strNew1 matches no label, it is left unchanged and compared as
                // given.
                for (int num2 = 0; num2 < 9; num2++)
                {
                    if (array2[num2] == this.strNew1.ToString())
                    {
                        this.strNew1 = array[num2];
                    }
                }
                // Both border checks read the same table and must both equal strNew1 as strings;
                // the first mismatch returns 0 without reading the second border.
                WdLineWidth lineWidth = doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderVertical].LineWidth;
                if (((int)lineWidth).ToString() != this.strNew1.ToString().Trim())
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                lineWidth = doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderHorizontal].LineWidth;
                if (((int)lineWidth).ToString() != this.strNew1.ToString().Trim())
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                result = this.fltScor;
            }
            catch (Exception)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                result = 0f;
            }
            return result;
        }


        /// <summary>
        /// Awards fltScor when the numbered table has exactly the row count given in strNew1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_hangshu(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            // This check sits outside the try, so an empty document fails before strStar is
            // parsed.
            if (doc.Tables.Count < 1)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            float result;
            try
            {
                string text = this.strStar.ToString().Replace("*", "");
                // Zero or negative table numbers are rejected here. A number above Tables.Count
                // makes the Tables indexer fail inside the try, which also scores 0.
                if (Convert.ToInt32(text.ToString()) <= 0)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                int num3 = doc.Tables[Convert.ToInt32(text)].Rows.Count;
                // strNew1 must parse as an integer; otherwise Convert.ToInt32 throws and the catch
                // scores 0.
                if (num3 != Convert.ToInt32(this.strNew1))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                result = this.fltScor;
            }
            catch (Exception)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                result = 0f;
            }
            return result;
        }


        /// <summary>
        /// Same flow as Biaoge_hangshu, but compares the table's Columns.Count with strNew1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_LieShu(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            float result;
            try
            {
                string text = this.strStar.ToString().Replace("*", "");
                if (Convert.ToInt32(text.ToString()) <= 0)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                int num7 = doc.Tables[Convert.ToInt32(text)].Columns.Count;
                if (num7 != Convert.ToInt32(this.strNew1))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                result = this.fltScor;
            }
            catch (Exception)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                result = 0f;
            }
            return result;
        }

        /// <summary>
        /// Checks that every cell in a block has the expected height. strStar and strEnd each hold
        /// "table-row-column", for example "1-2-1" to "1-3-2". These cover table 1, rows 2 to 3 and
        /// columns 1 to 2, all bounds inclusive.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Hanggao(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            char[] separator = new char[]
            {
                '-'
            };
            string[] array2 = this.strStar.ToString().Split(separator);
            string[] array = this.strEnd.ToString().Split(separator);
            // Both bounds must split into exactly three parts on '-', so "1-2" or "1-2-3-4" is
            // rejected.
            if (array2.Length != 3 || array.Length != 3)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            bool isRight = true;
            // Each end component must be at least its start component, otherwise the loops below
            // would never run and the point would pass without checking any cell.
            if (Convert.ToInt32(array[0]) < Convert.ToInt32(array2[0])
                || Convert.ToInt32(array[1]) < Convert.ToInt32(array2[1])
                || Convert.ToInt32(array[2]) < Convert.ToInt32(array2[2]))
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            float num7;
            try
            {
                // Spaces are stripped from the expected value, so "2 " and " 2" both parse as 2.
                string text = this.strNew1.ToString().Replace(" ", "");
                for (int num2 = Convert.ToInt32(array2[0]); num2 <= Convert.ToInt32(array[0]); num2++)
                {
                    for (int rowIndex = Convert.ToInt32(array2[1]); rowIndex <= Convert.ToInt32(array[1]); rowIndex++)
                    {
                        for (int colIndex = Convert.ToInt32(array2[2]); colIndex <= Convert.ToInt32(array[2]); colIndex++)
                        {
                            num7 = doc.Tables[num2].Cell(rowIndex, colIndex).Height;
                            // Word reports Height in points. It is divided by 28.35 and rounded to
                            // a whole number by ToString("0") before comparing. For example, 56.7
                            // points gives 2.0, which becomes "2" and matches an expected value of
                            // 2, while 70 points gives about 2.47, which becomes "2" and matches
                            // too.
                            num7 = Convert.ToSingle(num7.ToString()) / 28.35f;
                            if (Convert.ToSingle(num7.ToString("0")) != Convert.ToSingle(text))
                            {
                                isRight = false;
                                // break leaves only the column loop. The remaining rows and tables
                                // are still visited, but isRight stays false, so the result is
                                // still 0.
                                break;
                            }
                        }
                    }
                }
                // isRight starts true and is only ever set false, so one mismatching cell anywhere
                // in the block fails the whole point.
                if (!isRight)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                num7 = this.fltScor;
            }
            catch (Exception)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                num7 = 0f;
            }
            return num7;
        }

        /// <summary>
        /// Checks that every cell in a "table-row-column" block, bounded by strStar and strEnd as
        /// in Biaoge_Hanggao, has the expected width within a tolerance band.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Liekuan(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            char[] separator = new char[]
            {
                '-'
            };
            string[] array2 = this.strStar.ToString().Split(separator);
            string[] array = this.strEnd.ToString().Split(separator);
            if (array2.Length != 3 || array.Length != 3)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            bool isRight = true;
            if (Convert.ToInt32(array[0]) < Convert.ToInt32(array2[0])
                || Convert.ToInt32(array[1]) < Convert.ToInt32(array2[1])
                || Convert.ToInt32(array[2]) < Convert.ToInt32(array2[2]))
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            string text = this.strNew1.ToString().Replace(" ", "");
            float num7;
            try
            {
                for (int num2 = Convert.ToInt32(array2[0]); num2 <= Convert.ToInt32(array[0]); num2++)
                {
                    for (int rowIndex = Convert.ToInt32(array2[1]); rowIndex <= Convert.ToInt32(array[1]); rowIndex++)
                    {
                        for (int colIndex = Convert.ToInt32(array2[2]); colIndex <= Convert.ToInt32(array[2]); colIndex++)
                        {
                            num7 = doc.Tables[num2].Cell(rowIndex, colIndex).Width;
                            // The width passes only when it rounds to at least the target after
                            // dividing by 28 and to at most the target after dividing by 28.5. For
                            // a target of 2, 57 points gives 2.04 and 2.0, both shown as "2", so
                            // it passes. 85 points gives 3.04 and 2.98, both shown as "3", so it
                            // fails.
                            num7 = Convert.ToSingle(num7.ToString()) / 28f;
                            if (Convert.ToSingle(num7.ToString("0")) < Convert.ToSingle(text))
                            {
                                isRight = false;
                                break;
                            }
                            // Width is read again from the same cell for the upper-bound check;
                            // the first read was already overwritten by the division.
                            num7 = doc.Tables[num2].Cell(rowIndex, colIndex).Width;
                            num7 = Convert.ToSingle(num7.ToString()) / 28.5f;
                            if (Convert.ToSingle(num7.ToString("0")) > Convert.ToSingle(text))
                            {
                                isRight = false;
                                break;
                            }
                        }
                    }
                }
                // Any single out-of-band cell sets isRight false and the point scores 0. An
                // exception from a missing table or cell also scores 0 through the catch.
                if (!isRight)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                num7 = this.fltScor;
            }
            catch (Exception)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                num7 = 0f;
            }
            return num7;
        }
    }
}
