/*
 * Grades conditional formatting in two steps. CheckAppointedSheetContainAppointedConditionFormat
 * scans one sheet's conditional-formatting rules for a given type, operator and formula, and hands
 * back the matched rule's differential-format index through dxfId.
 * CheckAppointedSheetConditionalFormatingFontColor then looks that index up in the array that
 * GetDifferentialFormats builds from the styles part, and compares the font and fill colours
 * there. The colour check depends on the dxfId from the rule check, so it must be called after it;
 * a dxfId of -1 makes the lookup fail and gives false. Colours are compared as strings: six hex
 * digits, a theme index, or a pattern type name.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    /// <summary>
    /// Excelファイルをc#のOpenXml SDKを用いて扱うクラスです
    /// </summary>
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// 指定したシート内に、指定した条件付き書式が設定されているか判定
        /// </summary>
        /// <remarks>
        /// 指定した条件であるか判定する
        /// </remarks>
        /// <param name="sd">SpreadsheetDocument</param>
        /// <param name="sheetName">対象のシート名</param>
        /// <param name="dxfId">判定したルールのデザイン番号を取得、設定されていない場合は-1</param>
        /// <param name="type">条件付き書式のタイプConditionalFormatValues（例：「CellIs」 や 「Top10」 を指定する）</param>
        /// <param name="operate">条件付き書式のオペレート（例：「LessThan」 や 「Equal」 を指定する）</param>
        /// <param name="formula">検出条件で用いた数式を可変長で指定する（例：0 や A1 を指定する）、「:」で区切った場合は前後のどちらかと一致すれば合致とする</param>
        /// <returns>判定結果true/false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckAppointedSheetContainAppointedConditionFormat(SpreadsheetDocument sd, object sheetName, out int dxfId, object type, object operate, params string[] formula)
        {
            bool matchResult = false;

            // Only a WorksheetPart result is examined; a null or any other part type leaves the
            // result false and dxfId at -1.
            OpenXmlPart openXmlPart = GetAppointedOpenXmlPartBySheetName(sd, sheetName);

            Worksheet worksheet = null;
            IEnumerable<ConditionalFormatting> conditionalFormatting = null;
            // The out parameter must be assigned on every path, so -1 is set before any early exit
            // and stands for "no rule found".
            dxfId = -1;

            if (openXmlPart is WorksheetPart worksheetPart)
            {
                worksheet = worksheetPart.Worksheet;
                conditionalFormatting = worksheet.Elements<ConditionalFormatting>();
            }

            if (openXmlPart != null && worksheet != null && conditionalFormatting != null)
            {
                foreach (var item in conditionalFormatting)
                {
                    // Blocks without a cell range are skipped along with every rule inside them.
                    if (item.SequenceOfReferences != null)
                    {
                        foreach (var rule in item.Elements<ConditionalFormattingRule>())
                        {
                            if (rule.Type != null)
                            {
                                // Type is compared by its ToString name, so the caller may pass
                                // either the enum value or the matching string, such as "CellIs".
                                if (rule.Type.Value.ToString() == type.ToString())
                                {
                                    // Top10 rules match on type alone, and operator and formula
                                    // are ignored. The break leaves only this block's rule loop,
                                    // so later blocks are still scanned and can still update
                                    // dxfId.
                                    if (type.ToString() == ConditionalFormatValues.Top10.ToString())
                                    {
                                        if (rule.FormatId != null)
                                        {
                                            dxfId = (int)rule.FormatId.Value;
                                        }

                                        matchResult = true;
                                        break;
                                    }

                                    // A rule with no operator attribute is accepted whatever
                                    // operate holds.
                                    if (rule.Operator == null || (rule.Operator != null && rule.Operator.Value.ToString() == operate.ToString()))
                                    {
                                        // dxfId is taken before the formulas are checked. The
                                        // method can therefore return false while dxfId still
                                        // holds the last rule whose type and operator matched.
                                        if (rule.FormatId != null)
                                        {
                                            dxfId = (int)rule.FormatId.Value;
                                        }

                                        var formulaObject = rule.Elements<Formula>();
                                        // The number of strings passed must equal the rule's
                                        // Formula children; for example, a Between rule has two,
                                        // so two strings are needed. If both counts are zero, the
                                        // loop never runs and the result stays false.
                                        if (formulaObject != null && formula.Length == formulaObject.Count())
                                        {
                                            int index = 0;
                                            string formula1Str = "";
                                            string formula2Str = "";

                                            // Formulas are paired with the arguments by position,
                                            // and all of them must match; the first mismatch moves
                                            // on to the next rule.
                                            foreach (var f in formulaObject)
                                            {
                                                // A colon at position 0 or no colon at all means the
                                                // whole string is compared as is; only a colon
                                                // further in splits it into alternatives.
                                                if (formula[index].IndexOf(":") <= 0)
                                                {
                                                    if (f.Text != formula[index])
                                                    {
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    // For "0:A1" the colon is at index 1, giving "0"
                                                    // before it and "A1" after it; either one matching
                                                    // the formula text counts.
                                                    formula1Str = formula[index].Substring(0, formula[index].IndexOf(":"));
                                                    formula2Str = formula[index].Substring(formula[index].IndexOf(":") + 1, formula[index].Length - formula[index].IndexOf(":") - 1);

                                                    if (f.Text != formula1Str && f.Text != formula2Str)
                                                    {
                                                        break;
                                                    }
                                                }

                                                index++;
                                            }

                                            if (index > 0 && index == formula.Length)
                                            {
                                                matchResult = true;
                                                return matchResult;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Reached only when no rule matched all its formulas, or through the Top10 branch.
            return matchResult;
        }

        /// <summary>
        /// 指定したシート内の条件付き書式に、指定した色設定がされているか判定
        /// </summary>
        /// <param name="sd">SpreadsheetDocument</param>
        /// <param name="dxfId">条件付き書式設定が正しかった時のデザイン番号</param>
        /// <param name="fontColor">判定する文字色（"" の場合は、判定しない）</param>
        /// <param name="fillColor">判定する背景色（"" の場合は、判定しない）</param>
        /// <param name="campereKind">
        /// 判定方法、0:色が一致すればtrue 5:色が一致しなければtrue それ以外:判定結果を変更しない
        /// </param>
        /// <returns>判定結果true/false</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool CheckAppointedSheetConditionalFormatingFontColor(SpreadsheetDocument sd, int dxfId, object fontColor, object fillColor, int campereKind)
        {
            bool matchResult = false;

            // A null result means the workbook has no styles part or no dxfs element, and the
            // check fails.
            DifferentialFormat[] dfs = GetDifferentialFormats(sd);
            DifferentialFormat df;
            Font font;

            if (dfs == null)
            {
                return matchResult;
            }

            try
            {
                // An index outside the array, including the -1 from a failed rule search, throws
                // here and is turned into false.
                df = dfs[dxfId];
            }
            catch (Exception)
            {
                return matchResult;
            }

            if (df == null)
            {
                return matchResult;
            }

            // The as cast turns a null or non-string argument into null, which differs from "" and
            // so still enters the check.
            if ((fontColor as string) != "")
            {
                font = df.Font;
                if (font == null)
                {
                    return matchResult;
                }

                if (font.Color != null)
                {
                    try
                    {
                        //文字色と判定する文字色設定の相違を判定確認
                        string fontColorStr = "";

                        // With no RGB value the theme index is used, so theme 4 compares as "4".
                        // If Theme is also missing, reading it throws and the catch below returns
                        // false.
                        if (font.Color.Rgb == null)
                        {
                            fontColorStr = font.Color.Theme.Value.ToString();
                        }
                        else
                        {
                            // RGB is stored as ARGB hex, and the first two characters (alpha) are
                            // dropped, so "FFFF0000" compares as "FF0000".
                            fontColorStr = font.Color.Rgb.Value.Substring(2);
                        }

                        // Any campereKind other than 0 or 5 leaves matchResult unchanged.
                        switch (campereKind)
                        {
                            case 0:
                                if (fontColorStr == (fontColor as string))
                                {
                                    matchResult = true;
                                }
                                else
                                {
                                    matchResult = false;
                                }
                                break;

                            case 5:
                                if (fontColorStr != (fontColor as string))
                                {
                                    matchResult = true;
                                }
                                else
                                {
                                    matchResult = false;
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        matchResult = false;
                    }
                }
            }

            // When both colours are given, the fill is checked only if the font check passed.
            if ((fillColor as string) != "" && (matchResult || (fontColor as string) == ""))
            {
                Fill fill = df.Fill;
                // A missing fill or pattern fill skips the fill check and keeps whatever the font
                // check produced.
                if (fill != null && fill.PatternFill != null)
                {
                    try
                    {
                        //背景色と判定する背景色設定の相違を判定確認
                        string fillColorStr = "";
                        PatternFill patternFill = fill.PatternFill;

                        // Background colour is preferred: RGB first, then theme, then the
                        // foreground RGB, then the pattern type name.
                        if (patternFill.BackgroundColor != null)
                        {
                            if (patternFill.BackgroundColor.Rgb != null)
                            {
                                fillColorStr = patternFill.BackgroundColor.Rgb.Value.Substring(2);
                            }
                            else if (patternFill.BackgroundColor.Theme != null)
                            {
                                fillColorStr = patternFill.BackgroundColor.Theme.Value.ToString();
                            }
                            else if (patternFill.ForegroundColor.Rgb != null)
                            {
                                // The foreground RGB keeps all its ARGB characters, unlike the
                                // background RGB above, so the expected string must include them.
                                fillColorStr = patternFill.ForegroundColor.Rgb.Value.ToString();
                            }
                            else if (patternFill.PatternType != null)
                            {
                                fillColorStr = patternFill.PatternType.Value.ToString();
                            }
                        }
                        else
                        {
                            // If ForegroundColor is absent here, the access throws and the catch
                            // sets the result to false.
                            if (patternFill.ForegroundColor.Rgb != null)
                            {
                                fillColorStr = patternFill.ForegroundColor.Rgb.Value.ToString();
                            }
                            else if (patternFill.PatternType != null)
                            {
                                fillColorStr = patternFill.PatternType.Value.ToString();
                            }
                        }

                        switch (campereKind)
                        {
                            case 0:
                                if (fillColorStr == (fillColor as string))
                                {
                                    matchResult = true;
                                }
                                else
                                {
                                    matchResult = false;
                                }
                                break;

                            case 5:
                                if (fillColorStr != (fillColor as string))
                                {
                                    matchResult = true;
                                }
                                else
                                {
                                    matchResult = false;
                                }
                                break;
                        }
                    }
                    catch (Exception)
                    {
                        matchResult = false;
                    }
                }
            }

            // Returns false if both colour arguments were "", since neither block runs.
            return matchResult;
        }

        /// <summary>
        /// SpreadsheetDocumentオブジェクトから、DifferentialFormatの一覧を取得する
        /// </summary>
        /// <param name="sd">SpreadsheetDocument</param>
        /// <example>
        /// <code>
        /// SpreadsheetDocument sd = SpreadsheetDocument.Open(this.ExcelPath, false);
        /// DifferentialFormat[] dfs = ExcelXML.GetDifferentialFormats(sd);
        /// </code>
        /// </example>
        /// <returns>DifferentialFormatの配列</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DifferentialFormat[] GetDifferentialFormats(SpreadsheetDocument sd)
        {
            // Stays null when the workbook part, styles part, stylesheet or dxfs element is
            // missing; the caller treats null as failure.
            DifferentialFormat[] differentialFormats = null;

            WorkbookPart workbookPart = sd.WorkbookPart;
            if (workbookPart != null)
            {
                WorkbookStylesPart workbookStylesPart = workbookPart.WorkbookStylesPart;

                if (workbookStylesPart != null)
                {
                    Stylesheet stylesheet = workbookStylesPart.Stylesheet;

                    if (stylesheet != null)
                    {
                        DifferentialFormats dfs = stylesheet.DifferentialFormats;
                        if (dfs != null)
                        {
                            // The array length comes from the dxfs count attribute, not from
                            // counting the child elements.
                            differentialFormats = new DifferentialFormat[(int)dfs.Count.Value];

                            int index = 0;
                            foreach (DifferentialFormat item in dfs)
                            {
                                // Children are stored in document order, so an array index equals
                                // the dxfId that a conditional-formatting rule refers to.
                                differentialFormats[index++] = item;
                            }
                        }
                    }
                }
            }

            return differentialFormats;
        }
    }
}
