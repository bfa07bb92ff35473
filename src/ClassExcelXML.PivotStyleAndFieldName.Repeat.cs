/*
 * Scores two pivot-table checks on a spreadsheet package, each driven by a rule object and
 * returning either fltScor or 0. Both methods follow the same path. A null rule writes the error
 * and scores 0. Otherwise getruler runs first, then the first name in the pipe-separated strSheet
 * that GetSheet resolves is used. Only the first pivot table on that sheet is examined. One method
 * compares a boolean style option and the other compares a cache field name against strNew2. Any
 * exception is swallowed and falls through to the failure branch, which calls WriteError before
 * returning 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Xml.Schema;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Reads one show-option flag from the first pivot table's style on the chosen sheet and
        /// compares it with strNew2. strNew1 selects the flag: row headers, column headers, row
        /// stripes or column stripes. An unmatched selector leaves the check failing.
        /// </summary>
        private float CheckAppointedPivotTableTableStyleOptions(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // getruler must run before any of the fields strSheet, strNew1 or strNew2 are read
            // below.
            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError as string, strError as string);
                return 0;
            }
            bool err = false;
            try
            {
                string strTemp = "";
                string[] strArray = (strSheet as string).Split('|');
                WorksheetPart wsp = null;
                IEnumerable<PivotTablePart> pivotTableParts = null;
                PivotTablePart ptp = null;
                PivotTableDefinition ptd = null;
                string strItem1 = null;
                bool b = false;
                // Picks the first candidate name that GetSheet resolves. For example, strSheet
                // "A|B" with only B present makes strTemp "B".
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (GetSheet(sd, strArray[i]) != null)
                    {
                        strTemp = strArray[i];
                        break;
                    }
                }
                // If no candidate sheet resolves, err stays false, so the method ends in the
                // failure branch.
                if (strTemp == "")
                    err = false;
                else
                {
                    wsp = (WorksheetPart)GetWorksheetPart(sd, strTemp);
                    if (wsp != null)
                    {
                        pivotTableParts = wsp.PivotTableParts;
                        if (pivotTableParts != null)
                        {
                            // Only the first pivot table part is checked, even when the sheet
                            // holds several.
                            ptp = pivotTableParts.FirstOrDefault();
                            if (ptp != null)
                            {
                                ptd = (PivotTableDefinition)GetPivotTableDefinition(ptp);
                                if (ptd != null && GetPivotTableStyle(ptd) != null)
                                {
                                    strItem1 = strNew1 as string;
                                    // The four branches differ only in which flag getter they
                                    // call. Each one compares the flag with strNew2.
                                    if (strItem1 == Localization.Messages.e8Z2cyNK3(5414))
                                    {
                                        b = ((OpenXmlSimpleValue<bool>)GetShowRowHeaders(GetPivotTableStyle(ptd))).Value;
                                        // bool.ToString yields "True" or "False" and the string
                                        // comparison is case-sensitive, so strNew2 must use
                                        // exactly that casing to score.
                                        err = b.ToString() == (strNew2 as string);
                                    }
                                    else if (strItem1 == Localization.Messages.e8Z2cyNK3(5424))
                                    {
                                        b = ((OpenXmlSimpleValue<bool>)GetShowColumnHeaders(GetPivotTableStyle(ptd))).Value;
                                        err = b.ToString() == (strNew2 as string);
                                    }
                                    else if (strItem1 == Localization.Messages.e8Z2cyNK3(5434))
                                    {
                                        b = ((OpenXmlSimpleValue<bool>)GetShowRowStripes(GetPivotTableStyle(ptd))).Value;
                                        err = b.ToString() == (strNew2 as string);
                                    }
                                    else if (strItem1 == Localization.Messages.e8Z2cyNK3(5444))
                                    {
                                        b = ((OpenXmlSimpleValue<bool>)GetShowColumnStripes(GetPivotTableStyle(ptd))).Value;
                                        err = b.ToString() == (strNew2 as string);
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
            // An exception anywhere above leaves err at its last value. Here that is always false,
            // because err is only assigned at the final comparison.
            if (err)
                return (fltScor);
            else
            {
                WriteError(strBackError as string, strError as string);
                return (0);
            }
        }

        /// <summary>
        /// Finds the first field in one area of the sheet's pivot table, maps its index into the
        /// pivot cache fields and compares that cache field's name with strNew2. strNew1 names the
        /// area: row, column, page or data. strOld selects the comparison mode.
        /// </summary>
        private float CheckAppointedSheetPivotTableDefinitionFieldsName(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError as string, strError as string);
                return 0;
            }
            bool err = false;
            try
            {
                string strTemp = "";
                string[] strArray = (strSheet as string).Split('|');
                int num = -1;
                int mode = 0;
                CacheField[] cacheField1 = null;
                RowFields listA1 = null;
                ColumnFields listA2 = null;
                PageFields listA3 = null;
                DataFields listA4 = null;
                OpenXmlCompositeElement pptC = null;
                Field fltemp = null;
                PageField pf = null;
                DataField df = null;
                CacheField cf = null;
                string strItem1 = null;
                string strName = null;
                for (int i = 0; i < strArray.Length; i++)
                {
                    if (GetSheet(sd, strArray[i]) != null)
                    {
                        strTemp = strArray[i];
                        break;
                    }
                }
                if (strTemp == "")
                    err = false;
                else
                {
                    // FindPivotFieldsByName returns the field collection for the area named by
                    // strNew1. Later code casts it to the type matching that name.
                    pptC = (OpenXmlCompositeElement)FindPivotFieldsByName(sd, strTemp, strNew1);
                    if (pptC != null)
                    {
                        cacheField1 = (CacheField[])FindPivotCacheFields(sd, strTemp);
                        if (cacheField1 != null)
                        {
                            strItem1 = strNew1 as string;
                            // Exactly one list variable is set. If strNew1 matches none of the
                            // four names, all stay null, num stays -1 and the check fails.
                            if (strItem1 == Localization.Messages.e8Z2cyNK3(5454))
                                listA1 = (RowFields)pptC;
                            else if (strItem1 == Localization.Messages.e8Z2cyNK3(5476))
                                listA2 = (ColumnFields)pptC;
                            else if (strItem1 == Localization.Messages.e8Z2cyNK3(5504))
                                listA3 = (PageFields)pptC;
                            else if (strItem1 == Localization.Messages.e8Z2cyNK3(5528))
                                listA4 = (DataFields)pptC;

                            // Only the first entry of the chosen area is inspected.
                            if (listA1 != null)
                                fltemp = listA1.Elements<Field>().FirstOrDefault();
                            else if (listA2 != null)
                                fltemp = listA2.Elements<Field>().FirstOrDefault();
                            else if (listA3 != null)
                                pf = listA3.Elements<PageField>().FirstOrDefault();
                            else if (listA4 != null)
                                df = listA4.Elements<DataField>().FirstOrDefault();

                            // Row and column fields carry a signed index. A data field's index is
                            // unsigned and is cast to int, so a value above int.MaxValue would
                            // turn negative.
                            if (fltemp != null && GetFieldIndex(fltemp) != null)
                                num = ((OpenXmlSimpleValue<int>)GetFieldIndex(fltemp)).Value;
                            else if (pf != null && GetPageFieldField(pf) != null)
                                num = ((OpenXmlSimpleValue<int>)GetPageFieldField(pf)).Value;
                            else if (df != null && GetDataFieldField(df) != null)
                                num = (int)((OpenXmlSimpleValue<uint>)GetDataFieldField(df)).Value;

                            // The bound check keeps the lookup inside the cache array. For
                            // example, index 2 with three cache fields selects the third, while
                            // index 3 fails the check.
                            if (num != -1 && num < cacheField1.Length)
                            {
                                cf = cacheField1[num];
                                if (GetCacheFieldName(cf) != null)
                                {
                                    strName = (string)UnboxString(GetCacheFieldName(cf));
                                    // Mode 0 requires equality and mode 6 requires containment.
                                    // Any other mode leaves err false.
                                    mode = ConvertToInt32(strOld);
                                    if (mode == 0 || mode == 6)
                                    {
                                        // The same four substrings are removed from both names and
                                        // both are passed through NormalizeText, so they are
                                        // compared on equal terms.
                                        string strA = NormalizeText(strName
                                            .Replace(Localization.Messages.e8Z2cyNK3(5552), "")
                                            .Replace(Localization.Messages.e8Z2cyNK3(5558), "")
                                            .Replace(Localization.Messages.e8Z2cyNK3(5564), "")
                                            .Replace(Localization.Messages.e8Z2cyNK3(5570), ""));
                                        string strB = NormalizeText((strNew2 as string)
                                            .Replace(Localization.Messages.e8Z2cyNK3(5552), "")
                                            .Replace(Localization.Messages.e8Z2cyNK3(5558), "")
                                            .Replace(Localization.Messages.e8Z2cyNK3(5564), "")
                                            .Replace(Localization.Messages.e8Z2cyNK3(5570), ""));
                                        if (mode == 0)
                                            err = strA == strB;
                                        else
                                            err = ContainsText(strA, strB);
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
            // As in the style check, a failure or a swallowed exception writes the error and
            // scores 0. A match returns the full fltScor.
            if (err)
                return (fltScor);
            else
            {
                WriteError(strBackError as string, strError as string);
                return (0);
            }
        }
    }
}
