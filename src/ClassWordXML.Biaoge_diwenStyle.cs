/*
 * Scores one shading check of a Word answer by walking a rectangular block of table cells and
 * setting a pass flag as soon as any one cell matches the expected shading. After calling
 * getruler, the method reads its range and targets from instance fields and validates the two
 * dash-separated corners. It resolves a colour name through a small lookup pair and, in one mode,
 * turns RGB text into hex. Depending on the strOld mode text, it then compares either each
 * paragraph's mark shading (fill and theme fill) or the cell's own shading fill, theme fill and pattern. Every
 * failure path calls WriteError with strBackError and strError and returns 0; a pass returns
 * fltScor.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        //单元格底纹判断
        float Biaoge_diwenStyle(WordprocessingDocument wd, Word_ScorePoint r)
        {
            string strNewStr1;
            string strNewStr2;
            string strOldStr1;
            string[] arrStrStar;
            string[] arrStrEnd;
            string[] colorNames;
            string[] colorValues;
            // Pass flag. It is only ever set to true, so a single matching cell or paragraph
            // anywhere in the range is enough to score, even if other cells differ.
            bool jSFlag = false;
            if (r == null)
                return 0;
            // The range and target fields used below (strStar, strEnd, strNew1 to strNew3, strOld)
            // are read only after this call.
            getruler(r);
            //选区判断
            arrStrStar = strStar.ToString().Split(new char[] { '-' });
            arrStrEnd = strEnd.ToString().Split(new char[] { '-' });
            // Rejects a range whose end is below its start in any part. For example, start 1-2-3
            // with end 1-4-2 fails on the third part.
            if (arrStrStar.Length != 3 || arrStrEnd.Length != 3
                || !arrStrStar.Concat(arrStrEnd).All(s => { int n; return Int32.TryParse(s, out n); })
                || Convert.ToInt32(arrStrEnd[0]) < Convert.ToInt32(arrStrStar[0])
                || Convert.ToInt32(arrStrEnd[1]) < Convert.ToInt32(arrStrStar[1])
                || Convert.ToInt32(arrStrEnd[2]) < Convert.ToInt32(arrStrStar[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Parallel lookup arrays: the entry at index y in colorNames maps to the entry at
            // index y in colorValues.
            colorValues = new string[] { StringResources.Texts.e8Z2cyNK3(20498) };
            colorNames = new string[] { StringResources.Texts.e8Z2cyNK3(6098) };
            // Stays empty when strNew1 matches no name, and the later branches test for that empty
            // value to decide whether the looked-up colour takes part.
            strNewStr2 = "";
            for (int y = 0; y < colorNames.Length; y++)
            {
                if (colorNames[y] == strNew1.ToString().Trim())
                {
                    strNewStr2 = colorValues[y];
                    break;
                }
            }
            // Any exception in the conversions or element access below goes to the catch, which
            // logs the error and scores 0.
            try
            {
                //底纹
                if (strOld == "底纹前后跟踪相比颜色暂无")
                {
                    // Takes three-digit channel fields at offsets 4, 7 and 10 of the trimmed text
                    // and packs them as red*65536 + green*256 + blue. For example, fields 255, 000
                    // and 128 give 16711680 + 0 + 128 = 16711808.
                    strNew2 = Convert.ToString(Convert.ToDouble(strNew2.ToString().Trim().Substring(10, 3))
                       + Convert.ToDouble(strNew2.ToString().Trim().Substring(7, 3)) * 256
                       + Convert.ToDouble(strNew2.ToString().Trim().Substring(4, 3)) * 256 * 256);  //RGB色转为十进制
                    // Base-16 text is lowercase, padded to six digits: 16711808 becomes ff0080,
                    // and 0,0,255 becomes 0000ff. Comparisons later upper-case it.
                    strNew2 = Convert.ToInt32(strNew2).ToString("x6");
                }
                for (int i = Convert.ToInt32(arrStrStar[1]); i <= Convert.ToInt32(arrStrEnd[1]); i++)
                {
                    for (int j = Convert.ToInt32(arrStrStar[2]); j <= Convert.ToInt32(arrStrEnd[2]); j++)
                    {
                        // The first corner part stays fixed while the loops step through its
                        // second and third parts.
                        TableCell CellElement = (TableCell)GetTableCellAt(wd, Convert.ToInt32(arrStrStar[0]), i, j);
                        if (CellElement == null || CellElement.TableCellProperties == null)
                        {
                            // Skips this cell and moves on to the next one in the range.
                            continue;
                        }
                        // In this mode, shading is read from each paragraph's mark run properties
                        // instead of from the cell properties.
                        if (strOld == "下划线前后跟踪相比格式与暂无")
                        {
                            var paras = CellElement.Elements<Paragraph>();
                            if (paras.Count() > 0)
                            {
                                foreach (Paragraph para in paras)
                                {
                                    // Only the first ParagraphMarkRunProperties and its first
                                    // Shading are examined; paragraphs without them are skipped.
                                    if (para.ParagraphProperties == null)
                                        continue;
                                    var marks = para.ParagraphProperties.Elements<ParagraphMarkRunProperties>();
                                    if (marks.Count() <= 0)
                                        continue;
                                    var colors = marks.FirstOrDefault().Elements<Shading>();
                                    if (colors.Count() <= 0)
                                        continue;
                                    var color = colors.FirstOrDefault();
                                    // A shading with no Fill is skipped; a missing ThemeFill
                                    // counts as empty.
                                    if (color == null || color.Fill == null)
                                        continue;
                                    string strColor = color.Fill.Value;
                                    string strThemeColor = color.ThemeFill == null ? "" : color.ThemeFill.Value.ToString();
                                    // With no strNew3, only the fill is compared: against strNew2
                                    // upper-cased when it is set, otherwise against the looked-up
                                    // colour.
                                    if (strNew3 == null || strNew3 == "")
                                    {
                                        if (strNew2 == null || strNew2 == "")
                                        {
                                            if (strColor == strNewStr2)
                                            {
                                                jSFlag = true;
                                            }
                                        }
                                        else if (strColor == strNew2.ToString().ToUpper())
                                        {
                                            jSFlag = true;
                                        }
                                    }
                                    else if (strNew2 == null || strNew2 == "")
                                    {
                                        if (strNewStr2 != "")
                                        {
                                            if (strColor == strNewStr2 && strThemeColor == strNew3)
                                            {
                                                jSFlag = true;
                                            }
                                        }
                                        else if (strThemeColor == strNew3)
                                        {
                                            jSFlag = true;
                                        }
                                    }
                                    else if (strColor == strNew2.ToString().ToUpper() && strThemeColor == strNew3)
                                    {
                                        jSFlag = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The cell's own shading fill is what every colour comparison in
                            // this branch uses as strOldStr1.
                            Shading shading = CellElement.TableCellProperties.Shading;
                            if (shading == null || shading.Val == null) goto BreakL1;
                            strOldStr1 = shading.Fill == null ? "" : shading.Fill.Value;
                            strNewStr1 = shading.ThemeFill == null ? "" : shading.ThemeFill.Value.ToString();
                            // With strNew1 empty, the fill value is compared with the looked-up
                            // colour, or with upper-cased strNew2 when it is set.
                            if (strNew1 == null || strNew1 == "")
                            {
                                if (strNew2 == null || strNew2 == "")
                                {
                                    if (strOldStr1 == strNewStr2)
                                    {
                                        jSFlag = true;
                                    }
                                }
                                else
                                {
                                    if (strOldStr1 == strNew2.ToString().ToUpper())
                                    {
                                        jSFlag = true;
                                    }
                                }
                            }
                            else if (strNew2 == null || strNew2 == "")
                            {
                                // When strNew3 contains the marker text, the pattern value must
                                // equal strNew3 itself. If the lookup found a colour, the fill
                                // value must also equal that colour.
                                if (strNew3.ToString().Contains("有底纹"))
                                {
                                    if (strNewStr2 != "")
                                    {
                                        if (strOldStr1 == strNewStr2)
                                        {
                                            if (shading.Val.Value.ToString() == strNew3)
                                            {
                                                jSFlag = true;
                                            }
                                        }
                                    }
                                    else if (shading.Val.Value.ToString() == strNew3)
                                    {
                                        jSFlag = true;
                                    }
                                }
                                else if (strNewStr2 != "")
                                {
                                    if (strOldStr1 == strNewStr2 && strNewStr1 == strNew3)
                                    {
                                        jSFlag = true;
                                    }
                                }
                                else if (strNewStr1 == strNew3)
                                {
                                    jSFlag = true;
                                }
                            }
                            else
                            {
                                // With both strNew1 and strNew2 set, the fill value is compared
                                // with upper-cased strNew2, and with strNew3 as well when strNew3
                                // carries the marker text.
                                if (strNew3.ToString().Contains("有底纹"))
                                {
                                    if (strOldStr1 == strNew2.ToString().ToUpper())
                                    {
                                        if (shading.Val.Value.ToString() == strNew3)
                                        {
                                            jSFlag = true;
                                        }
                                    }
                                }
                                else if (strOldStr1 == strNew2.ToString().ToUpper() && strNewStr1 == strNew3)
                                {
                                    jSFlag = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached both when the loops finish normally and through every early goto, so the
            // verdict always depends on jSFlag alone.
            BreakL1:
            if (!jSFlag)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Returns the score point's full value; there is no partial credit.
            return fltScor;
        }
    }
}
