/*
 * Scores a spreadsheet by checking the color style of the first chart on a chosen sheet. It takes
 * the first name in the '|'-separated strSheet that resolves to a part, follows that part's
 * drawings part to its first chart and that chart's first color style part, and reads the style
 * id. The id's text is compared with strNew1 in the mode chosen by strOld. A match returns
 * fltScor; a missing part, unknown mode, mismatch or exception writes the error through WriteError
 * and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        float CheckAppointedColorStyle(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Set only when the style id matches; after the try block it decides between fltScor
            // and 0.
            bool flag = false;
            try
            {
                // getruler runs before any of the fields strSheet, strOld, strNew1 or fltScor are
                // read below; a null score point logs the error and scores 0.
                if (r != null)
                    getruler(r);
                else {
                    WriteError(strBackError, strError);
                    return 0;
                }

                //依次查找第一个存在的工作表
                string strSheetName = "";
                char[] delimiters = new char[] { '|' }; //只允许1个字符作为分隔符
                string[] tParts;
                int q;
                // Names are tried left to right, so "Sheet1|Chart1" uses Chart1 only when Sheet1
                // does not resolve to a part.
                tParts = strSheet.Split(delimiters);
                for (q = 0; q < tParts.Length; q++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, tParts[q]) != null)
                    {
                        strSheetName = tParts[q];
                        break;
                    }
                }

                // Stays empty when no name resolved, which skips the chart lookup and ends in the
                // error and a zero score.
                if (strSheetName != "")
                {
                    OpenXmlPart part = GetAppointedOpenXmlPartBySheetName(sd, strSheetName);
                    if (part != null)
                    {
                        DrawingsPart drawingsPart = null;
                        // Any part that is not a WorksheetPart is cast to ChartsheetPart; any
                        // other part type would throw there and land in the catch.
                        if (part is WorksheetPart)
                            drawingsPart = ((WorksheetPart)part).DrawingsPart;
                        else
                            drawingsPart = ((ChartsheetPart)part).DrawingsPart;

                        if (drawingsPart != null)
                        {
                            // Only the first chart and its first color style part are examined;
                            // later charts are ignored.
                            IEnumerable<ChartPart> chartParts = drawingsPart.ChartParts;
                            if (chartParts != null)
                            {
                                //取第一个图表的颜色样式
                                ChartPart chartPart = chartParts.FirstOrDefault();
                                if (chartPart != null)
                                {
                                    IEnumerable<ChartColorStylePart> colorStyleParts = chartPart.ChartColorStyleParts;
                                    if (colorStyleParts != null)
                                    {
                                        ChartColorStylePart colorStylePart = colorStyleParts.FirstOrDefault();
                                        if (colorStylePart != null && GetChartColorStyle(colorStylePart) != null)
                                        {
                                            string strCompare = strOld;
                                            uint styleId;
                                            // In this mode the id must equal strNew1 as text: id
                                            // 10 matches "10" but not "010".
                                            if (strCompare == Localization.Messages.e8Z2cyNK3(5320))
                                            {
                                                // If GetColorStyleId returns null, reading Value
                                                // throws and the catch scores 0.
                                                styleId = ((OpenXmlSimpleValue<uint>)GetColorStyleId(GetChartColorStyle(colorStylePart))).Value;
                                                if (styleId.ToString() == strNew1)
                                                    flag = true;
                                            }
                                            else if (strCompare == Localization.Messages.e8Z2cyNK3(6004))
                                            {
                                                styleId = ((OpenXmlSimpleValue<uint>)GetColorStyleId(GetChartColorStyle(colorStylePart))).Value;
                                                // The id is read the same way, but the match is left
                                                // to ContainsText with the id text and strNew1.
                                                if (ContainsText(styleId.ToString(), strNew1))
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
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // An unrecognised mode in strOld leaves flag false, so it also falls through to the
            // error and 0.
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
