/*
 * Scores two chart-formatting rules against a spreadsheet: whether the first chart's style id
 * matches an expected value, and whether that chart's chart-area solid fill contains, or avoids,
 * up to three expected colour strings. Both methods take the same path. A null rule is an error,
 * otherwise getruler(r) runs, then the first name in strSheet that resolves to a part is chosen,
 * its DrawingsPart is taken from a worksheet or chartsheet part, and only the first chart is
 * inspected. strOld picks the comparison mode and strNew1–strNew3 hold the expected values. A
 * passing check returns fltScor, and every other outcome, including any exception, calls
 * WriteError and returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassExcelXML
    {//OpenXML製Excelのスコア化関数郡を格納するクラス

        /// <summary>
        /// Scores the chart-style rule by reading the style id of the first chart style part of the
        /// first chart on the chosen sheet and comparing its decimal text with strNew1. The mode is
        /// exact equality when strOld equals message 5320, or ContainsText(id text, strNew1) when
        /// strOld equals message 6004.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float CheckAppointedChartStyle(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Stays false unless a comparison succeeds, so every path that fails to reach one,
            // including an unknown strOld, ends as an error scoring 0.
            bool blnCheck = false;
            string strFParentID;
            OpenXmlPart oxp;
            DrawingsPart dp;
            IEnumerable<ChartPart> cp;
            ChartPart cp1;
            IEnumerable<ChartStylePart> csp;
            ChartStylePart sp;
            string strType;
            uint styleId;
            string[] spArrAid;

            try
            {
                // A null rule cannot be scored, so it is reported and scored 0 before getruler is
                // called.
                if (r == null)
                {
                    // Error
                    WriteError(strBackError, strError);
                    return 0f;
                }
                else
                {
                    // Runs before strSheet, strOld, strNew1 and fltScor are read below.
                    getruler(r);
                }

                strFParentID = "";
                // strSheet may list alternative sheet names separated by '|'. For "Sheet1|Sheet2",
                // Sheet1 is tried first and Sheet2 only if Sheet1 does not resolve to a part.
                spArrAid = strSheet.Split('|');

                /////////////////////////////////////////////
                // Find Target Sheet
                //
                foreach (string strSheetName in spArrAid)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, strSheetName) != null)
                    {
                        strFParentID = strSheetName;
                        break;
                    }
                }

                // An empty strFParentID means no listed name resolved, and this also holds when
                // the name that resolved was itself empty.
                if (strFParentID == "")
                {
                    blnCheck = false;
                }
                else
                {
                    // The lookup is repeated for the chosen name to get the part itself, since the
                    // loop kept only the name.
                    oxp = GetAppointedOpenXmlPartBySheetName(sd, strFParentID);
                    if (oxp != null)
                    {
                        if (oxp is WorksheetPart)
                        {
                            dp = ((WorksheetPart)oxp).DrawingsPart;
                        }
                        else
                        {
                            // Any part that is not a WorksheetPart is cast to ChartsheetPart. A
                            // part of another type throws InvalidCastException here, which the
                            // catch turns into a score of 0.
                            dp = ((ChartsheetPart)oxp).DrawingsPart;
                        }

                        if (dp != null)
                        {
                            // ChartParts
                            cp = dp.ChartParts;
                            if (cp != null)
                            {
                                // Only the first chart in the drawing is checked, so a match on
                                // any later chart does not count.
                                cp1 = cp.FirstOrDefault();
                                if (cp1 != null)
                                {
                                    csp = cp1.ChartStyleParts;
                                    if (csp != null)
                                    {
                                        sp = csp.FirstOrDefault();
                                        // GetChartStyle is called again on the matching branches
                                        // below rather than being kept in a variable.
                                        if (sp != null && GetChartStyle(sp) != null)
                                        {
                                            strType = strOld;
                                            if (strType == Localization.Messages.GetString(5320))
                                            {
                                                // If the style id does not come back as an
                                                // OpenXmlSimpleValue<uint>, the cast throws and the
                                                // catch scores 0. Example: an id of 201 gives "201",
                                                // which passes only when strNew1 is exactly "201".
                                                styleId = ((OpenXmlSimpleValue<uint>)GetChartStyleId(GetChartStyle(sp))).Value;
                                                if (styleId.ToString() == strNew1)
                                                {
                                                    blnCheck = true;
                                                }
                                            }
                                            else if (strType == Localization.Messages.GetString(6004))
                                            {
                                                styleId = ((OpenXmlSimpleValue<uint>)GetChartStyleId(GetChartStyle(sp))).Value;
                                                // The id text is the first argument and strNew1 the
                                                // second, unlike the exact branch, which needs full
                                                // equality.
                                                if (ContainsText(styleId.ToString(), strNew1))
                                                {
                                                    blnCheck = true;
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
            catch (Exception)
            {
                // Any exception during lookup or comparison is reported like a failed check and
                // scores 0 rather than propagating to the caller.
                WriteError(strBackError, strError);
                return 0f;
            }

            if (blnCheck == true)
            {
                return fltScor;
            }

            // Reached both when no sheet, drawing, chart or style was found and when a comparison
            // failed, so these cases cannot be told apart from the result.
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Scores the chart-area fill rule by taking the inner XML of the first SolidFill under the
        /// first ShapeProperties child of the first chart's ChartSpace. It checks that all filled
        /// expected colours appear in it when strOld is message 5320, or that none of them appear
        /// when strOld is message 6004.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float CheckAppointedChartStyleChartAreaColor(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool blnCheck = false;
            string strFParentID;
            OpenXmlPart oxp;
            DrawingsPart dp;
            IEnumerable<ChartPart> cp;
            ChartPart cp1;
            DocumentFormat.OpenXml.Drawing.Charts.ChartSpace cs;
            IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties> sb;
            IEnumerable<DocumentFormat.OpenXml.Drawing.SolidFill> sc;
            DocumentFormat.OpenXml.Drawing.SolidFill sf;
            string strType;
            string[] spArrAid;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                else
                {
                    getruler(r);
                }

                strFParentID = "";
                spArrAid = strSheet.Split('|');

                /////////////////////////////////////////////
                // Find Target Sheet
                //
                foreach (string strSheetName in spArrAid)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, strSheetName) != null)
                    {
                        strFParentID = strSheetName;
                        break;
                    }
                }

                if (strFParentID == "")
                {
                    blnCheck = false;
                }
                else
                {
                    oxp = GetAppointedOpenXmlPartBySheetName(sd, strFParentID);
                    if (oxp != null)
                    {
                        if (oxp is WorksheetPart)
                        {
                            dp = ((WorksheetPart)oxp).DrawingsPart;
                        }
                        else
                        {
                            dp = ((ChartsheetPart)oxp).DrawingsPart;
                        }

                        if (dp != null)
                        {
                            cp = dp.ChartParts;
                            if (cp != null)
                            {
                                cp1 = cp.FirstOrDefault();
                                if (cp1 != null)
                                {
                                    // The chart's ChartSpace root is read directly, not the chart
                                    // style part used by CheckAppointedChartStyle.
                                    cs = cp1.ChartSpace;
                                    if (cs != null)
                                    {
                                        // グラフエリアの塗りつぶし
                                        sb = cs.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties>();
                                        if (sb != null)
                                        {
                                            // The ?? fallback makes sc an empty sequence when
                                            // there is no ShapeProperties child, so sc is never
                                            // null and the check below always passes.
                                            sc = sb.FirstOrDefault()?.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>() ?? Enumerable.Empty<DocumentFormat.OpenXml.Drawing.SolidFill>();
                                            if (sc != null)
                                            {
                                                // sf is null when no solid fill exists, and that
                                                // case continues with an empty fill string rather
                                                // than stopping.
                                                sf = sc.FirstOrDefault();
                                                strType = strOld;
                                                // Any other strOld value leaves blnCheck false, so
                                                // the rule scores 0.
                                                if (strType == Localization.Messages.GetString(5320) || strType == Localization.Messages.GetString(6004))
                                                {
                                                    string strSpace = Localization.Messages.GetString(630);
                                                    // The fill XML and the expected colours are
                                                    // normalised the same way, with the text of message
                                                    // 630 removed and the result lower-cased, so the
                                                    // comparison ignores case. A null strNew value
                                                    // throws in Replace and is caught.
                                                    string strFill = sf == null ? "" : GetElementInnerXml(sf).ToString().Replace(strSpace, "").ToLower();
                                                    string strColor1 = strNew1;
                                                    string strColor2 = strNew2;
                                                    string strColor3 = strNew3;
                                                    // Example: strNew1 "FF0000" becomes "ff0000", which
                                                    // can then be found in lower-cased fill XML
                                                    // containing "ff0000".
                                                    string strExpected1 = strColor1 == "" ? "" : strColor1.Replace(strSpace, "").ToLower();
                                                    string strExpected2 = strColor2 == "" ? "" : strColor2.Replace(strSpace, "").ToLower();
                                                    string strExpected3 = strColor3 == "" ? "" : strColor3.Replace(strSpace, "").ToLower();

                                                    if (strType == Localization.Messages.GetString(5320))
                                                    {
                                                        // 指定色がすべて含まれること
                                                        if (strColor1 != "" && strColor2 != "" && strColor3 != "")
                                                        {
                                                            // Every filled colour must appear in the fill text
                                                            // for the rule to pass.
                                                            if (ContainsText(strFill, strExpected1) && ContainsText(strFill, strExpected2) && ContainsText(strFill, strExpected3))
                                                            {
                                                                blnCheck = true;
                                                            }
                                                        }
                                                        else if (strColor1 != "" && strColor2 != "" && strColor3 == "")
                                                        {
                                                            if (ContainsText(strFill, strExpected1) && ContainsText(strFill, strExpected2))
                                                            {
                                                                blnCheck = true;
                                                            }
                                                        }
                                                        else if (strColor1 != "" && strColor2 == "" && strColor3 == "")
                                                        {
                                                            if (ContainsText(strFill, strExpected1))
                                                            {
                                                                blnCheck = true;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // 指定色がいずれも含まれないこと
                                                        if (strColor1 != "" && strColor2 != "" && strColor3 != "")
                                                        {
                                                            // Passing requires that no filled colour appears in
                                                            // the fill text. The case of an empty fill string
                                                            // depends on how ContainsText handles empty input.
                                                            if (!ContainsText(strFill, strExpected1) && !ContainsText(strFill, strExpected2) && !ContainsText(strFill, strExpected3))
                                                            {
                                                                blnCheck = true;
                                                            }
                                                        }
                                                        else if (strColor1 != "" && strColor2 != "" && strColor3 == "")
                                                        {
                                                            if (!ContainsText(strFill, strExpected1) && !ContainsText(strFill, strExpected2))
                                                            {
                                                                blnCheck = true;
                                                            }
                                                        }
                                                        else if (strColor1 != "" && strColor2 == "" && strColor3 == "")
                                                        {
                                                            if (!ContainsText(strFill, strExpected1))
                                                            {
                                                                blnCheck = true;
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
            catch (Exception)
            {
                // As in CheckAppointedChartStyle, an exception anywhere in the chain scores 0
                // after reporting the error.
                WriteError(strBackError, strError);
                return 0f;
            }

            if (blnCheck == true)
            {
                // エラーがない場合
                return fltScor;
            }

            // A missing sheet, drawing, chart, fill or unmet colour condition all end here with
            // the same error report and a score of 0.
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
