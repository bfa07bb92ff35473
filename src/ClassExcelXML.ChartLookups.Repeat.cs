/*
 * Finds a data series, by its series name, inside the chart of a named worksheet, and returns null
 * when nothing matches or any step fails. GetAppointedChart follows the chain from worksheet part
 * to drawings part, then to the first chart part and the first Chart element in its chart space.
 * The series lookup takes that chart's plot area and its first Bar3DChart, then walks the
 * BarChartSeries elements in document order. It tests each series' SeriesText inner text with
 * ContainsText against the requested name. Both methods swallow exceptions and return null, so
 * callers get the same null for "not found" and for "failed".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalneRa;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Only the first chart on the sheet and the first Bar3DChart in its plot area are
        /// searched, so a matching series in a later 3-D bar chart, or in a 2-D BarChart element,
        /// is never found. Series without SeriesText are skipped, and the first series whose text
        /// passes ContainsText wins. NoInlining keeps the JIT from inlining this method into its
        /// callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static private DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries GetAppointedBar3DChartSeriesInAppointedWorksheetPartChart(object sd, object sheetName, object barChartSeriesName)
        {
            #region         //获取指定名称的柱形图中的数据系列
            // Any exception raised while walking the chart or inside the helper calls ends in the
            // catch below, which turns it into a null result.
            try
            {
                //设置指定名称的柱形图中的数据系列变量
                DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries appointedBarChartSeries = null;

                //定义图表变量
                DocumentFormat.OpenXml.Drawing.Charts.Chart appointedChart = (DocumentFormat.OpenXml.Drawing.Charts.Chart)GetAppointedChart(sd, sheetName);

                //如果工作表中具有图表，进行条件判断
                if (appointedChart != null)
                {
                    //获取指定图表绘图区
                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = (DocumentFormat.OpenXml.Drawing.Charts.PlotArea)appointedChart.PlotArea;

                    //绘图区如果非空，进行条件判断
                    if (plotArea != null)
                    {
                        //获取当前绘图区中所有三维柱形图
                        IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.Bar3DChart> bar3DChartPartAll = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.Bar3DChart>();

                        //如果当前绘图区中存在三维柱形图，进行条件判断
                        if (bar3DChartPartAll != null)
                        {
                            //获取当前绘图区中所有三维柱形图
                            DocumentFormat.OpenXml.Drawing.Charts.Bar3DChart bar3DChart = bar3DChartPartAll.FirstOrDefault();

                            //如果当前绘图区中存在三维柱形图，进行条件判断
                            if (bar3DChart != null)
                            {
                                //获取当前三维柱形图中的数据系列
                                IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries> barChartSeriesAll = bar3DChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>();
                                
                                //如果当前数据系列存在，进行条件判断
                                if (barChartSeriesAll != null)
                                {
                                    //获取图标绘图区中的所有柱形图系列
                                    using (var barChartSerie = barChartSeriesAll.GetEnumerator())
                                    {
                                        //迭代绘图区中的每个柱形图系列
                                        while (barChartSerie.MoveNext())
                                        {
                                            //获取迭代到的当前柱形图系列
                                            DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries currentBarChartSeries = barChartSerie.Current;

                                            //如果当前柱形图系列的系列名称为空，进行条件判断
                                            if (currentBarChartSeries.SeriesText == null)
                                            {
                                                //不记录当前柱形图系列
                                                appointedBarChartSeries = null;
                                            }
                                            else  //否则，如果当前柱形图系列的系列名称非空，进行条件判断
                                            {
                                                //如果当前柱形图系列的系列名称包含指定名称，进行条件判断
                                                if (ContainsText(GetElementInnerText(currentBarChartSeries.SeriesText), barChartSeriesName))
                                                {
                                                    //记录当前柱形图系列
                                                    appointedBarChartSeries = currentBarChartSeries;
                                                    // The break is what keeps the match. Suppose series
                                                    // 1 is named "Sales", series 2 is named "Cost", and
                                                    // "Sales" matches. Without the break, the loop would
                                                    // go on to series 2, fail the test and reset the
                                                    // variable to null. A later match would instead
                                                    // replace the first one.
                                                    break;
                                                }

                                                //不记录当前柱形图系列
                                                appointedBarChartSeries = null;
                                            }
                                         }
                                    }
                                }

                                //返回指定名称的柱形图中的数据系列变量
                                return appointedBarChartSeries;
                            }
                        }
                    }
                }

                //返回指定名称的柱形图中的数据系列变量
                return appointedBarChartSeries;
            }
            catch   //捕获异常
            {
                // A failure gives the same null as "no such series", so callers must treat null as
                // "no usable series" and not as proof that the series is absent.
                return null;
            }
            #endregion      //获取指定名称的柱形图中的数据系列
        }

        /// <summary>
        /// Returns the first Chart element of the first chart part attached to the sheet's drawings
        /// part. When a sheet holds several charts, only that first part is examined, whatever the
        /// others contain. Any missing link in the chain yields null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static private DocumentFormat.OpenXml.Drawing.Charts.Chart GetAppointedChart(object sd, object sheetName)
        {
            #region //读取指定工作表中的图表对象
            // The casts and the call to GetAppointedWorksheetPart sit inside this try, so an
            // unexpected object type or a thrown error also ends as a null return.
            try
            {
                //设置图表对象变量
                DocumentFormat.OpenXml.Drawing.Charts.Chart chart = null;

                //定义表格工作表变量
                DocumentFormat.OpenXml.Packaging.WorksheetPart worksheetPart = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)GetAppointedWorksheetPart(sd, sheetName));

                //如果工作表为空，返回图表对象
                if (worksheetPart == null)
                {
                    // When the sheet name cannot be resolved to a worksheet part, chart is still
                    // null, so this returns null and nothing further is attempted.
                    return chart;
                }

                //定义图形工作簿变量
                DocumentFormat.OpenXml.Packaging.DrawingsPart drawingsPart = (DocumentFormat.OpenXml.Packaging.DrawingsPart)worksheetPart.DrawingsPart;

                //如果图形部件为空，返回图表对象
                if (drawingsPart == null)
                {
                    // A worksheet without a drawings part can hold no chart parts, so null is
                    // returned here, before ChartParts is touched.
                    return chart;
                }

                //获取图形部件中所有图表部件
                IEnumerable<DocumentFormat.OpenXml.Packaging.ChartPart> chartParts = drawingsPart.ChartParts;

                //如果当前工作簿中具有图表部件，进行条件判断
                if ((chartParts != null) && (System.Linq.Enumerable.Count(chartParts) >= 1))
                {
                    //获取当前工作簿中的所有图表部件
                    DocumentFormat.OpenXml.Packaging.ChartPart chartPart = System.Linq.Enumerable.FirstOrDefault<DocumentFormat.OpenXml.Packaging.ChartPart>(chartParts);

                    //如果当前图表部件非空，进行条件判断
                    if (chartPart != null)
                    {
                        //获取中图表部件的图表区
                        DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = (DocumentFormat.OpenXml.Drawing.Charts.ChartSpace)chartPart.ChartSpace;

                        //如果图表中的图表区非空，进行条件判断
                        if (chartSpace != null)
                        {
                            //获取图表中图表区中的所有图表
                            IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.Chart> chartAll = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>();

                            //如果当前图表存在图表，进行条件判断
                            if ((chartAll != null) && (System.Linq.Enumerable.Count(chartAll) >= 1))
                            {
                                //获取当前工作簿中的图表区
                                chart = System.Linq.Enumerable.FirstOrDefault<DocumentFormat.OpenXml.Drawing.Charts.Chart>(chartAll);
                            }
                        }
                    }
                }

                //返回图表对象
                return chart;
            }
            catch   //捕获异常
            {
                //返回空值
                return null;
            }
            #endregion //读取指定工作表中的图表对象
        }
    }
}
