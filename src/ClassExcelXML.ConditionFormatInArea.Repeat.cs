/*
 * Checks whether a worksheet already holds a conditional formatting rule that matches a requested
 * rule type, operator or rank, formula text and cell range, and reports the matching rule's format
 * index or priority through an out parameter. The single method first resolves the sheet's part.
 * It then walks each conditionalFormatting block and each rule inside it, testing the rule against
 * every '|'-separated type name; a branch per rule type decides which of operate, formula and
 * ConditionsArea take part in the comparison. If no rule in the main list matches, it searches the
 * XML of the first worksheet extension as text. dxfId starts at -1 and several branches overwrite
 * it before a match is confirmed, so only the returned flag says whether its value belongs to a
 * match.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using DocumentFormat.OpenXml;
using Spreadsheet = DocumentFormat.OpenXml.Spreadsheet;
using System.Data.SqlClient;
using System.Xml.Xsl;
using System.Management;
using Microsoft.CSharp;
using ICSharpCode.SharpZipLib.Zip;
namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        #region//检查指定表是否存在指定的条件格式
        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool CheckAppointedSheetContainAppointedConditionFormat(object sd, object sheetName, out int dxfId,
          object type, object operate, object ConditionsArea, params string[] formula)
        {
            // The result is set to true by some branches without returning at once, so it is
            // carried through the loops and checked after the main scan.
            bool result = false;
            // -1 is what callers see when no rule is found or when the matching branch never reads
            // a FormatId or Priority.
            dxfId = -1;
            // The returned object is cast to OpenXmlPart, so anything that is not an OpenXmlPart
            // fails here with an InvalidCastException rather than returning false.
            OpenXmlPart openXmlPart = (OpenXmlPart)GetWorkbookPartWorksheetPart(sd, sheetName);
            // Only a WorksheetPart is examined; a null or any other kind of part skips every check
            // and the method returns false with dxfId still -1.
            if (openXmlPart is WorksheetPart)
            {
                Spreadsheet.Worksheet worksheet = ((WorksheetPart)(openXmlPart)).Worksheet;
                if (worksheet == null)
                {
                    return result;
                }
                // Only conditionalFormatting elements that are direct children of the worksheet
                // are read here; rules stored in the extension list are handled after this scan.
                IEnumerable<Spreadsheet.ConditionalFormatting> conditionalFormatting = worksheet.Elements<Spreadsheet.ConditionalFormatting>();
                if (conditionalFormatting != null)
                {
                    foreach (Spreadsheet.ConditionalFormatting r in conditionalFormatting)
                    {
                        // A block without an sqref range is skipped completely, because several
                        // branches below compare ConditionsArea with that range.
                        if (r.SequenceOfReferences != null)
                        {
                            // The counter is reset for each conditionalFormatting block and is
                            // advanced only by DuplicateValues rules. The nth DuplicateValues rule
                            // in a block is therefore compared with formula[n-1]; for example,
                            // with formula {"3","5"}, the first such rule must have FormatId 3 and
                            // the second FormatId 5.
                            int formulaIndex = 0;
                            foreach (Spreadsheet.ConditionalFormattingRule rule in r.Elements<Spreadsheet.ConditionalFormattingRule>())
                            {
                                // The type argument may list several rule types separated by '|',
                                // and a rule matches if any one of them fits; for example,
                                // "CellIs|Expression" gives two candidates.
                                string[] ary = type.ToString().Split('|');
                                for(int i=0;i< ary.Length;i++)
                                {
                                    string sttype = ary[i];
                                    // A rule without a type attribute can never match any
                                    // requested type.
                                    if (rule.Type != null)
                                    {
                                        Spreadsheet.ConditionalFormatValues value2 = rule.Type.Value;
                                        // This first test ignores case, but the branch tests below
                                        // use exact, case-sensitive names. For example,
                                        // "beginswith" passes here yet falls through to the final
                                        // operator-and-formula branch instead of the text-rule
                                        // branch.
                                        if (value2.ToString().ToLower().Equals(sttype.ToLower()))
                                        {
                                            // For the four text rules, the type name alone is
                                            // enough to match: operate, formula and the range are
                                            // not compared, and the first such rule found ends the
                                            // search.
                                            if (sttype.Equals("BeginsWith") || sttype.Equals("EndsWith") || sttype.Equals("ContainsText")
                                                || sttype.Equals("NotContainsText"))
                                            {
                                                if ((rule.FormatId) != null)
                                                {
                                                    // The cast reads the rule's dxfId attribute, which
                                                    // indexes the differential formats in the
                                                    // stylesheet.
                                                    dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                }
                                                result = true;
                                                return result;
                                            }
                                            else if(sttype.Equals("ContainsBlanks"))
                                            {
                                                // A ContainsBlanks rule records its FormatId and
                                                // marks a match, but it only leaves the loop over
                                                // type names; later rules are still scanned and can
                                                // overwrite dxfId before the result is returned.
                                                if ((rule.FormatId) != null)
                                                {
                                                    dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                }
                                                result = true;
                                                break;
                                            }
                                            else if (sttype.Equals("ContainsErrors"))
                                            {
                                                if ((rule.FormatId) != null)
                                                {
                                                    dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                }
                                                result = true;
                                                // Like ContainsBlanks, this leaves only the
                                                // type-name loop; the true result is returned after
                                                // the main scan unless a later branch resets it.
                                                break;
                                            }
                                            else if (sttype.Equals("DataBar"))
                                            {
                                                // For data bars, dxfId receives the rule priority
                                                // rather than a format index.
                                                if ((rule.Priority) != null)
                                                {
                                                    dxfId = rule.Priority.Value;
                                                }
                                                // Only the first dataBar child and its first color
                                                // element are considered.
                                                Spreadsheet.DataBar firstDataBar = (Spreadsheet.DataBar)((Spreadsheet.ConditionalFormattingRule)rule).Elements<Spreadsheet.DataBar>().FirstOrDefault();

                                                // A data bar matches only when that color's rgb
                                                // attribute text equals operate exactly, so operate
                                                // carries the ARGB hex string to look for; a missing
                                                // bar, color or rgb means no match.
                                                if (!(firstDataBar != null &&
                                                    firstDataBar.Elements<Spreadsheet.Color>().FirstOrDefault() != null &&
                                                    firstDataBar.Elements<Spreadsheet.Color>().FirstOrDefault().Rgb != null &&
                                                    ((Spreadsheet.Color)firstDataBar.Elements<Spreadsheet.Color>().FirstOrDefault()).Rgb.Value.ToString().Equals(operate.ToString())))
                                                {
                                                    // A mismatch leaves only the type-name loop, but
                                                    // dxfId already holds this rule's priority.
                                                    break;
                                                }
                                                result = true;
                                                break;
                                            }
                                            else if (sttype.Equals("DuplicateValues"))
                                            {
                                                // dxfId is written before the comparison, so a
                                                // DuplicateValues rule that fails the checks still
                                                // leaves its FormatId in the out parameter.
                                                if ((rule.FormatId) != null)
                                                {
                                                    dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                }
                                                // The index check runs first, so once formula is
                                                // used up the remaining DuplicateValues rules are
                                                // skipped and formula is never read past its end.
                                                // The counter advances only when a comparison
                                                // actually takes place.
                                                if (formulaIndex >= formula.Length || dxfId != System.Convert.ToInt32(formula[formulaIndex++]))
                                                {
                                                    continue;
                                                }
                                                else
                                                {
                                                    //判断重复类型 //judgement Repeat Format
                                                    if (rule.Rank == null)
                                                    {
                                                        // Without a rank attribute there is nothing to
                                                        // compare with operate, so the next type name is
                                                        // tried.
                                                        continue;
                                                    }
                                                    uint uniqueType = rule.Rank.Value;

                                                    // The rank is compared with operate as text, so
                                                    // operate must convert to the same digits, for
                                                    // example 1 or "1".
                                                    if (uniqueType.ToString().Equals(operate.ToString()))
                                                    {
                                                        result = true;
                                                        return result;
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }
                                                }
                                            }
                                            else if (sttype.Equals("Top10"))
                                            {
                                                // A Top10 rule without a priority is never matched.
                                                if ((rule.Priority) != null)
                                                {
                                                    // A non-empty ConditionsArea switches the test from
                                                    // the priority to a text search of the rule's XML;
                                                    // ConditionsArea itself is not compared with the
                                                    // rule's range here.
                                                    if (!ConditionsArea.Equals(""))
                                                    {
                                                        // Only formula[0] is used, split on '|' into
                                                        // alternative fragments, and the rule matches if its
                                                        // XML contains any one of them.
                                                        string[] ary2 = formula[0].Split('|');
                                                        for (int j = 0; j < ary2.Length; j++)
                                                        {
                                                            string top10 = ary2[j];
                                                            // The string from message 630 is removed from the
                                                            // rule XML and both sides are lowercased before
                                                            // ContainsText is applied.
                                                            if (ContainsText(rule.InnerXml.Replace(Localization.Messages.GetString(630), "").ToLower(), top10.ToLower()))
                                                            {
                                                                dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                                result = true;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // With an empty ConditionsArea the rule priority is
                                                        // compared with operate as text, and on a match
                                                        // dxfId returns that priority.
                                                        Int32 rank = rule.Priority.Value;
                                                        if (rank.ToString().Equals(operate.ToString()))
                                                        {
                                                            dxfId = rule.Priority.Value;
                                                            result = true;
                                                            return result;
                                                        }
                                                        // A priority mismatch clears any true result left by
                                                        // an earlier ContainsBlanks, ContainsErrors or
                                                        // DataBar match.
                                                        result = false;
                                                    }
                                                }
                                            }
                                            else if (sttype.Equals(Localization.Messages.GetString(11726)))
                                            {
                                                // This branch applies the same priority or
                                                // XML-fragment test as Top10, but to the type name
                                                // stored as message 11726.
                                                if ((rule.Priority) != null)
                                                {
                                                    if (!ConditionsArea.Equals(""))
                                                    {
                                                        string[] ary2 = formula[0].Split('|');
                                                        for (int j = 0; j < ary2.Length; j++)
                                                        {
                                                            string top10 = ary2[j];
                                                            if (ContainsText(rule.InnerXml.Replace(Localization.Messages.GetString(630), "").ToLower(), top10.ToLower()))
                                                            {
                                                                dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                                result = true;
                                                                return result;
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        Int32 rank = rule.Priority.Value;
                                                        if (rank.ToString().Equals(operate.ToString()))
                                                        {
                                                            dxfId = rule.Priority.Value;
                                                            result = true;
                                                            return result;
                                                        }
                                                        result = false;
                                                    }
                                                }
                                            }
                                            else if (sttype.Equals("Top10Bottom10"))
                                            {
                                                // The priority is tested first; a mismatch clears
                                                // the result but does not end the branch, so the
                                                // formula fragment test below still runs.
                                                if ((rule.Priority) != null)
                                                {
                                                    Int32 rank = rule.Priority.Value;
                                                    if (rank.ToString().Equals(operate.ToString()))
                                                    {
                                                        dxfId = rule.Priority.Value;
                                                        result = true;
                                                        return result;
                                                    }
                                                    result = false;
                                                }
                                                // Here every entry of formula is a fragment on its
                                                // own, with no '|' split, and the comparison keeps
                                                // the original case.
                                                string[] ary2 = formula;
                                                for (int j = 0; j < ary2.Length; j++)
                                                {
                                                    string top10 = ary2[j];
                                                    // The first fragment found in the rule XML returns
                                                    // true; dxfId keeps whatever the priority test left
                                                    // in it.
                                                    if (ContainsText(rule.InnerXml.Replace(Localization.Messages.GetString(630), ""), top10))
                                                    {
                                                        result = true;
                                                        return result;
                                                    }
                                                    result = false;
                                                    continue;
                                                }
                                            }
                                            else if (sttype.Equals("IconSet"))
                                            {
                                                // Only the first iconSet child is read; it is used
                                                // after the priority test, which does not need it.
                                                Spreadsheet.IconSet firstIconSet = (Spreadsheet.IconSet)((Spreadsheet.ConditionalFormattingRule)rule).Elements<Spreadsheet.IconSet>().FirstOrDefault();

                                                if ((rule.Priority) != null)
                                                {
                                                    // With a non-empty ConditionsArea, a priority match
                                                    // counts only if the block's sqref text equals
                                                    // ConditionsArea exactly, which requires
                                                    // ConditionsArea to be a string written the same
                                                    // way.
                                                    if (!ConditionsArea.Equals(""))
                                                    {
                                                        if (r.SequenceOfReferences.ToString().Equals(ConditionsArea))
                                                        {
                                                            Int32 rank = rule.Priority.Value;
                                                            if (rank.ToString().Equals(operate.ToString()))
                                                            {
                                                                dxfId = rule.Priority.Value;
                                                                result = true;
                                                                return result;
                                                            }
                                                        }

                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        Int32 rank = rule.Priority.Value;
                                                        if (rank.ToString().Equals(operate.ToString()))
                                                        {
                                                            dxfId = rule.Priority.Value;
                                                            result = true;
                                                            return result;
                                                        }
                                                        result = false;
                                                    }
                                                }
                                                // When the priority test fails, each formula entry
                                                // is compared with the name of the icon set's
                                                // enumerated value, such as the name of a
                                                // three-arrow set.
                                                string[] ary2 = formula;
                                                for (int j = 0; j < ary2.Length; j++)
                                                {
                                                    string iconSetType = ary2[j];
                                                    // Without an icon set or its iconSet attribute there
                                                    // is nothing to compare, so the fragment loop stops
                                                    // at once.
                                                    if (firstIconSet == null || firstIconSet.IconSetValue == null)
                                                    {
                                                        break;
                                                    }
                                                    Spreadsheet.IconSetValues value1 = firstIconSet.IconSetValue.Value;
                                                    // The comparison is case-sensitive, so formula
                                                    // entries must spell the value name exactly.
                                                    if (iconSetType.Equals(value1.ToString()))
                                                    {
                                                        result = true;
                                                        return result;
                                                    }
                                                    result = false;
                                                    continue;
                                                }
                                            }
                                            else if (sttype.Equals("DataBarNegativeFillColor"))
                                            {
                                                // This branch repeats the IconSet priority and range
                                                // test, without the fallback to icon set names.
                                                if ((rule.Priority) != null)
                                                {
                                                    if (!ConditionsArea.Equals(""))
                                                    {
                                                        if (r.SequenceOfReferences.ToString().Equals(ConditionsArea))
                                                        {
                                                            Int32 rank = rule.Priority.Value;
                                                            if (rank.ToString().Equals(operate.ToString()))
                                                            {
                                                                dxfId = rule.Priority.Value;
                                                                result = true;
                                                                return result;
                                                            }
                                                        }
                                                        result = false;
                                                    }
                                                    else
                                                    {
                                                        Int32 rank = rule.Priority.Value;
                                                        if (rank.ToString().Equals(operate.ToString()))
                                                        {
                                                            dxfId = rule.Priority.Value;
                                                            result = true;
                                                            return result;
                                                        }
                                                        result = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Every other type matches only when the rule's
                                                // operator attribute, converted to its name, equals
                                                // operate as text; a rule without an operator is
                                                // skipped for this type name.
                                                if (rule.Operator == null || !rule.Operator.Value.ToString().Equals(operate.ToString()))
                                                {
                                                    if (rule.Operator != null)
                                                    {
                                                        Spreadsheet.ConditionalFormattingOperatorValues value = rule.Operator.Value;
                                                        if (!value.ToString().Equals(operate.ToString()))
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        continue;
                                                    }

                                                }
                                                // The FormatId is recorded before the formulas are
                                                // compared, so it stays in dxfId even if the
                                                // formulas do not match.
                                                if ((rule.FormatId) != null)
                                                {
                                                    dxfId = (int)((UInt32Value)(rule.FormatId)).Value;
                                                }
                                                IEnumerable<Spreadsheet.Formula> forms = rule.Elements<Spreadsheet.Formula>();
                                                // The rule must hold exactly as many formula
                                                // elements as there are strings in formula; for
                                                // example, a between rule with two formulas needs
                                                // two strings.
                                                if (forms != null && forms.Count() == formula.Length)
                                                {
                                                    int i2 = 0;
                                                    foreach (Spreadsheet.Formula form in forms)
                                                    {
                                                        // Formulas are compared in order, each against the
                                                        // string at the same index, ignoring case; the first
                                                        // one that fails ends the comparison for this rule.
                                                        if (ContainsText(form.InnerText.ToLower(), formula[i2++].ToLower()))
                                                        {
                                                            //比较sequenceofreferences
                                                            if (i2 == formula.Length && ContainsText(r.SequenceOfReferences.ToString().ToLower(), ConditionsArea.ToString().ToLower()))
                                                            {
                                                                // A true result needs the last formula to match and
                                                                // the block's sqref to pass ContainsText with
                                                                // ConditionsArea, both lowercased.
                                                                result = true;
                                                                return result;
                                                            }
                                                        }
                                                        else
                                                        {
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
                    }
                }
                // Any true result left by the main scan is returned here, so the extension list is
                // searched only when nothing matched.
                if (result)
                {
                    return result;
                }
                // Rules that are kept in the worksheet's extension list are searched as raw XML
                // text instead of as typed elements.
                IEnumerable<Spreadsheet.WorksheetExtensionList> extensionLists = worksheet.Elements<Spreadsheet.WorksheetExtensionList>();
                if (extensionLists != null)
                {
                    // Only the first extension list and, within it, only the first extension are
                    // examined.
                    Spreadsheet.WorksheetExtensionList extensionList = extensionLists.FirstOrDefault();
                    if (extensionList != null)
                    {
                        IEnumerable<Spreadsheet.WorksheetExtension> extensions = extensionList.Elements<Spreadsheet.WorksheetExtension>();
                        if (extensions != null)
                        {
                            Spreadsheet.WorksheetExtension extension = extensions.FirstOrDefault();
                            if (extension != null)
                            {
                                // As in the rule branches, the string from message 630 is removed
                                // and the XML is lowercased, so the checks below ignore case.
                                string extensionXml = extension.InnerXml.Replace(Localization.Messages.GetString(630), "").ToLower();
                                string[] ary = type.ToString().Split('|');
                                // formula[0] is split on '|' into alternatives, the same as in the
                                // Top10 branch.
                                string[] ary2 = formula[0].Split('|');
                                for (int i = 0; i < ary.Length; i++)
                                {
                                    string sttype = ary[i];
                                    // A type name that does not occur anywhere in the extension
                                    // XML is skipped.
                                    if (!ContainsText(extensionXml, sttype.ToLower()))
                                    {
                                        continue;
                                    }
                                    for (int j = 0; j < ary2.Length; j++)
                                    {
                                        string formulaPart = ary2[j];
                                        // A match needs the type name, any one formula fragment
                                        // and the ConditionsArea text all to occur somewhere in
                                        // the same extension XML; they do not have to belong to
                                        // the same rule element.
                                        if (ContainsText(extensionXml, formulaPart.ToLower())
                                            && ContainsText(extensionXml, ConditionsArea.ToString().ToLower()))
                                        {
                                            result = true;
                                            return result;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // dxfId is not reset here, so on a false result it may still hold a value written by a
            // rule that failed a later check.
            return result;
        }
        #endregion



    }
}
