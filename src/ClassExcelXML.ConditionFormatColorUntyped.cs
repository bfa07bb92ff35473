/*
 * Checks whether a named worksheet has a conditional formatting rule of a given type, operator and
 * formula text, and whether a differential format matches given font and fill colours. The first
 * method finds the sheet part through GetAppointedOpenXmlPartBySheetName and reports, through its
 * out parameter, the FormatId of a rule it examined. That id is meant to be passed to the second
 * method, which reads the workbook's DifferentialFormats array by reflection. The second method
 * compares the font colour first and then the fill colour, each by exact text or by a
 * ClassCommonFunction match depending on campereKind.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Color = System.Drawing.Color;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 指定工作表名称适用指定格式
        /// </summary>
        /// <param name="sd">工作簿</param>
        /// <param name="sheetName">工作表名称</param>
        /// <param name="dxfId">第一个反射参数值结果</param>
        /// <param name="type">指定法则数据类型</param>
        /// <param name="operate">指定法则运算操作类型</param>
        /// <param name="formula">指定法则运算参数</param>
        private static bool CheckAppointedSheetContainAppointedConditionFormat(object sd, object sheetName,  out int dxfId, object type,
                                                      object operate, params string[] formula)
        {
            // Stays false unless a matching rule is found; any sheet name that does not resolve to
            // a WorksheetPart falls straight through to the final return.
            bool result = false;
            // -1 is the "no format found" value; passed on to the colour check, it falls outside
            // the formats array and makes that check return false.
            dxfId=-1;
            OpenXmlPart wk = GetAppointedOpenXmlPartBySheetName(sd, sheetName);
            if (wk is WorksheetPart)
            {
                Worksheet workSheet = ((WorksheetPart)wk).Worksheet;
                if (workSheet != null)
                {
                    // Each ConditionalFormatting element groups rules for one set of cell ranges;
                    // only those with a SequenceOfReferences are searched.
                    IEnumerable<ConditionalFormatting> sheetConditionalFormatting =
                        workSheet.Elements<ConditionalFormatting>();
                    if (sheetConditionalFormatting != null)
                    {
                        foreach (
                            ConditionalFormatting conditionalFormatting in sheetConditionalFormatting)
                        {
                            if (conditionalFormatting.SequenceOfReferences != null)
                            {
                                    foreach (
                                        ConditionalFormattingRule conditionalFormattingRule in
                                            conditionalFormatting.Elements<ConditionalFormattingRule>())
                                    {
                                        if (conditionalFormattingRule.Type != null)
                                        {
                                            // The rule type enum is turned into text and compared
                                            // with type through string.Equals(object), so type
                                            // must be a string with exactly the same text to
                                            // match.
                                            if (conditionalFormattingRule.Type.Value.ToString().Equals(type))
                                            {
                                                // For this special type no operator or formula is
                                                // compared: the first rule of that type is accepted
                                                // and its FormatId is captured.
                                                if (type.Equals(CommonConst.CONDITIONALFORMATTID))
                                                {
                                                    if (conditionalFormattingRule.FormatId != null)
                                                    {
                                                        dxfId=(int) conditionalFormattingRule.FormatId
                                                                                             .Value;
                                                    }
                                                    result = true;
                                                    // This break leaves only the loop over rules, so
                                                    // later ConditionalFormatting elements are still
                                                    // searched and may overwrite dxfId.
                                                    break;
                                                }
                                                // A rule without an Operator is not filtered out
                                                // here; only a rule whose operator text differs from
                                                // operate is skipped.
                                                if ((conditionalFormattingRule.Operator != null &&
                                                      !conditionalFormattingRule.Operator.Value.ToString()
                                                                                .Equals(operate.ToString())))
                                                {
                                                    continue;
                                                }
                                                // dxfId is set before the formulas are compared, so
                                                // a false result can still leave dxfId holding the
                                                // id of the last rule examined.
                                                if (conditionalFormattingRule.FormatId != null)
                                                {
                                                    dxfId = (int)conditionalFormattingRule.FormatId
                                                                                             .Value;
                                                }
                                                IEnumerable<Formula> formulas =
                                                    conditionalFormattingRule.Elements<Formula>();
                                                // Formulas are compared only when the rule has
                                                // exactly as many Formula children as strings were
                                                // passed; for example, a "between" rule with two
                                                // formulas needs two strings.
                                                if ((formulas != null && formulas.Count() == formula.Length))
                                                {
                                                    int i = 0;
                                                    // These hold the two halves of a range-style
                                                    // argument and are reset for every formula that has
                                                    // a colon.
                                                    string preString="";
                                                    string nextString="";
                                                    foreach (Formula ForXmFormula in formulas)
                                                    {
                                                        // A colon after the first character marks a range; a
                                                        // colon at position 0 is handled by the else branch
                                                        // as plain text.
                                                        if (formula[i].IndexOf(":") > 0)
                                                        {
                                                            
                                                            // For "A1:B5" the colon is at index 2, so preString
                                                            // is "A1" and nextString takes 5 - 2 - 1 = 2
                                                            // characters from index 3, giving "B5".
                                                            preString = formula[i].Substring(0,
                                                                                             formula[i].IndexOf(":"));
                                                            nextString = formula[i].Substring(formula[i].IndexOf(":") + 1,
                                                                                              formula[i].Length -
                                                                                              formula[i].IndexOf(":") -
                                                                                              1);
                                                            // Either half found in the formula text is enough,
                                                            // and the method returns at once, keeping the dxfId
                                                            // of this rule.
                                                            if (ContainsText(ForXmFormula.Text, preString))
                                                            {
                                                                result = true;
                                                                return result;
                                                            }
                                                            if (ContainsText(ForXmFormula.Text, nextString))
                                                            {
                                                                result = true;
                                                                return result;
                                                            }
                                                        }

                                                        else
                                                        {
                                                            // Without a usable colon, the whole argument string
                                                            // is checked against the formula text.
                                                            if (ContainsText(ForXmFormula.Text, formula[i]))
                                                            {
                                                                result = true;
                                                                return result;
                                                            }
                                                        }
                                                        // The index moves in step with the enumerated
                                                        // formulas; the earlier length check keeps it within
                                                        // the formula array.
                                                        i++;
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
            // True only through the special-type branch or a formula text match; no rule being
            // found gives false.
            return result;
        }
        



/// <summary>
        /// 指定工作表格式--字体颜色和背景颜色-rgb模式
        /// </summary>
        /// <param name="sd">工作簿</param>
        /// <param name="dxfId">第一个反射参数值结果</param>
        /// <param name="fontColor">字体颜色</param>
        /// <param name="fillColor">背景颜色</param>
        /// <param name="campereKind">0=与fillColor相等；5=包含</param>
        private static bool CheckAppointedSheetConditionalFormatingFontColor(object sd, int dxfId, object fontColor,
                                                          object fillColor,int campereKind)
        {
            // Ends true only if every colour check that is run succeeds; when the fill check runs,
            // its outcome replaces the font outcome.
            bool result = false;
            // The array is read by reflection from sd's DifferentialFormats property, so sd may be
            // any object exposing such a property.
            DifferentialFormat[] formats = (DifferentialFormat[])sd.GetType().InvokeMember("DifferentialFormats",
                                                                               System.Reflection.BindingFlags.
                                                                                   GetProperty
                                                                               , null, sd, null);
         
            DifferentialFormat format;
            // An index outside the array, such as the -1 default from the rule search, throws here
            // and is reported as false.
            try
            {
                format = formats[dxfId];
               
            }
            catch (Exception)
            {
                return result;
            }

            if (format != null)
            {
                // The font colour is compared only when this ClassCommonFunction check on
                // fontColor passes.
                if (ClassCommonFunction.CheckRegStringIsContainMatch(fontColor, ""))
                {
                    // A format without a Font cannot match a font colour, so the method returns
                    // false without checking the fill.
                    Font font = (Font)format.GetType().InvokeMember("Font", System.Reflection.BindingFlags.GetProperty,
                                                                  null, format, null);
                    if (font == null)
                    {
                        return result;
                    }
                    try
                    {
                        if (font.Color != null)
                        {
                            string fc = "";
                            // With no RGB value the indexed palette number is used as text, e.g.
                            // index 10 gives "10"; if Indexed is also absent the exception is
                            // caught below as false.
                            if (font.Color.Rgb == null)
                            {
                                uint indexRGB = ((UInt32Value) font.Color.Indexed.Value).Value;
                                fc = indexRGB.ToString();
                            }
                            else
                            {
                                // OpenXML RGB values are ARGB hex, so dropping the first two
                                // characters removes the alpha byte: "FFFF0000" becomes "FF0000".
                                fc = font.Color.Rgb.Value.Substring(2);
                            }
                            // Mode 5 uses the ClassCommonFunction match; mode 0 needs the exact,
                            // case-sensitive text; any other mode leaves the result false.
                            if (campereKind==5)
                            {
                                if (ClassCommonFunction.CheckRegStringIsContainMatch(fc, fontColor))
                                {
                                    result = true;
                                }
                                else
                                {
                                    result = false;
                                }
                            }
                            else if (campereKind == 0)
                            {
                                if (fc.Equals(fontColor))
                                {
                                    result = true;
                                }
                                else
                                {
                                    result= false;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure while reading the colour counts as no match.
                        result = false;
                    }
                }
                // The fill is examined only when the font comparison succeeded or fontColor equals
                // the empty string, so a font mismatch is never overridden by a fill match.
                if (ClassCommonFunction.CheckRegStringIsContainMatch(fillColor, "") && (result || (string)fontColor == ""))
                {
                    // With no Fill this block is skipped and the font result is returned
                    // unchanged.
                    if (format.GetType().InvokeMember("Fill", System.Reflection.BindingFlags.GetProperty, null,
                                                    format,
                                                    null) != null)
                    {
                        Fill fill =
                            (Fill) format.GetType().InvokeMember("Fill",
                                                                 System.Reflection.BindingFlags.
                                                                     GetProperty, null, format, null);
                        // This branch handles a PatternFill that has a BackgroundColor; the
                        // PatternFill is read again by reflection on every access.
                        if (fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null) != null && ((PatternFill)fill.GetType().InvokeMember("PatternFill",System.Reflection.BindingFlags.GetProperty,null, fill, null)).BackgroundColor != null)
                        {
                            try
                            {
                                string c = "";
                                // The text compared is taken in order from the background RGB, the
                                // background index, the foreground RGB and finally the pattern
                                // type name.
                                if (((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).BackgroundColor.Rgb == null)
                                {
                                    // An indexed background colour is compared as its palette
                                    // number text, as for the font.
                                    if (((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).BackgroundColor.Indexed != null)
                                    {
                                        uint indexRGB = ((UInt32Value)((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).BackgroundColor.Indexed.Value).Value;
                                        c = indexRGB.ToString();
                                    }
                                    else if (((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).ForegroundColor.Rgb != null)
                                    {
                                        // The foreground RGB is used only when the background has
                                        // neither an RGB value nor an index, again without its
                                        // alpha byte.
                                        c = ((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).ForegroundColor.Rgb.Value.ToString().Substring(2);
                                    }
                                    else if (((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).PatternType != null)
                                    {
                                        // With no colour at all, the enum name of the pattern type
                                        // becomes the text compared against fillColor.
                                        PatternValues pattern =
                                            ((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).PatternType.Value;
                                        c = pattern.ToString();
                                    }
                                }
                                else
                                {
                                    // The usual case: the background ARGB value with its first two
                                    // characters removed, e.g. "FF00FF00" becomes "00FF00".
                                    c =

                                        ((PatternFill)
                                         fill.GetType().InvokeMember("PatternFill",
                                                                     System.Reflection.BindingFlags.GetProperty,
                                                                     null, fill, null)).BackgroundColor.Rgb.Value.
                                            Substring(2);
                                }
                                // The fill comparison uses the same campereKind modes as the font
                                // comparison, and its result replaces the font result.
                                if (campereKind == 5)
                                {
                                    if (ClassCommonFunction.CheckRegStringIsContainMatch(c, fillColor))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else if (campereKind == 0)
                                {
                                    // Exact text equality; a fillColor that is not a string never
                                    // equals here.
                                    if (c.ToString().Equals(fillColor))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                result = false;
                            }
                        }
                        else
                        {
                            // Reached when there is no PatternFill or it has no BackgroundColor; a
                            // missing PatternFill throws on the PatternType access and ends as
                            // false.
                            try
                            {
                                string c = "";
                                // Only the pattern type name is available here; without a
                                // PatternType, c stays empty and is compared as empty text.
                                if (((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).PatternType != null)
                                {
                                    PatternValues pattern =
                                        ((PatternFill)fill.GetType().InvokeMember("PatternFill", System.Reflection.BindingFlags.GetProperty, null, fill, null)).PatternType.Value;
                                    c = pattern.ToString();
                                }
                                // Same two comparison modes applied to the pattern name.
                                if (campereKind == 5)
                                {
                                    if (ClassCommonFunction.CheckRegStringIsContainMatch(c, fillColor))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                                else if (campereKind == 0)
                                {
                                    if (c.ToString().Equals(fillColor))
                                    {
                                        result = true;
                                    }
                                    else
                                    {
                                        result = false;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any failure in this fallback path is reported as no match.
                                result = false;
                            }
                        }
                    }
                }
            }
            // If neither colour check ran, the result is still the initial false.
            return result; 
        }
}
}
