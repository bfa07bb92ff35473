/*
 * Scores two checks on the first chart found on a named sheet of an open spreadsheet package:
 * whether the chart's data table is absent or shows its keys as expected, and whether its bar
 * series carry a solid fill whose XML contains expected text fragments. Both methods follow the
 * same path: call getruler with the score point, pick the first pipe-separated name in strSheet
 * that resolves to a part, reach its drawings part, take the first chart part, its first Chart and
 * its first PlotArea, then compare against strNew1 and strNew2 using Localization.Messages texts.
 * Each returns fltScor when its check passes; otherwise it calls WriteError with strBackError and
 * strError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Runtime;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using DataTable = DocumentFormat.OpenXml.Drawing.Charts.DataTable;


namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns fltScor when the first chart's data-table state matches the option named by
        /// strNew1, and 0 otherwise; every failing path, including any exception inside the try,
        /// reports through WriteError before returning 0.
        /// </summary>
        float Biaoge_ChartDataTable(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // A missing score point is rejected before getruler is called with it.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // getruler runs before strSheet, strNew1, fltScor and the error texts are read below,
            // so every comparison uses the values in place after this call.
            getruler(r);
            string strSheetName="";
            // strSheet may list several candidate sheet names separated by '|', and the loop keeps
            // the first one that resolves to a part; for example "Sheet1|Chart1" where only Chart1
            // exists gives strSheetName "Chart1", and if none resolves the method returns 0.
            string[] strSheetArray= strSheet.ToString().Split('|');
            foreach (string str in strSheetArray)
            {
                if (GetAppointedOpenXmlPartBySheetName(sd, str) != null)
                {
                    strSheetName = str;
                    break;
                }
            }
            // Becomes true only inside one of the three option branches below; every other outcome
            // falls through to the failing return.
            bool tempBool = false; //用于判断是否符合评分条件
            if (strSheetName == "")
            {
                WriteError(strBackError, strError);
                return 0.0f;//如果找不到表
            }
            //定位表
            try
            {
                // The part is looked up a second time by the chosen name, and it can be either a
                // worksheet part or a chartsheet part.
                OpenXmlPart mySheet = GetAppointedOpenXmlPartBySheetName(sd, strSheetName);//获取指定名称sheet
                if (mySheet == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                DrawingsPart DrawingsPart = null;  //确定绘图类型
                // Any part that is not a WorksheetPart is cast to ChartsheetPart; a part of
                // another type throws InvalidCastException, which the catch turns into a 0 score.
                if (mySheet is WorksheetPart) //判断是工作表
                {
                    DrawingsPart = Tools.XMLSheetHelper.GetDrawingsPart((WorksheetPart)mySheet);//如果是工作表就获取绘图部件
                }
                else//不是，就是图表
                {
                    DrawingsPart = Tools.XMLSheetHelper.GetDrawingsPart((ChartsheetPart)mySheet);//如果是图表就获取绘图部件
                }
                if (DrawingsPart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                IEnumerable<ChartPart> chartParts = DrawingsPart.ChartParts;//取图表所有数据
                if (chartParts == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                // Only the first chart part of the drawing is examined, so a sheet with several
                // charts is judged by whichever one the drawings part enumerates first.
                ChartPart chartPart = chartParts.FirstOrDefault();//获取第一个图表
                if (chartPart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                DocumentFormat.OpenXml.Drawing.Charts.ChartSpace plotArea = chartPart.ChartSpace;//取图表空间
                if (plotArea == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                IEnumerable<Chart> chartCollection = plotArea.Elements<Chart>();//取图表集
                if (chartCollection == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                Chart chart = chartCollection.FirstOrDefault();//取第一个图表
                if (chart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                // Only the first plot area of the first Chart element is checked.
                PlotArea plotArea1 = chart.Elements<PlotArea>().FirstOrDefault();//取绘图区1
                if (plotArea1 == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                IEnumerable<DataTable> DataTables = plotArea1.Elements<DataTable>();
                if (DataTables == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                // FirstOrDefault leaves DataTable null when the plot area has no data table
                // element, which is exactly the state the first option tests for.
                DataTable DataTable = DataTables.FirstOrDefault();

                // strNew1 names the expected state and is compared against three localized option
                // texts; a value matching none of them leaves tempBool false.
                string selectStrNew1 = strNew1;

                //没有模拟运算表
                if (selectStrNew1 == Localization.Messages.GetString(11224))
                {
                    // Passing here means the plot area has no data table at all.
                    if (DataTable == null)
                    {
                        tempBool = true;
                    }
                }
                //模拟运算表显示图例项标示
                else if (selectStrNew1 == Localization.Messages.GetString(11368))
                {
                    // Passes when the keys are shown; if the chart has no data table, or the table
                    // lacks a ShowKeys element or value, this access throws and the catch returns
                    // 0.
                    if (DataTable.ShowKeys.Val.Value)
                    {
                        tempBool = true;
                    }
                }
                //模拟运算表不显示图例项标示
                else if (selectStrNew1 == Localization.Messages.GetString(11386))
                {
                    // Same access as the previous branch, inverted, so it passes only when
                    // ShowKeys is present and false.
                    if (!DataTable.ShowKeys.Val.Value)
                    {
                        tempBool = true;
                    }
                }
            }
            catch
            {
                // Any exception from the lookups or the ShowKeys reads ends the check with an
                // error report and no score.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (tempBool)
            {
                // fltScor is returned whole; there is no partial credit.
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0.0f;

        }
        /// <summary>
        /// Returns fltScor when a bar series of the first chart has a solid fill whose inner XML
        /// contains the localized fragments required by strNew2, choosing the 3D or the 2D bar
        /// chart path from strNew1.
        /// </summary>
        public float CheckAppointedChartSequenceFillColor(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Once any series sets the flag it is never cleared, so one matching series is enough
            // even if the others differ.
            bool tempBool = false; //用于判断是否查询到符合条件的Excel工作表
            try
            {
                // This check sits inside the try, but its return leaves the method before the
                // catch is involved.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                getruler(r);

                string strSheetName = "";
                // Same candidate-name scan as the data-table check: the first pipe-separated name
                // that resolves to a part wins.
                string[] strSheetArray = strSheet.ToString().Split('|');
                foreach (string str in strSheetArray)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, str) != null)
                    {
                        strSheetName = str;
                        break;
                    }
                }
                if (strSheetName == "")
                {
                    WriteError(strBackError, strError);
                    return 0.0f;//如果找不到表
                }
                //获取工作表

                OpenXmlPart mySheet = GetAppointedOpenXmlPartBySheetName(sd, strSheetName);//获取指定名称sheet
                if (mySheet == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                DrawingsPart DrawingsPart = null;//确定绘图类型

                // A part of neither type fails the cast; the empty catch below swallows the
                // exception, tempBool is still false, and the method reports the error and returns
                // 0.
                if (mySheet is WorksheetPart) //判断是工作表
                {
                    DrawingsPart = Tools.XMLSheetHelper.GetDrawingsPart((WorksheetPart)mySheet);//如果是工作表就获取绘图部件
                }
                else//不是，就是图表
                {
                    DrawingsPart = Tools.XMLSheetHelper.GetDrawingsPart((ChartsheetPart)mySheet);//如果是图表就获取绘图部件
                }

                if (DrawingsPart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                IEnumerable<ChartPart> chartParts = DrawingsPart.ChartParts;//取图表所有数据

                if (chartParts == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                ChartPart chartPart = chartParts.FirstOrDefault();//获取第一个图表

                if (chartPart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                DocumentFormat.OpenXml.Drawing.Charts.ChartSpace plotArea = chartPart.ChartSpace;//取图表空间

                if (plotArea == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                IEnumerable<Chart> chartCollection = plotArea.Elements<Chart>();//取图表集

                if (chartCollection == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                Chart chart = chartCollection.FirstOrDefault();//取第一个图表

                if (chart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                PlotArea plotArea1 = chart.Elements<PlotArea>().FirstOrDefault();//取绘图区1

                if (plotArea1 == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // strNew1 selects the chart kind: one localized text means a 3D bar chart, and any
                // other value, including an unrecognized one, takes the 2D bar chart path.
                string strNewCopy = strNew1;
                //三维条形图
                if (strNewCopy == Localization.Messages.GetString(5800))
                {
                    IEnumerable<Bar3DChart> Bar3DCharts = plotArea1.Elements<Bar3DChart>();
                    if (Bar3DCharts == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    // Only the first Bar3DChart in the plot area is checked; series of any later
                    // bar chart group are ignored.
                    Bar3DChart bar3DChart = Bar3DCharts.FirstOrDefault();
                    if (bar3DChart == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    IEnumerable<BarChartSeries> barChartSeriesConnection = bar3DChart.Elements<BarChartSeries>();
                    if (barChartSeriesConnection == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    foreach (BarChartSeries barChartSeries in barChartSeriesConnection)
                    {
                        IEnumerable<ChartShapeProperties> chartShapePropertiesConnection = barChartSeries.Elements<ChartShapeProperties>();//图表系列形状属性
                        if (chartShapePropertiesConnection == null)
                            continue;
                        ChartShapeProperties myChartShapeProperties = chartShapePropertiesConnection.FirstOrDefault();//图表系列形状属性
                        if (myChartShapeProperties == null)
                            continue;
                        // Series without shape properties or without a SolidFill are skipped
                        // rather than failing, so only series with a solid fill can make the check
                        // pass.
                        SolidFill mySolidFill = myChartShapeProperties.Elements<SolidFill>().FirstOrDefault();//填充
                        if (mySolidFill == null)
                            continue;
                        // strNewCopy is reused for the fill option; the chart kind has already
                        // been chosen, so overwriting it does not affect the outer branch, and
                        // this 3D path recognizes only one fill option.
                        strNewCopy = strNew2;
                        //----基础填充颜色
                        if (strNewCopy == Localization.Messages.GetString(11402)
                            && mySolidFill.InnerXml.Contains(Localization.Messages.GetString(11440))
                            && mySolidFill.InnerXml.Contains(Localization.Messages.GetString(11458)))
                        {
                            // Both fragments must appear as substrings anywhere in the fill's
                            // inner XML; their order and nesting are not checked.
                            tempBool = true;
                        }
                    }
                }
                //二维条形图
                else
                {
                    // If the chart holds a 3D bar chart while strNew1 does not name it, no
                    // BarChart is found here and the method returns 0.
                    IEnumerable<BarChart> BarCharts = plotArea1.Elements<BarChart>();
                    if (BarCharts == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    BarChart barChart = BarCharts.FirstOrDefault();
                    if (barChart == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    IEnumerable<BarChartSeries> barChartSeriesConnection = barChart.Elements<BarChartSeries>();
                    if (barChartSeriesConnection == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    // Each series is tested against the fill option named by strNew2; three
                    // options are recognized, each requiring its own pair of fragments, and an
                    // unmatched option never sets the flag.
                    foreach (BarChartSeries barChartSeries in barChartSeriesConnection)
                    {
                        IEnumerable<ChartShapeProperties> chartShapePropertiesConnection = barChartSeries.Elements<ChartShapeProperties>();//图表系列形状属性
                        if (chartShapePropertiesConnection == null)
                            continue;
                        ChartShapeProperties myChartShapeProperties = chartShapePropertiesConnection.FirstOrDefault();//图表系列形状属性
                        if (myChartShapeProperties == null)
                            continue;
                        SolidFill mySolidFill = myChartShapeProperties.Elements<SolidFill>().FirstOrDefault();//填充
                        if (mySolidFill == null)
                            continue;
                        strNewCopy = strNew2;
                        if (strNewCopy == Localization.Messages.GetString(11472))
                        {
                            if (mySolidFill.InnerXml.Contains(Localization.Messages.GetString(11440))
                                && mySolidFill.InnerXml.Contains(Localization.Messages.GetString(11458)))
                            {
                                tempBool = true;
                            }
                        }
                        else if (strNewCopy == Localization.Messages.GetString(11502))
                        {
                            // This option uses a different pair of fragments from the first; the
                            // third option below takes one fragment from each pair.
                            if (mySolidFill.InnerXml.Contains(Localization.Messages.GetString(5908))
                                && mySolidFill.InnerXml.Contains(Localization.Messages.GetString(5926)))
                            {
                                tempBool = true;
                            }
                        }
                        else if (strNewCopy == Localization.Messages.GetString(11532))
                        {
                            if (mySolidFill.InnerXml.Contains(Localization.Messages.GetString(11440))
                                && mySolidFill.InnerXml.Contains(Localization.Messages.GetString(5926)))
                            {
                                tempBool = true;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // This line is also reached after an exception, because the catch is empty; if a
            // series had already matched before the exception, the score is still returned.
            if (tempBool)
            {
                return fltScor;
            }
            else
            {
                // Covers both a finished search with no match and a search cut short by an
                // exception.
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }

    }
}
