/*
 * Four checks score single grading rules against an opened spreadsheet, each taking a
 * SpreadsheetDocument and an Excel_ScorePoint and returning either fltScor or 0. Each one hands
 * the score point to getruler and then reads the shared fields strSheet, strNew1, strNew2 and
 * strOld. It picks the first name in the '|'-separated strSheet list that resolves to a part, then
 * inspects one thing: a chart axis title, the page orientation, the page scale or the workbook's
 * defined names. A failed lookup or a mismatch ends in WriteError with strBackError and strError
 * and a zero score, and any exception inside a check is caught and handled the same way. Each body
 * sits in a while(true) that runs once, so break is an early exit to the shared scoring tail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Passes when an axis title in the first chart of the chosen sheet matches strNew1. The
        /// flag is only ever set, never cleared, so one matching axis is enough even if other axes
        /// of the same kind differ.
        /// </summary>
        private float CheckChartAxisTitles(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Result flag read after the loop; it starts false so that a null score point, a
            // missing sheet or any missing chart layer ends on the error path.
            bool k = false;
            while (true)
            {
                // A null score point leaves the loop with k still false, so the tail writes the
                // error and returns 0 instead of throwing.
                if (r == null)
                {
                    break;
                }
                // getruler is given the score point before the shared fields strSheet, strNew1,
                // strNew2 and strOld are read below.
                this.getruler(r);
                try
                {
                    string text = "";
                    // Candidate sheet names are '|'-separated and tried in order, and the first
                    // that resolves wins; for "Sheet1|Chart1" in a workbook with no Sheet1, Chart1
                    // is used.
                    string[] array = strSheet.Split(new char[] { '|' });
                    foreach (string text2 in array)
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, text2) != null)
                        {
                            text = text2;
                            break;
                        }
                    }
                    // An empty name means no candidate resolved; k stays false and the tail
                    // reports the error.
                    if (text != "")
                    {
                        this.strArrayCell = strNew1.Split(new char[] { '|' });
                        OpenXmlPart openXmlPart = GetAppointedOpenXmlPartBySheetName(sd, text);
                        if (openXmlPart != null)
                        {
                            DrawingsPart drawingsPart = null;
                            // Any part that is not a WorksheetPart is cast to ChartsheetPart; any
                            // other part type makes that cast throw, and the catch then scores 0.
                            if (openXmlPart is WorksheetPart)
                            {
                                drawingsPart = this.GetWorksheetPartDrawingsPart((WorksheetPart)openXmlPart);
                            }
                            else
                            {
                                drawingsPart = this.GetChartsheetPartDrawingsPart((ChartsheetPart)openXmlPart);
                            }
                            if (drawingsPart != null)
                            {
                                IEnumerable<ChartPart> chartParts = drawingsPart.ChartParts;
                                if (chartParts != null)
                                {
                                    // Only the first chart part of the drawing is examined, and
                                    // below only the first Chart element inside it.
                                    ChartPart chartPart = chartParts.FirstOrDefault<ChartPart>();
                                    if (chartPart != null)
                                    {
                                        C.ChartSpace chartSpace = (C.ChartSpace)this.GetChartPartChartSpace(chartPart);
                                        if (chartSpace != null)
                                        {
                                            IEnumerable<C.Chart> enumerable = chartSpace.Elements<C.Chart>();
                                            if (enumerable != null)
                                            {
                                                C.Chart chart = enumerable.FirstOrDefault<C.Chart>();
                                                if (chart != null)
                                                {
                                                    C.PlotArea plotArea = (C.PlotArea)this.GetChartPlotArea(chart);
                                                    if (plotArea != null)
                                                    {
                                                        // strNew2 picks the axis kind: equal to the text of
                                                        // message 6026 checks the value axes, anything else
                                                        // checks the category axes.
                                                        if (this.strNew2.Equals(Localization.Messages.GetString(6026)))
                                                        {
                                                            IEnumerable<C.ValueAxis> enumerable2 = plotArea.Elements<C.ValueAxis>();
                                                            if (enumerable2 != null)
                                                            {
                                                                foreach (C.ValueAxis valueAxis in enumerable2)
                                                                {
                                                                    C.Title title = (C.Title)GetValueAxisTitle(valueAxis);
                                                                    // strOld picks the comparison: equal to the text of
                                                                    // message 5320 means the title text must equal
                                                                    // strNew1 exactly, otherwise MatchesText decides.
                                                                    if (this.strOld.Equals(Localization.Messages.GetString(5320)))
                                                                    {
                                                                        if (GetElementInnerText(title).Equals(this.strNew1))
                                                                        {
                                                                            k = true;
                                                                        }
                                                                    }
                                                                    else if (MatchesText(GetElementInnerText(title), this.strNew1))
                                                                    {
                                                                        k = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            // Same two comparison modes as for the value axes,
                                                            // applied to every category axis in the plot area.
                                                            IEnumerable<C.CategoryAxis> enumerable3 = plotArea.Elements<C.CategoryAxis>();
                                                            if (enumerable3 != null)
                                                            {
                                                                foreach (C.CategoryAxis categoryAxis in enumerable3)
                                                                {
                                                                    C.Title title2 = (C.Title)GetCategoryAxisTitle(categoryAxis);
                                                                    if (this.strOld.Equals(Localization.Messages.GetString(5320)))
                                                                    {
                                                                        if (GetElementInnerText(title2).Equals(this.strNew1))
                                                                        {
                                                                            k = true;
                                                                        }
                                                                    }
                                                                    else if (MatchesText(GetElementInnerText(title2), this.strNew1))
                                                                    {
                                                                        k = true;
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
                }
                catch
                {
                    // Any exception in the lookups or casts counts as a failed check: the error is
                    // written and 0 is returned directly, bypassing the tail.
                    this.WriteError(strBackError, strError);
                    return 0f;
                }
                break;
            }
            // Shared tail: a match returns the configured fltScor; everything else writes the
            // error and returns 0.
            if (k)
            {
                return this.fltScor;
            }
            this.WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Passes when the first PageSetup of the chosen worksheet has an Orientation whose text
        /// form equals strNew1 exactly. A chartsheet, a sheet without PageSetup or a PageSetup
        /// without Orientation all fail.
        /// </summary>
        public float CheckAppointedWorkSheetPartOrientation(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool k = false;
            string text = null;
            OpenXmlPart openXmlPart = null;
            WorksheetPart worksheetPart = null;
            Worksheet worksheet = null;
            IEnumerable<PageSetup> enumerable = null;
            PageSetup pageSetup = null;
            float num = 0f;
            while (true)
            {
                try
                {
                    // Unlike the axis-title check, a null score point is reported and returns 0
                    // from inside the try.
                    if (r == null)
                    {
                        this.WriteError(strBackError, strError);
                        num = 0f;
                        return num;
                    }
                    this.getruler(r);
                    text = "";
                    string[] array = strSheet.Split(new char[] { '|' });
                    int i = 0;
                    while (i < array.Length)
                    {
                        string text2 = array[i];
                        if (GetAppointedOpenXmlPartBySheetName(sd, text2) != null)
                        {
                            text = text2;
                            break;
                        }
                        i++;
                    }
                    // No candidate name resolved, so the check fails without touching any part.
                    if ("".Equals(text))
                    {
                        k = false;
                        break;
                    }
                    openXmlPart = GetAppointedOpenXmlPartBySheetName(sd, text);
                    // Only a WorksheetPart is accepted; a chartsheet leaves worksheetPart null and
                    // the next test breaks out as a failure.
                    if (openXmlPart is WorksheetPart)
                    {
                        worksheetPart = openXmlPart as WorksheetPart;
                    }
                    if (worksheetPart == null)
                    {
                        break;
                    }
                    worksheet = (Worksheet)this.GetWorksheetPartWorksheet(worksheetPart);
                    if (worksheet == null)
                    {
                        break;
                    }
                    enumerable = worksheet.Elements<PageSetup>();
                    // The count guard makes an empty PageSetup sequence a failure before
                    // FirstOrDefault is called.
                    if (enumerable == null || enumerable.Count<PageSetup>() < 1)
                    {
                        break;
                    }
                    pageSetup = enumerable.FirstOrDefault<PageSetup>();
                    // An absent Orientation attribute is treated as a failure, not as a match with
                    // some default value.
                    if (pageSetup == null || pageSetup.Orientation == null)
                    {
                        break;
                    }
                    OrientationValues orientation = pageSetup.Orientation.Value;
                    // Case-sensitive string comparison between the orientation's ToString result
                    // and strNew1.
                    if (orientation.ToString().Equals(this.strNew1))
                    {
                        k = true;
                    }
                }
                catch
                {
                    this.WriteError(strBackError, strError);
                    num = 0f;
                    return num;
                }
                break;
            }
            if (k)
            {
                return this.fltScor;
            }
            this.WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Passes when the first PageSetup of the chosen worksheet has no Scale, or a Scale whose
        /// text form is one of the '|'-separated values in strNew1. Only the Scale attribute is
        /// read; no FitToHeight setting is consulted.
        /// </summary>
        public float CheckAppointedWorkSheetPartPageSetupIsSetFitToHeight(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool k = false;
            string text = null;
            string[] array = null;
            string[] array2 = null;
            WorksheetPart worksheetPart = null;
            float num = 0f;
            while (true)
            {
                try
                {
                    if (r == null)
                    {
                        this.WriteError(strBackError, strError);
                        num = 0f;
                        return num;
                    }
                    this.getruler(r);
                    text = "";
                    array = strSheet.Split(new char[] { '|' });
                    // Accepted scale values; with strNew1 "100|90", a scale whose text form is
                    // "90" passes and one whose text form is "80" fails.
                    array2 = strNew1.Split(new char[] { '|' });
                    int i = 0;
                    while (i < array.Length)
                    {
                        string text2 = array[i];
                        if (GetAppointedOpenXmlPartBySheetName(sd, text2) != null)
                        {
                            text = text2;
                            break;
                        }
                        i++;
                    }
                    // Unlike the other checks, the resolved name is not tested for emptiness. The
                    // direct cast throws for a chartsheet part, which the catch turns into a 0
                    // score, while a null part fails through k.
                    worksheetPart = (WorksheetPart)GetAppointedOpenXmlPartBySheetName(sd, text);
                    if (worksheetPart == null)
                    {
                        k = false;
                        break;
                    }
                    Worksheet worksheet = (Worksheet)this.GetWorksheetPartWorksheet(worksheetPart);
                    if (worksheet == null)
                    {
                        break;
                    }
                    IEnumerable<PageSetup> enumerable = worksheet.Elements<PageSetup>();
                    if (enumerable == null || 0 >= enumerable.Count<PageSetup>())
                    {
                        break;
                    }
                    PageSetup pageSetup = enumerable.FirstOrDefault<PageSetup>();
                    if (pageSetup == null)
                    {
                        break;
                    }
                    // A missing Scale counts as a pass, so a sheet with no explicit scale
                    // satisfies the rule whatever strNew1 holds.
                    if (GetPageSetupScale(pageSetup) == null)
                    {
                        k = true;
                        break;
                    }
                    // Scale is fetched a second time here and converted to text before being
                    // compared.
                    string value = (string)ToStringValue(GetPageSetupScale(pageSetup));
                    int j = 0;
                    // The scan stops at the first exact match; if nothing matches, k stays false.
                    while (j < array2.Length)
                    {
                        string text3 = array2[j];
                        if (value.Equals(text3))
                        {
                            k = true;
                            break;
                        }
                        j++;
                    }
                }
                catch
                {
                    this.WriteError(strBackError, strError);
                    num = 0f;
                    return num;
                }
                break;
            }
            if (k)
            {
                return this.fltScor;
            }
            this.WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Compares each of the workbook's defined names with a target made of the chosen sheet
        /// name, the text of message 10886 and strNew1. Before comparing, the text of message 630
        /// is removed from the name's text. strOld holds the mode: 0 needs a name equal to the
        /// target, 1 needs one containing it, 2 needs that none contains it, and any other value
        /// fails.
        /// </summary>
        public float CheckWorkSheetPrintArea(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool k = false;
            while (true)
            {
                try
                {
                    if (r == null)
                    {
                        this.WriteError(strBackError, strError);
                        return 0f;
                    }
                    this.getruler(r);
                    string text = "";
                    string[] array = strSheet.Split(new char[] { '|' });
                    string[] array2 = array;
                    int j = 0;
                    while (j < array2.Length)
                    {
                        string text2 = array2[j];
                        if (GetAppointedOpenXmlPartBySheetName(sd, text2) != null)
                        {
                            text = text2;
                            break;
                        }
                        j++;
                    }
                    // The sheet name goes into the target string, so an unresolved name fails
                    // before the workbook is read.
                    if (text == "")
                    {
                        k = false;
                        break;
                    }
                    // Defined names belong to the workbook rather than the sheet, so the chain
                    // WorkbookPart, Workbook, DefinedNames is walked, and any missing link fails.
                    WorkbookPart workbookPart = (WorkbookPart)this.GetSpreadsheetDocumentWorkbookPart(sd);
                    if (workbookPart == null)
                    {
                        break;
                    }
                    Workbook workbook = (Workbook)this.GetWorkbookPartWorkbook(workbookPart);
                    if (workbook == null)
                    {
                        break;
                    }
                    DefinedNames definedNames = (DefinedNames)GetDefinedNames(workbook);
                    if (definedNames == null)
                    {
                        break;
                    }
                    IEnumerable<DefinedName> enumerable = definedNames.Elements<DefinedName>();
                    if (enumerable == null)
                    {
                        break;
                    }
                    // hit remembers, for mode 2, that some earlier name already contained the
                    // target.
                    bool hit = false;
                    foreach (DefinedName definedName in enumerable)
                    {
                        // A null element ends the scan, keeping whatever k holds at that point.
                        if (definedName == null)
                        {
                            break;
                        }
                        // strOld is parsed again on every pass. Non-numeric text throws and the
                        // catch scores 0, while a null strOld converts to 0, the exact-match mode.
                        int num2 = Convert.ToInt32(this.strOld);
                        switch (num2)
                        {
                            case 0:
                                // Mode 0 passes as soon as any one name, with message 630's text
                                // removed, equals the target exactly.
                                if (((string)GetElementInnerText(definedName)).Replace(Localization.Messages.GetString(630), "").Equals(text + Localization.Messages.GetString(10886) + this.strNew1))
                                {
                                    k = true;
                                }
                                break;
                            case 1:
                                // Mode 1 passes as soon as any one cleaned name contains the
                                // target.
                                if (ContainsText(((string)GetElementInnerText(definedName)).Replace(Localization.Messages.GetString(630), ""), text + Localization.Messages.GetString(10886) + this.strNew1))
                                {
                                    k = true;
                                }
                                break;
                            case 2:
                                // Once any name contains the target, hit locks k at false for the
                                // rest of the scan. For names [A, B] where only B contains it, A
                                // sets k true, then B sets hit and k false, so the check fails. If
                                // neither contains it, k ends true, while an empty DefinedNames
                                // leaves k false.
                                if (ContainsText(((string)GetElementInnerText(definedName)).Replace(Localization.Messages.GetString(630), ""), text + Localization.Messages.GetString(10886) + this.strNew1))
                                {
                                    hit = true;
                                    k = false;
                                }
                                else if (!hit)
                                {
                                    k = true;
                                }
                                break;
                        }
                    }
                }
                catch
                {
                    this.WriteError(strBackError, strError);
                    return 0f;
                }
                break;
            }
            // Shared tail: the mode result decides between returning fltScor and writing the error
            // with a 0 score.
            if (k)
            {
                return this.fltScor;
            }
            this.WriteError(strBackError, strError);
            return 0f;
        }
    }
}
