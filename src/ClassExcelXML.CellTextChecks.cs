/*
 * Scores spreadsheet cell text checks against a score point. Each Biaoge method calls getruler(r),
 * then reads the shared fields strNew1, strNew2, strNew3, strSheet, strStar, strOld and fltScor.
 * It picks the first sheet named in strSheet that the document contains and runs a per-cell check
 * against it. A method returns fltScor on success; on failure it calls WriteError and returns 0.
 * CheckAppointedCellDataIsRight is a static helper that compares one cell's value with one or two
 * expected values, either as rounded numbers or as cleaned text.
 */
using pl = DocumentFormat.OpenXml.Drawing;

using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using ICSharpCode.SharpZipLib.Zip;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office.Drawing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
namespace GalneRa
{
    partial class ClassExcelXML
    {
        #region 文字数据 - Spreadsheet  NCCheckType2
        /// <summary>
        /// 单元格设置文字
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_wenzi(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Starts true because every listed cell must pass; any failed cell, missing sheet or
            // exception sets it to false.
            bool isWin = true;
            try
            {
                // A null score point fails at once without reading any shared field.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // Runs before the shared str* fields are split and read below.
                getruler(r);
                // Entries in the three lists line up by position. For example, strNew1 "A1|B2",
                // strNew2 "x|y" and strNew3 "p|q" check A1 with "x" and "p", then B2 with "y" and
                // "q".
                strArrayCell = strNew1.Split('|');
                strArrayValue = strNew2.Split('|');
                strArrayPos = strNew3.Split('|');

                // Both counters rise once per cell, so each always equals j when the value and
                // position lists are indexed.
                int iSite = 0;
                int iSiteVal = 0;

                try
                {
                    string sheet = "";
                    string[] sheetArrayCell = strSheet.Split('|');
                    // strSheet may list alternative sheet names such as "Sheet1|Sheet2". The first
                    // one for which GetAppointedOpenXmlPartBySheetName returns non-null is used,
                    // and later names are ignored.
                    for (int i = 0; i < sheetArrayCell.Length; i++)
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, sheetArrayCell[i]) != null)
                        {
                            sheet = sheetArrayCell[i];
                            break;
                        }
                    }

