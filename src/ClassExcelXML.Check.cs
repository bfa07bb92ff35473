/*
 * Entry of the Open XML Excel grader, after the COM ClassExcel (ClassExcel.cs): the rule fields,
 * CheckExcel, the CheckPoint dispatcher on ClassExcel's literal keys, getruler and WriteError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        private string strSheet;
        private string strStar;
        private string strEnd;
        private string strOld;
        private string strNew1;
        private string strNew2;
        private string strNew3;
        private string strfen;
        private string strError;
        private string strBackError;
        private string strDescrErr;
        private float fltScor;
        /// <summary>Group state as ClassExcel's intKG: 2 no group, 1 group open and passing, 0 group failed.</summary>
        private int KgCount;
        /// <summary>Points earned so far by the open group.</summary>
        private float fltPz;
        private object strArrayCell;
        private object strArrayValue;
        private object strArrayPos;
        private Dictionary<uint, string> paperSize = new Dictionary<uint, string>();
        private List<ScorePoint> ls_excelScorePoint;

        private List<ScorePoint> Excel_ScorePointDeserialize(string fileName)
        {
            XmlSerializer deserializer = new XmlSerializer(typeof(List<ScorePoint>));
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                return deserializer.Deserialize(fs) as List<ScorePoint>;
            }
        }

        /// <summary>
        /// strStudent is the answer workbook, strTeacher the rule XML and strResult the error log.
        /// </summary>
        public float CheckExcel(string strStudent, string strTeacher, string strResult)
        {
            float returnvalue = 0.0f;
            this.ls_excelScorePoint = this.Excel_ScorePointDeserialize(strTeacher);
            if (this.ls_excelScorePoint == null || this.ls_excelScorePoint.Count <= 0)
                return 0.0f;
            try
            {
                if (File.Exists(strResult))
                    File.Delete(strResult);
            }
            catch
            { }
            strBackError = strResult;
            KgCount = 2;
            fltPz = 0;
            using (SpreadsheetDocument sd = SpreadsheetDocument.Open(strStudent, false))
            {
                foreach (Excel_ScorePoint r in this.ls_excelScorePoint)
                {
                    string key = r[0].ToString();
                    string type = r[7].ToString();
                    float flt = 0.0f;
                    if (key.Length > 0)
                    {
                        if (type == "System.Double")
                        {
                            if (KgCount == 2)
                            {
                                fltPz = 0;
                                KgCount = 1;
                            }
                        }
                        else
                        {
                            // An ungrouped rule closes the open group; a failed group gives its points back.
                            if (KgCount == 0)
                            {
                                returnvalue -= fltPz;
                                KgCount = 2;
                                fltPz = 0;
                            }
                            if (KgCount == 1)
                            {
                                KgCount = 2;
                                fltPz = 0;
                            }
                        }
                        if (KgCount == 0)
                            flt = 0.0f;
                        else
                            flt = this.CheckPoint(sd, key, r);
                        if (flt == 0 && KgCount == 1)
                            KgCount = 0;
                        else if (flt > 0 && KgCount == 1)
                            this.fltPz += flt;
                    }
                    returnvalue += flt;
                }
            }
            // A failed group still open at the end of the list gives its points back too.
            if (KgCount == 0)
                returnvalue -= fltPz;
            return returnvalue;
        }

        /// <summary>
        /// Picks the check by the rule key (ClassExcel.CheckPoint's keys); an unknown key scores 0.
        /// </summary>
        private float CheckPoint(SpreadsheetDocument sd, string key, Excel_ScorePoint r)
        {
            switch (key)
            {
                case "GJShaix": return Biaoge_GJShaix(sd, r);
                case "TBBTYangs": return Biaoge_TBBTWeiZhi(sd, r);
                case "Danyuange_Zix": return Danyuange_Zix(sd, r);
                case "LinStr": return Biaoge_TLWeiZhi(sd, r);
                case "Danyuange_Zit": return Danyuange_Zit(sd, r);
                case "danyuange_Zih": return Danyuange_Zih(sd, r);
                case "AssembleRule": return Biaoge_Tongji(sd, r);
                case "LogoWeiZhi": return Danyuange_Heb(sd, r);
                case "Danyuange_diwenYans": return Danyuange_diwenYans(sd, r);
                case "Biaoge_CondiFormatColor": return Biaoge_CondiFormatColor(sd, r);
                case "Biaoge_wenzi": return Biaoge_wenzi(sd, r);
                case "Biaoge_Yangs": return Biaoge_Yangs(sd, r);
                case "Biaoge_AutoForamt": return Biaoge_AutoForamt(sd, r);
                case "Biaoge_Shaix": return Biaoge_Shaix(sd, r);
                default: return 0;
            }
        }

        private void WriteError(string strErrorFile, string strErrorString)
        {
            try
            {
                strErrorString += Environment.NewLine;
                File.AppendAllText(strErrorFile, strErrorString);
            }
            catch { }
        }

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
            strDescrErr = r[10].ToString().Trim();
            if (strfen.Trim().Length < 1)
                fltScor = 0.0f;
            else
                fltScor = Convert.ToSingle(strfen);
            strError = r[9].ToString().Trim() + StringResources.Texts.GetString(608) + r[10].ToString().Trim();
        }
    }
}
