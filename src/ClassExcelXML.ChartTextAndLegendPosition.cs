/*
 * Scores two checks on the first chart of a workbook sheet. Each method picks the first sheet name
 * in a '|'-separated list that resolves to a part. It then follows that sheet's drawings part to
 * its first chart part and first chart element. CheckAppointedChartValue compares the chart's text
 * against expected terms, and CheckAppointedChartLegendPositionIsAccording compares the legend's
 * presence or position. Both read rule fields only after getruler(r) has run, and both return
 * fltScor on success. A null rule, an exception or a failed comparison calls
 * WriteError(strBackError, strError) and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing.Charts;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Passes when at least one '^'-separated group of expected terms fully matches the text of
        /// the first chart, under the comparison mode held in strOld.
        /// </summary>
        public float CheckAppointedChartValue(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Starts false, so a missing sheet, drawing, chart part or chart anywhere along the
            // chain falls through to the failure path and scores 0.
            bool IsOK = false;

            string sheetName = "";

            OpenXmlPart wsp = null;

            DrawingsPart dp = null;

            IEnumerable<ChartPart> cparts = null;

            ChartPart cp = null;

            D.ChartSpace cs = null;

            IEnumerable<D.Chart> charts = null;

            D.Chart C = null;

            string[] name;

            string[] getstring;

            try
            {
                // A null rule fails before getruler runs, so no rule field is read.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);

                // strSheet may list alternative sheet names; the first that resolves wins, so with
                // "Sheet1|Sheet2" and only Sheet2 present, sheetName becomes "Sheet2". If none
                // resolve, sheetName stays empty and the check fails.
                name = strSheet.Split('|');

                for (int i = 0; i < name.Length; i++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, name[i]) != null)
                    {
                        sheetName = name[i];
                        break;
                    }
                }

                #region CheckAppointedChartValue

                if (sheetName != "")
                {
                    wsp = GetAppointedOpenXmlPartBySheetName(sd, sheetName);

                    if (wsp != null)
                    {
                        // Any part that is not a WorksheetPart is cast to ChartsheetPart; if that
                        // cast throws, the catch below turns it into a score of 0.
                        if (wsp is WorksheetPart)
                        {
                            dp = (DrawingsPart)SearchDrawingsPartOfWorksheetPart((WorksheetPart)wsp);
                        }
                        else
                        {
                            dp = (DrawingsPart)SearchDrawingsPartOfChartsheetPart((ChartsheetPart)wsp);
                        }
                        if (dp != null)
                        {
                            cparts = dp.ChartParts;
                            if (cparts != null)
                            {
                                // Only the first chart part of the drawing and its first Chart
                                // element are examined; further charts on the sheet are ignored.
                                cp = cparts.FirstOrDefault();
                                if (cp != null)
                                {
                                    cs = cp.ChartSpace;

                                    if (cs != null)
                                    {
                                        charts = cs.Elements<D.Chart>();

                                        if (charts != null)
                                        {
                                            C = charts.FirstOrDefault();

                                            if (C != null)
                                            {
                                                // strNew1 holds alternative groups split by '^',
                                                // each split by '|' into terms that must all match.
                                                // For "A|B^C", the first group needs both A and B
                                                // and the second needs only C.
                                                getstring = strNew1.Split('^');

                                                for (int j = 0; j < getstring.Length; j++)
                                                {
                                                    string[] val = getstring[j].Split('|');

                                                    int matched = 0;

                                                    foreach (String s in val)
                                                    {
                                                        string compareMode = strOld;

                                                        // The chart text is rebuilt for every term. Both
                                                        // sides are uppercased and have the same substring
                                                        // removed, so the comparison ignores case and that
                                                        // substring.
                                                        string chartText = GetElementInnerText(C).ToString().ToUpper().Replace(Localization.Messages.e8Z2cyNK3(630), "");

                                                        string expected = s.ToUpper().Replace(Localization.Messages.e8Z2cyNK3(630), "");

                                                        // One value of strOld demands exact equality and
                                                        // another demands containment. Any other value
                                                        // counts a term only when the chart text does not
                                                        // contain it.
                                                        if (compareMode == Localization.Messages.e8Z2cyNK3(6010))
                                                        {
                                                            if (chartText == expected)
                                                            {
                                                                matched++;
                                                            }
                                                        }
                                                        else if (compareMode == Localization.Messages.e8Z2cyNK3(6018))
                                                        {
                                                            if (ContainsText(chartText, expected))
                                                            {
                                                                matched++;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (!ContainsText(chartText, expected))
                                                            {
                                                                matched++;
                                                            }
                                                        }
                                                    }

                                                    // A group passes only if every one of its terms
                                                    // matched; the first passing group ends the search
                                                    // with IsOK true.
                                                    if (matched == val.Length)
                                                    {
                                                        IsOK = true;
                                                        break;
                                                    }

                                                    // Resetting here means IsOK reflects only whether a
                                                    // later group passes, not an earlier partial match.
                                                    IsOK = false;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
                // Any exception in the lookup chain or comparison is scored as a failure rather
                // than propagated.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!IsOK)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // fltScor is returned unchanged as the full score for this rule.
            return fltScor;
        }

        /// <summary>
        /// Passes when the first chart's legend matches strNew1: either absent, or placed at one of
        /// four positions, each paired with an expected code.
        /// </summary>
        public float CheckAppointedChartLegendPositionIsAccording(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool IsOK = false;

            string sheetName = "";

            OpenXmlPart wsp = null;

            DrawingsPart dp = null;

            IEnumerable<ChartPart> cparts = null;

            ChartPart cp = null;

            D.ChartSpace cs = null;

            IEnumerable<D.Chart> charts = null;

            D.Chart C = null;

            string[] name;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // getruler(r) is called before strSheet and strNew1 are read below.
                getruler(r);

                name = strSheet.Split('|');

                // The sheet is chosen the same way as in CheckAppointedChartValue: the first name
                // in strSheet that resolves wins.
                for (int i = 0; i < name.Length; i++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, name[i]) != null)
                    {
                        sheetName = name[i];
                        break;
                    }
                }

                #region CheckAppointedChartLegendPositionIsAccording

                if (sheetName != "")
                {
                    wsp = GetAppointedOpenXmlPartBySheetName(sd, sheetName);

                    if (wsp != null)
                    {
                        if (wsp is WorksheetPart)
                        {
                            dp = (DrawingsPart)SearchDrawingsPartOfWorksheetPart((WorksheetPart)wsp);
                        }
                        else
                        {
                            // As in the value check, a part of another type makes this cast throw,
                            // which the catch scores as 0.
                            dp = (DrawingsPart)SearchDrawingsPartOfChartsheetPart((ChartsheetPart)wsp);
                        }
                        if (dp != null)
                        {
                            cparts = dp.ChartParts;
                            if (cparts != null)
                            {
                                cp = cparts.FirstOrDefault();
                                if (cp != null)
                                {
                                    cs = cp.ChartSpace;

                                    if (cs != null)
                                    {
                                        charts = cs.Elements<D.Chart>();

                                        if (charts != null)
                                        {
                                            C = charts.FirstOrDefault();

                                            D.Legend Newlegend;

                                            // A chart without a plot area leaves IsOK false, even
                                            // when the expected state is "no legend".
                                            if (C != null && C.PlotArea != null)
                                            {
                                                // The result of GetChartLegend is cast to D.Legend;
                                                // a null result stays null and is handled by both
                                                // branches below.
                                                Newlegend = (D.Legend)GetChartLegend(C);

                                                // This specific expected value means the chart must
                                                // have no legend, so the check passes only when
                                                // Newlegend is null.
                                                if (strNew1 == Localization.Messages.e8Z2cyNK3(5576))
                                                {
                                                    IsOK = Newlegend == null;
                                                }
                                                else
                                                {
                                                    // The expected position is named as in Biaoge_TLWeiZhi; a legend without a position is on the right.
                                                    string position = D.LegendPositionValues.Right.ToString();
                                                    // Only a legend with a position element and a set
                                                    // value overrides the default; otherwise the Right
                                                    // default from the line above is compared.
                                                    if (Newlegend != null && Newlegend.LegendPosition != null && Newlegend.LegendPosition.Val != null)
                                                    {
                                                        position = Newlegend.LegendPosition.Val.Value.ToString();
                                                    }
                                                    string expected = strNew1;
                                                    // The legend must exist, and strNew1 must equal one
                                                    // of four expected codes whose paired position
                                                    // string equals position exactly. Any other strNew1
                                                    // value, or a mismatched pair, leaves IsOK false.
                                                    IsOK = Newlegend != null
                                                        && ((expected == Localization.Messages.e8Z2cyNK3(11300) && position == Localization.Messages.e8Z2cyNK3(11316))
                                                        || (expected == Localization.Messages.e8Z2cyNK3(11308) && position == Localization.Messages.e8Z2cyNK3(11332))
                                                        || (expected == Localization.Messages.e8Z2cyNK3(5370) && position == Localization.Messages.e8Z2cyNK3(11342))
                                                        || (expected == Localization.Messages.e8Z2cyNK3(5378) && position == Localization.Messages.e8Z2cyNK3(11354)));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
                // Exceptions, including a failed cast of the legend, are reported and scored as 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!IsOK)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // A matching legend state earns the full fltScor for the rule.
            return fltScor;
        }
    }
}
