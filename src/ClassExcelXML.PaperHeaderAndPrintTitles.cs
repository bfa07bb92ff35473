/*
 * Scores three page-layout checks on a spreadsheet opened with the Open XML SDK: the paper size of
 * a sheet, the text of its header or footer, and a workbook defined name that refers to the sheet.
 * Each method first calls getruler on the rule r and then reads the instance fields strSheet,
 * strNew1, strNew2 and fltScor. It takes the first name in the '|'-separated strSheet that
 * GetAppointedOpenXmlPartBySheetName resolves, and tests one property of that sheet or of the
 * workbook. A passing test returns fltScor. A null rule, no matching sheet, a failed test or an
 * exception calls WriteError(strBackError, strError) and returns 0. The methods don't call one
 * another.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Passes only when the paper-size code in the sheet's first PageSetup element is a key of
        /// the paperSize dictionary and that key's value equals strNew1.
        /// </summary>
        public float CheckAppointedWorkSheetPartPaperSize(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Only the final comparison sets this flag, so every early branch that finds nothing
            // leaves it false and ends in the zero-score path.
            bool IsSetAppointedPaperToWokrSheetCorrect = false;
            if (r != null)
            {
                // getruler runs before any field is read, so a null rule scores 0 without the
                // document being opened at all.
                this.getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            try
            {
                OpenXmlPart tempXmlPart = null;
                String tempSheetName = "";
                WorksheetPart temWorksheetPart = null;
                Worksheet temWorksheet = null;
                IEnumerable<PageSetup> pageSetup;
                PageSetup pageSetupProperties = null;
                uint appointedHPageBreakValue = 0;
                // With strSheet "Data|Sheet1", the loop tries "Data" first and settles on "Sheet1"
                // only if "Data" doesn't resolve to a part, so the order of names sets the
                // priority.
                string[] sheetNameArray = strSheet.ToString().Split('|');
                for (int i = 0; i < sheetNameArray.Length; i++)
                {
                    if (sheetNameArray[i] != null)
                    {
                        string value = sheetNameArray[i];
                        if (GetAppointedOpenXmlPartBySheetName(sd, value) != null)
                        {
                            tempSheetName = value;
                            break;
                        }
                    }
                }
                // If no name resolved, tempSheetName stays empty and nothing below runs, so the
                // method falls through to the zero-score return.
                if (tempSheetName != "")
                {
                    tempXmlPart = GetAppointedOpenXmlPartBySheetName(sd, tempSheetName);

                    // Get the pageSetup from the Worksheet
                    temWorksheetPart = tempXmlPart as WorksheetPart;
                    // The as-cast gives null for a chartsheet or any other part type, so such
                    // sheets never score here.
                    temWorksheet = temWorksheetPart != null ? temWorksheetPart.Worksheet : null;
                    if (temWorksheet != null)
                    {
                        pageSetup = temWorksheet.Elements<PageSetup>();
                        if (pageSetup != null)
                        {
                            // If there is one PageSetup at least, set the pageSetupProperties
                            if (pageSetup.Count() >= 1)
                            {
                                // Only the first PageSetup child of the worksheet is inspected;
                                // any later ones are ignored.
                                pageSetupProperties = pageSetup.FirstOrDefault();
                            }


                            // Get the appointed PaperSize from pageSetup
                            if (pageSetupProperties != null)
                            {
                                if (pageSetupProperties.PaperSize != null)
                                {
                                    // The paperSize attribute is optional, and when it is absent
                                    // the flag stays false and the check fails.
                                    appointedHPageBreakValue = pageSetupProperties.PaperSize.Value;

                                    // Check if the paper size is in the dictionary and matches strNew1
                                    if (paperSize.Keys.Contains(appointedHPageBreakValue))
                                    {
                                        if (paperSize[appointedHPageBreakValue] == strNew1)
                                        {
                                            IsSetAppointedPaperToWokrSheetCorrect = true;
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
                // Any exception, for example from calling ToString on a null strSheet, is reported
                // and scored as 0 instead of propagating to the caller.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (IsSetAppointedPaperToWokrSheetCorrect == true)
            {
                // Success returns the full point value; there is no partial credit.
                return this.fltScor;
            }

            WriteError(strBackError, strError);
            return 0.0f;
        }

        // function that check if the appointed header or footer existed in the first HeaderFooter of the OpenXmlPart
        public float CheckAppointedOpenXmlPartIsContainAppointedHeaderOrFooter(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // The outer try also catches exceptions thrown outside the inner handlers, such as
            // inside the final WriteError call, so the method always returns a float.
            try
            {
                bool IsAppointedOpenXmlPartContainAppointedHeaderOrFooter = false;

                try
                {
                    if (r != null)
                    {
                        this.getruler(r);
                    }
                    else
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                }
                catch
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                HeaderFooter temphf = null;
                OddHeader ohead = null;
                // Despite its name, this variable holds the odd-page footer, which is read when
                // strNew2 converts to 1.
                OddFooter head = null;
                string tempTargetScheetName = string.Empty;
                OpenXmlPart TemOpenXmlPart1 = null;
                try
                {
                    String[] sheetNameArray = strSheet.ToString().Split('|');
                    for (int i = 0; i < sheetNameArray.Length; i++)
                    {
                        if (sheetNameArray[i] != null)
                        {
                            string value = sheetNameArray[i];
                            if (GetAppointedOpenXmlPartBySheetName(sd, value) != null)
                            {
                                tempTargetScheetName = value;
                                break;
                            }
                        }
                    }
                    // Here a sheet that can't be found ends the check at once with 0.
                    if (tempTargetScheetName == string.Empty)
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                    //get OpenXmlPart from a SheetName
                    TemOpenXmlPart1 = GetAppointedOpenXmlPartBySheetName(sd, tempTargetScheetName);
                   
                    // Identify the first HeaderFooter
                    WorksheetPart tempWorksheetPart = null;
                    Worksheet tempWorksheet = null;
                    IEnumerable<HeaderFooter> tempHeadFooterCollection;
                    ChartsheetPart tempWorksheetPart1 = null;
                    Chartsheet tempWorksheet1 = null;
                    IEnumerable<HeaderFooter> tempHeadFooterCollection1;

                    // Worksheets and chartsheets can both carry a headerFooter element, so each
                    // branch takes the first HeaderFooter child of whichever kind of sheet
                    // resolved. Any other part type leaves temphf null and scores 0.
                    if (TemOpenXmlPart1 is WorksheetPart)
                    {
                        tempWorksheetPart = TemOpenXmlPart1 as WorksheetPart;

                        tempWorksheet = tempWorksheetPart.Worksheet;
                        if (tempWorksheet != null)
                        {
                            tempHeadFooterCollection = tempWorksheet.Elements<HeaderFooter>();

                            if (tempHeadFooterCollection != null)
                            {
                                if (tempHeadFooterCollection.Count() > 0)
                                {
                                    temphf = tempHeadFooterCollection.FirstOrDefault();
                                }
                            }
                        }

                    }
                    else if(TemOpenXmlPart1 is ChartsheetPart)
                    {
                        tempWorksheetPart1 = TemOpenXmlPart1 as ChartsheetPart;

                        tempWorksheet1 = tempWorksheetPart1.Chartsheet;
                        if (tempWorksheet1 != null)
                        {
                            tempHeadFooterCollection1 = tempWorksheet1.Elements<HeaderFooter>();

                            if (tempHeadFooterCollection1 != null)
                            {
                                if (tempHeadFooterCollection1.Count() > 0)
                                {
                                    temphf = tempHeadFooterCollection1.FirstOrDefault();
                                }
                            }
                        }

                    }
                    if (temphf != null)
                    {
                        // strNew2 chooses the target: 0 selects the odd header and 1 the odd
                        // footer. Any other number matches nothing, and a value that can't be
                        // converted throws and is caught below.
                        if (Convert.ToInt32(strNew2) == 0)
                        {
                            ohead = temphf.OddHeader;
                            if (ohead != null)
                            {
                                if (ohead.Text != null)
                                {
                                    // The same localized token is stripped from both the header
                                    // text and strNew1. The ordinal, case-sensitive Contains then
                                    // only needs the expected text to occur somewhere in what is
                                    // left.
                                    if (ohead.Text.Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(strNew1.ToString().Replace(Localization.Messages.e8Z2cyNK3(630), "")))
                                    {
                                        IsAppointedOpenXmlPartContainAppointedHeaderOrFooter = true;
                                    }
                                }
                            }
                        }
                        else if (Convert.ToInt32(strNew2) == 1)
                        {
                            head = temphf.OddFooter;
                            
                            if (head != null)
                            {
                                if (head.Text != null)
                                {
                                    // The footer check mirrors the header check. Even-page and
                                    // first-page headers and footers are never consulted, so text
                                    // placed only there fails.
                                    if (head.Text.Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(strNew1.ToString().Replace(Localization.Messages.e8Z2cyNK3(630), "")))
                                    {
                                        IsAppointedOpenXmlPartContainAppointedHeaderOrFooter = true;
                                    }
                                }
                            }
                        }
                    }
                }

                catch
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // Reached only when neither catch returned, so a true flag here means the chosen
                // header or footer contained the expected text.
                if (IsAppointedOpenXmlPartContainAppointedHeaderOrFooter)
                {
                    return this.fltScor;
                }
                WriteError(strBackError, strError);
                return 0.0f;
            }
            catch { WriteError(strBackError, strError); return 0.0f; }
        }

        // function that check if the PrintTitles is set in specific worksheet
        public float CheckAppointedWorksheetPartIsSetPrintTitles(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Print titles are read from the workbook's defined names, not from the worksheet, so
            // the sheet name is only used as text to search for.
            try
            {
                bool isSetAppointedWorksheetPartPrintTitles = false;
                try
                {
                    if (r != null)
                    {
                        this.getruler(r);
                    }
                    else
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }
                }
                catch
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                string tempTargetSheetName = "";
                String[] sheetNameArray = strSheet.ToString().Split('|');
                // Same first-match rule as the other checks: the earliest name in strSheet that
                // resolves to any part is used, even if a later one is the sheet that actually has
                // print titles.
                foreach (var sheetName in sheetNameArray)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, sheetName) != null)
                    {
                        tempTargetSheetName = sheetName;//当两个sheet页都有PrintTitles时，只对第一个进行检查~
                        break;
                    }
                }
                // No resolvable sheet leaves the flag false, which leads to the zero-score return
                // below.
                if (tempTargetSheetName == "")
                {
                    isSetAppointedWorksheetPartPrintTitles = false;
                }
                else
                {
                    var workBookPart = sd.WorkbookPart;
                    if (workBookPart != null)
                    {
                        var workBookPartWorkBook = workBookPart.Workbook;
                        if (workBookPartWorkBook != null)
                        {
                            var workbookWorksheetsDefinedNames = workBookPartWorkBook.DefinedNames;
                            if (workbookWorksheetsDefinedNames != null)
                            {
                                // Only direct DefinedName children of definedNames are scanned,
                                // and the loop stops at the first one that satisfies both tests.
                                var names = workbookWorksheetsDefinedNames.Elements<DefinedName>();

                                foreach (var definedName in names)
                                {
                                    if (definedName != null)
                                    {
                                        // The name comparison is exact and case-sensitive, so a
                                        // value such as _xlnm.Print_Titles in strNew1 matches only
                                        // a defined name spelled identically.
                                        if (definedName.Name != null && definedName.Name.Value == strNew1)
                                        {
                                            if (definedName.Text != null)
                                            {
                                                // The sheet name and strNew2 are joined and searched
                                                // for as a substring. With sheet "Sheet1" and
                                                // strNew2 "!$1:$1", the needle is "Sheet1!$1:$1",
                                                // which matches a defined name whose text is
                                                // "Sheet1!$1:$1" or longer text that contains it.
                                                if (definedName.Text.Contains(tempTargetSheetName + strNew2))
                                                {
                                                    isSetAppointedWorksheetPartPrintTitles = true;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                // Success returns fltScor; a missing workbook part, workbook or definedNames
                // element leaves the flag false and scores 0.
                if (isSetAppointedWorksheetPartPrintTitles)
                {
                    return this.fltScor;
                }
                WriteError(strBackError, strError);
                return 0.0f;
            }
            catch { WriteError(strBackError, strError); return 0.0f; }
        }
    }
}
