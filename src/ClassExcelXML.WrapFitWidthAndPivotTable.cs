/*
 * Grades parts of an xlsx workbook opened through the Open XML SDK. A static helper checks a
 * cell's wrap-text setting, and three instance methods score a sheet's page fit, its first pivot
 * table's style, and that pivot table's source. Each scoring method calls getruler(r) first and
 * then reads instance fields such as strSheet, strNew1, strNew2, strOld and fltScor, so getruler
 * must run before any of them is read. Each scoring method splits strSheet on '|' and tests the
 * first listed name that exists in the workbook. A passing check returns fltScor; a null rule, a
 * failed check or a caught exception calls WriteError(strBackError, strError) and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using  Validation=DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns true only when the named sheet's cell matches the wrap mode chosen by
        /// compareKind. An empty sheet name, a missing cell, a cell with no style index, an
        /// out-of-range style or any exception gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CheckAppointedCellWordWrap(SpreadsheetDocument sd, string sheetName, string cellIndex, bool WordWrap, int compareKind)
        // sd = xlsx
        {
            // 單元格
            Cell xcell = null;

            // 樣式索引
            UInt32 intCindex = 0;
         
            // 儲存格樣式集合
            CellFormat[] cellformats;

            // 對齊方式
            Alignment aligment;
            bool canWrap = false;
            try
            {
                // An empty sheetName ends the check with false before the workbook is touched.
                if (!sheetName.Equals(""))
                {
                    var sheets = sd.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(m => m.Name == sheetName);

                    // FirstOrDefault yields null when no sheet has this name, so reading Id throws
                    // and the empty catch turns that into false.
                    string strSheetId = sheets.FirstOrDefault().Id;

                    WorksheetPart wsp = (WorksheetPart)sd.WorkbookPart.GetPartById(strSheetId);

                    // Scans every cell in the worksheet for a reference equal to cellIndex, such
                    // as "B3", and uses the first match.
                    xcell = wsp.Worksheet.Descendants<Cell>().Where(c => c.CellReference == cellIndex).FirstOrDefault();
                    if (xcell == null)
                        return false;

                    // A cell with no StyleIndex is reported as false without looking at any
                    // CellFormat.
                    if (xcell.StyleIndex == null)
                        return false;

                    // Cell在單元格樣式集合內的索引，從0開始
                    intCindex = xcell.StyleIndex.Value;
                }
                else
                {
                    return false;
                }

                // 儲存格樣式集合搜尋
                cellformats = sd.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.ChildElements.Cast<CellFormat>().ToArray();
                // StyleIndex is a zero-based position in CellFormats. With three formats, index 3
                // fails this bound check and returns false.
                if (cellformats == null || intCindex >= cellformats.Length)
                    return false;

                aligment = cellformats[intCindex].Alignment;

                // Mode 0 passes when wrapping is left unset, meaning there is no Alignment element
                // or no WrapText attribute. Mode 1 passes only when WrapText is present and true.
                // Any other compareKind leaves canWrap false.
                if (compareKind == 0)
                {
                    if (aligment == null || aligment.WrapText == null)
                    {
                        canWrap = true;
                    }
                }
                else if (compareKind == 1)
                {
                    // 換行
                    if (aligment.WrapText.Value)
                    {
                        canWrap = true;
                    }
                } 
            }
            catch
            {
            }
            // canWrap starts false, so any exception caught above also yields false.
            return canWrap;
        }
        
        /// <summary>
        /// Passes when the first existing sheet's page setup matches the fit option named by
        /// strNew1. It compares strNew1 with the localized messages 5402 and 5408, and any other
        /// strNew1 falls to a width-and-height test.
        /// </summary>
        public float CheckAppointedWorkSheetPartPageSetupIsSetFitToWide(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool z = false;

            if (r != null)
            {
                getruler(r);
            }
            else
            {
                // A null rule is recorded as an error and scores 0 without reading the workbook.
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {
                string strWsp = "";

                // 分解出當初存入測項名稱的陣列
                string[] arr = strSheet.Split('|');

                WorksheetPart part;
                Worksheet w;
                IEnumerable<PageSetup> pgs;
                PageSetup p;
                SheetProperties s;
                Sheet sheet = null;
                int z2 = 0; // arr用的index

                // 取第一個存在的工作表
                while (z2 < arr.Length)
                {
                    // Tries names in order. With strSheet "Data|Sheet1" and only Sheet1 in the
                    // workbook, z2 moves from 0 to 1 and Sheet1 is used.
                    strWsp = arr[z2];

                    sheet = sd.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(m => m.Name == strWsp).FirstOrDefault();
                    if (sheet != null)
                        break;

                    z2 = z2 + 1;
                }

                // If no listed name exists, sheet is still null here, so reading Id throws and the
                // catch scores 0.
                part = (WorksheetPart)sd.WorkbookPart.GetPartById(sheet.Id);
                if (part != null)
                {
                    w = part.Worksheet;
                    if (w != null)
                    {
                        pgs = w.Elements<PageSetup>();
                        if (pgs != null)
                        {
                            // Only the first PageSetup element is examined. A worksheet without
                            // one leaves z false and scores 0.
                            if (System.Linq.Enumerable.Count(pgs) > 0)
                            {
                                // 取得頁面配置
                                p = (pgs).FirstOrDefault();
                                s = w.SheetProperties;

                                // This branch passes when FitToPage is true and FitToWidth is
                                // absent from the page setup.
                                if (strNew1.Equals(Localization.Messages.GetString(5402)))
                                {
                                    if (s.PageSetupProperties != null)
                                    {
                                        if (s.PageSetupProperties.FitToPage != null)
                                        {
                                            if (p.FitToWidth == null)
                                            {
                                                if (s.PageSetupProperties.FitToPage.Value == true)
                                                {
                                                    z = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else if (strNew1.Equals(Localization.Messages.GetString(5408)))
                                {
                                    // This branch passes when FitToPage is true.
                                    if (s.PageSetupProperties != null)
                                    {
                                        if (s.PageSetupProperties.FitToPage != null)
                                        {
                                            if (p.FitToHeight == null && s.PageSetupProperties.FitToPage.Value == true)
                                            {
                                                z = true;
                                            }
                                            else if (s.PageSetupProperties.FitToPage.Value == true)
                                            {
                                                z = true;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Requires FitToWidth 0 and a nonzero FitToHeight. For
                                    // example, width 0 and height 1 passes, while width 1 and
                                    // height 1 fails. A missing attribute throws and the catch
                                    // scores 0.
                                    if (p.FitToWidth.Value == 0 && p.FitToHeight.Value != 0)
                                    {
                                        z = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one from a worksheet with no SheetProperties, is
                // recorded as an error and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // z is set only by the branch that matches strNew1, so a pass returns the full fltScor
            // with no partial score.
            if (z)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        
        /// <summary>
        /// Scores the style name of the first pivot table on the first existing listed sheet,
        /// comparing it with strNew1 under the mode held in strOld.
        /// </summary>
        float CheckAppointedPivotTableChartStyle(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool z = false;

            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {
                WorksheetPart wsp;
                IEnumerable<PivotTablePart> pgps;
                string strFsp = "";
                PivotTablePart ppt;
                PivotTableDefinition pd;
                Sheet sheet = null;
                int getJ = 0;
                int compareKind;

                // 分解出當初存入測項名稱的陣列
                string[] arr = strSheet.Split('|');

                // 取第一個存在的工作表
                while (getJ < arr.Length)
                {
                    // Names are tried in order, and strFsp keeps the first one present in the
                    // workbook.
                    sheet = sd.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(m => m.Name == arr[getJ]).FirstOrDefault();
                    if (sheet != null)
                    {
                        strFsp = arr[getJ];
                        break;
                    }

                    getJ = getJ + 1;
                }

                // When no listed sheet exists, strFsp stays empty, the checks are skipped and the
                // method reaches the failure return.
                if (!strFsp.Equals(""))
                {
                    wsp = (WorksheetPart)sd.WorkbookPart.GetPartById(sheet.Id);
                    if (wsp != null)
                    {
                        pgps = wsp.PivotTableParts;

                        if (pgps != null)
                        {
                            // Only the first pivot table part of the sheet is inspected.
                            ppt = pgps.FirstOrDefault();

                            // 進入樞紐表的定義
                            if (ppt != null)
                            {
                                pd = ppt.PivotTableDefinition;

                                // A pivot table without a PivotTableStyle or style name leaves z
                                // false.
                                if (pd != null && pd.PivotTableStyle != null && pd.PivotTableStyle.Name != null)
                                {
                                    // strOld is converted to a mode number. A value
                                    // Convert.ToInt32 cannot parse throws, and the empty catch
                                    // leads to a score of 0.
                                    compareKind = Convert.ToInt32(strOld);

                                    // Mode 0 requires the style name to equal strNew1 exactly, and
                                    // mode 6 requires it to differ. Any other mode never passes.
                                    if (compareKind == 0)
                                    {
                                        if (pd.PivotTableStyle.Name.Value.Equals(strNew1))
                                        {
                                            z = true;
                                        }
                                    }
                                    else if (compareKind == 6)
                                    {
                                        if (pd.PivotTableStyle.Name.Value != strNew1)
                                        {
                                            z = true;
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
            }

            // Every failing path, including swallowed exceptions, meets here and is recorded
            // through WriteError before 0 is returned.
            if (z)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        // 檢查工作表內的樞紐表是否有設定對的設定
        float CheckAppointedPivotTable(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Checks the worksheet source of the first pivot table's cache definition on the first
            // existing listed sheet. When strNew1 is not empty it must equal the source sheet
            // name, and when strNew2 is not empty it must equal the source range.
            bool z = false;

            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {
                WorksheetPart wsp;
                IEnumerable<PivotTablePart> pgps;
                string strFsp = "";
                PivotTablePart ppt;

                PivotTableCacheDefinitionPart ptcdp;
                PivotCacheDefinition pcdef;
                CacheSource cachesource;
                WorksheetSource wsource;
                Sheet sheet = null;

                int getJ = 0;

                // 分解出當初存入測項名稱的陣列
                string[] arr = strSheet.Split('|');

                // 取第一個存在的工作表
                while (getJ < arr.Length)
                {
                    sheet = sd.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(m => m.Name == arr[getJ]).FirstOrDefault();
                    if (sheet != null)
                    {
                        strFsp = arr[getJ];
                        break;
                    }

                    getJ = getJ + 1;
                }

                if (!strFsp.Equals(""))
                {
                    wsp = (WorksheetPart)sd.WorkbookPart.GetPartById(sheet.Id);
                    if (wsp != null)
                    {
                        pgps = wsp.PivotTableParts;

                        if (pgps != null)
                        {
                            ppt = pgps.FirstOrDefault();

                            // 進入樞紐表的定義
                            if (ppt != null)
                            {
                                // Follows the chain from pivot table part to cache definition
                                // part, cache definition, cache source and worksheet source. A
                                // null at any step leaves z false.
                                ptcdp = ppt.PivotTableCacheDefinitionPart;

                                if (ptcdp != null)
                                {
                                    pcdef = ptcdp.PivotCacheDefinition;
                                    if (pcdef != null)
                                    {
                                        cachesource = pcdef.CacheSource;
                                        if (cachesource != null)
                                        {
                                            wsource = cachesource.WorksheetSource;
                                            if (wsource != null)
                                            {
                                                // 比對來源工作表
                                                if (strNew1 != "")
                                                {
                                                    // A WorksheetSource without a sheet attribute throws
                                                    // here, and the empty catch gives a score of 0.
                                                    if (wsource.Sheet.Value.Equals(strNew1))
                                                    {
                                                        z = true;
                                                    }
                                                }

                                                // 比對來源範圍
                                                if (strNew2 != "")
                                                {
                                                    // Overwrites z so that every given part must match.
                                                    // With strNew1 "Data" and strNew2 "A1:C10", a source
                                                    // on Data covering A1:C10 passes, but the same range
                                                    // on another sheet fails because z is still false.
                                                    // With strNew1 empty only the range counts, and with
                                                    // both empty z stays false.
                                                    z = wsource.Reference.Value.Equals(strNew2) && (strNew1 == "" || z);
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
            }

            // As in the other scoring methods, a pass returns fltScor and every other outcome
            // calls WriteError and returns 0.
            if (z)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
