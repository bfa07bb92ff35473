/*
 * Scores two chart checks on a spreadsheet package: whether a chart's title matches expected text
 * under one of several accepted marks, and whether a chart's legend sits at an expected position.
 * Both methods call getruler on the score point and then read the shared fields strSheet, strNew1,
 * strNew2 and fltScor, so getruler must run before any of them is read. Each method resolves the
 * first listed sheet that has a part, takes the first chart part of that sheet's drawings and the
 * first Chart in it, then compares. A match returns fltScor; a miss, a null score point or an
 * exception logs through WriteError and returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Returns fltScor when the first chart of the resolved sheet has a title with non-null
        /// inner text, strNew1 equals one of three localized marks, and the title's inner XML
        /// contains strNew2 once a localized substring is stripped from both. Otherwise it returns
        /// 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_TBBTBold(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Set only on a full match. It stays false on every early-exit branch, so the check
            // after the try logs and returns 0.
            bool flag = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            getruler(r);
            try
            {
                getruler(r);
                string sheetName = "";
                // strSheet may hold several names separated by '|', and the first name that
                // resolves to a part wins. For "Data|Chart1", if Data has no part, Chart1 is used.
                string[] sheets = strSheet.ToString().Split(new char[] { '|' });
                for (int index = 0; index < sheets.Length; index++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, sheets[index]) != null)
                    {
                        sheetName = sheets[index];
                        break;
                    }
                }
                // An empty name means no listed sheet resolved. The method then falls through with
                // flag false and scores 0.
                if (sheetName != "")
                {
                    OpenXmlPart part = GetAppointedOpenXmlPartBySheetName(sd, sheetName);
                    if (part != null)
                    {
                        DrawingsPart partsOfPart;
                        // Any part that is not a WorksheetPart is cast to ChartsheetPart. Another
                        // part type would throw, and the catch turns that into a 0 score.
                        if (part is WorksheetPart)
                        {
                            partsOfPart = ((WorksheetPart)part).DrawingsPart;
                        }
                        else
                        {
                            partsOfPart = ((ChartsheetPart)part).DrawingsPart;
                        }
                        if (partsOfPart != null)
                        {
                            IEnumerable<ChartPart> charts = partsOfPart.ChartParts;
                            if (charts != null)
                            {
                                // Only the first chart of the drawing is examined; other charts on
                                // the same sheet are ignored.
                                ChartPart chartPart = charts.FirstOrDefault<ChartPart>();
                                if (chartPart != null)
                                {
                                    ChartSpace chartSpace = chartPart.ChartSpace;
                                    if (chartSpace != null)
                                    {
                                        IEnumerable<Chart> charts2 = chartSpace.Elements<Chart>();
                                        if (charts2 != null)
                                        {
                                            Chart chart = charts2.FirstOrDefault<Chart>();
                                            if (chart != null)
                                            {
                                                Title chartTitle = (Title)GetChartTitle(chart);
                                                // A title whose inner text is null is treated as
                                                // absent, so no comparison happens.
                                                if (chartTitle != null && GetElementInnerText(chartTitle) != null)
                                                {
                                                    string boldMark = strNew1.ToString();
                                                    if (boldMark == Localization.Messages.GetString(11272)
                                                        || boldMark == Localization.Messages.GetString(11280)
                                                        || boldMark == Localization.Messages.GetString(11288))
                                                    {
                                                        // Inner XML, not inner text, is compared, so markup
                                                        // inside the title takes part in the ContainsText
                                                        // match. The same localized substring is removed
                                                        // from both sides so that its presence does not
                                                        // affect the result.
                                                        string titleText = Convert.ToString(GetElementInnerXml(chartTitle).ToString()).Replace(Localization.Messages.GetString(630), "");
                                                        string expectedText = Convert.ToString(strNew2).Replace(Localization.Messages.GetString(630), "");
                                                        if (ContainsText(titleText, expectedText))
                                                        {
                                                            flag = true;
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
                // An exception during part navigation or casting counts as a failed check instead
                // of propagating to the caller.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }

        /// <summary>
        /// Returns fltScor when the legend of the first chart on the resolved sheet is at the
        /// position paired with strNew1, and 0 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_TLWeiZhi(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            getruler(r);
            bool flag = false;
            string position = "";
            string sheetName = "";
            string[] sheets = strSheet.ToString().Split(new char[] { '|' });
            for (int index = 0; index < sheets.Length; index++)
            {
                if (GetAppointedOpenXmlPartBySheetName(sd, sheets[index]) != null)
                {
                    sheetName = sheets[index];
                    break;
                }
            }
            // Unlike the title check, a missing sheet is rejected before the try block is entered.
            if (sheetName == "")
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            try
            {
                OpenXmlPart part = GetAppointedOpenXmlPartBySheetName(sd, sheetName);
                if (part != null)
                {
                    DrawingsPart partsOfPart;
                    if (part is WorksheetPart)
                    {
                        partsOfPart = ((WorksheetPart)part).DrawingsPart;
                    }
                    else
                    {
                        partsOfPart = ((ChartsheetPart)part).DrawingsPart;
                    }
                    if (partsOfPart != null)
                    {
                        IEnumerable<ChartPart> charts = partsOfPart.ChartParts;
                        if (charts != null)
                        {
                            ChartPart chartPart = charts.FirstOrDefault<ChartPart>();
                            if (chartPart != null)
                            {
                                ChartSpace chartSpace = chartPart.ChartSpace;
                                if (chartSpace != null)
                                {
                                    IEnumerable<Chart> charts2 = chartSpace.Elements<Chart>();
                                    if (charts2 != null)
                                    {
                                        Chart chart = charts2.FirstOrDefault<Chart>();
                                        if (chart != null)
                                        {
                                            Legend chartlegend = (Legend)GetChartLegend(chart);
                                            if (chartlegend != null)
                                            {
                                                IEnumerable<LegendPosition> charts3 = chartlegend.Elements<LegendPosition>();
                                                if (charts3 != null)
                                                {
                                                    LegendPosition legendPos = charts3.FirstOrDefault<LegendPosition>();
                                                    // A legend without a position element or without a
                                                    // value is read as Right, the default legend
                                                    // position in the chart markup standard. Such a
                                                    // legend therefore still matches whichever expected
                                                    // value is paired with Right's text.
                                                    LegendPositionValues legendPosition = (legendPos != null && legendPos.Val != null) ? legendPos.Val.Value : LegendPositionValues.Right;
                                                    // The string form of the enum value is what the
                                                    // localized position names below are compared
                                                    // against.
                                                    position = legendPosition.ToString();
                                                    string expected = strNew1;
                                                    // Each of the four accepted values of strNew1 is
                                                    // paired with one position string. Any other strNew1
                                                    // matches nothing and scores 0.
                                                    if (expected == Localization.Messages.GetString(11300))
                                                    {
                                                        if (position == Localization.Messages.GetString(11316))
                                                        {
                                                            flag = true;
                                                        }
                                                    }
                                                    else if (expected == Localization.Messages.GetString(11308))
                                                    {
                                                        if (position == Localization.Messages.GetString(11332))
                                                        {
                                                            flag = true;
                                                        }
                                                    }
                                                    else if (expected == Localization.Messages.GetString(5370))
                                                    {
                                                        if (position == Localization.Messages.GetString(11342))
                                                        {
                                                            flag = true;
                                                        }
                                                    }
                                                    else if (expected == Localization.Messages.GetString(5378))
                                                    {
                                                        if (position == Localization.Messages.GetString(11354))
                                                        {
                                                            flag = true;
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
                WriteError(strBackError, strError);
                return 0f;
            }
            // Reached when the legend is missing, the position differs, or strNew1 is not one of
            // the recognized values.
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }
    }
}
