/*
 * Scores an Excel workbook against one scoring point by checking the first table on a named
 * worksheet. Each method first rejects a null point, then calls getruler(r), and only after that
 * reads the shared fields such as strSheet, strOld, strNew1 and fltScor. Each method then picks
 * the first name in the '|'-separated strSheet that resolves to a sheet part and compares one
 * property of that sheet's first table definition part against those fields. A match returns
 * fltScor. No match, a null point or any exception calls WriteError(strBackError, strError) and
 * returns 0.
 */
using System;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;


namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Scores a table's style or range, or checks that the table is absent, depending on
        /// whether strOld equals the localized message 5320.
        /// </summary>
        private float Biaoge_AutoForamtTWO(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool isCorrect = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The fields read below are used only after this call, so it must stay ahead of the
            // try block.
            getruler(r);
            try
            {
                string sheetName = "";
                // Takes the first listed name that resolves to a part. For strSheet "Sheet1|Data"
                // where only "Data" exists, sheetName becomes "Data". If no name resolves,
                // sheetName stays "" and the point scores 0.
                string[] sheetNames = strSheet.Split('|');
                for (var index = 0; index < sheetNames.Length; index++)
                {
                    var name = sheetNames[index];
                    if (GetAppointedOpenXmlPartBySheetName(sd, name) != null)
                    {
                        sheetName = name;
                        break;
                    }
                }
                if (sheetName != "")
                {
                    var worksheetPart = GetWorksheetPartByName(sd, sheetName);
                    if (worksheetPart != null)
                    {
                        var tableParts = worksheetPart.TableDefinitionParts;
                        // Inverted mode: this passes when the sheet has no table, the first table
                        // is null, or the table's range differs from strNew2. For strNew2
                        // "A1:D10", a table at "A1:D10" scores 0 and a table at "A1:C5" scores
                        // fltScor.
                        if (strOld == Localization.Messages.e8Z2cyNK3(5320))
                        {
                            if (tableParts == null || tableParts.Count() < 1)
                            {
                                isCorrect = true;
                            }
                            else
                            {
                                // Only the first table definition part is examined; any further
                                // tables on the sheet are ignored.
                                var table = tableParts.FirstOrDefault().Table;
                                if (table == null)
                                {
                                    isCorrect = true;
                                }
                                else if (table.Reference.Value != strNew2)
                                {
                                    isCorrect = true;
                                }
                            }
                        }
                        else if (tableParts != null && tableParts.Count() >= 1)
                        {
                            var table = tableParts.FirstOrDefault().Table;
                            if (table != null)
                            {
                                var styleInfo = table.TableStyleInfo;
                                // Either a matching style name or a matching non-empty range in
                                // strNew2 is enough. The two checks are alternatives, not both
                                // required.
                                if (styleInfo != null && styleInfo.Name != null && styleInfo.Name.Value == strNew1)
                                {
                                    isCorrect = true;
                                }
                                if (strNew2 != "" && strNew2 != null && table.Reference.Value == strNew2)
                                {
                                    isCorrect = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                WriteError(strBackError, strError); return 0;
            }

            if (isCorrect)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Checks the first table's style name against strNew1, and falls back to a cell fill
        /// colour check when the style does not match.
        /// </summary>
        private float Biaoge_AutoForamt(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool isCorrect = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            try
            {
                string sheetName = "";
                string[] sheetNames = strSheet.Split('|');
                for (var index = 0; index < sheetNames.Length; index++)
                {
                    var name = sheetNames[index];
                    if (GetAppointedOpenXmlPartBySheetName(sd, name) != null)
                    {
                        sheetName = name;
                        break;
                    }
                }
                if (sheetName != "")
                {
                    var worksheetPart = GetWorksheetPartByName(sd, sheetName);
                    if (worksheetPart != null)
                    {
                        var tableParts = worksheetPart.TableDefinitionParts;
                        if (tableParts != null && tableParts.Count() >= 1)
                        {
                            var table = tableParts.FirstOrDefault().Table;
                            if (table != null)
                            {
                                var styleInfo = table.TableStyleInfo;
                                if (styleInfo != null && styleInfo.Name != null && styleInfo.Name.Value == strNew1)
                                {
                                    isCorrect = true;
                                }
                            }
                        }
                    }
                }
                // The fallback runs even when no sheet name resolved, and then passes the empty
                // sheetName through to GetAppointedCellFill.
                if (!isCorrect)
                {
                    // Reads the fill of the cell named by strNew3. Both colour tests below only
                    // pass when strOld equals the localized message 5320.
                    var fill = GetAppointedCellFill(sd, sheetName, strNew3);
                    if (fill != null && fill.PatternFill != null && fill.PatternFill.ForegroundColor != null)
                    {
                        var color = fill.PatternFill.ForegroundColor;
                        // When an Rgb value is present it decides the result and Theme is never
                        // consulted.
                        if (color.Rgb != null)
                        {
                            string rgb = color.Rgb.Value;
                            if (strOld == Localization.Messages.e8Z2cyNK3(5320) && ContainsText(rgb, strEnd))
                            {
                                isCorrect = true;
                            }
                        }
                        else if (color.Theme != null)
                        {
                            // The theme index is compared as decimal text, so theme 4 becomes "4"
                            // before being tested against strStar.
                            string theme = color.Theme.Value.ToString();
                            if (strOld == Localization.Messages.e8Z2cyNK3(5320) && ContainsText(theme, strStar))
                            {
                                isCorrect = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                WriteError(strBackError, strError); return 0;
            }

            if (isCorrect)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Passes when the first table's AutoFilter range exactly equals strNew1. For example,
        /// strNew1 "A1:C20" matches only a filter on exactly "A1:C20", not "A1:C21".
        /// </summary>
        private float Biaoge_AutoForamtAutoFilter(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool isCorrect = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            try
            {
                string sheetName = "";
                string[] sheetNames = strSheet.Split('|');
                for (var index = 0; index < sheetNames.Length; index++)
                {
                    var name = sheetNames[index];
                    if (GetAppointedOpenXmlPartBySheetName(sd, name) != null)
                    {
                        sheetName = name;
                        break;
                    }
                }
                if (sheetName != "")
                {
                    var worksheetPart = GetWorksheetPartByName(sd, sheetName);
                    if (worksheetPart != null)
                    {
                        var tableParts = worksheetPart.TableDefinitionParts;
                        if (tableParts != null && tableParts.Count() >= 1)
                        {
                            var table = tableParts.FirstOrDefault().Table;
                            if (table != null)
                            {
                                var autoFilter = table.AutoFilter;
                                // A table with no AutoFilter element, or a filter without a
                                // Reference, simply fails the check rather than throwing.
                                if (autoFilter != null && autoFilter.Reference != null && autoFilter.Reference.Value == strNew1)
                                {
                                    isCorrect = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                WriteError(strBackError, strError); return 0;
            }

            if (isCorrect)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

    }

}
