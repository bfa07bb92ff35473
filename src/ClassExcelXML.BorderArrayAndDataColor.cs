/*
 * Reads formatting from a spreadsheet package through the Open XML SDK. One helper walks the
 * workbook's styles part to collect its border definitions. The other checks a cell's font colour
 * and fill colour against expected text, using the helpers GetAppointedCellFont,
 * GetAppointedCellFill, GetColorNumber and ContainsText. Both work only on the SpreadsheetDocument
 * they are given and keep no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Follows WorkbookPart, WorkbookStylesPart, Stylesheet and Borders in turn, and returns
        /// null as soon as any link in that chain is missing.
        /// </summary>
        private static Border[] GetBorderArray(SpreadsheetDocument sd)
        {
            Border[] brdr = null;
            WorkbookPart wbPart = sd.WorkbookPart;

            if (wbPart != null)
            {
                WorkbookStylesPart stylePart = wbPart.WorkbookStylesPart;

                if (stylePart != null)
                {
                    Stylesheet stylesheet = stylePart.Stylesheet;

                    if (stylesheet != null)
                    {
                        Borders Brds = stylesheet.Borders;
                        
                        if (Brds != null)
                        {
                            IEnumerable<Border> Brdrs = Brds.Elements<Border>();

                            if (Brdrs != null)
                            {
                                // ToArray keeps document order, so an array index matches the
                                // zero-based BorderId that cell formats use to refer to a border.
                                brdr = Brdrs.ToArray();
                            }
                        }
                    }
                }
            }
            return brdr;
        }

        /// <summary>
        /// The font check runs first and the fill check second, and every non-empty condition must
        /// pass. If cellData and cellFill are both empty, the result is false. If precision is
        /// anything other than 0 or 1, no branch sets bret, so the result is false. The isDouble
        /// parameter is not read here.
        /// </summary>
        private static bool CheckAppointedCellDataColorTwo(SpreadsheetDocument sd, string sheetName, string cellIndex, string cellData, string cellFill, bool isDouble, int precision)
        {
            bool bret = false;
            try
            {
                if (cellData != null && cellData != "")
                {
                    Font ft = GetAppointedCellFont(sd, sheetName, cellIndex);
                    // An expected font colour with no font to compare against counts as a failure.
                    if (ft == null) return false;

                    if (ft.Color != null && ft.Color.Rgb != null)
                    {
                        string h = ft.Color.Rgb.Value;
                        // Precision 0 passes when ContainsText finds no match, and precision 1
                        // passes when it does. For example, with an Rgb value h and cellData
                        // "FF0000", precision 1 passes only if ContainsText(h, "FF0000") is true.
                        if (precision == 0)
                        {
                            if (!ContainsText(h, cellData)) bret = true;
                        }
                        else if (precision == 1)
                        {
                            if (ContainsText(h, cellData)) bret = true;
                        }
                    }
                    else
                    {
                        if (FindSubstringIndex(cellData, Localization.Messages.GetString(608)) > 0)
                        {
                            // This branch expects cellData as two parts joined by '^': the colour
                            // number, then the colour element's XML. Without a '^', reading
                            // strColor[1] throws, and the catch below returns false.
                            string[] strColor = cellData.Split('^');
                            uint ud = GetColorNumber(ft.Color).Value;
                            string h = ud.ToString();

                            if (precision == 0)
                            {
                                // Both sides are normalized and have resource text 630 removed
                                // before comparing. Precision 0 requires that neither part
                                // matches.
                                if (!ContainsText(ReplaceText(NormalizeText(h), Localization.Messages.GetString(630), ""), ReplaceText(NormalizeText(strColor[0]), Localization.Messages.GetString(630), ""))
                                    && !ContainsText(ReplaceText(NormalizeText(GetElementOuterXml(ft.Color)), Localization.Messages.GetString(630), ""), ReplaceText(NormalizeText(strColor[1]), Localization.Messages.GetString(630), "")))
                                {
                                    bret = true;
                                }
                            }
                            else if (precision == 1)
                            {
                                // Precision 1 requires both the number and the XML to match.
                                if (ContainsText(ReplaceText(NormalizeText(h), Localization.Messages.GetString(630), ""), ReplaceText(NormalizeText(strColor[0]), Localization.Messages.GetString(630), ""))
                                    && ContainsText(ReplaceText(NormalizeText(GetElementOuterXml(ft.Color)), Localization.Messages.GetString(630), ""), ReplaceText(NormalizeText(strColor[1]), Localization.Messages.GetString(630), "")))
                                {
                                    bret = true;
                                }
                            }
                        }
                        else if (GetColorNumber(ft.Color) != null)
                        {
                            uint ud = GetColorNumber(ft.Color).Value;
                            string h = ud.ToString();

                            if (precision == 0)
                            {
                                if (!ContainsText(h, cellData)) bret = true;
                            }
                            else if (precision == 1)
                            {
                                if (ContainsText(h, cellData)) bret = true;
                            }
                        }
                    }

                    // A failed font check ends the method before any fill check.
                    if (!bret) return false;
                }

                if (cellFill != null && cellFill != "")
                {
                    Fill fl = GetAppointedCellFill(sd, sheetName, cellIndex);
                    // With no fill, the method returns the font result, or false if no font check
                    // ran.
                    if (fl == null) return bret;
                    // Resetting bret means the fill must pass on its own merits, not inherit a
                    // passing font result.
                    bret = false;

                    if (fl.PatternFill != null && fl.PatternFill.ForegroundColor != null && fl.PatternFill.ForegroundColor.Rgb != null)
                    {
                        string h = fl.PatternFill.ForegroundColor.Rgb.Value;

                        if (precision == 0)
                        {
                            if (!ContainsText(h, cellFill)) bret = true;
                        }
                        else if (precision == 1)
                        {
                            if (ContainsText(h, cellFill)) bret = true;
                        }
                    }
                    else if (fl.PatternFill.ForegroundColor != null && GetColorNumber(fl.PatternFill.ForegroundColor) != null)
                    {
                        uint ud = GetColorNumber(fl.PatternFill.ForegroundColor).Value;
                        string h = ud.ToString();

                        if (precision == 0)
                        {
                            if (!ContainsText(h, cellFill)) bret = true;
                        }
                        else if (precision == 1)
                        {
                            if (ContainsText(h, cellFill)) bret = true;
                        }
                    }
                }
            }
            catch (System.Exception)
            {
                // Any exception during lookup or comparison counts as a failed check.
                bret = false;
            }

            return bret;
        }
    }
}
