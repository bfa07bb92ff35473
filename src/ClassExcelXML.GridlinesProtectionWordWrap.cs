using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using RadarChart = DocumentFormat.OpenXml.Drawing.Charts.RadarChart;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        #region "圖表座標軸格線"
        // 檢查指定圖表座標軸的主要及次要格線是否顯示
        /*
         *  OpenXml，針對指定工作表的第一個圖表，檢查座標軸的格線
         *      Excel_ScorePoint r      分數
         *      SpreadsheetDocument sd  檔案資料
         *      string strSheet         指定的工作表名稱，字串必須為"工作表名稱|工作表名稱|..."的格式
         *      string strNew1          指定座標軸(數值座標軸或類別座標軸)
         *      string strNew2          指定格線(主要格線或次要格線)
         *      string strNew3          指定格線是否顯示
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float CheckAppointedChartValueAxisIsNotShowMajorAndMinorGridlines(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool Findit = false;
            string strSheetName = "";
            OpenXmlPart sp = null;
            DrawingsPart dp = null;
            ChartPart cp = null;
            C.Chart chart = null;
            C.PlotArea pa = null;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                    //找工作表
                    foreach (string shl in strSheet.Split('|'))
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, shl) != null)
                        {
                            strSheetName = shl;
                            break;
                        }
                    }
                    if (strSheetName != "")
                    {
                        sp = GetAppointedOpenXmlPartBySheetName(sd, strSheetName);//取得目標工作表
                        if (sp != null)
                        {
                            if (sp is WorksheetPart)
                                dp = ((WorksheetPart)sp).DrawingsPart;
                            else
                                dp = ((ChartsheetPart)sp).DrawingsPart;

                            if (dp != null && dp.ChartParts != null)
                            {
                                cp = dp.ChartParts.FirstOrDefault();//取得第一個圖表
                                if (cp != null && cp.ChartSpace != null)
                                {
                                    chart = cp.ChartSpace.Elements<C.Chart>().FirstOrDefault();
                                    if (chart != null && chart.PlotArea != null)
                                    {
                                        pa = chart.PlotArea;
                                        if (strNew1 == Localization.Messages.Get(5386))
                                        {
                                            //數值座標軸
                                            IEnumerable<C.ValueAxis> vas = pa.Elements<C.ValueAxis>();
                                            if (vas.Count() > 0)
                                            {
                                                C.ValueAxis va = vas.FirstOrDefault();
                                                if (strNew2 == Localization.Messages.Get(5394))
                                                    Findit = (strNew3 == Localization.Messages.Get(602)) == (va.MajorGridlines != null);
                                                else
                                                    Findit = (strNew3 == Localization.Messages.Get(602)) == (va.MinorGridlines != null);
                                            }
                                        }
                                        else
                                        {
                                            //類別座標軸
                                            IEnumerable<C.CategoryAxis> cas = pa.Elements<C.CategoryAxis>();
                                            if (cas.Count() > 0)
                                            {
                                                C.CategoryAxis ca = cas.FirstOrDefault();
                                                if (strNew2 == Localization.Messages.Get(5394))
                                                    Findit = (strNew3 == Localization.Messages.Get(602)) == (ca.MajorGridlines != null);
                                                else
                                                    Findit = (strNew3 == Localization.Messages.Get(602)) == (ca.MinorGridlines != null);
                                            }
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
                WriteError(strBackError, strError);
                return 0;
            }
            if (Findit == true)
                return fltScor;
            WriteError(strBackError, strError);
            return 0;
        }
        #endregion

        #region "工作表保護"
        // 檢查指定工作表是否被保護中
        /*
         *  OpenXml，針對指定工作表，檢查該工作表是否處於被保護的狀態
         *      Excel_ScorePoint r      分數
         *      SpreadsheetDocument sd  檔案資料
         *      string strSheet         指定的工作表名稱，字串必須為"工作表名稱|工作表名稱|..."的格式
         *      string strNew1          指定工作表是否被保護中
         *      string strNew2          指定工作表是否不被保護中
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedProtectionWorksheet(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool Findit = false;
            bool Stop = false;
            string strSheetName = "";
            WorksheetPart ws = null;
            Worksheet wsh = null;
            SheetProtection shp = null;
            float s = 0;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                    foreach (string shlist in strSheet.Split('|'))
                    {
                        //找工作表
                        if (GetAppointedOpenXmlPartBySheetName(sd, shlist) != null)
                        {
                            strSheetName = shlist;
                            break;
                        }
                    }
                    if (strSheetName != "")
                    {
                        ws = (WorksheetPart)GetAppointedOpenXmlPartBySheetName(sd, strSheetName);//取得目標工作表
                        if (ws != null)
                        {
                            wsh = ws.Worksheet;
                            if (wsh != null)
                            {
                                shp = wsh.Elements<SheetProtection>().FirstOrDefault();//取得指定工作表保護狀態
                                //指定工作表是否被保護中(繞過Excel,靠XML檔直接判斷該工作表是否有被保護)
                                if (strNew1 != "" && shp != null && shp.Sheet != null)
                                {
                                    if (shp.Sheet.Value.ToString().ToLower() == strNew1.ToLower())
                                        Findit = true;
                                    else
                                        Stop = true;
                                }
                                //指定工作表是否不被保護中(繞過Excel,靠XML檔直接判斷該工作表是否有被保護)
                                if (Stop == false && strNew2 != "" && shp != null && shp.Sheet != null)
                                {
                                    Findit = shp.Sheet.Value.ToString().ToLower() == strNew2.ToLower();
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                s = 0;
                return s;
            }
            if (Findit == true)
                return fltScor;
            WriteError(strBackError, strError);
            return 0;
        }
        #endregion

        #region "指定儲存格陣列的自動換行"
        /*
         *  OpenXml，檢查指定儲存格陣列的自動換行狀態
         *      Excel_ScorePoint r      分數
         *      SpreadsheetDocument sd  檔案資料
         *      string strBuffer[]      指定的儲存格陣列
         */
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedCellArrayWordWrap(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool Findit = false;
            string strCellAA = "";
            string[] strCellArray;
            string[] strBuffer;
            float s = 0;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                    strCellArray = strSheet.Split('|');
                    strBuffer = strNew1.Split('|');
                    int NoSameCount = 0;
                    foreach (string shl in strCellArray)
                    {
                        if (GetAppointedOpenXmlPartBySheetName(sd, shl) != null)
                        {
                            strCellAA = shl;
                            break;
                        }
                    }

                    if (strCellAA != "")
                    {
                        foreach (string shbuffer in strBuffer)
                        {
                            string strCellAB = shbuffer;
                            if (CheckCellWordWrap(sd, strCellAA, strCellAB, strNew2, strOld) == true)
                            {
                                NoSameCount += 1; //個數計數
                            }
                            else
                            {
                                break;
                            }
                        }
                        if (NoSameCount == strBuffer.Length)
                        {
                            Findit = true;
                        }
                    }
                }

            }
            catch
            {
                WriteError(strBackError, strError);
                s = 0;
                return s;
            }
            if (Findit == true)
                return fltScor;
            WriteError(strBackError, strError);
            return 0;

        }
        #endregion
    }
}
