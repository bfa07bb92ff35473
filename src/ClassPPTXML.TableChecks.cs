/*
 * Scores table items on one slide of the submitted deck. Each method hands the score point r to
 * getruler and then reads the shared fields strSlider, strNew1 to strNew3, strOld (a comparison
 * code) and strShape instead of r itself. Each one then finds a table, cell or paragraph through a
 * lookup helper on the PresentationDocument and runs a single comparison, returning fltScor when
 * it holds. Every other path (a null r, an exception while parsing or reading, or a false
 * comparison) calls WriteError with strBackError and strError and returns 0, so the item scores
 * either full points or nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System.Collections;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Drawing = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2013.PowerPoint;
using DocumentFormat.OpenXml.Math;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region 幻灯片形状设置-表格操作
        /// <summary>
        /// Passes when the table has exactly strNew1 rows and every row holds exactly strNew2
        /// cells. For example, with strNew1 = 3 and strNew2 = 4, a 3×4 table gives chaec = 3 and
        /// scores, while a 3-row table whose second row has 5 cells gives chaec = 2 and fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_InsertTable(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool result = false;

            //系统正则
            if (r != null)
            {
                // Runs before the try block, because everything after it reads the shared fields
                // strSlider, strNew1 and strNew2 rather than r.
                getruler(r);
            }
            else
            {
                // A null score point cannot be graded, so it is logged and scored zero without
                // touching the document.
                WriteError(strBackError, strError);
                return 0;
            }

            //常规
            try
            {
                //取得该形状的列表
                Drawing.Table test = (Drawing.Table)ResolveTableIfExists(pd, strSlider);

                // A slide with no table throws nothing; result simply stays false and control
                // falls through to the error at the end.
                if (test != null)
                {
                    IEnumerable<Drawing.TableRow> te1 = test.Elements<Drawing.TableRow>();
                    // Convert.ToInt32 throws on non-numeric text, which lands in the catch below
                    // and scores zero; a null strNew1 converts to 0.
                    if (te1 != null && te1.Count() == Convert.ToInt32(strNew1))
                    {
                        // Counts only the rows whose cell count matches, so comparing the tally
                        // with the row count afterwards requires every row to match, not just one.
                        int chaec = 0;
                        foreach (Drawing.TableRow tb1 in te1)
                        {
                            IEnumerable<Drawing.TableCell> te2 = tb1.Elements<Drawing.TableCell>();
                            if (te2 != null && te2.Count() == Convert.ToInt32(strNew2))
                            {
                                chaec = chaec + 1;
                            }
                        }
                        if (chaec == Convert.ToInt32(strNew1))
                        {
                            result = true;
                        }
                    }
                }
            }
            catch
            {
                // Any exception, such as a bad number in the rule fields or a failed cast, is
                // logged the same way as a failed check and scores zero.
                WriteError(strBackError, strError);
                return 0;
            }
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError); return 0;
            }
        }
        /// <summary>
        /// Passes when at least one grid column width meets the comparison chosen by strOld against
        /// strNew3 centimetres. Widths are stored in EMUs, 360000 per centimetre, so strNew3 = 2.5
        /// becomes 900000. With code 1 (&gt;), columns of 800000 and 950000 pass on the second
        /// column.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableLineWidth(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool result = false;
            int comp = 0;

            //系统正则
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            //常规
            try
            {
                Drawing.Table test = (Drawing.Table)ResolveTableIfExists(pd, strSlider);
                if (test != null)
                {

                    foreach (Drawing.TableGrid ptg in test.Elements<Drawing.TableGrid>())
                    {
                        foreach (Drawing.GridColumn pg in ptg.Elements<Drawing.GridColumn>())
                        {
                            // The code is parsed again for every column but never changes; a code
                            // outside 0–5 matches no branch, so result stays false.
                            comp = Convert.ToInt32(strOld);
                            //=
                            if (comp == 0)
                            {
                                // The 1e-5 tolerance is in EMUs, so equality is in effect exact: a
                                // column of 900001 does not equal 2.5 cm.
                                if (Math.Abs(pg.Width.Value - Convert.ToDouble(strNew3) * 360000) < 1e-5) { result = true; break; }
                            }
                            //>
                            else if (comp == 1)
                            {
                                if (pg.Width.Value > Convert.ToDouble(strNew3) * 360000) { result = true; break; }
                            }
                            //>=
                            else if (comp == 2)
                            {
                                if (pg.Width.Value >= Convert.ToDouble(strNew3) * 360000) { result = true; break; }
                            }
                            //<
                            else if (comp == 3)
                            {
                                if (pg.Width.Value < Convert.ToDouble(strNew3) * 360000) { result = true; break; }
                            }
                            //<=
                            else if (comp == 4)
                            {
                                if (pg.Width.Value <= Convert.ToDouble(strNew3) * 360000) { result = true; break; }
                            }
                            //<>
                            else if (comp == 5)
                            {
                                if (pg.Width.Value != Convert.ToDouble(strNew3) * 360000) { result = true; break; }
                            }
                        }
                        // Stops at the first passing column, because the inner break only leaves
                        // the column loop.
                        if (result) break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError); return 0;
            }
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError); return 0;
            }
        }
        /// <summary>
        /// Adds up every row height in EMUs and compares the total, converted to centimetres, with
        /// strNew1 using the code in strOld. For example, three rows of 370840 give 1112520 EMU,
        /// about 3.09 cm, which passes code 3 (&lt;) against 4.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableHeight(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool result = false;
            double xsz1 = 0;

            //系统正则
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            //常规
            try
            {
                Drawing.Table test = (Drawing.Table)ResolveTableIfExists(pd, strSlider);
                if (test != null)
                {

                    foreach (Drawing.TableRow pg in test.Elements<Drawing.TableRow>())
                    {
                        // Each row's h attribute is read through Height.Value, so a row without it
                        // throws and ends in the catch.
                        xsz1 = xsz1 + pg.Height.Value;
                    }
                    // Codes outside 0–5 match no case and leave result false.
                    switch (Convert.ToInt32(strOld))
                    {
                        //=
                        case 0:
                            // Equality allows 0.001 cm of drift, so 3.0903 matches 3.09 but not
                            // 3.1.
                            if ((Math.Abs(xsz1 / 360000 - Convert.ToDouble(strNew1))) < 0.001)
                                result = true;
                            break;
                        //>
                        case 1:
                            if ((xsz1 / 360000) > Convert.ToDouble(strNew1))
                                result = true;
                            break;
                        //>=
                        case 2:
                            if ((xsz1 / 360000) >= Convert.ToDouble(strNew1))
                                result = true;
                            break;
                        //<
                        case 3:
                            if ((xsz1 / 360000) < Convert.ToDouble(strNew1))
                                result = true;
                            break;
                        //<=
                        case 4:
                            if ((xsz1 / 360000) <= Convert.ToDouble(strNew1))
                                result = true;
                            break;
                        //<>
                        case 5:
                            if ((xsz1 / 360000) != Convert.ToDouble(strNew1))
                                result = true;
                            break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError); return 0;
            }
        }
        /// <summary>
        /// Takes the first style id from the table properties, looks that id up as a table style
        /// entry, and compares the entry's style name with strNew1. This check gets its table from
        /// GetSlidePartTableIfExists, not the lookup the other checks use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableYangShi(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool result = false;

            //系统正则
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            //常规
            try
            {
                // Stays empty when the table has no properties or no style id, which skips the
                // style lookup and fails the check.
                string sjty = string.Empty;

                //取得该形状的列表
                Drawing.Table test = (Drawing.Table)ResolveSlideTableIfExists(pd, strSlider);
                if (test != null)
                {
                    //检查表样式
                    if (test.TableProperties != null)
                    {
                        IEnumerable<Drawing.TableStyleId> tsr = test.TableProperties.Elements<Drawing.TableStyleId>();

                        if (tsr != null && tsr.Count() > 0)
                        {
                            Drawing.TableStyleId firstOrDefault = tsr.FirstOrDefault<Drawing.TableStyleId>();
                            {
                                if (firstOrDefault.InnerText != null)
                                {
                                    sjty = firstOrDefault.InnerText;
                                }
                            }
                        }
                    }

                    if (sjty != string.Empty)
                    {
                        //表格样式遍历
                        Drawing.TableStyleEntry style1 = (Drawing.TableStyleEntry)ResolveTableStyleEntryByStyleId(pd, sjty);
                        {
                            // Without a found entry that has a style name, result stays false.
                            // Otherwise both names have every '{' removed and are then compared
                            // exactly and case-sensitively.
                            if (style1 != null && style1.StyleName != null)
                            {
                                if (strNew1 == null)
                                {
                                    if (style1.StyleName.Value != null)
                                    {
                                        result = true;
                                    }
                                }
                                else if (style1.StyleName.Value.Replace("{", "") == strNew1.ToString().Replace("{", ""))
                                {
                                    result = true;
                                }
                            }

                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError); return 0;
            }
        }
        /// <summary>
        /// Reads the text of the cell addressed by strNew1 and strNew2 on slide strSlider and
        /// compares it with strNew3. Both sides have every '/a:t' substring removed and outer
        /// whitespace trimmed, so ' Total ' matches 'Total'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableNeiRong(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool result = false;

            //系统正则
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            //常规
            try
            {
                string obj = (string)ResolveTableCellData(pd, strSlider, Convert.ToInt32(strNew1), Convert.ToInt32(strNew2));
                // A null result (no such cell, or no text) leaves result false.
                if (obj != null)
                {
                    int one = Convert.ToInt32(strOld);
                    // Codes 1 and 0 run the same exact, case-sensitive comparison; any other code
                    // fails the check.
                    switch (one)
                    {
                        case 1:
                            if (obj.ToString().Replace("/a:t", "").Trim() == strNew3.ToString().Replace("/a:t", "").Trim())
                            {
                                result = true;
                            }
                            break;
                        case 0:
                            if (obj.ToString().Replace("/a:t", "").Trim().Equals(strNew3.ToString().Replace("/a:t", "").Trim()))
                            {
                                result = true;
                            }
                            break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError); return 0;
            }
        }
        /// <summary>
        /// Gets the paragraph that GetParagraphInTableCellByText selects in the addressed cell
        /// using strNew3, and checks its horizontal alignment against strShape.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableAlignment(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool result = false;

            //系统正则
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            //常规
            try
            {
                //对齐方式判断
                Drawing.Paragraph pa = (Drawing.Paragraph)ResolveParagraphInTableCellByText(pd, strSlider, Convert.ToInt32(strNew1), Convert.ToInt32(strNew2), strNew3);

                // A paragraph without an explicit alignment attribute fails here, since there is
                // no value to compare.
                if (pa != null && pa.ParagraphProperties != null && pa.ParagraphProperties.Alignment != null)
                {
                    Drawing.TextAlignmentTypeValues current = pa.ParagraphProperties.Alignment.Value;
                    // The enum's ToString gives the member name, such as Center or Right, so
                    // strShape must hold that name with the same case.
                    if (current.ToString().Equals(strShape))
                    {
                        result = true;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The item's points in fltScor are awarded whole; no path returns partial credit.
            if (result)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError); return 0;
            }
        }
        #endregion
    }
}
