/*
 * Decides whether the first chart on a chosen sheet of an Open XML spreadsheet matches a scoring
 * rule, and returns the float held in fltScor on a match or 0 otherwise. getruler(r) runs first,
 * and the fields read afterwards (strSheet, strNew1, strNew2, strNew3, strOld, strStar, strEnd)
 * steer the check. strNew1 is compared with several localized texts to pick which chart element to
 * inspect: bar, 3-D bar, line, 3-D line, scatter, area or pie. Inside a do/while(false) block,
 * each break ends the check early. Any exception is caught and treated as a failed match, and
 * every 0 result calls WriteError with strBackError and strError first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Security.Cryptography;
using System.Drawing.Drawing2D;
using System.IO.Compression;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
namespace GalneRa
{
    partial class ClassExcelXML
    {

        /// <summary>
        /// Scores one rule against the spreadsheet. The verdict builds up in isBing as the branches
        /// run. The method returns fltScor only if isBing is still true after the block ends, and 0
        /// on a null rule, an exception or a false verdict.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Yangs(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Holds the verdict and starts out false. A path that never sets it to true, such as a
            // strNew1 that matches none of the localized texts, ends in a score of 0.
            bool isBing = false;
            // A null rule cannot be read, so the method fails at once without touching the
            // document.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler must run before anything below, because the branch fields read later are
            // consulted only after this call.
            getruler(r);
            // lineGrouping and markerSymbol are declared outside the block so the three line-chart
            // branches can all fill them. They start empty, which matters when a series has no
            // marker.
            string lineGrouping = "";
            string markerSymbol = "";
            // Many lookups below dereference a FirstOrDefault() result or a nested property
            // without a null test. A missing element therefore throws, and the catch at the end
            // turns that into a score of 0 rather than an error for the caller.
            try
            {
                // The do/while(false) runs once and exists so that break can jump straight to the
                // final verdict. Note that a break inside a foreach or switch below only leaves
                // that loop or switch, not this block.
                do
                {
                    DocumentFormat.OpenXml.Packaging.OpenXmlPart _workSheet = null;
                    string strsheetName = "";
                    // strSheet may list several sheet names separated by '|', and the first one
                    // that resolves to a part wins. For example, with "Sheet1|Data", if no part
                    // exists for Sheet1 but one exists for Data, the check uses Data.
                    foreach (var ssheet in strSheet.Split('|'))
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, ssheet) != null)
                        {
                            strsheetName = ssheet;
                            break;
                        }
                    }
                    // None of the listed names resolved, so the check stops with the verdict
                    // false.
                    if (strsheetName == "")
                    {
                        isBing = false;
                        break;
                    }
                    // The part is looked up a second time by the chosen name, because the loop
                    // above kept only the name.
                    _workSheet = GetAppointedOpenXmlPartBySheetName(sd, strsheetName);
                    if (_workSheet == null)
                    {
                        break;
                    }
                    DrawingsPart drawingB = null;

                    // A sheet can be a normal worksheet or a chart sheet, and both can carry a
                    // DrawingsPart. Any other part type makes the 'as' cast yield null, and
                    // reading DrawingsPart then throws, which the catch turns into 0.
                    if (_workSheet is DocumentFormat.OpenXml.Packaging.WorksheetPart)
                    {
                        drawingB = (_workSheet as DocumentFormat.OpenXml.Packaging.WorksheetPart).DrawingsPart;
                    }
                    else
                    {
                        drawingB = (_workSheet as DocumentFormat.OpenXml.Packaging.ChartsheetPart).DrawingsPart;
                    }
                    if (drawingB == null)
                    {
                        break;
                    }
                    // Only the first chart part of the drawing is examined. Any further charts on
                    // the same sheet are never looked at.
                    var chartparts = drawingB.ChartParts;
                    if (chartparts == null)
                    {
                        break;
                    }

                    var chartpart = chartparts.FirstOrDefault();
                    if (chartpart == null)
                    {
                        break;
                    }

                    var chartSpace = chartpart.ChartSpace;
                    if (chartSpace == null)
                    {
                        break;
                    }

                    // Only the first Chart element of that chart space, and below it its PlotArea,
                    // is used for all type-specific checks.
                    var cs = chartSpace.Elements<Chart>();
                    if (cs == null)
                    {
                        break;
                    }
                    var cs1 = cs.FirstOrDefault();
                    if (cs1 == null)
                    {
                        break;
                    }

                    var b1 = cs1.PlotArea;
                    if (b1 == null)
                    {
                        break;
                    }

                    // Each chart-type block is a separate if, not an else-if. If strNew1 equalled
                    // more than one of the localized texts, later blocks would run too and could
                    // overwrite isBing. This block inspects the first BarChart in the plot area.
                    if (strNew1 == Localization.Messages.GetString(5722))
                    {
                        var b2 = b1.Elements<BarChart>();
                        if (b2 == null)
                        {
                            break;
                        }

                        var b3 = b2.FirstOrDefault();
                        if (b3 == null)
                        {
                            break;
                        }
                        // An empty strNew2 skips the grouping test. Otherwise the first
                        // BarGrouping must equal strNew2 exactly, or the whole check ends false.
                        // If that child is missing, FirstOrDefault() returns null, Val throws and
                        // the score is 0.
                        if (strNew2 != "")
                        {
                            var bg = b3.Elements<BarGrouping>();
                            if (bg == null)
                            {
                                break;
                            }

                            string barGrouping = bg.FirstOrDefault().Val.Value.ToString();
                            if (barGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                // This break is not inside a loop, so it leaves the whole do
                                // block, and a grouping mismatch ends the check as false.
                                break;
                            }
                        }
                        // Looks for a series whose cached name (the first StringPoint of its
                        // SeriesText string cache) equals strNew3 exactly. If the grouping already
                        // matched and the chart has no series, isBing stays true.
                        var i1 = b3.Elements<BarChartSeries>();
                        if (i1 == null)
                        {
                            break;
                        }

                        foreach (var ii1 in i1)
                        {
                            if (ii1 == null)
                            {
                                continue;
                            }
                            // A series whose name is not a cell reference with a cache has no
                            // StringReference, so this chain throws and the catch scores 0.
                            var q1 = ii1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (q1 == null)
                            {
                                continue;
                            }
                            var w1 = q1.FirstOrDefault();
                            if (w1 == null)
                            {
                                continue;
                            }

                            // The first exact name match sets true and leaves the foreach, not the
                            // do block. Each non-matching series sets false, so the verdict is
                            // true only if some series matched.
                            if (w1.NumericValue.Text == strNew3)
                            {
                                isBing = true;
                                break;
                            }
                            else
                            {
                                isBing = false;
                            }
                        }
                    }

                    if (strNew1 == Localization.Messages.GetString(5732))
                    {
                        // This 3-D bar branch checks the grouping the same way, then looks only at
                        // the first series and compares its Shape value, turned to text, with
                        // strNew3.
                        var b2 = b1.Elements<Bar3DChart>();
                        if (b2 == null)
                        {
                            break;
                        }

                        var b3 = b2.FirstOrDefault();
                        if (b3 == null)
                        {
                            break;
                        }
                        if (strNew2 != "")
                        {
                            var bg = b3.Elements<BarGrouping>();
                            if (bg == null)
                            {
                                break;
                            }

                            string barGrouping = bg.FirstOrDefault().Val.Value.ToString();
                            if (barGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                break;
                            }
                        }
                        var i1 = b3.Elements<BarChartSeries>();
                        if (i1 == null)
                        {
                            break;
                        }

                        // With no series at all, the break leaves the do block, and isBing keeps
                        // whatever the grouping test set.
                        var ii1 = i1.FirstOrDefault();
                        if (ii1 == null)
                        {
                            break;
                        }

                        var q1 = ii1.Elements<DocumentFormat.OpenXml.Drawing.Charts.Shape>();
                        if (q1 == null)
                        {
                            break;
                        }

                        // A first series without a Shape child makes FirstOrDefault() null, so Val
                        // throws and the score is 0.
                        var sh = q1.FirstOrDefault().Val.Value;
                        if (sh.ToString() == strNew3)
                        {
                            isBing = true;
                        }
                        else
                        {
                            isBing = false;
                        }
                    }

                    if (strNew1 == Localization.Messages.GetString(5750))
                    {
                        // This line-chart branch prefers a LineChart. If the plot area has none,
                        // it falls back to the first ScatterChart and tests its scatter style
                        // instead.
                        var bu = b1.Elements<LineChart>();
                        if (bu == null)
                        {
                            break;
                        }

                        var lc = bu.FirstOrDefault();
                        if (lc == null)
                        {
                            // In the scatter fallback only the style text is compared with
                            // strNew2. A match sets true, and a mismatch leaves isBing unchanged
                            // rather than setting it false.
                            var bcs = b1.Elements<ScatterChart>();
                            if (bcs == null)
                            {
                                break;
                            }

                            var bc = bcs.FirstOrDefault();
                            if (bc == null)
                            {
                                break;
                            }

                            var sb = bc.ScatterStyle;
                            if (sb == null || sb.Val == null)
                            {
                                break;
                            }

                            lineGrouping = sb.Val.Value.ToString();
                            if (lineGrouping == strNew2)
                            {
                                isBing = true;
                            }
                        }
                        else
                        {
                            // A line chart without a Grouping value ends the check through the
                            // outer break.
                            var lcG = lc.Grouping;
                            if (lcG == null || lcG.Val == null)
                            {
                                break;
                            }

                            lineGrouping = lcG.Val.Value.ToString();
                            // Only the first line series is used. If there is none, ls1 is null,
                            // the next line throws and the score is 0.
                            var ls = lc.Elements<LineChartSeries>();
                            var ls1 = ls.FirstOrDefault();
                            var lsv = ls1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (lsv == null)
                            {
                                break;
                            }

                            var ls2 = lsv.FirstOrDefault();
                            if (ls2 == null)
                            {
                                break;
                            }

                            // The series name decides a first verdict, which the grouping and
                            // marker rules below may still turn to false when strNew2 is set.
                            if (ls2.NumericValue.Text == strNew3)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                            }

                            if (strNew2 != "")
                            {
                                if (ls == null || ls.Count() == 0)
                                {
                                    break;
                                }

                                // A series with no Marker counts as an empty symbol. A Marker
                                // without a Symbol child throws and ends in 0.
                                var mm = ls1.Marker;
                                if (mm == null)
                                {
                                    markerSymbol = "";
                                }
                                else
                                {
                                    markerSymbol = mm.Symbol.Val.Value.ToString();
                                }
                                // strOld picks the rule. With "?", the grouping text must equal
                                // strNew2, and the marker symbol must not equal one localized
                                // text. With "=", the grouping text need only contain strNew2. For
                                // example, if strNew2 were "Stacked", a grouping text
                                // "PercentStacked" passes "=" but fails "?". Any other strOld
                                // keeps the name-based verdict.
                                switch (strOld)
                                {
                                    case "?":
                                        if (lineGrouping != strNew2 || markerSymbol == Localization.Messages.GetString(5760))
                                        {
                                            isBing = false;
                                        }
                                        break;
                                    case "=":
                                        if (!lineGrouping.Contains(strNew2))
                                        {
                                            isBing = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    // This branch is the same as the line-chart branch above, keyed on a different
                    // localized text. It applies the same LineChart-or-ScatterChart logic and the
                    // same strOld rules, so a change to one branch must be repeated in the other.
                    if (strNew1 == Localization.Messages.GetString(5772))
                    {
                        var bu = b1.Elements<LineChart>();
                        if (bu == null)
                        {
                            break;
                        }

                        var lc = bu.FirstOrDefault();
                        if (lc == null)
                        {
                            var bcs = b1.Elements<ScatterChart>();
                            if (bcs == null)
                            {
                                break;
                            }

                            var bc = bcs.FirstOrDefault();
                            if (bc == null)
                            {
                                break;
                            }

                            var sb = bc.ScatterStyle;
                            if (sb == null || sb.Val == null)
                            {
                                break;
                            }

                            // As in the first line branch, a scatter style mismatch leaves isBing
                            // as it was instead of clearing it.
                            lineGrouping = sb.Val.Value.ToString();
                            if (lineGrouping == strNew2)
                            {
                                isBing = true;
                            }
                        }
                        else
                        {
                            var lcG = lc.Grouping;
                            if (lcG == null || lcG.Val == null)
                            {
                                break;
                            }

                            lineGrouping = lcG.Val.Value.ToString();
                            var ls = lc.Elements<LineChartSeries>();
                            var ls1 = ls.FirstOrDefault();
                            var lsv = ls1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (lsv == null)
                            {
                                break;
                            }

                            var ls2 = lsv.FirstOrDefault();
                            if (ls2 == null)
                            {
                                break;
                            }

                            // The exact name comparison sets the starting verdict. The strOld
                            // switch below can only lower it to false, never raise it.
                            if (ls2.NumericValue.Text == strNew3)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                            }

                            if (strNew2 != "")
                            {
                                if (ls == null || ls.Count() == 0)
                                {
                                    break;
                                }

                                var mm = ls1.Marker;
                                if (mm == null)
                                {
                                    markerSymbol = "";
                                }
                                else
                                {
                                    markerSymbol = mm.Symbol.Val.Value.ToString();
                                }
                                // This switch is the same as in the first line branch: "?" needs
                                // exact grouping equality and a marker symbol other than the
                                // localized text, and "=" needs grouping containment.
                                switch (strOld)
                                {
                                    case "?":
                                        if (lineGrouping != strNew2 || markerSymbol == Localization.Messages.GetString(5760))
                                        {
                                            isBing = false;
                                        }
                                        break;
                                    case "=":
                                        if (!lineGrouping.Contains(strNew2))
                                        {
                                            isBing = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    // This branch uses the first Line3DChart. Its series are LineChartSeries, so
                    // the name, grouping and marker checks match the 2-D line branches. It falls
                    // back to a ScatterChart the same way when no 3-D line chart is present.
                    if (strNew1 == Localization.Messages.GetString(5786))
                    {
                        var bu = b1.Elements<Line3DChart>();
                        if (bu == null)
                        {
                            break;
                        }

                        var lc = bu.FirstOrDefault();
                        if (lc == null)
                        {
                            var bcs = b1.Elements<ScatterChart>();
                            if (bcs == null)
                            {
                                break;
                            }

                            var bc = bcs.FirstOrDefault();
                            if (bc == null)
                            {
                                break;
                            }

                            var sb = bc.ScatterStyle;
                            if (sb == null || sb.Val == null)
                            {
                                break;
                            }

                            lineGrouping = sb.Val.Value.ToString();
                            if (lineGrouping == strNew2)
                            {
                                isBing = true;
                            }
                        }
                        else
                        {
                            var lcG = lc.Grouping;
                            if (lcG == null || lcG.Val == null)
                            {
                                break;
                            }

                            // lineGrouping comes from the 3-D chart's Grouping value and feeds the
                            // strOld switch below, as in the other line branches.
                            lineGrouping = lcG.Val.Value.ToString();
                            var ls = lc.Elements<LineChartSeries>();
                            var ls1 = ls.FirstOrDefault();
                            var lsv = ls1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (lsv == null)
                            {
                                break;
                            }

                            var ls2 = lsv.FirstOrDefault();
                            if (ls2 == null)
                            {
                                break;
                            }

                            if (ls2.NumericValue.Text == strNew3)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                            }

                            if (strNew2 != "")
                            {
                                if (ls == null || ls.Count() == 0)
                                {
                                    break;
                                }

                                var mm = ls1.Marker;
                                if (mm == null)
                                {
                                    markerSymbol = "";
                                }
                                else
                                {
                                    markerSymbol = mm.Symbol.Val.Value.ToString();
                                }
                                // Uses the same "?" and "=" rules as the other line branches,
                                // applied to the 3-D chart's grouping and first-series marker.
                                switch (strOld)
                                {
                                    case "?":
                                        if (lineGrouping != strNew2 || markerSymbol == Localization.Messages.GetString(5760))
                                        {
                                            isBing = false;
                                        }
                                        break;
                                    case "=":
                                        if (!lineGrouping.Contains(strNew2))
                                        {
                                            isBing = false;
                                        }
                                        break;
                                }
                            }
                        }
                    }

                    // This second 3-D bar branch checks the grouping, then scans every series. A
                    // series passes if its cached name contains strNew3 and its raw XML contains
                    // strStar and/or strEnd, whichever of the two are non-empty.
                    if (strNew1 == Localization.Messages.GetString(5800))
                    {
                        var b2 = b1.Elements<Bar3DChart>();
                        if (b2 == null)
                        {
                            break;
                        }

                        var b3 = b2.FirstOrDefault();
                        if (b3 == null)
                        {
                            break;
                        }
                        if (strNew2 != "")
                        {
                            var bg = b3.Elements<BarGrouping>();
                            if (bg == null)
                            {
                                break;
                            }

                            string bar3DGrouping = bg.FirstOrDefault().Val.Value.ToString();
                            if (bar3DGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                break;
                            }
                        }
                        var i1 = b3.Elements<BarChartSeries>();
                        if (i1 == null)
                        {
                            break;
                        }

                        // Unlike the first bar branch, a null series or a missing cache here
                        // breaks out of the foreach. That leaves isBing as it stood, which may be
                        // true from the grouping test.
                        foreach (var ii1 in i1)
                        {
                            if (ii1 == null)
                            {
                                break;
                            }
                            var q1 = ii1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (q1 == null)
                            {
                                break;
                            }
                            var w1 = q1.FirstOrDefault();
                            if (w1 == null)
                            {
                                break;
                            }

                            // This is a substring test. With strNew3 "Sales", a series named
                            // "Sales 2023" passes. An empty strNew3 is contained in any text, so
                            // every series passes this step.
                            if (!w1.NumericValue.Text.Contains(strNew3))
                            {
                                isBing = false;
                                continue;
                            }
                            // strStar and strEnd are searched in the series' InnerXml, so they can
                            // match any text in the series markup, such as formulas, cached values
                            // or formatting. With both empty, the first series whose name passes
                            // is enough.
                            if (strStar != "" && strEnd != "")
                            {
                                if (ii1.InnerXml.Contains(strStar) && ii1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strStar != "")
                            {
                                if (ii1.InnerXml.Contains(strStar))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strEnd != "")
                            {
                                if (ii1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else
                            {
                                isBing = true;
                                break;
                            }
                        }
                    }

                    // This BarChart branch repeats the 3-D bar logic above on the first 2-D bar
                    // chart: an optional exact grouping test, then the first series that passes
                    // the substring name check and the strStar/strEnd XML checks.
                    if (strNew1 == Localization.Messages.GetString(5818))
                    {
                        var b2 = b1.Elements<BarChart>();
                        if (b2 == null)
                        {
                            break;
                        }

                        var b3 = b2.FirstOrDefault();
                        if (b3 == null)
                        {
                            break;
                        }
                        if (strNew2 != "")
                        {
                            var bg = b3.Elements<BarGrouping>();
                            if (bg == null)
                            {
                                break;
                            }

                            string barGrouping = bg.FirstOrDefault().Val.Value.ToString();
                            if (barGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                break;
                            }
                        }
                        var i1 = b3.Elements<BarChartSeries>();
                        if (i1 == null)
                        {
                            break;
                        }

                        foreach (var ii1 in i1)
                        {
                            if (ii1 == null)
                            {
                                break;
                            }
                            var q1 = ii1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (q1 == null)
                            {
                                break;
                            }
                            var w1 = q1.FirstOrDefault();
                            if (w1 == null)
                            {
                                break;
                            }

                            // A series whose cached name lacks strNew3 sets false and moves on, so
                            // only a later series can still make the verdict true.
                            if (!w1.NumericValue.Text.Contains(strNew3))
                            {
                                isBing = false;
                                continue;
                            }
                            if (strStar != "" && strEnd != "")
                            {
                                if (ii1.InnerXml.Contains(strStar) && ii1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strStar != "")
                            {
                                if (ii1.InnerXml.Contains(strStar))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strEnd != "")
                            {
                                if (ii1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else
                            {
                                isBing = true;
                                break;
                            }
                        }
                    }

                    // This area-chart branch is like the bar branches, but strStar and strEnd may
                    // each hold '|'-separated alternatives. For example, strStar "A|B" with strEnd
                    // "C" accepts a series whose XML contains both A and C, or both B and C.
                    if (strNew1 == Localization.Messages.GetString(5832))
                    {
                        var b2 = b1.Elements<AreaChart>();
                        if (b2 == null)
                        {
                            break;
                        }

                        var b3 = b2.FirstOrDefault();
                        if (b3 == null)
                        {
                            break;
                        }
                        if (strNew2 != "")
                        {
                            // Area charts store their grouping in a Grouping element, not
                            // BarGrouping. It is compared exactly with strNew2 when strNew2 is
                            // non-empty.
                            var bg = b3.Elements<Grouping>();
                            if (bg == null)
                            {
                                break;
                            }

                            string areaGrouping = bg.FirstOrDefault().Val.Value.ToString();
                            if (areaGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                break;
                            }
                        }
                        var i1 = b3.Elements<AreaChartSeries>();
                        if (i1 == null)
                        {
                            break;
                        }

                        foreach (var ii1 in i1)
                        {
                            if (ii1 == null)
                            {
                                break;
                            }
                            var q1 = ii1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (q1 == null)
                            {
                                break;
                            }
                            var w1 = q1.FirstOrDefault();
                            if (w1 == null)
                            {
                                break;
                            }

                            // The split happens for each series but gives the same arrays every
                            // time. An empty strStar or strEnd splits into a single empty string,
                            // but those cases are routed by the tests on the whole string below.
                            string[] strStars = strStar.Split('|');
                            string[] strEnds = strEnd.Split('|');
                            if (!w1.NumericValue.Text.Contains(strNew3))
                            {
                                isBing = false;
                                continue;
                            }
                            if (strStar != "" && strEnd != "")
                            {
                                // The inner break leaves only the strEnds loop, so isBing is
                                // checked twice to carry a match out through the strStars loop and
                                // then out of the series loop.
                                foreach (var s1 in strStars)
                                {
                                    foreach (var s2 in strEnds)
                                    {
                                        if (ii1.InnerXml.Contains(s1) && ii1.InnerXml.Contains(s2))
                                        {
                                            isBing = true;
                                            break;
                                        }
                                        isBing = false;
                                    }
                                    if (isBing)
                                    {
                                        break;
                                    }
                                }
                                if (isBing)
                                {
                                    break;
                                }
                            }
                            else if (strStar != "")
                            {
                                // With only strStar given, any one alternative found in the series
                                // XML is enough. Each miss sets false before the next alternative
                                // is tried.
                                foreach (var s1 in strStars)
                                {
                                    if (ii1.InnerXml.Contains(s1))
                                    {
                                        isBing = true;
                                        break;
                                    }
                                    isBing = false;
                                }
                                if (isBing)
                                {
                                    break;
                                }
                            }
                            else if (strEnd != "")
                            {
                                // With only strEnd given, the same any-one-alternative rule
                                // applies to the strEnd list.
                                foreach (var s2 in strEnds)
                                {
                                    if (ii1.InnerXml.Contains(s2))
                                    {
                                        isBing = true;
                                        break;
                                    }
                                    isBing = false;
                                }
                                if (isBing)
                                {
                                    break;
                                }
                            }
                            else
                            {
                                isBing = true;
                                break;
                            }
                        }
                    }

                    // This pie branch reads the first PieChart. When strNew2 is set, a Grouping
                    // child must equal it exactly. If the pie element has no Grouping child,
                    // FirstOrDefault() is null and the dereference throws, which scores 0.
                    if (strNew1 == Localization.Messages.GetString(5842))
                    {
                        var g = b1.Elements<PieChart>();
                        if (g == null)
                        {
                            break;
                        }

                        var gc = g.FirstOrDefault();
                        if (gc == null)
                        {
                            break;
                        }

                        if (strNew2 != "")
                        {
                            var gs = gc.Elements<Grouping>();
                            if (gs == null)
                            {
                                break;
                            }

                            string pieGrouping = gs.FirstOrDefault().Val.Value.ToString();
                            if (pieGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                break;
                            }
                        }
                        var l = gc.Elements<PieChartSeries>();
                        if (l == null)
                        {
                            break;
                        }

                        // Every pie series is scanned. A series passes if its name check holds and
                        // its XML contains the non-empty strStar and/or strEnd values, as in the
                        // bar branches.
                        foreach (var l1 in l)
                        {
                            if (l1 == null)
                            {
                                break;
                            }
                            var p = l1.SeriesText;
                            // Unlike the other branches, a pie series without SeriesText is
                            // allowed. Its name check is skipped and only the strStar/strEnd tests
                            // decide.
                            if (p != null)
                            {
                                var w = p.StringReference.StringCache.Elements<StringPoint>();
                                if (w == null)
                                {
                                    break;
                                }
                                var w1 = w.FirstOrDefault();
                                if (w1 == null)
                                {
                                    break;
                                }
                                // The name test here also uses substring matching, so an empty
                                // strNew3 lets every named series through to the XML tests.
                                if (!w1.NumericValue.Text.Contains(strNew3))
                                {
                                    isBing = false;
                                    continue;
                                }
                            }
                            if (strStar != "" && strEnd != "")
                            {
                                if (l1.InnerXml.Contains(strStar) && l1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strStar != "")
                            {
                                if (l1.InnerXml.Contains(strStar))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strEnd != "")
                            {
                                if (l1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else
                            {
                                isBing = true;
                                break;
                            }
                        }
                    }

                    // This branch reads the first AreaChart again, but with single strStar and
                    // strEnd values as plain substrings and no '|' alternatives. It matches the
                    // bar-branch logic, including the exact Grouping test when strNew2 is set.
                    if (strNew1 == Localization.Messages.GetString(5850))
                    {
                        var g = b1.Elements<AreaChart>();
                        if (g == null)
                        {
                            break;
                        }

                        var gc = g.FirstOrDefault();
                        if (gc == null)
                        {
                            break;
                        }
                        if (strNew2 != "")
                        {
                            var gs = gc.Elements<Grouping>();
                            if (gs == null)
                            {
                                break;
                            }

                            string pieGrouping = gs.FirstOrDefault().Val.Value.ToString();
                            if (pieGrouping == strNew2)
                            {
                                isBing = true;
                            }
                            else
                            {
                                isBing = false;
                                break;
                            }
                        }
                        var l = gc.Elements<AreaChartSeries>();
                        if (l == null)
                        {
                            break;
                        }

                        foreach (var l1 in l)
                        {
                            if (l1 == null)
                            {
                                break;
                            }
                            var w = l1.SeriesText.StringReference.StringCache.Elements<StringPoint>();
                            if (w == null)
                            {
                                break;
                            }
                            var w1 = w.FirstOrDefault();
                            if (w1 == null)
                            {
                                break;
                            }

                            // A cached name that does not contain strNew3 rejects this series. The
                            // loop continues, so a later series can still set the verdict to true.
                            if (!w1.NumericValue.Text.Contains(strNew3))
                            {
                                isBing = false;
                                continue;
                            }
                            if (strStar != "" && strEnd != "")
                            {
                                if (l1.InnerXml.Contains(strStar) && l1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strStar != "")
                            {
                                if (l1.InnerXml.Contains(strStar))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else if (strEnd != "")
                            {
                                if (l1.InnerXml.Contains(strEnd))
                                {
                                    isBing = true;
                                    break;
                                }
                                isBing = false;
                            }
                            else
                            {
                                isBing = true;
                                break;
                            }
                        }
                    }
                } while (false);
            }
            catch
            {
                // Any exception thrown while walking the chart, such as a missing child element,
                // scores the rule as failed. The reason is passed to WriteError like any other
                // failure.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached after the do block ends, either normally or through a break. A false verdict
            // is reported through WriteError and scores 0.
            if (!isBing)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Every check that ran left the verdict true, so the rule earns the value held in
            // fltScor.
            return fltScor;
        }
    }
}
