/*
 * Scores one table-shading rule from a Word_ScorePoint against an Open XML document, returning
 * fltScor when cells in a rectangular range carry the expected shading, and otherwise reporting
 * through WriteError and returning 0. Biaoge_diwen first calls getruler(r), then parses the start
 * and end cell strings strStar and strEnd and maps the colour name in strNew1 to a code through
 * two parallel 64-entry tables. For one value of strOld it also converts strNew2 from three
 * decimal fields into a hex string. It then walks the cells row by row through GetTableCellAt,
 * reading shading either from each paragraph mark's run properties or from the cell's own
 * properties, depending on strOld. Every failure path, including any exception inside the scan,
 * ends in the same WriteError call with strBackError and strError.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Collections;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 表格底纹
        /// strRuler 格式：表格索引-起始行-列索引 - 终止行-列索引 - 背景色
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_diwen(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Once set to true it is never reset, so a single matching cell or paragraph met
            // before the scan stops is enough to award the marks.
            bool have_result = false;
            // Holds the colour code found for strNew1. It stays an empty string when no name
            // matches, and the comparisons below rely on that.
            string shadingColor;
            // getruler(r) runs before any rule field below is read. A null score point returns 0
            // without calling WriteError.
            if (r != null) getruler(r);
            else
                return 0;

            // Each bound must have exactly three dash-separated parts: table, row and column. For
            // example, strStar "1-2-1" and strEnd "1-3-2" pass, while "1-2" is rejected at once.
            string[] startCell = strStar.Split('-'), endCell = strEnd.Split('-');
            if (startCell.Length != 3 || endCell.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // The end table index may not be lower than the start one. Only the start table index
            // is used when cells are fetched.
            if (Convert.ToInt32(endCell[0]) < Convert.ToInt32(startCell[0]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The end row and the end column must each be at least the start value, so the range
            // forms a rectangle whose bounds are both included.
            if ((Convert.ToInt32(endCell[1]) < Convert.ToInt32(startCell[1])) ||
            (Convert.ToInt32(endCell[2]) < Convert.ToInt32(startCell[2])))
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // Parallel to colorNames: the entry at index i is the code used when strNew1 equals
            // the name at index i. Both arrays hold 16 rows of 4 entries, which is the 64 the
            // lookup loop assumes.
            string[] colorCodes = new string[]
            {
                StringResources.Texts.e8Z2cyNK3(32930), StringResources.Texts.e8Z2cyNK3(32946), StringResources.Texts.e8Z2cyNK3(32962), StringResources.Texts.e8Z2cyNK3(32978),
                StringResources.Texts.e8Z2cyNK3(32044), StringResources.Texts.e8Z2cyNK3(32836), StringResources.Texts.e8Z2cyNK3(32058), StringResources.Texts.e8Z2cyNK3(32078),
                StringResources.Texts.e8Z2cyNK3(32104), StringResources.Texts.e8Z2cyNK3(28298), StringResources.Texts.e8Z2cyNK3(28332), StringResources.Texts.e8Z2cyNK3(28368),
                StringResources.Texts.e8Z2cyNK3(32158), StringResources.Texts.e8Z2cyNK3(32178), StringResources.Texts.e8Z2cyNK3(28472), StringResources.Texts.e8Z2cyNK3(28498),
                StringResources.Texts.e8Z2cyNK3(29394), StringResources.Texts.e8Z2cyNK3(28540), StringResources.Texts.e8Z2cyNK3(32242), StringResources.Texts.e8Z2cyNK3(28604),
                StringResources.Texts.e8Z2cyNK3(29422), StringResources.Texts.e8Z2cyNK3(28656), StringResources.Texts.e8Z2cyNK3(32334), StringResources.Texts.e8Z2cyNK3(32366),
                StringResources.Texts.e8Z2cyNK3(28782), StringResources.Texts.e8Z2cyNK3(28820), StringResources.Texts.e8Z2cyNK3(28850), StringResources.Texts.e8Z2cyNK3(32452),
                StringResources.Texts.e8Z2cyNK3(32464), StringResources.Texts.e8Z2cyNK3(28936), StringResources.Texts.e8Z2cyNK3(28960), StringResources.Texts.e8Z2cyNK3(28986),
                StringResources.Texts.e8Z2cyNK3(29020), StringResources.Texts.e8Z2cyNK3(32526), StringResources.Texts.e8Z2cyNK3(29078), StringResources.Texts.e8Z2cyNK3(29114),
                StringResources.Texts.e8Z2cyNK3(29144), StringResources.Texts.e8Z2cyNK3(29172), StringResources.Texts.e8Z2cyNK3(32994), StringResources.Texts.e8Z2cyNK3(28640),
                StringResources.Texts.e8Z2cyNK3(33010), StringResources.Texts.e8Z2cyNK3(32820), StringResources.Texts.e8Z2cyNK3(33032), StringResources.Texts.e8Z2cyNK3(29218),
                StringResources.Texts.e8Z2cyNK3(33048), StringResources.Texts.e8Z2cyNK3(33062), StringResources.Texts.e8Z2cyNK3(33078), StringResources.Texts.e8Z2cyNK3(33094),
                StringResources.Texts.e8Z2cyNK3(33110), StringResources.Texts.e8Z2cyNK3(33126), StringResources.Texts.e8Z2cyNK3(33150), StringResources.Texts.e8Z2cyNK3(33174),
                StringResources.Texts.e8Z2cyNK3(33198), StringResources.Texts.e8Z2cyNK3(33214), StringResources.Texts.e8Z2cyNK3(33230), StringResources.Texts.e8Z2cyNK3(33254),
                StringResources.Texts.e8Z2cyNK3(33270), StringResources.Texts.e8Z2cyNK3(33286), StringResources.Texts.e8Z2cyNK3(33302), StringResources.Texts.e8Z2cyNK3(33214),
                StringResources.Texts.e8Z2cyNK3(33318), StringResources.Texts.e8Z2cyNK3(33334), StringResources.Texts.e8Z2cyNK3(33350), StringResources.Texts.e8Z2cyNK3(33366)
            };
            // Candidate names compared with the trimmed strNew1. Where a name appears more than
            // once, the lowest index wins because the lookup stops at its first match.
            string[] colorNames = new string[]
            {
                StringResources.Texts.e8Z2cyNK3(33382), StringResources.Texts.e8Z2cyNK3(33398), StringResources.Texts.e8Z2cyNK3(33414), StringResources.Texts.e8Z2cyNK3(4264),
                StringResources.Texts.e8Z2cyNK3(4136), StringResources.Texts.e8Z2cyNK3(4168), StringResources.Texts.e8Z2cyNK3(4402), StringResources.Texts.e8Z2cyNK3(29254),
                StringResources.Texts.e8Z2cyNK3(4464), StringResources.Texts.e8Z2cyNK3(4216), StringResources.Texts.e8Z2cyNK3(4446), StringResources.Texts.e8Z2cyNK3(4200),
                StringResources.Texts.e8Z2cyNK3(4428), StringResources.Texts.e8Z2cyNK3(4224), StringResources.Texts.e8Z2cyNK3(29264), StringResources.Texts.e8Z2cyNK3(4376),
                StringResources.Texts.e8Z2cyNK3(4208), StringResources.Texts.e8Z2cyNK3(29274), StringResources.Texts.e8Z2cyNK3(4332), StringResources.Texts.e8Z2cyNK3(4348),
                StringResources.Texts.e8Z2cyNK3(4298), StringResources.Texts.e8Z2cyNK3(4384), StringResources.Texts.e8Z2cyNK3(4288), StringResources.Texts.e8Z2cyNK3(4306),
                StringResources.Texts.e8Z2cyNK3(4454), StringResources.Texts.e8Z2cyNK3(29282), StringResources.Texts.e8Z2cyNK3(29292), StringResources.Texts.e8Z2cyNK3(29302),
                StringResources.Texts.e8Z2cyNK3(4472), StringResources.Texts.e8Z2cyNK3(4152), StringResources.Texts.e8Z2cyNK3(4322), StringResources.Texts.e8Z2cyNK3(4438),
                StringResources.Texts.e8Z2cyNK3(4280), StringResources.Texts.e8Z2cyNK3(4464), StringResources.Texts.e8Z2cyNK3(29312), StringResources.Texts.e8Z2cyNK3(4232),
                StringResources.Texts.e8Z2cyNK3(4144), StringResources.Texts.e8Z2cyNK3(4176), StringResources.Texts.e8Z2cyNK3(33430), StringResources.Texts.e8Z2cyNK3(33438),
                StringResources.Texts.e8Z2cyNK3(33448), StringResources.Texts.e8Z2cyNK3(32674), StringResources.Texts.e8Z2cyNK3(29322), StringResources.Texts.e8Z2cyNK3(33478),
                StringResources.Texts.e8Z2cyNK3(33506), StringResources.Texts.e8Z2cyNK3(33536), StringResources.Texts.e8Z2cyNK3(33568), StringResources.Texts.e8Z2cyNK3(33598),
                StringResources.Texts.e8Z2cyNK3(33626), StringResources.Texts.e8Z2cyNK3(33658), StringResources.Texts.e8Z2cyNK3(33690), StringResources.Texts.e8Z2cyNK3(33720),
                StringResources.Texts.e8Z2cyNK3(33746), StringResources.Texts.e8Z2cyNK3(33762), StringResources.Texts.e8Z2cyNK3(33478), StringResources.Texts.e8Z2cyNK3(33788),
                StringResources.Texts.e8Z2cyNK3(9450), StringResources.Texts.e8Z2cyNK3(33818), StringResources.Texts.e8Z2cyNK3(33848), StringResources.Texts.e8Z2cyNK3(33880),
                StringResources.Texts.e8Z2cyNK3(33902), StringResources.Texts.e8Z2cyNK3(33930), StringResources.Texts.e8Z2cyNK3(33960), StringResources.Texts.e8Z2cyNK3(33984)
            };

            //清除前后空格
            shadingColor = "";
            // Linear search over all 64 names. Comparison is exact and case-sensitive after
            // trimming strNew1.
            for (int i = 0; i < 64; i++)
            {
                if (!colorNames[i].Equals(strNew1.Trim())) continue;
                else
                {
                    // Copies the code at the same index, so the two tables must stay in step
                    // whenever one of them is edited.
                    shadingColor = colorCodes[i];
                    break;
                }
            }

            // From here on, any exception is caught below and treated as a failed check, including
            // parse errors on strNew2 and on the range bounds.
            try
            {
                if (strOld == StringResources.Texts.e8Z2cyNK3(34020))
                {
                    // Reads three 3-character decimal fields from the trimmed strNew2, at offsets
                    // 10, 7 and 4, and combines them as low + middle*256 + high*65536. For
                    // example, "255" at offset 4, "128" at offset 7 and "000" at offset 10 give
                    // 16744448. A string shorter than 13 characters, or one with non-digits in
                    // those fields, throws and lands in the catch.
                    strNew2 = (Convert.ToDouble(strNew2.Trim().Substring(10, 3)) + Convert.ToDouble(strNew2.Trim().Substring(7, 3)) * 256d + Convert.ToDouble(strNew2.Trim().Substring(4, 3)) * 65536d).ToString();
                    Convert.ToInt32(strNew2);
                    // Formats the number as lowercase hex padded to 6 digits, so 16744448 becomes
                    // "ff8000". The comparisons later upper-case it to "FF8000" before matching a
                    // Fill value.
                    string hexColor = Convert.ToString(Convert.ToInt32(strNew2), 16).PadLeft(6, '0');
                    strNew2 = hexColor;
                }

                // Set on the first missing element. It breaks the column loop and then the row
                // loop, so cells after that point are never examined.
                bool stopScan = false;
                // Walks the range row by row and then column by column. The example range above
                // visits (2,1), (2,2), (3,1) and (3,2) in table 1.
                for (int row = Convert.ToInt32(startCell[1]); row <= Convert.ToInt32(endCell[1]); row++)
                {
                    for (int col = Convert.ToInt32(startCell[2]); col <= Convert.ToInt32(endCell[2]); col++)
                    {
                        // The as cast turns any result that is not a TableCell into null, which is
                        // then handled like a missing cell.
                        TableCell cell = GetTableCellAt(wd, Convert.ToInt32(startCell[0]), row, col) as TableCell;
                        if (cell == null || cell.TableCellProperties == null)
                        {
                            stopScan = true;
                            break;
                        }
                        // In this mode the shading is read from the run properties of each
                        // paragraph mark inside the cell, not from the cell's own tcPr shading.
                        if (strOld == StringResources.Texts.e8Z2cyNK3(29476))
                        {
                            IEnumerable<Paragraph> paragraphs = cell.Elements<Paragraph>();
                            if (paragraphs.Count() > 0)
                                foreach (var paragraph in paragraphs)
                                {
                                    // Only the first ParagraphMarkRunProperties and the first
                                    // Shading inside it are used. Paragraphs lacking either are
                                    // skipped without stopping the scan.
                                    if (paragraph.ParagraphProperties == null)
                                        continue;
                                    IEnumerable<ParagraphMarkRunProperties> markRunProperties = paragraph.ParagraphProperties.Elements<ParagraphMarkRunProperties>();
                                    if (markRunProperties.Count() <= 0)
                                        continue;
                                    IEnumerable<Shading> shadings = markRunProperties.FirstOrDefault().Elements<Shading>();
                                    if (shadings.Count() <= 0)
                                        continue;
                                    Shading o_shading = shadings.FirstOrDefault();
                                    // This path needs a fill. A shading without one stops the
                                    // whole scan, and a missing theme fill is read as null.
                                    if (o_shading == null || o_shading.Fill == null)
                                    {
                                        stopScan = true;
                                        break;
                                    }
                                    string o_color = o_shading.Fill.Value;
                                    string n_color = o_shading.ThemeFill?.Value.ToString();
                                    // With no strNew3, only the fill is compared: against strNew2
                                    // upper-cased when it is given, otherwise against the colour
                                    // looked up from strNew1.
                                    if (strNew3 == null || strNew3 == "")
                                    {
                                        if (strNew2 == null || strNew2 == "")
                                        {
                                            if (o_color == shadingColor) have_result = true;
                                        }
                                        else
                                        {
                                            if (o_color == strNew2.ToUpper()) have_result = true;
                                        }
                                    }
                                    else
                                    {
                                        // With strNew3 given, the theme fill must equal it. The
                                        // fill must also match strNew2 or the looked-up colour,
                                        // and it is not checked when neither of those is
                                        // available.
                                        if (strNew2 == null || strNew2 == "")
                                        {
                                            if (shadingColor != "")
                                            {
                                                if (o_color == shadingColor && n_color == strNew3)
                                                    have_result = true;
                                            }
                                            else
                                            {
                                                if (n_color == strNew3)
                                                    have_result = true;
                                            }
                                        }
                                        else
                                        {
                                            if (o_color == strNew2.ToUpper() && n_color == strNew3)
                                                have_result = true;
                                        }
                                    }
                                }
                            // Leaves the column loop after a paragraph stop. The row loop then
                            // sees the same flag and ends.
                            if (stopScan)
                                break;
                        }
                        else
                        {
                            // Cell-level shading. Each cell in the range must have a shading with
                            // a fill, or the scan stops at that cell.
                            Shading cellShading = cell.TableCellProperties.Shading;
                            if (cellShading == null || cellShading.Fill == null)
                            {
                                stopScan = true;
                                break;
                            }
                            string o_color = cellShading.Fill.Value;
                            // Uses the theme fill when one is present, and otherwise falls back to
                            // the shading pattern in Val. This value is then compared with
                            // strNew3.
                            string n_color = "";
                            if (cellShading.ThemeFill == null)
                                n_color = cellShading.Val.Value.ToString();
                            else
                                n_color = cellShading.ThemeFill.Value.ToString();
                            // Same fill-only rule as the paragraph path: strNew2 upper-cased takes
                            // precedence over the colour looked up from strNew1.
                            if (strNew3 == null || strNew3 == "")
                            {
                                if (strNew2 == null || strNew2 == "")
                                {
                                    if (o_color == shadingColor) have_result = true;
                                }
                                else
                                {
                                    if (o_color == strNew2.ToUpper()) have_result = true;
                                }
                            }
                            else
                            {
                                if (strNew2 == null || strNew2 == "")
                                {
                                    // When strNew3 contains this marker text, it is compared with
                                    // the shading pattern in Val rather than with n_color, and the
                                    // colour may match either the fill or the pattern Color.
                                    if (strNew3.Contains(StringResources.Texts.e8Z2cyNK3(34030)))
                                    {
                                        if (shadingColor != "")
                                        {
                                            if (o_color == shadingColor || cellShading.Color.Value.ToString() == shadingColor)
                                            {
                                                if (cellShading.Val.Value.ToString() == strNew3) have_result = true;
                                            }
                                        }
                                        else
                                        {
                                            if (cellShading.Val.Value.ToString() == strNew3) have_result = true;
                                        }

                                    }
                                    else
                                    {
                                        // Otherwise strNew3 is compared with n_color, that is, the
                                        // theme fill or the pattern. The fill must also equal the
                                        // looked-up colour when there is one.
                                        if (shadingColor != "")
                                        {
                                            if (o_color == shadingColor && n_color == strNew3) have_result = true;
                                        }
                                        else
                                        {
                                            if (n_color == strNew3) have_result = true;
                                        }
                                    }
                                }
                                else
                                {
                                    // Same pattern-versus-theme split as above, but the expected
                                    // colour comes from strNew2 upper-cased instead of from the
                                    // name lookup.
                                    if (strNew3.Contains(StringResources.Texts.e8Z2cyNK3(34030)))
                                    {
                                        if (o_color == strNew2.ToUpper() || cellShading.Color.Value.ToString() == strNew2.ToUpper())
                                        {
                                            if (cellShading.Val.Value.ToString() == strNew3) have_result = true;
                                        }
                                    }
                                    else
                                    {
                                        if (o_color == strNew2.ToUpper() && n_color == strNew3) have_result = true;
                                    }
                                }
                            }
                        }
                    }
                    // Ends the row loop after a stop found in any column of the current row.
                    if (stopScan)
                        break;
                }
            }
            catch
            {
                // Any exception during conversion or scanning gives the same outcome as a
                // mismatch: an error is recorded and the score is 0.
                WriteError(strBackError, strError);
                return 0;
            }
            // The marks are all or nothing. fltScor is returned whole if any examined cell or
            // paragraph matched; otherwise the error is written and 0 is returned.
            if (have_result == true)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
