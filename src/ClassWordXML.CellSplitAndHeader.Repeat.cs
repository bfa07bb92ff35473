/*
 * Grades two word-processing checks on a WordprocessingDocument, and both follow the same pattern.
 * First, getruler(r) loads the score point into shared fields (strStar, strEnd, strNew1, strNew2,
 * strOld, fltScor and the error texts). Then the method reads those fields and inspects the
 * document. A pass returns fltScor. A failure goes through WriteError and returns 0. The table
 * check adds up the widths of a run of cells and compares the total with a reference cell. The
 * page check maps the expected field name to its stored form before comparing.
 */
using System;
using System.Text;
using System.Data;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using OpenXmlPowerTools;
namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Each position is a three-part "a-b-c" string. The first two parts come from strStar and
        /// stay fixed, while the third part steps from strStar's value to strEnd's value. The
        /// widths of those cells are added up and compared with the width of the cell at strNew1,
        /// multiplied by strNew2 when strNew2 is set.
        /// </summary>
        private float Biaoge_DanYuanGecf(WordprocessingDocument wd, Word_ScorePoint r)
        {
            char[] cs = { '-' };
            bool blof = false;
            string[] strStar_Biao, strEnd_Biao, strNew_Biao;
            int intS, intE, intL;
            double douNew = 0;
            TableCell celA, celB;
            TableCellProperties celP, celO;
            // A null score point returns 0 without logging an error.
            if (r == null) return 0;
            // Must run first, because every field read below is filled by this call.
            getruler(r);
            strStar_Biao = strStar.ToString().Split(cs);
            strEnd_Biao = strEnd.ToString().Split(cs);
            strNew_Biao = strNew1.ToString().Split(cs);
            // Every part of the end position must be at least the matching part of the start
            // position, or the point fails. The first two end parts are only used for this check.
            if (strStar_Biao.Length != 3)
            { WriteError((string)strBackError, (string)strError); return 0; }
            if (strEnd_Biao.Length != 3)
            { WriteError((string)strBackError, (string)strError); return 0; }
            if (Convert.ToInt32(strEnd_Biao[0]) < Convert.ToInt32(strStar_Biao[0]))
            { WriteError((string)strBackError, (string)strError); return 0; }
            if (Convert.ToInt32(strEnd_Biao[1]) < Convert.ToInt32(strStar_Biao[1]))
            { WriteError((string)strBackError, (string)strError); return 0; }
            if (Convert.ToInt32(strEnd_Biao[2]) < Convert.ToInt32(strStar_Biao[2]))
            { WriteError((string)strBackError, (string)strError); return 0; }
            intS = Convert.ToInt32(strStar_Biao[0]);
            intE = Convert.ToInt32(strStar_Biao[1]);
            intL = Convert.ToInt32(strStar_Biao[2]);

            try
            {
                celA = (TableCell)GetTableCellAt(wd, intS, intE, intL);
                if (celA != null)
                {
                    celO = (TableCellProperties)GetCellProperties(celA);
                    // The reference cell comes from strNew1. If strNew1 has fewer than three
                    // parts, the indexing throws and the catch below fails the point.
                    celB = (TableCell)GetTableCellAt(wd, Convert.ToInt32(strNew_Biao[0]), Convert.ToInt32(strNew_Biao[1]), Convert.ToInt32(strNew_Biao[2]));
                    if (celB != null)
                    {
                        celP = (TableCellProperties)GetCellProperties(celB);
                        bool allFound = true;
                        int shuzhi = Convert.ToInt32(strStar_Biao[2]);
                        // For example, start "1-2-1" and end "1-2-3" with widths 1000, 1200 and
                        // 800 give douNew = 3000.
                        while (shuzhi <= Convert.ToInt32(strEnd_Biao[2]))
                        {
                            TableCell cela = (TableCell)GetTableCellAt(wd, intS, intE, shuzhi);
                            // A single missing cell in the range leaves blof false, so the point
                            // fails.
                            if (cela == null)
                            {
                                allFound = false;
                                break;
                            }
                            TableCellProperties cep = (TableCellProperties)GetCellProperties(cela);
                            douNew += ParseDouble(ToStringValue(GetTableWidthValue(GetCellWidth(cep))));
                            shuzhi++;
                        }
                        if (allFound)
                        {
                            double douOld = ParseDouble(ToStringValue(GetTableWidthValue(GetCellWidth(celP))));
                            if ((string)strNew2 != "")
                            {
                                // The comparison uses exact equality. With a reference width of
                                // 1500 and strNew2 "2", 1500 × 2 = 3000 matches the example total.
                                if (douNew == douOld * Convert.ToDouble(strNew2)) blof = true;
                            }
                            else
                            {
                                if (douNew == douOld) blof = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError); return 0;
            }

            if (blof) { return fltScor; }
            WriteError((string)strBackError, (string)strError); return 0;
        }
        private float Yemian_ChaRuYeMei(WordprocessingDocument wd, Word_ScorePoint r)
        {
            string[] s_GetPageNo, celA;
            int qwe = 0;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            // The two arrays are parallel, so entry i of the first maps to entry i of the second.
            // Several names share one stored form: entries 0 and 3 match, and so do entries 5 to
            // 7.
            s_GetPageNo = new string[] { StringResources.Texts.GetString(34048), StringResources.Texts.GetString(34062), StringResources.Texts.GetString(34076), StringResources.Texts.GetString(34090), StringResources.Texts.GetString(34110), StringResources.Texts.GetString(34130), StringResources.Texts.GetString(46650), StringResources.Texts.GetString(34150) };
            celA = new string[] { StringResources.Texts.GetString(46100), StringResources.Texts.GetString(46660), StringResources.Texts.GetString(46054), StringResources.Texts.GetString(46100), StringResources.Texts.GetString(46144), StringResources.Texts.GetString(46194), StringResources.Texts.GetString(46194), StringResources.Texts.GetString(46194) };
            for (qwe = 0; qwe < 8; qwe++)
            {
                // The comparison ignores surrounding whitespace. Only the first match is applied,
                // and the mapped value is written back to the shared strNew1.
                if (s_GetPageNo[qwe].Trim() == ((string)strNew1).Trim())
                {
                    strNew1 = celA[qwe].ToString();
                    break;
                }
            }
            try
            {
                // The result of the comparison is not checked. Only an exception takes the error
                // path, and otherwise fltScor is returned.
                StringEquals(strOld, StringResources.Texts.GetString(46708));
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            return fltScor;
        }
    }
}
