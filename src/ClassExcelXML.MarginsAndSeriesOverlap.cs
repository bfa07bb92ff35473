/*
 * Two scoring checks on an Open XML workbook: one compares a worksheet page margin with a target
 * value, the other compares the series overlap of a bar chart with a target value. Each check
 * first calls getruler(r), which fills the shared fields strSheet, strOld, strNew1, strNew2,
 * fltScor, strBackError and strError that the rest of the method reads. Each then takes the first
 * name in the '|'-separated strSheet list that GetAppointedOpenXmlPartBySheetName resolves to a
 * part. On a match the method returns fltScor. On a mismatch, on a missing element or on any
 * exception, it calls WriteError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
   partial class ClassExcelXML
    {
        //--------------对齐要求--------------
        //指定工作表页边距

        public float CheckAppointedWorkSheetAlignabove(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Stays false unless one of the six position branches below finds a match, so a sheet,
            // margin element or position that is not found falls through to a score of 0.
            System.Boolean bFind = false;
            int iIndex;
            string strSheetName = "";
            Worksheet xlsSheet;
            IEnumerable<PageMargins> pgMargin;
            PageMargins Margin1 = null;
            double dbl;
            string strpos="";
            // Without a score point there are no rules to load, so the method reports the error
            // and scores 0 before getruler is reached.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Must run before strSheet, strNew1, strNew2 and fltScor are read, because it fills
            // those fields from r.
            getruler(r);
            try
            {
                // Candidate sheet names are tried in order, so with "SheetA|SheetB" SheetB is used
                // only when SheetA does not resolve to a part.
                string[] strArray = strSheet.ToString().Split('|');

                for (iIndex = 0; iIndex < strArray.Length; iIndex++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, strArray[iIndex]) == null)
                    {
                        continue;
                    }
                    strSheetName = strArray[iIndex];
                    break;
                }

                // If no candidate resolved, strSheetName stays empty, bFind stays false and the
                // result is 0.
                if (strSheetName != "")
                {
                    // The part is cast directly to WorksheetPart, so a chartsheet name that
                    // resolves here throws and is scored 0 by the catch block.
                    xlsSheet = ((WorksheetPart)GetAppointedOpenXmlPartBySheetName(sd, strSheetName)).Worksheet;
                    if (xlsSheet != null)
                    {
                        pgMargin = xlsSheet.Elements<PageMargins>();
                        if (pgMargin != null && pgMargin.Count() > 0)
                        {
                            // Only the first PageMargins element of the worksheet is examined.
                            Margin1 = pgMargin.FirstOrDefault();
                            if (Margin1 != null)
                            {
                                // The target comes in centimetres and is converted to inches, the
                                // unit of the PageMargins attributes. For example, strNew2 "2.5"
                                // gives 2.5 / 2.54 ≈ 0.984, so a Top margin of 0.984 in matches.
                                dbl = Math.Round(Convert.ToDouble(strNew2), 3) / 2.54;
                                strpos = strNew1;
                                // strNew1 names the margin to test; each localized label picks one
                                // attribute: header, top, bottom, left, right or footer. Any other
                                // text leaves bFind false.
                                if (strpos == Localization.Messages.e8Z2cyNK3(5614))
                                {
                                    // A tolerance of 0.01 inch absorbs rounding. If the chosen
                                    // attribute is absent, reading .Value throws and the catch
                                    // scores 0.
                                    bFind = Math.Abs(Margin1.Header.Value - dbl) < 0.01;
                                }
                                else if (strpos == Localization.Messages.e8Z2cyNK3(5622))
                                {
                                    bFind = Math.Abs(Margin1.Top.Value - dbl) < 0.01;
                                }
                                else if (strpos == Localization.Messages.e8Z2cyNK3(5632))
                                {
                                    bFind = Math.Abs(Margin1.Bottom.Value - dbl) < 0.01;
                                }
                                else if (strpos == Localization.Messages.e8Z2cyNK3(5642))
                                {
                                    bFind = Math.Abs(Margin1.Left.Value - dbl) < 0.01;
                                }
                                else if (strpos == Localization.Messages.e8Z2cyNK3(5652))
                                {
                                    bFind = Math.Abs(Margin1.Right.Value - dbl) < 0.01;
                                }
                                else if (strpos == Localization.Messages.e8Z2cyNK3(5662))
                                {
                                    bFind = Math.Abs(Margin1.Footer.Value - dbl) < 0.01;
                                }
                            }
                        }
                    }
                }

                if (bFind == true)
                {
                    return fltScor;
                }
                else
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

            }
            catch (Exception e)
            {
                // Any failure, such as a non-numeric strNew2, is treated as a wrong answer: the
                // error is written and 0 is returned.
                WriteError(strBackError, strError);
                return 0;
            }
        }

        /// <summary>
        /// 检查指定工作薄中，柱形图系列重叠比例是否符合题目要求
        /// </summary>
        /// <param name="sd">指向工作薄的SpreadsheetDocument</param>
        /// <param name="r">传入被检查的题目信息的指针</param>
        /// <returns>该节点的得分</returns>
        float CheckAppointedChartcalibrationOverlap(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Set only when the overlap comparison chosen by strOld succeeds; every early exit
            // through the nested null checks leaves it false.
            Boolean bform = false;
            string[] strArray;
            string strName = "";
            DocumentFormat.OpenXml.Packaging.OpenXmlPart part;
            DocumentFormat.OpenXml.Packaging.DrawingsPart dp = null;
            IEnumerable<ChartPart> chartPart;
            ChartPart part1;
            DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chart;
            IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.Chart> charts;
            DocumentFormat.OpenXml.Drawing.Charts.Chart chart1;
            DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotarea;
            IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.BarChart> barchart;
            DocumentFormat.OpenXml.Drawing.Charts.BarChart barchart1;
            IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.Overlap> overlap;
            DocumentFormat.OpenXml.Drawing.Charts.Overlap overlap1;
            sbyte sb;
            int i;
            try
            {

                //获取节点信息失败
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                //strSheet                 标的sheet页序列
                //strOld                   比较方式
                //strNew1                  重叠程度
                //取第一个存在的sheet页中的第一个图表

                getruler(r);
                // As in the margin check, the first sheet name that resolves to a part is the one
                // examined.
                strArray = strSheet.ToString().Split('|');
                foreach (string s in strArray)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, s) == null)
                    {
                        continue;
                    }
                    strName = s;
                    break;
                }
                if (strName != "")
                {
                    part = GetAppointedOpenXmlPartBySheetName(sd, strName);
                    if (part != null)
                    {
                        // A resolved part that is not a WorksheetPart is treated as a
                        // ChartsheetPart, so a chart on a chart sheet can also be checked.
                        if (part is DocumentFormat.OpenXml.Packaging.WorksheetPart)
                        {
                            dp = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)part).DrawingsPart;
                        }
                        else
                        {
                            dp = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)part).DrawingsPart;
                        }

                        if (dp != null)
                        {
                            // Only the first chart part of the drawing is examined, and within it
                            // only the first Chart element.
                            chartPart = dp.ChartParts;
                            if (chartPart != null)
                            {
                                part1 = chartPart.FirstOrDefault();
                                if (part1 != null)
                                {
                                    chart = part1.ChartSpace;
                                    if (chart != null)
                                    {
                                        //获得到该sheet页中的所有信息
                                        charts = chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>();
                                        if (charts != null)
                                        {
                                            chart1 = charts.FirstOrDefault();
                                            if (chart1 != null)
                                            {
                                                plotarea = chart1.PlotArea;
                                                if (plotarea != null)
                                                {
                                                    // Only the first bar chart in the plot area is used;
                                                    // a chart with no bar chart element gives 0.
                                                    barchart = plotarea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>();
                                                    if (barchart != null && barchart.Count() > 0)
                                                    {
                                                        barchart1 = barchart.FirstOrDefault();
                                                        if (barchart1 != null)
                                                        {
                                                            // A bar chart without an Overlap element is scored 0
                                                            // rather than being treated as the default overlap.
                                                            overlap = barchart1.Elements<DocumentFormat.OpenXml.Drawing.Charts.Overlap>();
                                                            if (overlap != null && overlap.Count() > 0)
                                                            {
                                                                overlap1 = overlap.FirstOrDefault();
                                                                if (overlap1 != null)
                                                                {
                                                                    // strOld chooses the comparison: 0 means equal to
                                                                    // strNew1 and 1 means not equal. Any other number
                                                                    // leaves bform false, and non-numeric text throws
                                                                    // into the catch block.
                                                                    i = Convert.ToInt32(strOld);
                                                                    if (i == 0)
                                                                    {
                                                                        sb = overlap1.Val.Value;
                                                                        // The comparison is textual on the signed value, so
                                                                        // Val 100 matches strNew1 "100", while Val -20 needs
                                                                        // "-20" and does not match "-20%" or "+20".
                                                                        if (sb.ToString() == strNew1)
                                                                            bform = true;
                                                                    }
                                                                    else if (i == 1)
                                                                    {
                                                                        sb = overlap1.Val.Value;
                                                                        // With strOld 1, any overlap other than strNew1
                                                                        // scores. For example, Val 0 against strNew1 "100"
                                                                        // gives fltScor.
                                                                        if (sb.ToString() != strNew1)
                                                                            bform = true;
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
            }
            catch (Exception e)
            {
                // Exceptions from parsing strOld or from reading a missing Val are reported and
                // scored 0 in the same way as a wrong answer.
                WriteError(strBackError, strError);
                return 0;
            }
            // The score is decided after the try block, so a comparison that ran without throwing
            // still reaches the same error path when it fails.
            if (bform == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }


    }
}
