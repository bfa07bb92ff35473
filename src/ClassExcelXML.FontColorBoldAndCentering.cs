/*
 * Scores three checks on a spreadsheet document: the colours of a list of cells, whether one
 * cell's font is bold, and the worksheet's horizontal or vertical print centering. Each check
 * first calls getruler(r), which fills the shared rule fields (strSheet, strStar, strNew1 and the
 * others) that the rest of the method reads. Each then takes the first sheet from the
 * '|'-separated strSheet list that exists in the document. A passing check returns fltScor. A
 * failing check, a null rule or any exception calls WriteError and returns zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GalneRa
{
    partial class ClassExcelXML
    {

        /// <summary>
        /// Pairs each cell in the '|'-separated strStar with the entry at the same index in strNew1
        /// and strNew2, so "A1|B2" with "x|y" checks A1 against x and B2 against y. The first cell
        /// that fails CheckCellDataColorTwo ends the loop.
        /// </summary>
        public float CheckAppointedCellArrayDatasColor(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Starts true because every cell has to pass. Splitting strStar always gives at least
            // one entry, so the loop runs at least once.
            bool boolResult = true;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Must come before the try block, because every rule field read below is set here.
            getruler(r);


            try
            {
                int nArrayPosition = 0;
                int nArrayPosition2 = 0;
                string strWorkSheetPart = "";
                // For "Sheet1|Data", Data is used only when no worksheet named Sheet1 exists.
                string[] strSplit = strSheet.ToString().Split(new char[] { '|' });
                string[] strStarArray = strStar.ToString().Split(new char[] { '|' });
                string[] arNew1 = strNew1.ToString().Split(new char[] { '|' });
                string[] arNew2 = strNew2.ToString().Split(new char[] { '|' });
                string[] strCellArray = null;

                strCellArray = strSplit;
                for (int i = 0; i < strCellArray.Length; i++)
                {
                    if (GetWorksheetPartByName(sd, strCellArray[i]) != null)
                    {
                        strWorkSheetPart = strCellArray[i];
                        break;
                    }
                }

                // If no listed sheet exists, the check fails without looking at any cell.
                if (strWorkSheetPart == "")
                {
                    boolResult = false;
                }
                else
                {
                    strCellArray = strStarArray;

                    for (int m = 0; m < strCellArray.Length; m++)
                    {
                        string strCheckCell = strCellArray[m];

                        // strNew3 and strOld are the same for every cell. If strOld is not
                        // numeric, or strNew1 or strNew2 has fewer entries than strStar, an
                        // exception is thrown and the catch scores zero.
                        if (CheckCellDataColorTwo(sd, strWorkSheetPart, strCheckCell, arNew1[nArrayPosition++],
                                                  arNew2[nArrayPosition2++], ParseBool(strNew3), Convert.ToInt32(strOld)) == false)
                        {
                            boolResult = false;
                            break;
                        }
                    }
                }

            }

            catch
            {
                // Any exception from the lookups or parsing is logged and scored the same way as a
                // failed check.
                WriteError(strBackError, strError);

                return 0.0f;
            }

            if (boolResult)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            
        }

        
        /// <summary>
        /// Reads the font of the single cell named by strStar, without splitting it, on the first
        /// existing listed sheet. It then compares whether that font has a Bold element with what
        /// strNew1 asks for.
        /// </summary>
        public float CheckAppointedCellFontBold(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Starts false, so a missing sheet, a missing font or an unmatched strNew1 value all
            // fail.
            bool boolResult = false;
            DocumentFormat.OpenXml.Spreadsheet.Font classFont = null;
            int nSearch;
            string strCheckWorkSheet, strSearchWorkSheet = "";

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);


            try
            {
                string[] strSplit = strSheet.ToString().Split(new char[] { '|' });
                for (nSearch = 0; nSearch < strSplit.Length; nSearch++)
                {
                    strCheckWorkSheet = strSplit[nSearch];

                    if (GetWorksheetPartByName(sd, strCheckWorkSheet) != null)
                    {
                        strSearchWorkSheet = strCheckWorkSheet;
                        break;
                    }
                }

                if (strSearchWorkSheet != "")
                {
                    classFont = GetAppointedCellFont(sd, strSearchWorkSheet, strStar.ToString());

                    // A font without a FontName counts as a failure, even if its Bold element
                    // would match.
                    if (classFont != null && classFont.FontName != null)
                    {
                        string strBold = strNew1.ToString();

                        // When strNew1 equals message 5576, the check passes only if the Bold
                        // element is absent. When it equals message 5590, the check passes only if
                        // Bold is present. Any other value fails. Only the element's presence is
                        // tested, not its value.
                        if (strBold == Localization.Messages.GetString(5576))
                        {
                            if (classFont.Bold == null)
                            {
                                boolResult = true;
                            }
                        }
                        else if (strBold == Localization.Messages.GetString(5590))
                        {
                            if (classFont.Bold != null)
                            {
                                boolResult = true;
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


            if(boolResult)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);

                return 0.0f;
            }
        }

        /// <summary>
        /// Reads the first PrintOptions element of the first existing listed sheet and tests one
        /// centering flag against true.
        /// </summary>
        public float CheckAppointedWorkSheetPartPrintOptionsIsHorizontalCentered(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool boolResult = false;
            int nSearch;
            string strSearchWorkSheet = "";

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);

            try
            {
                string[] strSplit = strSheet.ToString().Split(new char[] { '|' });
                for (nSearch = 0; nSearch < strSplit.Length; nSearch++)
                {
                    if (GetWorksheetPartByName(sd, strSplit[nSearch]) != null)
                    {
                        strSearchWorkSheet = strSplit[nSearch];
                        break;
                    }
                }

                if (strSearchWorkSheet != "")
                {
                    // Looks up the worksheet part again by the name found in the loop above.
                    DocumentFormat.OpenXml.Packaging.WorksheetPart wp = GetWorksheetPartByName(sd, strSearchWorkSheet);
                    if (wp != null)
                    {
                        DocumentFormat.OpenXml.Spreadsheet.Worksheet wks = wp.Worksheet;
                        if (wks != null)
                        {
                            IEnumerable<DocumentFormat.OpenXml.Spreadsheet.PrintOptions> PrOpList = wks.Elements<DocumentFormat.OpenXml.Spreadsheet.PrintOptions>();

                            // Only the first PrintOptions element is examined. A sheet with none
                            // fails.
                            if (PrOpList != null && PrOpList.Count() > 0)
                            {
                                DocumentFormat.OpenXml.Spreadsheet.PrintOptions opLists = PrOpList.FirstOrDefault();

                                // If strNew1 equals message 5602, HorizontalCentered is tested.
                                // Any other value tests VerticalCentered. An attribute that is
                                // absent counts as a failure.
                                if (strNew1.ToString() == Localization.Messages.GetString(5602))
                                {
                                    if (opLists.HorizontalCentered != null)
                                    {
                                        if (opLists.HorizontalCentered.Value == true)
                                        {
                                            boolResult = true;
                                        }
                                    }
                                }
                                else
                                {
                                    if (opLists.VerticalCentered != null)
                                    {
                                        if (opLists.VerticalCentered.Value == true)
                                        {
                                            boolResult = true;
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

                return 0.0f;
            }


            // Same scoring as the other checks: full fltScor on a pass, otherwise the error is
            // logged and zero is returned.
            if (boolResult)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);

                return 0.0f;
            }
        }
    }
}
