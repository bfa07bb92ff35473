/*
 * Finds a worksheet by name in an Open XML spreadsheet and tests whether it holds a conditional
 * formatting rule that matches a given type, operator, area and formula list.
 * GetAppointedOpenXmlPartBySheetName turns the name into a relationship id, trying an exact match
 * first and a substring match second, and returns the part that id points to. The checking method
 * uses that part only if it is a WorksheetPart. It then walks each ConditionalFormatting element
 * and its rules, picking a comparison branch by the type string. Only if nothing matched there
 * does it fall back to text searches in the first worksheet extension, and the out value carries a
 * FormatId or Priority from the rule it saw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 判断某一个sheet中是否含制定条件的ConditionsFormat
        /// </summary>
        /// <param name="sheetName">表名字</param>
        /// <param name="dxfId">输入为-1，如果函数返回true，存储条件格式对应的dxfId</param>
        /// <param name="type">条件格式类型</param>
        /// <param name="operate">条件运算符</param>
        /// <param name="ConditionsArea">条件格式的区域</param>
        /// <param name="formula">公式，传进来的是数组，可以传数组对象</param>
        /// <returns></returns>
        private static Boolean CheckAppointedSheetContainAppointedConditionFormat(object sd,object sheetName, out Int32 dxfId, object type, object operate, object ConditionsArea, params string[] formula)
        {
            // dxfId starts at -1 so a caller can tell that nothing was stored. Several branches
            // assign it before comparing, so a rule that later fails its match can still leave its
            // value here.
            dxfId = -1;
            Boolean result = false;
            #region 取试图
            // A null part (name not found or lookup failed) and a part of another kind both end in
            // false below.
            OpenXmlPart openXmlPart = ClassExcelXML.GetAppointedOpenXmlPartBySheetName(sd, sheetName);
            Worksheet worksheet = null;
            // The is test is false for null, so a missing part leaves worksheet null and either of
            // the two checks below catches it.
            if (openXmlPart is WorksheetPart)
            {
                worksheet = ((WorksheetPart)openXmlPart).Worksheet;
            }

            if (openXmlPart == null)
            {
                return false;
            }
            if (worksheet == null)
            {
                return false;
            }
            #endregion

            #region 取条件格式集合
            // Only direct ConditionalFormatting children of the worksheet are read here; rules
            // kept in the extension list are searched after this loop.
            IEnumerable<ConditionalFormatting> conditionalFormattingList = worksheet.Elements<ConditionalFormatting>();
            if (conditionalFormattingList == null)
            {
                return false;
            }
            #endregion

            #region 遍历判断是否符合条件
            foreach (ConditionalFormatting conditionalFormattingElement in conditionalFormattingList)
            {
                // Blocks without an sqref are skipped, so the later reads of
                // SequenceOfReferences.InnerText always see a value.
                if (conditionalFormattingElement.SequenceOfReferences == null)
                    continue;
                foreach (ConditionalFormattingRule conditionalFormattingRule in conditionalFormattingElement.Elements<ConditionalFormattingRule>())
                {
                    if (conditionalFormattingRule.Type == null)
                        continue;
                    DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatValues operateValues = conditionalFormattingRule.Type.Value;
                    // The rule's type is compared by its ToString text against type.ToString(),
                    // and each branch below is then chosen by comparing type with a resource
                    // string.
                    if (operateValues.ToString() == type.ToString())//判断条件格式类型
                    {
                        // Inside the branches, break leaves only the inner rule loop, so scanning
                        // moves on to the next ConditionalFormatting block, while return ends the
                        // whole method.
                        if (Equals(type, StringResources.Texts.GetString(9690)))
                        {
                            // This branch accepts the first rule of the matching type without
                            // looking at area, operator or formula; dxfId gets the rule's FormatId
                            // when it has one.
                            if (conditionalFormattingRule.FormatId != null)
                            {
                                dxfId = (int)conditionalFormattingRule.FormatId.Value;
                            }
                            result = true;
                            break;
                        }
                        else if (Equals(type, StringResources.Texts.GetString(3872)))
                        {
                            DocumentFormat.OpenXml.Spreadsheet.DataBar databar;
                            // Here dxfId holds the rule's Priority, not a format id. The rule
                            // matches only when the Rgb text of the first Color in its first
                            // DataBar child equals operate.ToString().
                            if (conditionalFormattingRule.Priority != null)
                            {
                                dxfId = conditionalFormattingRule.Priority.Value;
                            }
                            databar = conditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                            if (databar == null)
                                break;
                            DocumentFormat.OpenXml.Spreadsheet.Color barColor = databar.Elements<DocumentFormat.OpenXml.Spreadsheet.Color>().FirstOrDefault();
                            if (barColor == null || barColor.Rgb == null || barColor.Rgb.Value.ToString() != operate.ToString())
                                break;
                            result = true;
                            break;
                        }
                        else if (Equals(type, StringResources.Texts.GetString(9724)))
                        {
                            // formula[0] is parsed as an integer and must equal dxfId. If the rule
                            // has no FormatId, dxfId keeps -1 or a value left by an earlier rule.
                            // For example, formula {"3"} against FormatId 3 returns true with
                            // dxfId 3, and a mismatch moves on to the next rule.
                            int i = 0;
                            if (conditionalFormattingRule.FormatId != null)
                            {
                                dxfId = (int)conditionalFormattingRule.FormatId.Value;
                            }
                            if (dxfId != Convert.ToInt32(formula[i]))
                                continue;
                            result = true;
                            return result;
                        }
                        else if (Equals(type.ToString(), StringResources.Texts.GetString(9738)))
                        {
                            // With a non-empty ConditionsArea the area itself is not compared.
                            // Instead the rule's OuterXml, with the resource-630 text removed,
                            // must contain one of the formula strings, and dxfId becomes the
                            // FormatId. With an empty area the Priority text must equal operate,
                            // so operate "2" matches priority 2.
                            if (conditionalFormattingRule.Priority != null)
                            {
                                if (!Equals(ConditionsArea, ""))
                                {
                                    foreach (string form in formula)
                                    {
                                        if (conditionalFormattingRule.OuterXml.Replace(StringResources.Texts.GetString(630), "").Contains(form))
                                        {
                                            if (conditionalFormattingRule.FormatId != null)
                                                dxfId = (int)conditionalFormattingRule.FormatId.Value;
                                            result = true;
                                            return result;
                                        }
                                    }
                                }
                                else
                                {
                                    if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                    {
                                        dxfId = conditionalFormattingRule.Priority.Value;
                                        result = true;
                                        return result;
                                    }
                                    result = false;
                                }
                            }
                        }
                        else if (Equals(type.ToString(), StringResources.Texts.GetString(9766)))
                        {
                            // Matching here is the same as in the previous branch, reached by a
                            // different type string.
                            if (conditionalFormattingRule.Priority != null)
                            {
                                if (!Equals(ConditionsArea, ""))
                                {
                                    foreach (string form in formula)
                                    {
                                        if (conditionalFormattingRule.OuterXml.Replace(StringResources.Texts.GetString(630), "").Contains(form))
                                        {
                                            if (conditionalFormattingRule.FormatId != null)
                                                dxfId = (int)conditionalFormattingRule.FormatId.Value;
                                            result = true;
                                            return result;
                                        }
                                    }
                                }
                                else
                                {
                                    if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                    {
                                        dxfId = conditionalFormattingRule.Priority.Value;
                                        result = true;
                                        return result;
                                    }
                                    result = false;
                                }
                            }
                        }
                        else if (Equals(type, StringResources.Texts.GetString(3890)))
                        {
                            // The priority test sets result first, but the formula loop overrides
                            // it. Every formula string must appear in the stripped OuterXml, or
                            // false is returned at once. If all of them appear, result stays true
                            // and scanning continues, so a later rule of this type can still
                            // change it. With an empty formula array the priority outcome stands.
                            if (conditionalFormattingRule.Priority != null)
                            {
                                if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                {
                                    dxfId = conditionalFormattingRule.Priority.Value;
                                    result = true;
                                }
                                else
                                    result = false;
                            }
                            foreach (string form in formula)
                            {
                                if (conditionalFormattingRule.OuterXml.Replace(StringResources.Texts.GetString(630), "").Contains(form))
                                {
                                    result = true;
                                }
                                else
                                {
                                    result = false;
                                    return result;
                                }
                            }
                        }
                        else if (Equals(type, StringResources.Texts.GetString(9782)))
                        {
                            // When a Priority is present, a match on the priority text against
                            // operate returns true at once. With a non-empty area, the block's
                            // sqref text must also equal ConditionsArea exactly. On a mismatch
                            // result is false and the icon test runs. That test returns true
                            // when any formula equals the IconSet's IconSetValue text; otherwise
                            // scanning continues with the next rule.
                            DocumentFormat.OpenXml.Spreadsheet.IconSet icon = conditionalFormattingRule.Elements<DocumentFormat.OpenXml.Spreadsheet.IconSet>().FirstOrDefault();
                            if (conditionalFormattingRule.Priority != null)
                            {
                                if (!Equals(ConditionsArea, ""))
                                {
                                    if (Equals(conditionalFormattingElement.SequenceOfReferences.InnerText, ConditionsArea))
                                    {
                                        if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                        {
                                            dxfId = conditionalFormattingRule.Priority.Value;
                                            result = true;
                                            return result;
                                        }
                                    }
                                    result = false;
                                }
                                else
                                {
                                    if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                    {
                                        dxfId = conditionalFormattingRule.Priority.Value;
                                        result = true;
                                        return result;
                                    }
                                    result = false;
                                }
                            }
                            string iconSetText = icon == null ? null : (icon.IconSetValue == null ? IconSetValues.ThreeTrafficLights1.ToString() : icon.IconSetValue.Value.ToString());
                            foreach (string fo in formula)
                            {
                                if (fo == iconSetText)
                                {
                                    result = true;
                                    return result;
                                }
                                result = false;
                                continue;
                            }
                        }
                        else if (Equals(type, StringResources.Texts.GetString(9800)))
                        {
                            // This is the previous branch's priority test without the icon step: a
                            // mismatch leaves result false and scanning continues with the next
                            // rule.
                            if (conditionalFormattingRule.Priority != null)
                            {
                                if (!Equals(ConditionsArea, ""))
                                {
                                    if (Equals(conditionalFormattingElement.SequenceOfReferences.InnerText, ConditionsArea))
                                    {
                                        if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                        {
                                            dxfId = conditionalFormattingRule.Priority.Value;
                                            result = true;
                                            return result;
                                        }
                                    }
                                    result = false;
                                }
                                else
                                {
                                    if (conditionalFormattingRule.Priority.Value.ToString() == operate.ToString())
                                    {
                                        dxfId = conditionalFormattingRule.Priority.Value;
                                        result = true;
                                        return result;
                                    }
                                    result = false;
                                }
                            }
                        }
                        else
                        {
                            // The cast compares references, so the operator text test is skipped
                            // only when operate is the very object the Operator attribute holds.
                            // Otherwise the rule needs an Operator whose ToString text equals
                            // operate.ToString(), or the next rule is tried.
                            if (conditionalFormattingRule.Operator != operate)
                            {
                                if (conditionalFormattingRule.Operator == null)
                                    continue;
                                DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingOperatorValues operatorValue = conditionalFormattingRule.Operator.Value;
                                if (operatorValue.ToString() != operate.ToString())
                                    continue;
                            }
                            if (conditionalFormattingRule.FormatId != null)
                            {
                                dxfId = (int)conditionalFormattingRule.FormatId.Value;
                            }
                            IEnumerable<Formula> forms;
                            // The rule must have exactly as many Formula children as strings
                            // passed. Each child's text must contain the string at the same index,
                            // since i advances on every child, and once the last child matches,
                            // true is returned if the block sqref text contains ConditionsArea. For example,
                            // {"10","20"} matches children "10" and "20" on sqref "A1:A5" with
                            // area "A1:A5". An empty array never returns true here.
                            forms = conditionalFormattingRule.Elements<Formula>();
                            if (forms != null)
                            {
                                if (forms.Count<DocumentFormat.OpenXml.Spreadsheet.Formula>() == formula.Length)
                                {
                                    int i = 0;
                                    foreach (Formula f in forms)
                                    {
                                        if (f.InnerText.Contains(formula[i++].ToString()))
                                        {
                                            if (i < formula.Length)
                                                continue;
                                            if (!conditionalFormattingElement.SequenceOfReferences.InnerText.Contains(ConditionsArea.ToString()))
                                                continue;
                                            result = true;
                                            return result;
                                        }
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Only a true result left by the loop returns here. A false one, even with a dxfId
            // stored, goes on to the extension search.
            if (result)
            {
                return result;
            }
            #endregion

            #region 取扩展条件格式
            // The fallback reads only the first WorksheetExtensionList and its first
            // WorksheetExtension. It matches by plain substring search on that XML with the
            // resource-630 text removed: the type text, formula[0] and the area text must each
            // appear, though not necessarily in the same rule. This path needs at least one
            // formula entry and never sets dxfId, so dxfId keeps -1 or whatever the loop stored.
            IEnumerable<WorksheetExtensionList> worksheetExtensionLists = worksheet.Elements<WorksheetExtensionList>();
            if (worksheetExtensionLists == null)
            {
                return false;
            }
            WorksheetExtensionList worksheetExtensionList = worksheetExtensionLists.FirstOrDefault();
            if (worksheetExtensionList == null)
            {
                return false;
            }
            IEnumerable<WorksheetExtension> worksheetExtensionAll = worksheetExtensionList.Elements<WorksheetExtension>();
            if (worksheetExtensionAll == null)
            {
                return false;
            }
            WorksheetExtension worksheetExtension = worksheetExtensionAll.FirstOrDefault();
            if (worksheetExtension == null)
            {
                return false;
            }
            if (!worksheetExtension.OuterXml.Replace(StringResources.Texts.GetString(630), "").Contains(type.ToString()))
                return false;
            if (!worksheetExtension.OuterXml.Replace(StringResources.Texts.GetString(630), "").Contains(formula[0].ToString()))
                return false;
            if (!worksheetExtension.OuterXml.Replace(StringResources.Texts.GetString(630), "").Contains(ConditionsArea.ToString()))
                return false;
            result = true;
            return result;
            #endregion
        }

        /// <summary>
        /// 获取指定Sheet名的SheetWorksheetPart
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        private static OpenXmlPart GetAppointedOpenXmlPartBySheetName(object sd,object sheetName)
        {
            // The relationship id is taken from the Sheet entries returned by GetSheetArray2.
            // Neither search loop stops early, so with several matches the last one in sheet order
            // wins.
            String thisRelId = null;
            WorkbookPart workBookPart = null;
            Sheet appointedSheet;
            DocumentFormat.OpenXml.Packaging.OpenXmlPart rtn = null;
            try
            {
                // The cast expects a Sheet array or null; any other type throws, and the catch
                // below absorbs it.
                Sheet[] allSheetArr = (Sheet[])GetSheetArray2(sd);
                if (allSheetArr == null)
                    return rtn;
                // string.Empty means no match yet, and a matching sheet whose Id is null leaves it
                // empty.
                thisRelId = string.Empty;
                int i = 0;
                while (i < allSheetArr.Length)
                {
                    appointedSheet = allSheetArr[i];
                    if (appointedSheet.Name != null)
                        if (appointedSheet.Name.Value == sheetName.ToString())
                        {
                            if (appointedSheet.Id != null)
                                thisRelId = appointedSheet.Id.Value;
                        }
                    i = i + 1;

                }

                // The substring search runs only when no name matched exactly. For example,
                // sheetName "Data" with sheets "Data1" and "OldData" and no exact match resolves
                // to OldData, the later of the two.
                if (thisRelId == string.Empty)
                {
                    int k = 0;
                    while (k < allSheetArr.Length)
                    {
                        Sheet newSheet;
                        newSheet = allSheetArr[k];
                        if (newSheet.Name != null)
                        {
                            if (newSheet.Name.Value.Contains(sheetName.ToString()))
                            {
                                if (newSheet.Id != null)
                                    thisRelId = newSheet.Id.Value;
                            }
                        }
                        k = k + 1;
                    }
                }

                if (thisRelId == string.Empty)
                {
                    return rtn;
                }


                // The id is resolved through the workbook part from GetWorkbookPart. Any exception
                // from these lookups or casts is swallowed by the empty catch, so every failure
                // yields null, which the checking method turns into false.
                workBookPart = (WorkbookPart)GetWorkbookPart(sd);
                if (workBookPart != null)
                    rtn = workBookPart.GetPartById(thisRelId);
            }
            catch
            {

            }
            return rtn;
        }
    }
}
