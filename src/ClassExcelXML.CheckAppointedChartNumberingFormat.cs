/*
 * Scores one checking rule against an Excel workbook: it finds the first listed sheet that exists,
 * follows that sheet's drawing to its first chart, and tests the number format code of either the
 * first category axis or the last value axis for an expected text. The fields strSheet, strNew1,
 * strOld, strNew2 and fltScor are read only after getruler has run on the score point. Every
 * failure path calls WriteError with strBackError and strError and returns 0. Failures include a
 * null rule, a missing part along the chain, a thrown exception or a failed comparison. A passing
 * check returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using A = DocumentFormat.OpenXml.Drawing;
using X = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using c = DocumentFormat.OpenXml.Drawing.Charts;


namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns fltScor when the format check passes and 0 otherwise. NoInlining keeps this
        /// method as its own call frame instead of letting it be merged into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedChartNumberingFormat(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // flg starts false, so any path that never reaches a comparison falls through to the
            // failure branch at the end, such as a missing sheet, axis or number format.
            bool flg = false;
            try
            {
                // A null score point is reported and scored 0 before getruler is ever called.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                }

                //シート指定名
                string sridx = "";

                // strSheet can hold several candidate sheet names separated by '|'. They are tried
                // in order and the first one found wins, so "Data|Chart1" uses Chart1 only when no
                // sheet is named Data.
                string[] sht = strSheet.Split('|');

                for (int i = 0; i < sht.Length; i++)
                {
                    string name = sht[i];
                    // The match is on the exact sheet name. sh.Id is the relationship id that
                    // GetPartById uses below to reach the sheet's part.
                    DocumentFormat.OpenXml.Spreadsheet.Sheet sh = sd.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().FirstOrDefault(p => (string)p.Name == name);
                    if (sh != null)
                    {
                        //シート名設定
                        sridx = (string)sh.Id;
                        break;
                    }
                }

                // sridx stays empty when none of the names match, which leaves flg false and the
                // result 0.
                if (sridx != "")
                {
                    DocumentFormat.OpenXml.Packaging.OpenXmlPart sp = sd.WorkbookPart.GetPartById(sridx);

                    if (sp != null)
                    {
                        // A sheet part is treated as either a worksheet or a chartsheet. Any other
                        // part type makes the ChartsheetPart cast throw, and the catch turns that
                        // into a 0 score.
                        DocumentFormat.OpenXml.Packaging.DrawingsPart dp = null;

                        // ドローイング部品を取得
                        if (sp is DocumentFormat.OpenXml.Packaging.WorksheetPart)
                        {
                            dp = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)sp).DrawingsPart;
                        }
                        else
                        {
                            dp = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)sp).DrawingsPart;
                        }

                        if (dp != null)
                        {
                            // チャートを参照するためのチャート部品を取得
                            IEnumerable<DocumentFormat.OpenXml.Packaging.ChartPart> cps = dp.ChartParts;
                            if (cps != null)
                            {
                                // Only the first chart part of the drawing is examined, and
                                // further charts on the same sheet are ignored.
                                DocumentFormat.OpenXml.Packaging.ChartPart ccp = cps.FirstOrDefault();

                                // Chart の ChartSpace を取得
                                if (ccp != null)
                                {
                                    c.ChartSpace csp = ccp.ChartSpace;
                                    if (csp != null)
                                    {
                                        IEnumerable<c.Chart> lstCht = csp.Elements<c.Chart>();
                                        if (lstCht != null)
                                        {
                                            c.Chart cht = lstCht.FirstOrDefault();
                                            if (cht != null)
                                            {
                                                c.PlotArea pla = cht.PlotArea;
                                                if (pla != null)
                                                {
                                                    // strNew1 is compared with a localized message to
                                                    // choose the axis. On a match the first category
                                                    // axis is checked; otherwise the last value axis is
                                                    // checked, which is the later one when the plot area
                                                    // has two.
                                                    if (strNew1 == Localization.Messages.e8Z2cyNK3(10892))
                                                    {
                                                        IEnumerable<c.CategoryAxis> cats = pla.Elements<c.CategoryAxis>();
                                                        c.CategoryAxis cat = cats.FirstOrDefault();
                                                        // An axis without a Scaling element is skipped,
                                                        // leaving flg false.
                                                        if (cat != null && cat.Scaling != null)
                                                        {
                                                            c.NumberingFormat nf = cat.NumberingFormat;
                                                            if (nf != null)
                                                            {
                                                                string shas = strOld;

                                                                // strOld selects the test mode: one message requires
                                                                // the format code to contain the expected text, and
                                                                // the other requires it not to. Any other value
                                                                // leaves flg false.
                                                                if (shas == Localization.Messages.e8Z2cyNK3(5320))
                                                                {
                                                                    // Yen signs are removed and both sides trimmed
                                                                    // before the substring test. For example, a format
                                                                    // code "¥#,##0" and an expected "#,##0" both become
                                                                    // "#,##0", so Contains is true. A missing FormatCode
                                                                    // makes ToString throw, which the catch scores as 0.
                                                                    string cverf = nf.FormatCode.ToString().Replace("¥", "").Trim();
                                                                    string ever = strNew2.Replace("¥", "").Trim();
                                                                    flg = cverf.Contains(ever);
                                                                }
                                                                else if (shas == Localization.Messages.e8Z2cyNK3(5708))
                                                                {
                                                                    string cverf = nf.FormatCode.ToString().Replace("¥", "").Trim();
                                                                    string ever = strNew2.Replace("¥", "").Trim();
                                                                    // This is the inverted mode, so with the same
                                                                    // "¥#,##0" example flg becomes false and the check
                                                                    // fails.
                                                                    flg = !cverf.Contains(ever);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        IEnumerable<c.ValueAxis> loads = pla.Elements<c.ValueAxis>();
                                                        c.ValueAxis load = loads.LastOrDefault();

                                                        if (load != null && load.Scaling != null)
                                                        {
                                                            c.NumberingFormat nf = load.NumberingFormat;
                                                            if (nf != null)
                                                            {
                                                                string shas = strOld;

                                                                // The value-axis branch repeats the same two modes
                                                                // and the same yen-stripped comparison as the
                                                                // category-axis branch.
                                                                if (shas == Localization.Messages.e8Z2cyNK3(5320))
                                                                {
                                                                    string cverf = nf.FormatCode.ToString().Replace("¥", "").Trim();
                                                                    string ever = strNew2.Replace("¥", "").Trim();
                                                                    flg = cverf.Contains(ever);
                                                                }
                                                                else if (shas == Localization.Messages.e8Z2cyNK3(5708))
                                                                {
                                                                    string cverf = nf.FormatCode.ToString().Replace("¥", "").Trim();
                                                                    string ever = strNew2.Replace("¥", "").Trim();
                                                                    flg = !cverf.Contains(ever);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the lookup chain is reported and scored 0 instead of
                // propagating, such as an invalid cast or a null format code.
                WriteError(strBackError, strError);
                return 0;
            }

            // This point is reached only without an exception. A false flg, whether from a failed
            // comparison or from a missing part along the chain, is reported the same way.
            if (!flg)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // fltScor is the score awarded for a passing check.
            return fltScor;
        }

    }
}
