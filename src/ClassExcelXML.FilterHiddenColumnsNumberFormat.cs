using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    /// <summary>
    /// Represents a helper class for validating Excel documents against a set of predefined rules and scoring points.
    /// </summary>
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Checks whether a table on the appointed worksheet has a dynamic auto filter of the expected type.
        /// </summary>
        /// <param name="sd">The Excel spreadsheet document.</param>
        /// <param name="r">The scoring point object.</param>
        /// <returns>The score of the point if the check passes, otherwise 0.</returns>
        private float Biaoge_AutoForamtAutoFilterScreening(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Initialize boolean check and filter value type
            bool boolCheck = false;
            DynamicFilterValues valueTypes;

            // Check for null reference
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            try
            {
                string sheetDataFinded = "";
                string[] autoFilterSheetDataArray = strSheet.ToString().Split('|');

                // Find valid sheet data
                for (int l = 0; l < autoFilterSheetDataArray.Length; l++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, autoFilterSheetDataArray[l]) != null)
                    {
                        sheetDataFinded = autoFilterSheetDataArray[l];
                        break;
                    }
                }

                if (!sheetDataFinded.Equals(""))
                {
                    // Retrieve worksheet part and tables
                    WorksheetPart worksheetPart = GetWorksheetPartByName(sd, sheetDataFinded);
                    if (worksheetPart != null)
                    {
                        IEnumerable<TableDefinitionPart> tables = worksheetPart.TableDefinitionParts;
                        if (tables != null && tables.Count() >= 1)
                        {
                            Table tbl = (Table)GetTableDefinitionTable(tables.FirstOrDefault());
                            if (tbl != null)
                            {
                                // Retrieve auto filter columns
                                IEnumerable<FilterColumn> filterColumns = ((OpenXmlElement)GetTableAutoFilter(tbl)).Elements<FilterColumn>();
                                if (filterColumns != null)
                                {
                                    foreach (var filterColumn in filterColumns)
                                    {
                                        // Check dynamic filters within each filter column
                                        IEnumerable<DynamicFilter> dynamicFilters = filterColumn.Elements<DynamicFilter>();
                                        if (dynamicFilters == null)
                                            continue;

                                        foreach (var dynamicFilter in dynamicFilters)
                                        {
                                            if (dynamicFilter == null)
                                                continue;

                                            if (dynamicFilter.Type == null)
                                                continue;

                                            valueTypes = dynamicFilter.Type.Value;
                                            if (ContainsText(valueTypes.ToString().Trim(), strNew1.ToString().Trim()))
                                            {
                                                boolCheck = true;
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

            if (!boolCheck)
            {
                // Validation failed, deduct score
                WriteError(strBackError, strError);
                return 0;
            }

            // Validation succeeded, add score
            return fltScor;
        }


        /// <summary>
        /// Checks whether the appointed columns of a worksheet have the expected hidden state.
        /// </summary>
        /// <param name="sd">The Excel spreadsheet document.</param>
        /// <param name="r">The scoring point object.</param>
        /// <returns>The score of the point if the check passes, otherwise 0.</returns>
        public float CheckAppointedWorksheetDataColmIsHidden(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Initialize boolean check and index variable
            bool boolCheck = false;
            int index = 0;
            uint bt2 = 0;
            bool[] found = null;
            bool mismatch = false;

            try
            {
                // Check for null reference
                if (r == null)
                {
                    // Validation failed, deduct score
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);

                string sheetDataFinded = "";
                string[] firstChar1Array = strSheet.ToString().Split('|');
                string[] firstChar2Array = strNew1.ToString().Split('|');
                found = new bool[firstChar2Array.Length];

                // Find valid sheet data
                for (int l = 0; l < firstChar1Array.Length; l++)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, firstChar1Array[l]) != null)
                    {
                        sheetDataFinded = firstChar1Array[l];
                        break;
                    }
                }

                if (sheetDataFinded.Equals(""))
                {
                    boolCheck = false;
                }
                else
                {
                    // Retrieve worksheet and columns
                    WorksheetPart worksheetPart = GetWorksheetPartByName(sd, sheetDataFinded);
                    if (worksheetPart != null)
                    {
                        Worksheet worksheet = worksheetPart.Worksheet;
                        if (worksheet != null)
                        {
                            IEnumerable<Columns> columnsCount = worksheet.Elements<Columns>();
                            if (columnsCount != null && columnsCount.Count() > 0)
                            {
                                // Iterate through columns
                                foreach (var itemColms in columnsCount)
                                {
                                    IEnumerable<Column> column = itemColms.Elements<Column>();
                                    if (column != null && column.Count() > 0)
                                    {
                                        foreach (var item in column)
                                        {
                                            for (index = 0; index < firstChar2Array.Length; index++)
                                            {
                                                // Check whether the appointed column lies in the column range
                                                bt2 = ((UInt32Value)GetColumnMin(item)).Value;
                                                uint appointed;
                                                if (!uint.TryParse(firstChar2Array[index], out appointed) || appointed < bt2 || appointed > (item.Max != null ? item.Max.Value : bt2))
                                                    continue;

                                                // Check the hidden property of the column
                                                if (Equals(strNew2, 0.ToString()))
                                                {
                                                    if (GetColumnHidden(item) != null && ((BooleanValue)GetColumnHidden(item)).Value)
                                                    {
                                                        boolCheck = true;
                                                        found[index] = true;
                                                    }
                                                }
                                                else if (GetColumnHidden(item) == null || !((BooleanValue)GetColumnHidden(item)).Value)
                                                {
                                                    boolCheck = true;
                                                }
                                                else
                                                {
                                                    mismatch = true;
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
                // Error Message
                WriteError(strBackError, strError);
                return 0;
            }

            if (!boolCheck || mismatch || (Equals(strNew2, 0.ToString()) && found.Contains(false)))
            {
                // Validation failed, deduct score
                WriteError(strBackError, strError);
                return 0;
            }

            // Validation succeeded, add score
            return fltScor;
        }


        /// <summary>
        /// Checks whether the appointed cells of a worksheet use the expected number format.
        /// </summary>
        /// <param name="sd">The Excel spreadsheet document.</param>
        /// <param name="r">The scoring point object.</param>
        /// <returns>The score of the point if the check passes, otherwise 0.</returns>
        public float CheckAppointedCellArrayNumberingFormat(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Initialize boolean check
            bool boolCheck = true;

            try
            {
                // Check for null reference
                if (r == null)
                {
                    // Error Message
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);

                // Declare variables for looping through worksheets and cells
                string outCellSheetData = "";
                string innerCellSheetData;
                string[] cellArraySheetData = strSheet.ToString().Split('|');

                // Loop through sheet data to find a valid sheet
                for (int l = 0; l < cellArraySheetData.Length; l++)
                {
                    innerCellSheetData = cellArraySheetData[l];
                    if (GetAppointedOpenXmlPartBySheetName(sd, innerCellSheetData) != null)
                    {
                        outCellSheetData = innerCellSheetData;
                        break;
                    }
                }

                // Check if a valid sheet is found
                if (outCellSheetData.Equals(""))
                {
                    boolCheck = false;
                }
                else
                {
                    // Split cell array into individual cells
                    strArrayCell = strNew1.ToString().Split('|');
                    string[] cellArray = (string[])strArrayCell;

                    // Loop through cell array to check the numbering format of each cell
                    for (int l = 0; l < cellArray.Length; l++)
                    {
                        string cellWrapsValue = cellArray[l];
                        if (!CheckCellNumberingFormat(sd, outCellSheetData, cellWrapsValue, strNew2, strNew3, strStar, Convert.ToInt32(strOld)))
                        {
                            boolCheck = false;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Error Message
                WriteError(strBackError, strError);
                return 0;
            }

            if (!boolCheck)
            {
                // Validation Failed, Deduct Score
                WriteError(strBackError, strError);
                return 0;
            }

            // Validation Success, Plus Score
            return fltScor;
        }
    }
}
