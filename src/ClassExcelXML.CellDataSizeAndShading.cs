/*
 * Grades spreadsheet answers by reading cell values, font sizes and colours from an Open XML
 * document and comparing them with expected values. The two static checks return true or false for
 * one cell: one decides whether a cell no longer holds the expected value or values, the other
 * decides whether a cell's font and fill colours match or differ from expected ones. The two
 * instance methods first call getruler with a score point, then read shared fields such as
 * strSheet, strStar, strOld and strNew1–3. They award fltScor on success and call WriteError and
 * return 0 on any failure or exception.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns true when the cell's current value matches neither cellData nor cellData2, where
        /// an empty cellData2 means only cellData is compared; isDouble chooses numeric comparison
        /// at the given precision instead of text comparison.
        /// </summary>
        public static bool CheckAppointedCellDeleteDataIsRight(object sd, object sheetName, object cellIndex, object cellData, object cellData2, bool isDouble, int precision)
        {
            bool isRight = false;
            try
            {
                String reuslt = (string)GetCellData(sd, sheetName, cellIndex);
                if (reuslt == null)
                {
                    isRight = true;   //读取不到时，说明原数据就没有这一项
                    return isRight;
                }
                // Both sides are rounded with MidpointRounding.AwayFromZero before comparing, so
                // with precision 0 an expected "2.5" becomes 3 and a cell holding "3" counts as
                // still equal, giving false.
                if (isDouble)
                {
                    try
                    {
                        if (!Equals(cellData2, ""))
                        {
                            double temp20 = Math.Round(Convert.ToDouble(cellData), precision, MidpointRounding.AwayFromZero);
                            double temp21 = Math.Round(Convert.ToDouble(cellData2), precision, MidpointRounding.AwayFromZero);
                            double temp22 = Math.Round(Convert.ToDouble(reuslt), precision, MidpointRounding.AwayFromZero);
                            if (Math.Abs(temp20 - temp22) > 0.00001 && Math.Abs(temp21 - temp22) > 0.00001)
                            {
                                isRight = true;
                            }
                        }
                        else
                        {
                            double temp1 = Math.Round(Convert.ToDouble(cellData), precision, MidpointRounding.AwayFromZero);
                            double temp3 = Math.Round(Convert.ToDouble(reuslt), precision, MidpointRounding.AwayFromZero);
                            if (Math.Abs(temp1 - temp3) > 0.00001)
                            {
                                isRight = true;

                            }
                        }

                    }
                    catch (Exception)
                    {
                        isRight = false;
                    }
                    return isRight;
                }
                else
                {
                    //答案不是double时，增加答案空白的情况
                    if (!Equals(cellData2, ""))
                    {
                        // Before ContainsText runs, both sides have the same localized string
                        // stripped and are trimmed, so that string and surrounding spaces do not
                        // affect the match; a null cellData makes ToString throw, and the outer
                        // catch returns false.
                        if (!ContainsText(reuslt.Replace(Localization.Messages.e8Z2cyNK3(630), "").Trim(), cellData.ToString().Replace(Localization.Messages.e8Z2cyNK3(630), "").Trim()) && !ContainsText(reuslt.Replace(Localization.Messages.e8Z2cyNK3(630), "").Trim(), cellData2.ToString().Replace(Localization.Messages.e8Z2cyNK3(630), "").Trim()))
                        {
                            isRight = true;
                        }
                    }
                    else
                    {
                        if (!ContainsText(reuslt.Replace(Localization.Messages.e8Z2cyNK3(630), "").Trim(), cellData.ToString().Replace(Localization.Messages.e8Z2cyNK3(630), "").Trim()))
                        {
                            isRight = true;
                        }
                    }

                }
            }
            catch
            {
            }
            return isRight;
        }
        //这个是用来判断修改后指定单元格的颜色是否正确
        private static bool CheckAppointedCellDataColor(object sd, object sheetName, object cellIndex, object cellData, object cellFill, bool isDouble, object Strtheme, int precision)
        {
            bool isRight = false;
            try
            {
                if (cellData != null && !Equals(cellData, ""))
                {
                    Font f = GetAppointedCellFont(sd, sheetName, cellIndex);
                    if (f == null)
                        return isRight;
                    // An explicit RGB font colour is compared with cellData; when no RGB value is
                    // present, the theme index is compared with Strtheme instead.
                    if (f.Color == null || f.Color.Rgb == null)
                    {
                        if (f.Color == null || f.Color.Theme == null)
                            return isRight;
                        String fontTheme = f.Color.Theme.Value.ToString();
                        if (precision == 0)
                        {
                            if (ContainsText(fontTheme, Strtheme))
                            {
                                isRight = true;
                            }
                        }
                        else if (precision == 1)
                        {
                            if (!ContainsText(fontTheme, Strtheme))
                            {
                                isRight = true;
                            }
                        }
                    }
                    else
                    {
                        String fontColor = f.Color.Rgb.Value;
                        if (precision == 0)
                        {
                            if (ContainsText(fontColor, cellData))
                            {
                                isRight = true;
                            }
                        }
                        else if (precision == 1)
                        {
                            if (!ContainsText(fontColor, cellData))
                            {
                                isRight = true;
                            }
                        }
                    }
                    // A failed font check ends the method here, so the fill is only examined after
                    // the font has passed or when no font colour was requested.
                    if (!isRight)
                        return false;
                }
                if (cellFill != null && !Equals(cellFill, ""))
                {
                    Fill tempFill_pro = GetAppointedCellFill(sd, sheetName, cellIndex);
                    // When no fill is found, the font result is returned as it stands, so a passed
                    // font check can still yield true.
                    if (tempFill_pro == null)
                        return isRight;
                    isRight = false;
                    // A fill without an RGB foreground falls back to its theme index, compared
                    // with the same Strtheme used for the font, and the method returns at this
                    // point.
                    if (tempFill_pro.PatternFill == null || tempFill_pro.PatternFill.ForegroundColor == null || tempFill_pro.PatternFill.ForegroundColor.Rgb == null)
                    {
                        if (tempFill_pro.PatternFill != null && tempFill_pro.PatternFill.ForegroundColor != null && tempFill_pro.PatternFill.ForegroundColor.Theme != null)
                        {
                            String colorBackground = tempFill_pro.PatternFill.ForegroundColor.Theme.Value.ToString();
                            if (precision == 0)
                            {
                                if (ContainsText(colorBackground, Strtheme))
                                {
                                    isRight = true;
                                }
                            }
                            else if (precision == 1)
                            {
                                if (!ContainsText(colorBackground, Strtheme))
                                {
                                    isRight = true;
                                }
                            }
                        }
                        return isRight;
                    }
                    String fillColor = tempFill_pro.PatternFill.ForegroundColor.Rgb.Value;
                    if (precision == 0)
                    {
                        if (ContainsText(fillColor, cellFill))
                        {
                            isRight = true;
                        }
                    }
                    else if (precision == 1)
                    {
                        if (!ContainsText(fillColor, cellFill))
                        {
                            isRight = true;
                        }
                    }
                }
            }
            catch (Exception)
            {
                isRight = false;
            }
            return isRight;

        }


        /// <summary>
        /// The first name in the pipe-separated strSheet that resolves to a sheet part is used.
        /// Every pipe-separated cell in strStar then has its font size compared with strNew1 using
        /// the mode in strOld.
        /// </summary>
        private float Danyuange_Zih(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool falgSheet = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                getruler(r);
                string temp1 = "";
                String[] index = strSheet.ToString().Split('|');
                String[] index_cell = strStar.ToString().Split('|');
                foreach (string temp in index)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, temp) != null)
                    {
                        temp1 = temp;
                        break;
                    }
                }
                if (!temp1.Equals(""))
                {
                    foreach (string temp3 in index_cell)
                    {
                        Font tem = GetAppointedCellFont(sd, temp1, temp3);
                        // A cell with no readable font size stops the loop and keeps the result
                        // from the cells before it, so it scores 0 only when it is the first such
                        // cell or an earlier cell already failed.
                        if (tem == null || tem.FontSize == null || tem.FontSize.Val == null)
                        {
                            break;
                        }
                        double doubleTem = tem.FontSize.Val.Value;
                        int precision = Convert.ToInt32(strOld);
                        // Example: strOld "1", strNew1 "11" and a font size of 12 give 12 > 11, so
                        // this cell passes. Modes other than 0, 1, 2 and 5 skip the cell without
                        // changing falgSheet.
                        switch (precision)
                        {
                            case 0:
                                falgSheet = doubleTem == Convert.ToDouble(strNew1);
                                break;
                            case 1:
                                falgSheet = doubleTem > Convert.ToDouble(strNew1);
                                break;
                            case 2:
                                falgSheet = doubleTem >= Convert.ToDouble(strNew1);
                                break;
                            case 5:
                                falgSheet = doubleTem != Convert.ToDouble(strNew1);
                                break;
                            default:
                                continue;
                        }
                        if (!falgSheet)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // falgSheet stays false when no listed sheet exists or no cell was compared, so either
            // case scores 0.
            if (!falgSheet)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            return fltScor;


        }


        /// <summary>
        /// Here falgSheet means failure, so a missing sheet or any cell that fails
        /// CheckCellDataColor scores 0. strNew1 lists cells, while strNew2 and strNew3 give each
        /// cell's font value and fill value at the same position. strStar is parsed into the bool
        /// argument, strEnd is passed as the theme value and strOld as the integer mode.
        /// </summary>
        private float Danyuange_diwenYans(SpreadsheetDocument sd, Excel_ScorePoint r) //底纹燕——这一栏一张颜色已置标准颜色
        {
            bool falgSheet = false;
            int kailing_flag = 0;
            try
            {

                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                getruler(r);

                String temp1 = "";
                String[] index = strSheet.ToString().Split('|');

                foreach (string temp in index)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, temp) == null)
                        continue;
                    else
                    { temp1 = temp;   break;      }
                }

                if (temp1.Equals(""))
                {
                    falgSheet = true;
                }
                else
                {
                    int m = 0;
                    // Example: strNew1 "A1|B2", strNew2 "X|" and strNew3 "|Y" give A1 font value X
                    // with an empty fill, and B2 an empty font value with fill Y.
                    strArrayCell = strNew1.ToString().Split('|');
                    strArrayValue = strNew2.ToString().Split('|');
                    strArrayPos = strNew3.ToString().Split('|');
                    String[] index_cells = (string[])strArrayCell;

                    foreach (string temp3 in index_cells)
                    {
                        // kailing_flag and m advance together, so the n-th cell reads the n-th
                        // entry of both lists; a list shorter than the cell list throws, and the
                        // catch returns 0.
                        if (!CheckCellDataColor(sd, temp1, temp3, ((object[])strArrayValue)[kailing_flag++], ((object[])strArrayPos)[m++], ParseBool(strStar), strEnd, Convert.ToInt32(strOld)))
                        {
                            falgSheet = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            if (falgSheet)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            return fltScor;
        }

    }
}
