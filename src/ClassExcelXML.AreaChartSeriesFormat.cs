/*
 * Scores a workbook's area-chart series formatting against rule fields. Each method takes the
 * first sheet name in strSheet that resolves to a part, walks that sheet's drawing to the first
 * chart's plot area and first area chart, and tests its series until one passes.
 * Biaoge_AreaChartLine tests the series outline: cap type, width and an XML pattern.
 * Biaoge_AreaChartFill tests the series solid fill's inner XML. Both call getruler on the score
 * point before reading the shared fields strSheet, strStar, strNew1 to strNew3 and fltScor, and
 * return fltScor on a match, otherwise WriteError and 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Drawing.Charts;
using Outline = DocumentFormat.OpenXml.Drawing.Outline;
using SolidFill = DocumentFormat.OpenXml.Drawing.SolidFill;
using LineCapValues = DocumentFormat.OpenXml.Drawing.LineCapValues;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        //表格行化：折线图
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_AreaChartLine(SpreadsheetDocument sd,Excel_ScorePoint r)
        {
            // Result flag: becomes true only when a series passes every check that has a non-empty
            // rule value, and it decides the return at the end.
            bool isunsame;
            if (r == null) { WriteError(strBackError, strError); return 0; }
            // Runs before the try, so everything after it reads the shared rule fields only after
            // getruler has handled this score point.
            getruler(r);
            isunsame = false;
            try {
                string sheetpath ="";
                // The names are tried in order and the first one that resolves wins; for example,
                // with "A|B", if A is not found, B is tried. If none resolves, sheetpath stays ""
                // and the method fails.
                foreach (string i in strSheet.Split('|'))
                {//寻找合适的sheet
                    
                    {if (GetAppointedOpenXmlPartBySheetName(sd, i) != null) { sheetpath = i; break; }}
                }
                if (sheetpath == "") { WriteError(strBackError, strError); return 0; }
                OpenXmlPart openxmlpart = GetAppointedOpenXmlPartBySheetName(sd, sheetpath);
                if (openxmlpart == null) { WriteError(strBackError, strError); return 0; }
                DocumentFormat.OpenXml.Packaging.DrawingsPart drawingsPart =null;
                // Any part that is not a WorksheetPart is cast to ChartsheetPart. A part of
                // another type throws, and the catch below turns that into a score of 0.
                if (openxmlpart is DocumentFormat.OpenXml.Packaging.WorksheetPart) 
                {drawingsPart = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)openxmlpart).DrawingsPart;}
                else drawingsPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)openxmlpart).DrawingsPart;
                if (drawingsPart == null) { WriteError(strBackError, strError); return 0; }
                IEnumerable<ChartPart> chartParts = drawingsPart.ChartParts;
                if (chartParts == null) { WriteError(strBackError, strError); return 0; }
                // Only the first chart part, first chart and first AreaChart are examined; any
                // further charts on the sheet are ignored.
                ChartPart chartPart = chartParts.FirstOrDefault(); if (chartPart == null) { WriteError(strBackError, strError); return 0; }
                ChartSpace chartSpace = getChartSpace(chartPart); if (chartSpace == null) { WriteError(strBackError, strError); return 0; }
                IEnumerable<Chart> chart = chartSpace.Elements<Chart>(); if (chart == null) { WriteError(strBackError, strError); return 0; }
                Chart chart0 = chart.FirstOrDefault(); if (chart0 == null) { WriteError(strBackError, strError); return 0; }
                PlotArea plotArea = (PlotArea)FindPlotArea(chart0); if (plotArea == null) { WriteError(strBackError, strError); return 0; }
                // For any other strStar value no series is examined, isunsame stays false and the
                // method returns 0.
                if (strStar == "折线图") {

                    IEnumerable<AreaChart> bsd = plotArea.Elements<AreaChart>(); if (bsd == null) { WriteError(strBackError, strError); return 0; }
                    AreaChart hhg = bsd.FirstOrDefault(); if (hhg == null) { WriteError(strBackError, strError); return 0; }
                    IEnumerable<AreaChartSeries> areachartserisesset = hhg.Elements<AreaChartSeries>();
                    if (areachartserisesset != null)
                    {
                        // A series without shape properties or an outline is skipped and leaves
                        // isunsame as it was. A failed check sets false and moves on to the next
                        // series, so a later series can still pass.
                        foreach (var item in areachartserisesset)
                        {
                            IEnumerable<ChartShapeProperties> fg = item.Elements<ChartShapeProperties>();
                            if (fg == null) continue;
                            ChartShapeProperties ty = fg.FirstOrDefault();
                            if (ty == null) continue;
                            IEnumerable<Outline> lkl = ty.Elements<Outline>();
                            if (lkl == null) continue;
                            Outline asd = lkl.FirstOrDefault();
                            if (asd == null) continue;
                            if (strNew1 != "" && strNew1 != null)
                            {
                                // When strNew1 equals this message string, the cap check counts as
                                // passed without reading the outline.
                                if (strNew1 == Localization.Messages.e8Z2cyNK3(5864))
                                {
                                    isunsame = true;
                                }
                                else
                                {
                                    if (asd.CapType == null) { isunsame = false; continue; }
                                    LineCapValues c = asd.CapType.Value;
                                    // Compares the enum value's text case-insensitively; for
                                    // example, a Round cap gives "round", which matches a rule
                                    // value of "Round".
                                    if (c.ToString().ToLower() != strNew1.ToLower()) { isunsame = false; continue; }
                                    isunsame = true;
                                }
                            }
                            if (strNew2 != "" && strNew2 != null)
                            {
                                Int32Value width = (Int32Value)GetLinePropertiesWidth(asd);
                                if (width == null) { isunsame = false; continue; }
                                int b = width.Value;
                                // The width must match as exact text: a width of 12700 passes only
                                // for "12700", and not for "12700.0" or " 12700".
                                if (b.ToString() != strNew2) { isunsame = false; continue; }
                                isunsame = true;
                            }
                            if (strNew3 != "" && strNew3 != null)
                            {
                                string d = strNew3;
                                // Only this one strNew3 value triggers a test. Any other non-empty
                                // value leaves isunsame as the earlier checks set it, which is
                                // false if strNew1 and strNew2 were both empty.
                                if (d == Localization.Messages.e8Z2cyNK3(5876))
                                {
                                    // Lowercases the outline's inner XML and removes every match
                                    // of the message pattern, so the substring tests below work on
                                    // normalized text.
                                    string xml = Regex.Replace(GetElementInnerXml(asd).ToString().ToLower(), Localization.Messages.e8Z2cyNK3(630), "");
                                    if (ContainsText(xml, Localization.Messages.e8Z2cyNK3(5908)) && ContainsText(xml, Localization.Messages.e8Z2cyNK3(5926)))
                                    {
                                        isunsame = true;
                                    }
                                    else
                                    {
                                        isunsame = false;
                                    }
                                }
                            }
                            // The first series that passes ends the search; checks on later series
                            // cannot undo the result.
                            if (isunsame) { break; }
                        }
                    }

                }
            }
            catch { WriteError(strBackError, strError); return 0; }
            // Exceptions from the lookups or casts never reach here; the catch above has already
            // written the error and returned 0.
            if (isunsame) { return fltScor; }
            WriteError(strBackError, strError); return 0;
        }



        //表格式化：背景
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_AreaChartFill(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Same flag rule as the line method: true only after a series passes each non-empty
            // rule check.
            bool isunsame;
            if (r == null) { WriteError(strBackError, strError); return 0; }
            getruler(r);
            isunsame = false;
            try
            {
                string sheetpath = "";
                foreach (string i in strSheet.Split('|'))
                {//寻找合适的sheet

                    { if (GetAppointedOpenXmlPartBySheetName(sd, i) != null) { sheetpath = i; break; } }
                }
                if (sheetpath == "") { WriteError(strBackError, strError); return 0; }
                OpenXmlPart openxmlpart = GetAppointedOpenXmlPartBySheetName(sd, sheetpath);
                if (openxmlpart == null) { WriteError(strBackError, strError); return 0; }
                DocumentFormat.OpenXml.Packaging.DrawingsPart drawingsPart = null;
                if (openxmlpart is DocumentFormat.OpenXml.Packaging.WorksheetPart)
                { drawingsPart = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)openxmlpart).DrawingsPart; }
                else drawingsPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)openxmlpart).DrawingsPart;
                if (drawingsPart == null) { WriteError(strBackError, strError); return 0; }
                IEnumerable<ChartPart> chartParts = drawingsPart.ChartParts;
                if (chartParts == null) { WriteError(strBackError, strError); return 0; }
                ChartPart chartPart = chartParts.FirstOrDefault(); if (chartPart == null) { WriteError(strBackError, strError); return 0; }
                ChartSpace chartSpace = getChartSpace(chartPart); if (chartSpace == null) { WriteError(strBackError, strError); return 0; }
                IEnumerable<Chart> chart = chartSpace.Elements<Chart>(); if (chart == null) { WriteError(strBackError, strError); return 0; }
                Chart chart0 = chart.FirstOrDefault(); if (chart0 == null) { WriteError(strBackError, strError); return 0; }
                PlotArea plotArea = (PlotArea)FindPlotArea(chart0); if (plotArea == null) { WriteError(strBackError, strError); return 0; }
                // The part lookup above matches the line method step for step; only the element
                // under the series shape properties differs, a SolidFill here instead of an
                // Outline.
                if (strStar == "折线图")
                {
                    IEnumerable<AreaChart> bsd = plotArea.Elements<AreaChart>(); if (bsd == null) { WriteError(strBackError, strError); return 0; }
                    AreaChart hhg = bsd.FirstOrDefault(); if (hhg == null) { WriteError(strBackError, strError); return 0; }
                    IEnumerable<AreaChartSeries> areachartserisesset = hhg.Elements<AreaChartSeries>();
                    if (areachartserisesset != null)
                    {
                        foreach (var item in areachartserisesset)
                        {
                            IEnumerable<ChartShapeProperties> fg = item.Elements<ChartShapeProperties>();
                            if (fg == null) continue;
                            ChartShapeProperties ty = fg.FirstOrDefault();
                            if (ty == null) continue;
                            IEnumerable<SolidFill> lkl = ty.Elements<SolidFill>();
                            if (lkl == null) continue;
                            // Only the first SolidFill directly under the series shape properties
                            // is tested; a series without one is skipped.
                            SolidFill asd = lkl.FirstOrDefault();
                            if (asd == null) continue;
                            if (strNew1 != "" && strNew1 != null)
                            {
                                // Both the fill's inner XML and strNew1 are lowercased and
                                // stripped with the same pattern before the substring test. A rule
                                // value "FF0000", for example, is searched as "ff0000" with the
                                // pattern's matches removed.
                                if (!ContainsText(Regex.Replace(GetElementInnerXml(asd).ToString().ToLower(), Localization.Messages.e8Z2cyNK3(630), ""), Regex.Replace(strNew1.ToLower(), Localization.Messages.e8Z2cyNK3(630), ""))
                                    || !ContainsText(Regex.Replace(GetElementInnerXml(asd).ToString().ToLower(), Localization.Messages.e8Z2cyNK3(630), ""), Regex.Replace(strNew1.ToLower(), Localization.Messages.e8Z2cyNK3(630), "")))
                                {
                                    isunsame = false; continue;
                                }
                                isunsame = true;
                            }
                            if (strNew2 != "" && strNew2 != null)
                            {
                                // Same normalized substring test as for strNew1, applied to
                                // strNew2. When both are set, the fill XML must contain both
                                // texts.
                                if (!ContainsText(Regex.Replace(GetElementInnerXml(asd).ToString().ToLower(), Localization.Messages.e8Z2cyNK3(630), ""), Regex.Replace(strNew2.ToLower(), Localization.Messages.e8Z2cyNK3(630), ""))
                                    || !ContainsText(Regex.Replace(GetElementInnerXml(asd).ToString().ToLower(), Localization.Messages.e8Z2cyNK3(630), ""), Regex.Replace(strNew2.ToLower(), Localization.Messages.e8Z2cyNK3(630), "")))
                                {
                                    isunsame = false; continue;
                                }
                                isunsame = true;
                            }
                            if (strNew3 != "" && strNew3 != null)
                            {
                                string d = strNew3;
                                //获取其填满类型
                                if (d == Localization.Messages.e8Z2cyNK3(5940))
                                {
                                    // Fill-type check: the normalized fill XML must contain both
                                    // message substrings; otherwise the series fails.
                                    string xml = Regex.Replace(GetElementInnerXml(asd).ToString().ToLower(), Localization.Messages.e8Z2cyNK3(630), "");
                                    if (ContainsText(xml, Localization.Messages.e8Z2cyNK3(5972)) && ContainsText(xml, Localization.Messages.e8Z2cyNK3(5990)))
                                    {
                                        isunsame = true;
                                    }
                                    else
                                    {
                                        isunsame = false;
                                    }
                                }
                            }
                            // Stops at the first series whose fill passes all active checks.
                            if (isunsame) { break; }
                        }
                    }

                }
            }
            catch { WriteError(strBackError, strError); return 0; }
            // Returns the rule's fltScor on a pass; otherwise, including when strStar is not "折线图"
            // or every rule value is empty, writes the error and returns 0.
            if (isunsame) { return fltScor; }
            WriteError(strBackError, strError); return 0;
        }
    }
}