                    // An empty sheet means no listed name was found, so the check fails without
                    // looking at any cell.
                    if ("".Equals(sheet))
                    {
                        isWin = false;
                    }
                    else
                    {
                        string[] cells = (string[])strArrayCell;
                        for (int j = 0; j < cells.Length; j++)
                        {
                            // The first failed cell stops the loop. If strOld is not an integer,
                            // Convert.ToInt32 throws, and the inner catch turns that into a fail.
                            if (!CheckCellDataIsRight(sd, sheet, cells[j], ((string[])strArrayValue)[iSiteVal++], ((string[])strArrayPos)[iSite++], ParseBool(strStar), Convert.ToInt32(strOld)))
                            {
                                isWin = false;
                                break;
                            }
                        }
                    }
                }
                catch
                { isWin = false; }
            }
            catch
            {
                // Any exception outside the inner try, such as from getruler or a split, ends in
                // an error report and zero.
                WriteError(strBackError, strError);
                return 0f;
            }

            // Success gives the full fltScor; there is no partial credit for some passing cells.
            if (isWin)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// 验证多个单元格中任一单元格的文字数据
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_DifferentCellWenzi(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Starts false because here one passing cell is enough. The inner catch is empty, so
            // an exception leaves it false.
            bool isWin = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                getruler(r);
                // Only the cell list is split here; strNew2 and strNew3 stay whole.
                strArrayCell = strNew1.Split('|');

                try
                {
                    string sheet = "";
                    string[] sheetArrayCell = strSheet.Split('|');
                    for (int iSite = 0; iSite < sheetArrayCell.Length; iSite++)
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, sheetArrayCell[iSite]) != null)
                        {
                            sheet = sheetArrayCell[iSite];
                            break;
                        }
                    }

                    if ("".Equals(sheet))
                    {
                        isWin = false;
                    }
                    else
                    {
                        string[] cells = (string[])strArrayCell;
                        for (int j = 0; j < cells.Length; j++)
                        {
                            // Every candidate cell is checked against the same whole strNew2 and
                            // strNew3. For "A1|A2", a match in A1 alone wins and A2 is never read.
                            if (CheckCellDataIsRight(sd, sheet, cells[j], strNew2, strNew3, ParseBool(strStar), Convert.ToInt32(strOld)))
                            {
                                isWin = true;
                                break;
                            }
                        }
                    }
                }
                catch { }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Reached with false when no sheet matched, no cell passed, or the inner code threw.
            if (isWin)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// 删除指定文字数据
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_DeleteWenzi(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Same all-must-pass flow as Biaoge_wenzi, but each cell goes through
            // CheckCellDeleteDataIsRight instead.
            bool isWin = true;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                getruler(r);
                strArrayCell = strNew1.Split('|');
                strArrayValue = strNew2.Split('|');
                strArrayPos = strNew3.Split('|');
                try
                {
                    int iSite = 0;
                    int iSiteVal = 0;
                    string sheet = "";
                    string[] sheetArrayCell = strSheet.Split('|');
                    for (int i = 0; i < sheetArrayCell.Length; i++)
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, sheetArrayCell[i]) != null)
                        {
                            sheet = sheetArrayCell[i];
                            break;
                        }
                    }

                    if ("".Equals(sheet))
                    {
                        isWin = false;
                    }
                    else
                    {
                        string[] cells = (string[])strArrayCell;
                        for (int j = 0; j < cells.Length; j++)
                        {
                            // Value and position entries pair with cells by index, as in
                            // Biaoge_wenzi; the first failing cell ends the loop.
                            if (!CheckCellDeleteDataIsRight(sd, sheet, cells[j], ((string[])strArrayValue)[iSiteVal++], ((string[])strArrayPos)[iSite++], ParseBool(strStar), Convert.ToInt32(strOld)))
                            {
                                isWin = false;
                                break;
                            }
                        }
                    }
                }
                catch { isWin = false; }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            if (isWin)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// 数据统一验证单元格或者单元格区域里面的数据  用来验证文本数据验证NCCheckTypeText和数字数据验证NCCheckTypeNum
        /// </summary>
        /// <param name="sd">Excel文档</param>
        /// <param name="sheetName">工作簿名称</param>
        /// <param name="cellIndex">具体的操作的在工作簿中的行列单元格或单元格区域</param>
        /// <param name="cellData">具体要和 单元格行列 中的值做比较的数据</param>
        /// <param name="cellData2">具体要和 单元格行列 中的值做比较的第二个数据（为空时只比较cellData）</param>
        /// <param name="isDouble">为true时按双精度数值（包括整型和小数型的数值）比较，否则按字符串比较</param>
        /// <param name="precision">保留的精确的位数</param>
        /// <returns></returns>
        public static bool CheckAppointedCellDataIsRight(Object sd, Object sheetName, Object cellIndex, Object cellData, Object cellData2, bool isDouble, int precision)
        {
            // Stays false unless a comparison below succeeds; every exception path returns false.
            bool isWin = false;
            try
            {
                // A null cell value skips both branches, so a missing cell never matches. A value
                // that is not a string makes the cast throw, and the outer catch returns false.
                string cellVal = (string)GetCellData(sd, sheetName, cellIndex);
                if (cellVal != null)
                {
                    if (isDouble)//是浮点数双精度数值（包括整型和小数型的数值）
                    {
                        //精确计算，防止小数点后面的有效数字位数太多或科学计数法影响精度
                        try
                        {
                            // An empty cellData2 means there is only one expected value; otherwise
                            // the cell may match either of the two.
                            if ((string)cellData2 == "")
                            {
                                // Both sides are rounded to precision decimals with midpoints away
                                // from zero before comparing. For example, expected "1.3" and cell
                                // "1.25" at precision 1 both become 1.3 and pass.
                                double a = RoundWithMode(ParseDouble(cellData), precision, MidpointRounding.AwayFromZero);
                                double b = RoundWithMode(ParseDouble(cellVal), precision, MidpointRounding.AwayFromZero);
                                // Rounded values closer than 0.00001 count as equal, which absorbs
                                // floating-point error left after rounding.
                                if (AbsoluteValue(a - b) < 0.00001)
                                {
                                    isWin = true;
                                }
                            }
                            else
                            {
                                double a = RoundWithMode(ParseDouble(cellData), precision, MidpointRounding.AwayFromZero);
                                double e = RoundWithMode(ParseDouble(cellData2), precision, MidpointRounding.AwayFromZero);
                                double f = RoundWithMode(ParseDouble(cellVal), precision, MidpointRounding.AwayFromZero);
                                // The cell passes if it equals either expected value after
                                // rounding. A non-numeric cell or expected value throws in
                                // ParseDouble and is caught as false.
                                if (AbsoluteValue(a - f) < 0.00001 || AbsoluteValue(e - f) < 0.00001)
                                {
                                    isWin = true;
                                }
                            }
                        }
                        catch (Exception)
                        {
                            isWin = false;
                        }

                    }
                    else
                    {
                        // In text mode, the string from Localization.Messages.e8Z2cyNK3(630) is
                        // removed and NormalizeText is applied on both sides. The cleaned cell
                        // text and the cleaned expected text are then passed to ContainsText, cell
                        // text first.
                        if ((string)cellData2 != "")//字符串类型有cellData2
                        {
                            if (ContainsText(NormalizeText(ReplaceText(cellVal, Localization.Messages.e8Z2cyNK3(630), "")), NormalizeText(ReplaceText(cellData, Localization.Messages.e8Z2cyNK3(630), ""))) || ContainsText(NormalizeText(ReplaceText(cellVal, Localization.Messages.e8Z2cyNK3(630), "")), NormalizeText(ReplaceText(cellData2, Localization.Messages.e8Z2cyNK3(630), ""))))
                            {
                                isWin = true;
                            }
                        }
                        else//字符串类型只有一个单元格的时候
                        {
                            // The single-value form of the text check: only cellData is tried
                            // against the cleaned cell text.
                            if (ContainsText(NormalizeText(ReplaceText(cellVal, Localization.Messages.e8Z2cyNK3(630), "")), NormalizeText(ReplaceText(cellData, Localization.Messages.e8Z2cyNK3(630), ""))))
                            {
                                isWin = true;
                            }
                        }
                    }
                }
            }
            catch { }
            // Also false when the cell is missing, either cast throws, or no comparison matched.
            return isWin;
        }
        #endregion
    }
}
