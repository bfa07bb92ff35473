/*
 * Scores two spreadsheet checks against an Excel_ScorePoint: Biaoge_Shaix inspects a worksheet's
 * AutoFilter, and Biaoge_TBBTWeiZhi inspects the title of the first chart on a sheet. Both call
 * getruler(r) first and then read instance fields such as strSheet, strNew1, strNew2, strNew3,
 * strOld and strStar. Each picks the first name in the '|'-separated strSheet that
 * GetAppointedOpenXmlPartBySheetName resolves, walks down to the element it needs, and sets a
 * local flag. A failed check, a null point or any exception calls WriteError(strBackError,
 * strError) and returns 0; a passed check returns fltScor.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;


namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// 筛选
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Shaix(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Stays false unless a filter comparison below succeeds, so no matching sheet, no
            // AutoFilter or no FilterColumn for the requested column all end in a score of 0.
            bool bolRight = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return (0f);
            }
            // getruler runs before any instance field is read; the checks below depend only on
            // those fields and on sd.
            getruler(r);
            try
            {
                string xmlText = "";
                // Sheet names are tried in order and the first one that resolves to a part wins:
                // with "Sheet1|Data" and no Sheet1 present, Data is used. If none resolves,
                // xmlText stays empty and the method scores 0.
                string[] strsheet = this.strSheet.ToString().Split('|');
                foreach (string t1 in strsheet)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, t1) != null)
                    {
                        xmlText = t1.ToString();
                        break;
                    }
                }
                if (string.Compare(xmlText, "") != 0)
                {
                    OpenXmlPart p1 = GetAppointedOpenXmlPartBySheetName(sd, xmlText);

                    Worksheet worksheetSheet = null;
                    // A part that is not a WorksheetPart leaves worksheetSheet null, so no
                    // AutoFilter is found and the check fails.
                    if (p1 is WorksheetPart)
                    {
                        worksheetSheet = (Worksheet)GetWorksheet((WorksheetPart)p1);
                    }

                    AutoFilter autoFilter = null;
                    if (worksheetSheet != null)
                    {
                        // Only the first AutoFilter element of the worksheet is examined.
                        autoFilter = worksheetSheet.Elements<AutoFilter>().FirstOrDefault();
                    }

                    if (autoFilter != null)
                    {
                        IEnumerable<FilterColumn> chartFilterCollection = autoFilter.Elements<FilterColumn>();
                        foreach (FilterColumn chartFilter in chartFilterCollection)
                        {
                            string xmlvalue = "";
                            byte[] by1 = new byte[1];
                            // Only the first character of strNew1 is used, read as a column
                            // letter; subtracting 65, the ASCII code of 'A', gives the zero-based
                            // ColumnId, so "C" (67) maps to 2. An empty strNew1 yields no bytes,
                            // the index throws, and the catch scores 0.
                            by1 = Encoding.ASCII.GetBytes(this.strNew1.ToString());
                            int newvalue1 = by1[0];
                            if (Convert.ToInt64(chartFilter.ColumnId.Value) == (newvalue1 - 65))
                            {
                                Filters filter1 = chartFilter.Elements<Filters>().FirstOrDefault();
                                if (filter1 != null)
                                {
                                    // All Filter values of the matched column are joined in
                                    // document order with a separator string from
                                    // Localization.Messages, so values X and Y become X,
                                    // separator, Y; a Filter without Val throws and ends in 0.
                                    foreach (Filter t2 in filter1.Elements<Filter>())
                                    {
                                        if (string.Compare(xmlvalue, "") == 0)
                                        {
                                            xmlvalue = t2.Val.Value.ToString();
                                        }
                                        else
                                        {
                                            xmlvalue = xmlvalue + Localization.Messages.e8Z2cyNK3(11218) + t2.Val.Value.ToString();
                                        }
                                    }
                                    // When strOld holds text, a match through ContainsText with
                                    // either strNew2 or strOld passes; otherwise only strNew2 is
                                    // tried. A later column can set the flag, but nothing in this
                                    // loop clears it.
                                    if (this.strOld != null && string.Compare(strOld.ToString(), "") != 0)
                                    {
                                        if (ContainsText(this.strNew2, xmlvalue) || ContainsText(this.strOld, xmlvalue))
                                        {
                                            bolRight = true;
                                        }
                                    }
                                    else if (ContainsText(this.strNew2, xmlvalue))
                                    {
                                        bolRight = true;
                                    }
                                }
                            }
                        }
                        // A non-empty strNew3 discards the outcome of the first pass: the flag is
                        // reset, and only the column named by strNew3's first letter, whose joined
                        // values are checked through ContainsText with strStar, decides the
                        // result.
                        if (string.Compare(this.strNew3.ToString(), "") != 0)
                        {
                            bolRight = false;
                            foreach (FilterColumn chartFilter in chartFilterCollection)
                            {
                                string xmlvalue = "";
                                byte[] by1 = new byte[1];
                                by1 = Encoding.ASCII.GetBytes(this.strNew3.ToString());
                                int newvalue1 = by1[0];
                                if (Convert.ToInt64(chartFilter.ColumnId.Value) == (newvalue1 - 65))
                                {
                                    Filters filter1 = chartFilter.Elements<Filters>().FirstOrDefault();
                                    if (filter1 != null)
                                    {
                                        foreach (Filter t2 in filter1.Elements<Filter>())
                                        {
                                            if (string.Compare(xmlvalue, "") == 0)
                                            {
                                                xmlvalue = t2.Val.Value.ToString();
                                            }
                                            else
                                            {
                                                xmlvalue = xmlvalue + Localization.Messages.e8Z2cyNK3(11218) + t2.Val.Value.ToString();
                                            }
                                        }

                                        if (ContainsText(this.strStar, xmlvalue))
                                        {
                                            bolRight = true;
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
                // Any exception, such as a missing ColumnId or Val, is scored the same as a failed
                // check.
                WriteError(strBackError, strError);
                return (0);
            }
            if (!bolRight)
            {
                WriteError(strBackError, strError);
                return (0f);
            }
            return (fltScor);
        }

        /// <summary>
        /// 图表位置
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_TBBTWeiZhi(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Set only when the first chart's title matches the position option named by strNew1.
            bool bolRight = false;
            string xmlText;
            OpenXmlPart p;
            string[] strsheet;
            DrawingsPart dp = null;
            IEnumerable<ChartPart> chartPartsCollection = null;
            ChartPart chartpart;
            ChartSpace chartspace;
            IEnumerable<Chart> chartCollection;
            Chart chart = null;
            Title titleChart = null;
            float fltNodight = (0);

            if (r == null)
            {
                WriteError(strBackError, strError);
                return (0f);
            }
            getruler(r);
            try
            {
                getruler(r);
                // Same sheet selection as in Biaoge_Shaix: the first '|'-separated name that
                // resolves to a part is used, and if none does the method scores 0.
                strsheet = this.strSheet.ToString().Split('|');
                xmlText = "";
                foreach (string t1 in strsheet)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, t1) != null)
                    {
                        xmlText = t1.ToString();
                        break;
                    }
                }
                if (string.Compare(xmlText, "") != 0)
                {
                    p = GetAppointedOpenXmlPartBySheetName(sd, xmlText);
                    if (p != null)
                    {
                        // A part that is not a WorksheetPart is cast to ChartsheetPart; any other
                        // part type makes the cast throw and the catch returns 0.
                        if (p is WorksheetPart)
                        {
                            dp = getDrawingsPart((WorksheetPart)p);
                        }
                        else
                        {
                            dp = getDrawingsPart((ChartsheetPart)p);
                        }
                        if (dp != null)
                        {
                            chartPartsCollection = dp.ChartParts;
                        }

                        if (chartPartsCollection != null)
                        {
                            // Only the first ChartPart of the drawing and the first Chart in its
                            // ChartSpace are checked, so a sheet with several charts is judged by
                            // whichever enumerates first.
                            chartpart = chartPartsCollection.FirstOrDefault();
                            if (chartpart != null)
                            {
                                chartspace = getChartSpace(chartpart);
                                if (chartspace != null)
                                {
                                    chartCollection = chartspace.Elements<Chart>();
                                    if (chartCollection != null)
                                    {
                                        chart = chartCollection.FirstOrDefault();
                                    }
                                }
                            }
                        }

                        if (chart != null)
                        {
                            titleChart = chart.Title;
                            // The three position branches run only when a title exists and
                            // GetElementInnerText returns non-null; the branch is chosen by
                            // comparing strNew1 with three strings from Localization.Messages, and
                            // a strNew1 matching none leaves the flag false.
                            if (titleChart != null && GetElementInnerText(titleChart) != null)
                            {
                                string strPosition = this.strNew1.ToString();
                                if (string.Compare(strPosition, Localization.Messages.e8Z2cyNK3(11224)) == 0)
                                {
                                    // This option passes only when the title's inner text is
                                    // empty.
                                    if (string.Compare((string)GetElementInnerText(titleChart), "") == 0)
                                    {
                                        bolRight = true;
                                    }
                                }
                                else if (string.Compare(strPosition, Localization.Messages.e8Z2cyNK3(11230)) == 0)
                                {
                                    // Overlay.Val is read without a null check, so a title lacking
                                    // an overlay element throws and scores 0; the bool's
                                    // ToString(), "True" or "False", is compared with a message
                                    // string.
                                    bool overlay = titleChart.Overlay.Val.Value;
                                    if (string.Compare(overlay.ToString(), Localization.Messages.e8Z2cyNK3(11246)) == 0)
                                    {
                                        bolRight = true;
                                    }
                                }
                                else if (string.Compare(strPosition, Localization.Messages.e8Z2cyNK3(11238)) == 0)
                                {
                                    // Same overlay comparison as the previous branch, but against
                                    // a different message string, so the two options expect
                                    // opposite overlay settings when those strings differ.
                                    bool overlay = titleChart.Overlay.Val.Value;
                                    if (string.Compare(overlay.ToString(), Localization.Messages.e8Z2cyNK3(11260)) == 0)
                                    {
                                        bolRight = true;
                                    }
                                }
                            }
                            else if (string.Compare(this.strNew1.ToString(), Localization.Messages.e8Z2cyNK3(11224)) == 0)
                            {
                                // With no title, or a null inner text, only the option that
                                // otherwise requires empty title text still passes.
                                bolRight = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Exceptions, such as a failed cast or a missing Overlay, score 0 exactly like a
                // failed check.
                WriteError(strBackError, strError);
                fltNodight = (0);
                return (fltNodight);
            }
            if (!bolRight)
            {
                WriteError(strBackError, strError);
                return (0f);
            }
            // On success fltScor is returned as is; neither method scales it or awards partial
            // credit.
            return (fltScor);
        }
    }
}
