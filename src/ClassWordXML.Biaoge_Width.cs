/*
 * Scores a table-width check in a Word document. It calls getruler(r), then reads shared fields:
 * strNew2 holds the expected width, strStar picks the table, strNew1 picks the unit divisor and
 * strOld picks the comparison rule. It reads the width from the table's first TableProperties and
 * rounds it. With rule 0 the width must be within 0.1 of the target, and with rule 1 it must be
 * strictly greater. A pass returns fltScor, and every other path calls WriteError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;

namespace GalneRa
{
    partial class ClassWordXML
    {

        /// <summary>
        /// 表格宽度--C53H4-17
        /// </summary>
        /// <param name="wd">WordprocessingDocument文档</param>
        /// <param name="r">分数</param>
        /// <returns></returns>
        private Single Biaoge_Width(WordprocessingDocument wd, Word_ScorePoint r)
        {
            string tWidth;
            bool boo = false;
            // A null score point returns 0 before getruler runs.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            tWidth = strNew2.ToString().Replace("UNIT_SUFFIX", "");
            try
            {
                // A non-numeric strStar throws in Convert.ToInt32 and lands in the catch.
                Table tb = (Table)GetTableInDocument(wd, Convert.ToInt32(strStar)); //获得表格
                if (tb != null)
                {
                    IEnumerable<TableProperties> tblists = tb.Elements<TableProperties>();
                    TableProperties tbPrph = null;
                    Double fltWidth;
                    int totalNum = 0;

                    if (tblists.Count<TableProperties>() >= 1)  //是否F0: 数量 >= 1
                    {
                        tbPrph = tblists.FirstOrDefault<TableProperties>();
                        if (tbPrph.TableWidth != null && tbPrph.TableWidth.Width != null)   //是否F1: 表格宽度元素存在
                        {
                            fltWidth = Convert.ToDouble(tbPrph.TableWidth.Width.Value);
                            // The raw width is divided by 50 when strNew1 is "WIDTH_TYPE" and by
                            // 567 otherwise, then rounded to two decimals. For example, 2835 / 567
                            // gives 5.0.
                            if (Convert.ToString(strNew1) == "WIDTH_TYPE")
                            {
                                fltWidth = Convert.ToDouble(Math.Round(fltWidth / 50.0, 2));
                            }
                            else
                            {
                                fltWidth = Convert.ToDouble(Math.Round(fltWidth / 567.0, 2));
                            }
                            // Any strOld other than 0 or 1 leaves boo false, so the result is 0.
                            totalNum = Convert.ToInt32(strOld);
                            if (totalNum == 0)
                            {
                                // For example, a width of 5.0 against a target of "5.05" differs
                                // by 0.05 and passes.
                                if (Math.Abs(fltWidth - Convert.ToDouble(tWidth)) < 0.1)
                                {
                                    boo = true;
                                }
                                else
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                            }
                            else if (totalNum == 1)
                            {
                                // The comparison is strict, so a width equal to the target fails.
                                if (fltWidth > Convert.ToDouble(tWidth))
                                {
                                    boo = true;
                                }
                                else
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                // Any exception from parsing or the table lookup yields a score of 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // boo also stays false when the table, its properties or its width element is missing.
            if (boo == true)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }



    }
}
