/*
 * Looks up a data series by its title text in the first chart of a sheet's drawing. Each series
 * finder calls GetAppointedChart, which gets the worksheet part through GetWorksheetPartByName and then
 * walks to the drawing, the first chart part, its chart space and the first Chart element. It
 * returns null at the first missing step. The finder then takes the first bar, 3D bar or 3D pie
 * group in the plot area and compares each series title, read through GetBarSeriesText or
 * GetPieSeriesText and GetInnerText, with the requested name. Arguments are typed as object and
 * cast inside, so a wrong runtime type throws InvalidCastException.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// 標準の縦棒グラフの指定した系列を取得する
        /// </summary>
        /// <param name="SpreadSheet">ドキュメント</param>
        /// <param name="sheetName">シート名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries GetAppointedBarChartSeriesInAppointedWorksheetPartChart(
            object SpreadSheet,
            object sheetName,
            object barChartSeriesName)
        {
            // Stays null unless a title matches, so null covers a missing chart, plot area, bar
            // group or match alike.
            var bcs = (DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries)null;
            var chart = GetAppointedChart(SpreadSheet, sheetName);
            if (chart != null)
            {
                var plotArea = chart.PlotArea;
                if (plotArea != null)
                {
                    var barChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>();
                    if (barChart != null)
                    {
                        // Only the first 2D bar group is searched, so series in later bar groups
                        // of a combined chart are not found.
                        var barChartSeries = barChart.FirstOrDefault();
                        if (barChartSeries != null)
                        {
                            var SperiesList = barChartSeries.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>();
                            if (SperiesList != null)
                                foreach (var n in SperiesList)
                                    if (GetBarSeriesText(n) != null)
                                        if ((string)GetInnerText(GetBarSeriesText(n)) == (string)barChartSeriesName)
                                        {
                                            // The first match wins: with series "Sales", "Cost",
                                            // "Sales" and the name "Sales", the first series is
                                            // returned.
                                            bcs = n;
                                            break;
                                        }
                        }
                    }
                }
            }
            return bcs;
        }

        /// <summary>
        /// 標準の縦棒グラフの指定した系列を取得する
        /// </summary>
        /// <param name="SpreadSheet">ドキュメント</param>
        /// <param name="sheetName">シート名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries GetAppointedBar3DChartSeriesInAppointedWorksheetPartChart(
            object SpreadSheet,
            object sheetName,
            object barChartSeriesName)
        {
            var bcs = (DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries)null;
            var chart = GetAppointedChart(SpreadSheet, sheetName);
            if (chart == null)
                return bcs;

            var plotArea = chart.PlotArea;
            if (plotArea == null)
                return bcs;

            var barChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.Bar3DChart>();
            if (barChart == null)
                return bcs;

            // Only the first Bar3DChart group in the plot area is searched.
            var barChartSeries = barChart.FirstOrDefault();
            if (barChartSeries == null)
                return bcs;

            var _barChartSeries = barChartSeries
                    .Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>();
            if (_barChartSeries == null)
                return bcs;

            // As in the 2D lookup, bcs is set only when a title matches, so null is returned when
            // no title matches.
            foreach (var reportItem in _barChartSeries)
            {
                // A series without title text is never matched.
                if (GetBarSeriesText(reportItem) != null)
                    if ((string)GetInnerText(GetBarSeriesText(reportItem)) == (string)barChartSeriesName)
                    {
                        bcs = reportItem;
                        break;
                    }
            }

            return bcs;
        }

        /// <summary>
        /// 標準の円グラフの指定した系列を取得する
        /// </summary>
        /// <param name="SpreadSheet">ドキュメント</param>
        /// <param name="sheetName">シート名</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Drawing.Charts.PieChartSeries GetAppointedPie3DChartSeriesInAppointedWorksheetPartChart(
            object SpreadSheet,
            object sheetName,
            object barChartSeriesName)
        {
            var pcs = (DocumentFormat.OpenXml.Drawing.Charts.PieChartSeries)null;
            var chart = GetAppointedChart(SpreadSheet, sheetName);
            if (chart == null)
                return pcs;

            var plotArea = chart.PlotArea;
            if (plotArea == null)
                return pcs;

            var pieChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.Pie3DChart>();
            if (pieChart == null)
                return pcs;

            // Only the first Pie3DChart group is used; 2D pie groups are not read here.
            var pie3DChart = pieChart.FirstOrDefault();
            if (pie3DChart == null)
                return pcs;

            var SeriesList = pie3DChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.PieChartSeries>();
            if (SeriesList == null)
                return pcs;

            // Same assignment pattern as the 3D bar lookup: with no matching title null is
            // returned.
            foreach (var reportItem in SeriesList)
            {
                if (GetPieSeriesText(reportItem) != null)
                    if ((string)GetInnerText(GetPieSeriesText(reportItem)) == (string)barChartSeriesName)
                    {
                        pcs = reportItem;
                        break;
                    }
            }

            return pcs;
        }

        /// <summary>
        /// 標準のグラフの作成
        /// </summary>
        /// <param name="SpreadSheet">ドキュメント</param>
        /// <param name="sheetName">シート名</param>
        /// <returns>標準のグラフ</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Drawing.Charts.Chart GetAppointedChart(
            object SpreadSheet,
            object sheetName)
        {
            var chart = (DocumentFormat.OpenXml.Drawing.Charts.Chart)null;
            // Null arguments pass through the casts as null, while arguments of another runtime
            // type throw InvalidCastException here before any lookup.
            var worksheetPart = GetWorksheetPartByName((SpreadsheetDocument)SpreadSheet, (string)sheetName);
            if (worksheetPart == null)
                return chart;

            var drawingsPart = worksheetPart.DrawingsPart;
            if (drawingsPart == null)
                return chart;

            var chartParts = drawingsPart.ChartParts;
            if (chartParts == null)
                return chart;

            // Only the first chart part is read, so charts held in further parts of the same
            // drawing are never examined.
            if (chartParts.Count() >= 1)
            {
                var chartSpace = chartParts.FirstOrDefault().ChartSpace;
                if (chartSpace == null)
                    return chart;

                var _chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>();
                if (_chart == null)
                    return chart;

                if (_chart.Count() >= 1)
                {
                    // The first Chart element of the chart space becomes the result. If there is
                    // none, the method returns null, which each series finder turns into a null
                    // result.
                    chart = _chart.FirstOrDefault();
                }
            }

            return chart;
        }
    }
}
