/*
 * Scores three kinds of spreadsheet checks against a submitted OpenXML workbook: where the first
 * pivot table on a sheet sits, whether listed rows are hidden, and the horizontal and vertical
 * alignment of one cell. Each method follows the same path. It writes an error and returns 0 when
 * the score point is null. It calls getruler(r) before reading the rule values (strSheet, strNew1,
 * strNew2, strOld, strStar, fltScor), then takes the first '|'-separated sheet name that
 * GetSheetDataByName resolves and inspects that sheet. A match returns fltScor, while no match or
 * any exception writes strBackError and strError through WriteError and returns 0.
 */
using System;
using System.Data.SqlClient;
using System.Collections;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.CompilerServices;
using System.Runtime;
using DocumentFormat.OpenXml.InkML;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 得到数据透视表位置
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r">评分要素实例</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float CheckAppointedSheetPivotTableLocation(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // currPonit starts false, so every path that finds no match falls through to the
            // error-and-zero branch at the end.
            bool currPonit = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler(r) runs before any rule value below is read, and the null check above keeps
            // a null score point from reaching it.
            getruler(r);
            try
            {
                string temppoint = "";

                // strSheet may list several candidate sheet names, and the first one
                // GetSheetDataByName resolves wins: with "Sheet1|Data", Data is used only when
                // Sheet1 does not resolve. If none resolves, temppoint stays empty.
                string[] strSheets = strSheet.Split('|');        //新建一个对象，把传入的选择范围分开
                for (int x = 0; x < strSheets.Length; x++)                  //如果x小于选择范围
                {
                    string strtemp = strSheets[x];                          //strtemp赋值为范围数组里的x

                    if (GetSheetDataByName(sd, strtemp) != null)             //如果获得到Excel的sheet表格
                    {
                        temppoint = strtemp;                                //temppoint储存表格
                        break;
                    }
                }
                WorksheetPart wsp = GetWorksheetPartByName(sd, temppoint);

                // A null worksheet part skips every check, so the point is not awarded.
                if (wsp != null)
                {
                    IEnumerable<PivotTablePart> pts = wsp.PivotTableParts;  //设置一个新数据透视表的部分数据

                    // Only the first pivot table part of the sheet is examined, even when the
                    // sheet holds several pivot tables.
                    if (pts != null && System.Linq.Enumerable.Count(pts) >= 1)                              //如果数据透视表部分不是空且第一个数据透视表部分存在
                    {
                        PivotTableDefinition ptd = System.Linq.Enumerable.FirstOrDefault(pts).PivotTableDefinition;    //返回数据透视表部分的一个数据透视表定义
                        if (ptd != null)                                                    //如果数据透视表定义不是空
                        {

                            Location l = ptd.Location;                                      //设置一个新的定位位置

                            if (l != null && l.Reference != null)                           //如果定位位置不是空
                            {
                                // Location.Reference holds the pivot table range as A1-style text,
                                // such as "A3:C10". Here colon is 2, so strbeginref is "A3" and
                                // strendref is "C10".
                                string strvalue = l.Reference.Value;
                                string pivotTableLocation = strvalue;                       //获取定位引用值
                                int colon = pivotTableLocation.IndexOf(":");
                                // A reference without a colon skips the comparison entirely, so it
                                // never scores.
                                if (colon >= 0)
                                {
                                    string strbeginref = pivotTableLocation.Substring(0, colon);  //数据透视表左上角的范围
                                    string strendref = pivotTableLocation.Substring(colon + 1, pivotTableLocation.Length - colon - 1);    //数据透视表右下角的范围
                                    // strOld selects the comparison mode, and only 0 and 6 are
                                    // handled. Any other number leaves currPonit false, and a
                                    // non-numeric strOld throws into the catch and scores 0.
                                    int num = Convert.ToInt32(strOld);
                                    if (num == 0)
                                    {
                                        // In mode 0, an empty strNew2 means only the top-left
                                        // corner is checked. Otherwise both corners must match, so
                                        // "A3:C10" needs strNew1 "A3" and strNew2 "C10". The
                                        // string comparisons are exact and case-sensitive, so "a3"
                                        // fails.
                                        if (strNew2 == "")
                                        {
                                            if (strNew1 == strbeginref)
                                            {
                                                currPonit = true;
                                            }
                                        }
                                        else
                                        {
                                            if (strNew1 == strbeginref && strNew2 == strendref)
                                            {
                                                currPonit = true;
                                            }
                                        }
                                    }
                                    else if (num == 6)
                                    {
                                        // Mode 6 checks only the top-left corner and ignores
                                        // strNew2.
                                        if (strbeginref == strNew1)
                                        {
                                            currPonit = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading the document or converting values records the error
                // and gives 0 instead of propagating.
                WriteError(strBackError, strError);
                return 0;
            }

            // Only a confirmed match earns fltScor, and every other outcome writes the same error
            // pair.
            if (currPonit == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        /// <summary>
        /// 判断指定行号的行是否被隐藏（筛选结果）
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r">评分要素实例</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_GJShaix(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Unlike the pivot check, currPonit here can be set and reset across several rows, and
            // its last value decides the score.
            bool currPonit = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            try
            {
                string strfirst = "";
                // strNew1 lists the row numbers to check, separated by '|', such as "3|7". The
                // result is kept in the member strArrayCell, not a local. Each entry goes through
                // Convert.ToInt32 in the loop below, so a non-numeric entry throws and scores 0.
                strArrayCell = strNew1.Split('|');//新建一个匹配对象（行号），把传入的选择范围分开
                string[] strSheets = strSheet.Split('|');
                foreach (string strtemp in strSheets)
                {
                    if (GetSheetDataByName(sd, strtemp) != null)
                    {
                        strfirst = strtemp;
                        break;
                    }
                }
                // The rows are the direct Row children of the element GetSheetDataByName returns
                // for the chosen sheet.
                var row1 = GetSheetDataByName(sd, strfirst).Elements<Row>();

                if (row1 != null)
                {
                    bool finished = false;
                    // Listed rows are checked in order. A hidden row sets currPonit true, and the
                    // first visible listed row sets it false and ends all checking. Row numbers
                    // with no Row element leave currPonit unchanged. With "3|7", both rows hidden
                    // scores, but 3 hidden and 7 visible gives 0.
                    foreach (string strPart in (string[])strArrayCell)
                    {
                        foreach (Row rowPart in row1)
                        {
                            // RowIndex is the sheet's 1-based row number, compared directly with
                            // the parsed entry.
                            if (rowPart.RowIndex != null && rowPart.RowIndex.Value == Convert.ToInt32(strPart))  //如果行索引存在且它为当前行
                            {
                                // A missing Hidden attribute counts as visible.
                                if (rowPart.Hidden != null && rowPart.Hidden.Value)                                //如果该行被隐藏
                                {
                                    currPonit = true;
                                }
                                else
                                {
                                    currPonit = false;
                                    finished = true;
                                }
                                // Only the first Row element carrying the wanted index is
                                // considered.
                                break;
                            }
                        }
                        // finished carries the failure out of the inner loop so that no later row
                        // number can set currPonit back to true.
                        if (finished)
                        {
                            break;
                        }
                    }

                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (currPonit == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        /// <summary>
        /// 判断单元格的对齐方式(水平对齐、垂直对齐)
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r">评分要素实例</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Danyuange_Heb(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool currPonit = false;
            string str = "";
            Cell cell = null;
            try
            {
                // Here the null check sits inside the try, but it still writes the error and
                // returns 0 just as the other methods do.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);
                uint index;
                Alignment alignment;
                HorizontalAlignmentValues Level;
                VerticalAlignmentValues Vert;

                string[] strSheets = strSheet.Split('|');
                for (int x = 0; x < strSheets.Length; x++)        //如果x小于选择范围
                {
                    string strtemp = strSheets[x];                //strtemp赋值为范围数组里的x
                    if (GetSheetDataByName(sd, strtemp) != null)   //如果获得到Excel的sheet表格
                    {
                        str = strtemp;
                        break;
                    }
                }
                // strStar names the cell to inspect on the chosen sheet. A null cell, or one
                // without a style index, leaves currPonit false.
                cell = (Cell)GetCellByIndex(sd, str, strStar);
                if (cell != null && GetCellStyleIndex(cell) != null)             //如果获取的cell表格不是空值
                {
                    // The style index selects an entry in the workbook's cell formats. The bounds
                    // check below skips scoring when it points past the end, as index 4 does with
                    // only three formats.
                    index = ((UInt32Value)GetCellStyleIndex(cell)).Value;          //传入cell值获取单元格索引值
                    CellFormat[] cellFormats = GetCellFormats(sd);
                    if (cellFormats != null && index < cellFormats.Length)       //如果单元格索引值小于表格样式长度
                    {
                        alignment = cellFormats[index].Alignment;                  //对齐样式
                        if (alignment != null)
                        {
                            // With both alignments set, the expected values decide what is
                            // compared. If only strNew1 is filled, only the horizontal value is
                            // compared. Otherwise the horizontal value must equal strNew1 and the
                            // vertical value must equal strNew2.
                            if (alignment.Horizontal != null && alignment.Vertical != null)   //如果水平和垂直对齐都设置了
                            {
                                Level = alignment.Horizontal.Value;
                                if (!string.IsNullOrEmpty(strNew1) && string.IsNullOrEmpty(strNew2))  //如果只填写了值1
                                {
                                    // Enum values are compared through ToString with exact,
                                    // case-sensitive equality, so the expected text must match the
                                    // value name's spelling exactly.
                                    if (Level.ToString() == strNew1)          //如果水平样式对齐等于文字值1
                                    {
                                        currPonit = true;
                                    }
                                }
                                else
                                {
                                    if (Level.ToString() == strNew1)          //如果水平值=填写值1
                                    {
                                        Vert = alignment.Vertical.Value;
                                        if (Vert.ToString() == strNew2)       //如果垂直样式值=填写值2
                                        {
                                            currPonit = true;
                                        }
                                    }
                                }
                            }
                            else if (alignment.Horizontal != null)                  //如果只设置了水平对齐
                            {
                                // With only horizontal alignment set, strNew2 is ignored even if
                                // it is filled.
                                Level = alignment.Horizontal.Value;
                                if (Level.ToString() == strNew1)              //如果水平样式对齐等于文字值1
                                {
                                    currPonit = true;
                                }
                            }
                            else if (alignment.Vertical != null)                    //如果水平样式没设置但垂直设置
                            {
                                // With only vertical alignment set, strNew1 is ignored and strNew2
                                // alone decides.
                                Vert = alignment.Vertical.Value;
                                if (Vert.ToString() == strNew2)               //如果垂直样式值=文字值2
                                {
                                    currPonit = true;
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

            // A cell with no alignment element, or with neither value set, reaches here with
            // currPonit false and scores 0.
            if (currPonit == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
