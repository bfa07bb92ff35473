/*
 * Scores a spreadsheet answer against a list of rules read from XML. CheckExcel drives the work:
 * it opens the answer workbook in the Excel Application held in myexcel and clears the error log.
 * It then passes each rule to CheckPoint, which picks a checker by the rule key and returns that
 * rule's points. The checkers share state through fields: getruler copies the current rule into
 * the str* fields and fltScor, and WriteError appends to the log whose path is in strBackError.
 * Runs of rules marked "System.Double" form groups, tracked by intKG and fltPz, and their points
 * are taken back when a member scores zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using System.Xml.Serialization;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Core;
using Excel = Microsoft.Office.Interop.Excel;


namespace GalneRa
{
    internal partial class ClassExcel
    {              
        /// <summary>
        /// Fields from strSheet to strDescrErr hold the current rule's columns as filled by
        /// getruler; they are typed object and cast to string where they are read.
        /// </summary>
        private object strSheet;
        private object strStar;
        private object strEnd;
        private object strOld;
        private object strNew1;
        private object strNew2;
        private object strNew3;
        private object strfen;
        private object strError;
        private object strBackError;
        private object strDescrErr;        

        /// <summary>
        /// Points awarded when the current rule passes, parsed by getruler from rule column 8.
        /// </summary>
        private float fltScor;
        /// <summary>
        /// Points earned so far by the members of the current group; CheckExcel subtracts them from
        /// the total when the group fails.
        /// </summary>
        private float fltPz;
        /// <summary>
        /// Group state: 2 means no group is open, 1 means a group is open and every member has
        /// passed, and 0 means a member scored zero, so the remaining members are skipped.
        /// </summary>
        private int intKG;
        private List<ScorePoint> ls_excelScorePoint;
        /// <summary>
        /// Excel Application kept as object and cast to Excel._Application at each use; closemyword
        /// sets it to null, and CheckExcel then creates a new one.
        /// </summary>
        private object myexcel = null;
        private object stud = null;
        

        /// <summary>
        /// Reads the whole rule list from the XML file; a missing file or malformed XML throws to
        /// the caller.
        /// </summary>
        private List<ScorePoint> Excel_ScorePointDeserialize(string fileName)
        {
        XmlSerializer deserializer = new XmlSerializer(typeof(List<ScorePoint>));
        using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
        {
        return deserializer.Deserialize(fs) as List<ScorePoint>;
        }
        }
        /// <summary>
        /// strFile is the answer workbook, strExcel the rule XML and strError the path of the error
        /// log. An empty or missing rule list returns 0 without opening the workbook.
        /// </summary>
        public float CheckExcel(string strFile, string strExcel,string strError)
        {
            float returnvalue = 0.0f;              

            if (myexcel == null)
            {
                myexcel = new Excel.Application();
            }
            // Rules are reloaded on every call, so the list always matches the file given.
            this.ls_excelScorePoint = this.Excel_ScorePointDeserialize(strExcel);


            returnvalue = 0.0f;
            intKG = 2;
            fltPz = 0.0f;

            if (this.ls_excelScorePoint == null || this.ls_excelScorePoint.Count <= 0)
                return 0.0f;

            // Opened before the rule loop because every checker reads this workbook; a blank path
            // gives null.
            stud = GetWorkbook(strFile);
            try
            {
                // Deleting the old log means it holds only this run's failures; a failed delete is
                // ignored and lines are then appended to the old content.
                if (File.Exists(strError))
                    File.Delete(strError);
            }
            catch
            { }
            // The log path is kept in a field because the checkers call WriteError without
            // receiving it as a parameter.
            strBackError = strError;
            // foreach inserts an explicit cast from ScorePoint to Excel_ScorePoint, so an element
            // of another type throws InvalidCastException.
            try
            {
            foreach (Excel_ScorePoint r in this.ls_excelScorePoint)
            {                
                string key;
                string type;
                float flt;
                key = r[0].ToString();
                // Column 7 doubles as the group marker; getruler loads the same column into
                // strNew3.
                type = r[7].ToString();
                flt = 0.0f;

                if (key.Length > 0)
                {
                    if (type == "System.Double")
                    {
                        // The first grouped rule after an ungrouped one opens a new group with no
                        // points earned yet.
                        if (intKG == 2)
                        {
                            fltPz = 0;
                            intKG = 1;
                        }
                    }
                    else
                    {
                        // An ungrouped rule closes any open group. If the group failed, the points
                        // its earlier members earned are taken back. Example: the total is 2,
                        // grouped rules scoring 3 and 0 leave it at 5 with fltPz 3, and the next
                        // ungrouped rule brings it back to 2 before adding its own score.
                        if (intKG == 0)
                        {
                            returnvalue -= fltPz;
                            intKG = 2;
                            fltPz = 0;
                        }
                        // The group closed with every member passing, so its points stay in the
                        // total.
                        if (intKG == 1)
                        {
                            intKG = 2;
                            fltPz = 0;
                        }
                    }

                    // In a failed group the remaining members are not checked and add nothing.
                    if (intKG == 0)
                    {
                        flt = 0.0f;
                    }
                    else
                    {
                        flt = this.CheckPoint((Workbook)stud, key, r);
                    }

                    // Any member scoring zero marks the group as failed; intKG is 2 for ungrouped
                    // rules, so their zeros change nothing here.
                    if (flt == 0 && intKG == 1)
                    {
                        intKG = 0;
                    }
                    else if (flt > 0 && intKG == 1)
                    {
                        this.fltPz += flt;
                    }
                }

                // A rule with an empty key also reaches this line with flt 0, so it adds nothing.
                returnvalue += flt;
            }
            // A group still open at the end of the list is closed the same way as above.
            if (intKG == 0)
            {
                returnvalue -= fltPz;
            }
            intKG = 2;
            fltPz = 0.0f;
            }
            finally
            {
            // Saves and closes Excel before returning, so the next call starts with a new
            // Application.
            this.closemyword();
            }

            return returnvalue;
        }
        public void closemyword ()                                            
        {
            // Saves the active workbook and quits Excel; the null check makes a second call do
            // nothing.
            if (myexcel != null)
            {
                if (((Excel._Application)myexcel).ActiveWorkbook != null)
                    ((Excel._Application)myexcel).ActiveWorkbook.Save();
                ((Excel._Application)myexcel).Quit();
                myexcel = null;
            }
        }
        

        /// <summary>
        /// Picks the checker for the rule key; the match is exact and case-sensitive, and an
        /// unknown key scores 0 without writing to the log.
        /// </summary>
        private float CheckPoint(Microsoft.Office.Interop.Excel.Workbook book, string key, Excel_ScorePoint r)
        {
            float returnvalue = 0.0f;
            switch (key)
            {
                case "Shuzigs":
                    returnvalue = Danyuange_Shuzigs(book, r);
                    break;
                case "Hanshu":
                    returnvalue = Biaoge_hanshu(book, r);
                    break;
                case "YuanBiaoBiao":
                    returnvalue = Biaoge_ZhBZhBiaoti(book, r);
                    break;
                case "GJShaix":
                    returnvalue = Biaoge_GJShaix(book, r);
                    break;
                case "LogoColor":
                    returnvalue = Tubiao_LogoColor(book, r);
                    break;
                case "FenleihzPaix":
                    returnvalue = Biaoge_Fenleihz(book, r);
                    break;
                case "TBBTYangs":
                    returnvalue = Biaoge_TBBTWeiZhi(book, r);
                    break;
                case "Tubiao_Charuqy":
                    returnvalue = Tubiao_Charuqy(book, r);
                    break;
                case "BeiJingQian":
                    returnvalue = Biaoge_BeiJingQian(book, r);
                    break;
                case "Zhou":
                    returnvalue = Biaoge_Zhou(book, r);
                    break;
                case "Danyuange_Zix":
                    returnvalue = Danyuange_Zix(book, r);
                    break;
                case "Biaoge_TuBiaoYangShi":
                    returnvalue = Biaoge_TuBiaoYangShi(book, r);
                    break;
                case "Hang":
                    returnvalue = Biaoge_wanggx(book, r);
                    break;
                case "Zhongjian":
                    returnvalue = DanBiankuang_Yans(book, r);
                    break;
                case "Xilie":
                    returnvalue = Biaoge_Xinj(book, r);
                    break;
                case "LinStr":
                    returnvalue = Biaoge_TLWeiZhi(book, r);
                    break;
                case "Danyuange_Shangb":
                    returnvalue = Danyuange_Shangb(book, r);
                    break;
                case "Danyuange_Xiab":
                    returnvalue = Danyuange_Xiab(book, r);
                    break;
                case "Danyuange_Zit":
                    returnvalue = Danyuange_Zit(book, r);
                    break;
                case "TuBiaoPaix":
                    returnvalue = Biaoge_PaixShuZhi(book, r);
                    break;
                case "danyuange_Zih":
                    returnvalue = Danyuange_Zih(book, r);
                    break;
                case "Biankuang_Yans":
                    returnvalue = Biankuang_Yans(book, r);
                    break;
                case "Biaoge_ShujuXilie":
                    returnvalue = Biaoge_ShujuXilie(book, r);
                    break;
                case "AssembleRule":
                    returnvalue = Biaoge_Tongji(book, r);
                    break;
                case "Biaoge_PaixWenShu":
                    returnvalue = Biaoge_PaixWenShu(book, r);
                    break;
                case "Shancx":
                    returnvalue = Danyuange_Shancx(book, r);
                    break;
                case "LogoWeiZhi":
                    returnvalue = Danyuange_Heb(book, r);
                    break;
                case "Danyuange_wenziYans":
                    returnvalue = Danyuange_wenziYans(book, r);
                    break;
                case "tubiao_Mingc":
                    returnvalue = Biaoge_Mingc(book, r);
                    break;
                case "Biaoge_CondiFormat":
                    returnvalue = Biaoge_CondiFormat(book, r);
                    break;
                case "GongYB_Mingc":
                    returnvalue = Gongzuobiao_Mingc(book, r);
                    break;
                case "Biaoge_AnalogTable":
                    returnvalue = Biaoge_AnalogTable(book, r);
                    break;
                case "Biaoge_PaixZhongWen":
                    returnvalue = Biaoge_PaixZhongWen(book, r);
                    break;
                case "Danyuange_diwenYans":
                    returnvalue = Danyuange_diwenYans(book, r);
                    break;
                case "Biaoge_BiaoTi":
                    returnvalue = Biaoge_ZhuBiaoZhu(book, r);
                    break;
                case "Biaoge_MingZi":
                    returnvalue = Gongzuobiao_PivotTable(book, r);
                    break;
                case "Biaoge_CondiFormatColor":
                    returnvalue = Biaoge_CondiFormatColor(book, r);
                    break;
                case "LogoPaixu":
                    returnvalue = Tubiao_KeduMin(book, r);
                    break;
                case "KeDuBiaoTi":
                    returnvalue = Tubiao_DrawingColor(book, r);
                    break;
                case "Biaoge_wenzi":
                    returnvalue = Biaoge_wenzi(book, r);
                    break;
                case "Biaoge_Paix":
                    returnvalue = Biaoge_Paix(book, r);
                    break;
                case "Danyuange_Xiahx":
                    returnvalue = Danyuange_Xiahx(book, r);
                    break;
                case "Biankuang_Yangs":
                    returnvalue = Biankuang_Yangs(book, r);
                    break;
                case "Biaoge_shujy":
                    returnvalue = Biaoge_shujy(book, r);
                    break;
                case "Biaoge_NeiRonBiaoTi":
                    returnvalue = Biaoge_NeiRonBiaoTi(book, r);
                    break;
                case "Biaoge_Yangs":
                    returnvalue = Biaoge_Yangs(book, r);
                    break;
                case "Biaoge_AutoForamt":
                    returnvalue = Biaoge_AutoForamt(book, r);
                    break;
                case "Biaoge_Shaix":
                    returnvalue = Biaoge_Shaix(book, r);
                    break;
                case "DanBiankuang_Yangs":
                    returnvalue = DanBiankuang_Yangs(book, r);
                    break;
                case "Danyuange_Duiq":
                    returnvalue = Danyuange_Duiq(book, r);
                    break;
                case "Biaoge_xilie":
                    returnvalue = Biaoge_xilie(book, r);
                    break;
                case "Biaoge_FormsFormula":
                    returnvalue = Biaoge_FormsFormula(book, r);
                    break;
                case "Biaoge_BiaoZhi":
                    returnvalue = Biaoge_BiaoZhi(book, r);
                    break;
                default:
                    returnvalue = 0;
                    break;
            }

            return returnvalue;
        }
        /// <summary>
        /// Returns the ChartIndex-th pivot table on the sheet, counting from 1, or null. ChartIndex
        /// is parsed as an integer, so text that is not a number returns null.
        /// </summary>
        private Excel.PivotTable CreatPivotTable(Excel.Worksheet st, string ChartIndex)
        {
            int index;
            int count;
            int i;

            Excel.PivotTable chart_t = null;
            Excel.PivotTable new_chart_t;
            index = 1;
            try
            {
                count = Convert.ToInt32(ChartIndex.Trim());
            }
            catch
            {
                return null;
            }
            // Probes indexes 1 to 29; indexes that throw, for example past the last pivot table,
            // are skipped. Example: ChartIndex "2" with two pivot tables returns the one at index
            // 2.
            for (i = 1; i < 30; i++)
            {
                try
                {
                    chart_t = (Excel.PivotTable)st.PivotTables((object)i);
                    if (chart_t != null)
                    {
                        if (index == count)
                        {
                            new_chart_t = chart_t;
                            return new_chart_t;
                        }
                        index += 1;
                    }
                }
                catch { }
            }
            return null;

        }
        /// <summary>
        /// Same search as CreatPivotTable, over the sheet's embedded chart objects; a non-numeric
        /// ChartIndex or fewer charts than requested returns null.
        /// </summary>
        private Excel.ChartObject GetfirtChart(Excel.Worksheet st, string ChartIndex)
        {
            
            int index;
            int count;
            int i;

            Excel.ChartObject chart_t = null;
            Excel.ChartObject new_chart_t;
            index = 1;
            try
            {
                count = Convert.ToInt32(ChartIndex.Trim());
            }
            catch
            {
                return null;
            }
            for (i = 1; i < 30; i++)//遍历表里的图表对象
            {
                try
                {
                    chart_t = (Excel.ChartObject)st.ChartObjects((object)i);
                    if (chart_t != null)
                    {
                        if (index == count)
                        {
                            new_chart_t = chart_t;
                            return new_chart_t;
                        }
                        index += 1;
                    }
                }
                catch { }
            }
            return null;
        }
        /// <summary>
        /// Passes when any sheet name contains strNew1, ignoring case. An empty strOld searches
        /// chart sheets, and any other value searches worksheets.
        /// </summary>
        private float Gongzuobiao_Mingc(Microsoft.Office.Interop.Excel.Workbook book, Excel_ScorePoint r)
        {
            int index;

            if (r == null)
            {
                // A null rule still logs strError, which holds the previous rule's error text
                // because getruler has not run.
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }

            // Must run before the fields below are read, because it loads this rule's values into
            // them.
            this.getruler(r);
            index = 0;

            if ((string)strOld == "")
            {
                foreach (Microsoft.Office.Interop.Excel.Chart chart in book.Charts)
                {
                    if (chart.Name.Trim().ToLower().Contains(((string)strNew1).ToLower()))
                    {
                        index++;
                    }
                }
            }
            else
            {
                foreach (Microsoft.Office.Interop.Excel.Worksheet sheet in book.Worksheets)
                {
                    if (sheet.Name.Trim().ToLower().Contains(((string)strNew1).ToLower()))
                    {
                        index++;
                    }
                }
            }

            if (index > 0)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
        }
        /// <summary>
        /// Splits a cell reference into column letters and row digits. Example: "AB12" appends "AB"
        /// to x and "12" to y.
        /// </summary>
        private void GetXpoint(string strPoint, ref string x, ref string y)
        {
            string s;
            int y1;
            ASCIIEncoding ASCII = new ASCIIEncoding();
            int A;
            int Z;
            int zero;
            int nine;
            int i;

            // Characters outside A to Z and 0 to 9 are dropped, including lowercase letters and
            // "$". Results are appended, so callers must pass empty strings.
            s = "";

            A = ((byte[])ASCII.GetBytes("A"))[0]; 
            Z = ((byte[])ASCII.GetBytes("Z"))[0]; 
            zero = ((byte[])ASCII.GetBytes("0"))[0];
            nine = ((byte[])ASCII.GetBytes("9"))[0];
            for (i = 0; i < strPoint.Length; i++)
            {
                s = strPoint.Substring(i, 1);
                // Characters outside ASCII encode as "?", which matches neither range and is
                // skipped.
                y1 = ((byte[])ASCII.GetBytes(s))[0];

                if (y1 >= A && y1 <= Z)
                    x += s;
                if (y1 >= zero && y1 <= nine)
                    y += s;
            }
        }
        /// <summary>
        /// Appends one line to the log, creating the file if needed. Any I/O error is swallowed, so
        /// a logging failure never stops scoring.
        /// </summary>
        private void WriteError(string strErrorFile, string strErrorString)
        {
            try
            {
                strErrorString += Environment.NewLine;

                File.AppendAllText(strErrorFile, strErrorString);
            }
            catch { }
        }
        /// <summary>
        /// Loads columns 1 to 10 of the rule, trimmed, into the shared fields that the checkers
        /// read.
        /// </summary>
        private void getruler(Excel_ScorePoint r)
        {
            if (r == null)
                return;
            strSheet = r[1].ToString().Trim();
            strStar = r[2].ToString().Trim();
            strEnd = r[3].ToString().Trim();
            strOld = r[4].ToString().Trim();
            strNew1 = r[5].ToString().Trim();
            strNew2 = r[6].ToString().Trim();
            strNew3 = r[7].ToString().Trim();
            strfen = r[8].ToString().Trim();
            strDescrErr =r[10].ToString().Trim();
            // An empty score column gives 0 points; text that is not a number makes
            // Convert.ToSingle throw FormatException, parsing with the current culture. Example:
            // "2.5" gives 2.5f.
            if (strfen.ToString().Trim().Length < 1)
            { 
                fltScor = 0.0f;
            }
            else
            {
                fltScor = Convert.ToSingle((string)strfen);
            }
            // The log line joins column 9 and column 10 with a colon.
            strError = r[9].ToString().Trim() + ":" + r[10].ToString().Trim();
            
        }
        /// <summary>
        /// Opens the file in the shared Excel Application; open failures reach the caller.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Workbook GetWorkbook(string strFile)
        {
            
            Microsoft.Office.Interop.Excel.Workbook book;
            if (strFile.Trim().Length < 1)
                return null;
            try
            {
                ((Microsoft.Office.Interop.Excel._Application)myexcel).Workbooks.Open(strFile, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value);
                if (((Microsoft.Office.Interop.Excel._Application)myexcel).Workbooks.Count <= 0)
                {
                    book = null;
                }
                else
                {
                    // Workbooks[1] is the first workbook open in this Application, so it is the
                    // file just opened only when no other workbook was open.
                    book = ((Microsoft.Office.Interop.Excel._Application)myexcel).Workbooks[1];
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return book;
        }

        /// <summary>
        /// Starts with no group open (intKG 2) and creates the Excel Application at once, so a
        /// CheckExcel call can reuse it.
        /// </summary>
        public ClassExcel()
        {
            strSheet = "";
            strStar = "";
            strEnd = "";
            strError = "";
            strfen = "";
            strOld = "";
            strNew1 = "";
            strNew2 = "";
            strNew3 = "";
            fltScor = 0.0f;
            strBackError = "";
            strDescrErr = "";
            fltPz = 0.0f;
            intKG = 2;
            myexcel = new Excel.Application();
        }
    }
}
