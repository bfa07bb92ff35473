/*
 * Scores one rule by reading the data-label position of a chart on a named sheet of an open
 * spreadsheet package and comparing it with an expected position. The method takes a '|'-separated
 * list of candidate sheet names and uses the first one that resolves to a part. From there it
 * walks the drawing down to the plot area of its first chart and reads the label position of the
 * first bar or pie chart; two branches fall back to the first series' labels. Both the expected
 * and the actual positions are compared as localized message strings. The result is fltScor on a
 * match and 0f otherwise, and every 0f path calls WriteError first.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns fltScor only when the chart's label position agrees with the expected one. It
        /// returns 0f for a null rule, no resolving sheet name, any missing element along the chart
        /// chain, a position that differs, or any exception. Each 0f return is preceded by
        /// WriteError with strBackError and strError.
        /// </summary>
        public float CheckAppointedChartDataLabelPosition(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // isMatch starts false, so an early miss anywhere in the nested lookups below falls
            // through to the 0f return at the end; only the position checks and the final else
            // branch set it.
            bool isMatch = false;
            // strValue holds the first candidate sheet name that resolves to a part. If it stays
            // "", no candidate resolved and nothing below the sheet loop runs.
            string strValue = "";

            try
            {
                // getruler runs before strSheet, strNew1, strNew2 and fltScor are read below. A
                // null rule never reaches it and scores 0f at once.
                if (r != null) getruler(r);
                else
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // Candidates are tried left to right and the first that yields a part wins. For
                // example, "Sheet1|Chart1" where only "Chart1" resolves sets strValue to "Chart1";
                // later names are not tried once one succeeds.
                string[] tmp = strSheet.Split('|');
                for (int i = 0; i < tmp.Length; i++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, tmp[i]) != null)
                    {
                        strValue = tmp[i];
                        break;
                    }
                }

                if (strValue != "")
                {
                    // The part is looked up again for the chosen name instead of keeping the first
                    // result. If this second call returns null, nothing is checked and the method
                    // scores 0f.
                    OpenXmlPart xlsxWorkbookPart = GetAppointedOpenXmlPartBySheetName(sd, strValue);
                    if (xlsxWorkbookPart != null)
                    {
                        DrawingsPart drawingsPart = null;
                        // Any part that is not a WorksheetPart is cast to ChartsheetPart. A part
                        // of another type makes the cast throw, and the catch below turns that
                        // into 0f.
                        if (xlsxWorkbookPart is WorksheetPart)
                        {
                            drawingsPart = ((WorksheetPart)xlsxWorkbookPart).DrawingsPart;
                        }
                        else
                        {
                            drawingsPart = ((ChartsheetPart)xlsxWorkbookPart).DrawingsPart;
                        }

                        // A sheet without a drawings part leaves isMatch false, so the rule fails
                        // even when strNew1 would otherwise pass without a check.
                        if (drawingsPart != null)
                        {
                            IEnumerable<ChartPart> cps = drawingsPart.ChartParts;
                            if (cps != null)
                            {
                                // Only the first chart part of the drawing is examined, in the
                                // order ChartParts yields them; other charts on the same sheet are
                                // ignored.
                                ChartPart cp = cps.FirstOrDefault();
                                if (cp != null)
                                {
                                    ChartSpace cs = cp.ChartSpace;
                                    if (cs != null)
                                    {
                                        IEnumerable<Chart> lstChart = cs.Elements<Chart>();
                                        if (lstChart != null)
                                        {
                                            // Likewise, only the first Chart element of the chart
                                            // space and its plot area are used.
                                            Chart ch = lstChart.FirstOrDefault();
                                            if (ch != null)
                                            {
                                                PlotArea pa = ch.PlotArea;
                                                if (pa != null)
                                                {
                                                    // strNew1 selects how the position is found. This
                                                    // first branch reads only the chart-level labels of
                                                    // the first BarChart. The next branch reads the
                                                    // first BarChart with a series fallback, and the
                                                    // third reads the first PieChart with a series
                                                    // fallback. Any other value passes without reading a
                                                    // label.
                                                    if (strNew1 == Localization.Messages.GetString(11110))
                                                    {
                                                        IEnumerable<BarChart> lstBarChart = pa.Elements<BarChart>();
                                                        // The Count check guarantees that FirstOrDefault
                                                        // below returns a chart. A plot area with no
                                                        // BarChart leaves isMatch false.
                                                        if (lstBarChart != null && lstBarChart.Count() > 0)
                                                        {
                                                            BarChart bc = lstBarChart.FirstOrDefault();
                                                            IEnumerable<DataLabels> lstBarLabel = bc.Elements<DataLabels>();
                                                            if (lstBarLabel != null && lstBarLabel.Count() > 0)
                                                            {
                                                                // Only the first DataLabels element and its first
                                                                // DataLabelPosition are used. A position element
                                                                // with no val attribute is treated as no position,
                                                                // and the check fails.
                                                                IEnumerable<DataLabelPosition> lstBarDataLabelPosition = lstBarLabel.FirstOrDefault().Elements<DataLabelPosition>();
                                                                if (lstBarDataLabelPosition != null && lstBarDataLabelPosition.Count() > 0)
                                                                {
                                                                    DataLabelPosition dl = lstBarDataLabelPosition.FirstOrDefault();
                                                                    if (dl != null && dl.Val != null)
                                                                    {
                                                                        // strNew2 holds the expected position as localized
                                                                        // text, and it picks which actual value counts as a
                                                                        // match. Texts 11124 and 11146 both accept value
                                                                        // 11156. Text 11132 accepts only 11180 here, unlike
                                                                        // the two branches below, which also accept 11196.
                                                                        // An expected text matching none of the three leaves
                                                                        // isMatch false.
                                                                        string strPosition = strNew2;
                                                                        if (strPosition == Localization.Messages.GetString(11124))
                                                                        {
                                                                            // The position enum value is turned into text and
                                                                            // compared with a localized message string using
                                                                            // ordinal, case-sensitive equality, so both texts
                                                                            // must be spelled identically.
                                                                            if (dl.Val.Value.ToString() == Localization.Messages.GetString(11156))
                                                                                isMatch = true;
                                                                        }
                                                                        else if (strPosition == Localization.Messages.GetString(11132))
                                                                        {
                                                                            if (dl.Val.Value.ToString() == Localization.Messages.GetString(11180))
                                                                                isMatch = true;
                                                                        }
                                                                        else if (strPosition == Localization.Messages.GetString(11146))
                                                                        {
                                                                            if (dl.Val.Value.ToString() == Localization.Messages.GetString(11156))
                                                                                isMatch = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (strNew1 == Localization.Messages.GetString(5818))
                                                    {
                                                        // The same bar-chart lookup as the first branch,
                                                        // except that a missing chart-level position falls
                                                        // back to the labels of the first series.
                                                        IEnumerable<BarChart> lstBarChart = pa.Elements<BarChart>();
                                                        if (lstBarChart != null && lstBarChart.Count() > 0)
                                                        {
                                                            BarChart bc = lstBarChart.FirstOrDefault();
                                                            IEnumerable<DataLabels> lstBarLabel = bc.Elements<DataLabels>();
                                                            // The series fallback below is reached only when the
                                                            // bar chart itself has a DataLabels element. A chart
                                                            // whose labels are defined solely on a series
                                                            // therefore fails here.
                                                            if (lstBarLabel != null && lstBarLabel.Count() > 0)
                                                            {
                                                                IEnumerable<DataLabelPosition> lstBarDataLabelPosition = lstBarLabel.FirstOrDefault().Elements<DataLabelPosition>();
                                                                // No Count check is needed, because FirstOrDefault
                                                                // gives null on an empty sequence and the null case
                                                                // is handled just below.
                                                                DataLabelPosition dl = lstBarDataLabelPosition.FirstOrDefault();
                                                                // A chart-level position carrying a val wins and the
                                                                // series is not consulted. Otherwise dl is cleared
                                                                // so that only a position found on the first series
                                                                // can be compared.
                                                                if (dl == null || dl.Val == null)
                                                                {
                                                                    dl = null;
                                                                    IEnumerable<BarChartSeries> lstBarSeries = bc.Elements<BarChartSeries>();
                                                                    // Only the first BarChartSeries is consulted. If the
                                                                    // first series has no labels but a later one does,
                                                                    // the check still fails.
                                                                    if (lstBarSeries != null && lstBarSeries.Count() > 0)
                                                                    {
                                                                        IEnumerable<DataLabels> lstSeriesLabel = lstBarSeries.FirstOrDefault().Elements<DataLabels>();
                                                                        if (lstSeriesLabel != null && lstSeriesLabel.Count() > 0)
                                                                        {
                                                                            IEnumerable<DataLabelPosition> lstSeriesPosition = lstSeriesLabel.FirstOrDefault().Elements<DataLabelPosition>();
                                                                            if (lstSeriesPosition != null && lstSeriesPosition.Count() > 0)
                                                                            {
                                                                                dl = lstSeriesPosition.FirstOrDefault();
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // dl is null here when neither the chart-level
                                                                // labels nor the first series' labels give a
                                                                // position, and isMatch then stays false.
                                                                if (dl != null && dl.Val != null)
                                                                {
                                                                    string strPosition = strNew2;
                                                                    if (strPosition == Localization.Messages.GetString(11124))
                                                                    {
                                                                        if (dl.Val.Value.ToString() == Localization.Messages.GetString(11156))
                                                                            isMatch = true;
                                                                    }
                                                                    else if (strPosition == Localization.Messages.GetString(11132))
                                                                    {
                                                                        // In this branch the 11132 expectation accepts
                                                                        // either of two position texts, 11180 or 11196. Any
                                                                        // other value is a miss.
                                                                        if (dl.Val.Value.ToString() == Localization.Messages.GetString(11180))
                                                                            isMatch = true;
                                                                        else if (dl.Val.Value.ToString() == Localization.Messages.GetString(11196))
                                                                            isMatch = true;
                                                                    }
                                                                    else if (strPosition == Localization.Messages.GetString(11146))
                                                                    {
                                                                        // As in the other branches, 11146 accepts the same
                                                                        // position text as 11124.
                                                                        if (dl.Val.Value.ToString() == Localization.Messages.GetString(11156))
                                                                            isMatch = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else if (strNew1 == Localization.Messages.GetString(5842))
                                                    {
                                                        // The pie branch mirrors the second bar branch. It
                                                        // reads the chart-level labels of the first PieChart
                                                        // first, then the first PieChartSeries.
                                                        IEnumerable<PieChart> lstPieChart = pa.Elements<PieChart>();
                                                        if (lstPieChart != null && lstPieChart.Count() > 0)
                                                        {
                                                            PieChart pc = lstPieChart.FirstOrDefault();
                                                            IEnumerable<DataLabels> lstPieLabel = pc.Elements<DataLabels>();
                                                            // As with bar charts, the series fallback runs only
                                                            // if the pie chart itself has a DataLabels element.
                                                            if (lstPieLabel != null && lstPieLabel.Count() > 0)
                                                            {
                                                                IEnumerable<DataLabelPosition> lstPieDataLabelPosition = lstPieLabel.FirstOrDefault().Elements<DataLabelPosition>();
                                                                DataLabelPosition dl = lstPieDataLabelPosition.FirstOrDefault();
                                                                // A chart-level position with a val is used
                                                                // directly. Otherwise dl is reset so that a val-less
                                                                // chart-level element cannot survive into the
                                                                // comparison.
                                                                if (dl == null || dl.Val == null)
                                                                {
                                                                    dl = null;
                                                                    IEnumerable<PieChartSeries> lstPieSeries = pc.Elements<PieChartSeries>();
                                                                    if (lstPieSeries != null && lstPieSeries.Count() > 0)
                                                                    {
                                                                        IEnumerable<DataLabels> lstSeriesLabel = lstPieSeries.FirstOrDefault().Elements<DataLabels>();
                                                                        if (lstSeriesLabel != null && lstSeriesLabel.Count() > 0)
                                                                        {
                                                                            IEnumerable<DataLabelPosition> lstSeriesPosition = lstSeriesLabel.FirstOrDefault().Elements<DataLabelPosition>();
                                                                            if (lstSeriesPosition != null && lstSeriesPosition.Count() > 0)
                                                                            {
                                                                                dl = lstSeriesPosition.FirstOrDefault();
                                                                            }
                                                                        }
                                                                    }
                                                                }

                                                                // The comparison below has the same three expected
                                                                // texts and the same accepted values as the second
                                                                // bar branch, including the two-value case for
                                                                // 11132.
                                                                if (dl != null && dl.Val != null)
                                                                {
                                                                    string strPosition = strNew2;
                                                                    if (strPosition == Localization.Messages.GetString(11124))
                                                                    {
                                                                        if (dl.Val.Value.ToString() == Localization.Messages.GetString(11156))
                                                                            isMatch = true;
                                                                    }
                                                                    else if (strPosition == Localization.Messages.GetString(11132))
                                                                    {
                                                                        if (dl.Val.Value.ToString() == Localization.Messages.GetString(11180))
                                                                            isMatch = true;
                                                                        else if (dl.Val.Value.ToString() == Localization.Messages.GetString(11196))
                                                                            isMatch = true;
                                                                    }
                                                                    else if (strPosition == Localization.Messages.GetString(11146))
                                                                    {
                                                                        if (dl.Val.Value.ToString() == Localization.Messages.GetString(11156))
                                                                            isMatch = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Any strNew1 outside the three texts counts as a
                                                        // pass, so fltScor is returned without reading a
                                                        // position. This happens only if the lookup chain
                                                        // reached the plot area.
                                                        isMatch = true;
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
                // Any exception from the lookups, including the ChartsheetPart cast, is reported
                // through WriteError and scores 0f. The caller never sees the exception.
                WriteError(strBackError, strError);
                return 0f;
            }

            // Reached only when the try block completes without returning. A match earns the
            // rule's full score fltScor; there is no partial credit.
            if (isMatch == true)
                return fltScor;
            else
            {
                // A mismatch is reported exactly like a null rule or an exception, so the caller
                // cannot tell these cases apart from the return value alone.
                WriteError(strBackError, strError);
                return 0f;
            }
        }
    }
}
