/*
 * Scores one pivot-table check. It resolves a worksheet from a list of alternative names and takes
 * the first field in the requested pivot area. It then maps that field through the pivot cache to
 * a field name and compares the name with the expected text, after running both sides through
 * NormalizeFieldName. The rule fields are read only after getruler runs. A match returns fltScor,
 * and every other path, including any exception, logs through WriteError and returns zero.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System.Windows.Forms;


namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        ////excel透视表
        ////判断指定工作表内的透视表定义字段名是否规范，必须全等（除返回数据库设置）
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float CheckAppointedSheetPivotTableDefinitionFieldsName(
          SpreadsheetDocument sd,
          Excel_ScorePoint r)
        {
            // A null score point is rejected before getruler runs, so none of the rule fields are
            // touched.
            if (r == null)
            {
                this.WriteError(strBackError, strError);
                return 0.0f;
            }
            this.getruler(r);
            bool flag = false;
            try
            {
                string str1 = "";
                // strSheet holds alternative sheet names separated by '|', and the first one
                // GetSheetByName finds wins: "Sheet1|Data" tries Sheet1, then Data. If none is
                // found, str1 stays empty and is still passed to the lookups below.
                string[] strArray = strSheet.Split('|');
                for (int index = 0; index < strArray.Length; ++index)
                {
                    string str2 = strArray[index];
                    if (GetAppointedOpenXmlPartBySheetName(sd, str2) != null)
                    {
                        str1 = str2;
                        break;
                    }
                }
                RowFields rowFields = null;
                ColumnFields columnFields = null;
                PageFields pageFields = null;
                DataFields dataFields = null;
                // strNew1 names the pivot area both for this lookup and for choosing the cast
                // below. A null element leaves flag false.
                OpenXmlCompositeElement openXmlCompositeElement = (OpenXmlCompositeElement)this.GetPivotTableElement(sd, str1, this.strNew1);
                if (openXmlCompositeElement != null)
                {
                    // The cache fields form the name table that the area's field indices point
                    // into.
                    CacheField[] cacheFieldArray = (CacheField[])this.GetPivotCacheFields(sd, str1);
                    if (cacheFieldArray != null)
                    {
                        string elementName = strNew1;
                        // strNew1 is compared with four looked-up strings, and at most one area
                        // variable is set. A cast that fails throws into the catch, and a name
                        // matching none leaves all four null.
                        if (elementName == global::StringTable.Strings.e8Z2cyNK3(3666))
                            rowFields = (RowFields)openXmlCompositeElement;
                        else if (elementName == global::StringTable.Strings.e8Z2cyNK3(3688))
                            columnFields = (ColumnFields)openXmlCompositeElement;
                        else if (elementName == global::StringTable.Strings.e8Z2cyNK3(3716))
                            pageFields = (PageFields)openXmlCompositeElement;
                        else if (elementName == global::StringTable.Strings.e8Z2cyNK3(3740))
                            dataFields = (DataFields)openXmlCompositeElement;

                        // Only the first field in the area is checked. Row and column areas share
                        // the Field element, while page and data areas have their own element
                        // types.
                        Field field = null;
                        PageField pageField = null;
                        DataField dataField = null;
                        if (rowFields != null)
                            field = rowFields.Elements<Field>().FirstOrDefault<Field>();
                        else if (columnFields != null)
                            field = columnFields.Elements<Field>().FirstOrDefault<Field>();
                        else if (pageFields != null)
                            pageField = pageFields.Elements<PageField>().FirstOrDefault<PageField>();
                        else if (dataFields != null)
                            dataField = dataFields.Elements<DataField>().FirstOrDefault<DataField>();

                        // -1 means no index was found. Data fields store an unsigned index, which
                        // is cast to int here. With three cache fields, index 2 selects the third
                        // field and index 3 is skipped by the bound check.
                        int cacheIndex = -1;
                        if (field != null && field.Index != null)
                            cacheIndex = field.Index.Value;
                        else if (pageField != null && pageField.Field != null)
                            cacheIndex = pageField.Field.Value;
                        else if (dataField != null && dataField.Field != null)
                            cacheIndex = (int)dataField.Field.Value;

                        if (cacheIndex != -1 && cacheIndex < cacheFieldArray.Length)
                        {
                            CacheField cacheField = cacheFieldArray[cacheIndex];
                            if (cacheField.Name != null)
                            {
                                string valueFieldHeader = cacheField.Name.Value;
                                // strOld picks the match mode: 0 needs equality and 6 needs
                                // containment. Any other number leaves flag false, and non-numeric
                                // text throws into the catch.
                                int mode = Convert.ToInt32(this.strOld);
                                if (mode == 0)
                                {
                                    // When strStar is non-empty, mode 0 compares against strStar
                                    // alone and ignores strNew2.
                                    if (strStar != "" && this.strStar != null)
                                    {
                                        if (NormalizeFieldName(valueFieldHeader) == NormalizeFieldName(this.strStar))
                                            flag = true;
                                    }
                                    else if (NormalizeFieldName(valueFieldHeader) == NormalizeFieldName(this.strNew2))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (mode == 6)
                                {
                                    // In mode 6 with strStar set, the header must contain both
                                    // strNew2 and strStar.
                                    if (strStar != "" && this.strStar != null)
                                    {
                                        if (NormalizeFieldName(valueFieldHeader).Contains(NormalizeFieldName(this.strNew2))
                                            && NormalizeFieldName(valueFieldHeader).Contains(NormalizeFieldName(this.strStar)))
                                            flag = true;
                                    }
                                    else if (NormalizeFieldName(valueFieldHeader).Contains(NormalizeFieldName(this.strNew2)))
                                    {
                                        flag = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the lookups or comparisons ends in the same logged error and
                // zero score.
                this.WriteError(strBackError, strError);
                return 0.0f;
            }
            // A missing sheet, area, field, name or match all arrive here with flag false.
            if (!flag)
            {
                this.WriteError(strBackError, strError);
                return 0.0f;
            }
            return this.fltScor;
        }

        /// <summary>
        /// Casts the argument to string, strips four looked-up substrings and lowercases the
        /// result, so both sides of every comparison are normalized the same way. A non-string
        /// argument throws InvalidCastException, and null throws on Replace.
        /// </summary>
        private static string NormalizeFieldName(object value)
        {
            return ((string)value)
                .Replace(global::StringTable.Strings.e8Z2cyNK3(3764), "")
                .Replace(global::StringTable.Strings.e8Z2cyNK3(3770), "")
                .Replace(global::StringTable.Strings.e8Z2cyNK3(3776), "")
                .Replace(global::StringTable.Strings.e8Z2cyNK3(3782), "")
                .ToLower();
        }
    }
}
