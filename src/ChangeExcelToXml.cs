/*
 * Converts a grading-rule table into an XML list of spreadsheet scoring points and saves it beside
 * the application. The output name is built from the source file name and the current task number.
 * Each kept row becomes a Excel_ScorePoint, and the whole list is serialized in one pass.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Xml.Xsl;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
namespace GalneRa
{
    class ChangeExcelToXml
    {
        public static void changeData(object dt,object sourceFileName)
        {
            List<Excel_ScorePoint> ScoreList = new List<Excel_ScorePoint>();
            XmlSerializer xmlSerializer;
            int nIndex;
            int nBracket;

            // The name part runs from the first 'A' to the last dot: "ExamA12.xls" gives "A12",
            // and with task number 3 the file is "3A123". If no 'A' comes before the last dot,
            // Substring throws.
            nIndex = ((string)sourceFileName).LastIndexOf('.');
            nBracket = ((string)sourceFileName).IndexOf('A');
            string sPreFile = ((string)sourceFileName).Substring(nBracket, nIndex - nBracket)
                            + Convert.ToString(PublicCls.PublicTopicID);     //改变数据位置
         
            foreach (DataRow dr in ((DataTable)dt).Rows)//构造DataRow
            {
                if (dr[0].ToString() == "")
                {
                    continue;
                }
                Excel_ScorePoint node = new Excel_ScorePoint();
                // The table needs at least 11 columns, or the row indexer throws.
                for (int index = 0; index < 11; index++)
                {
                    node[index] = dr[index].ToString().Trim();
                }
                ScoreList.Add(node);
            }

            xmlSerializer = new XmlSerializer(typeof(List<Excel_ScorePoint>));

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");

            Stream sceenStream = new FileStream(Path.Combine(Application.StartupPath, PublicCls.PublicTopicID + sPreFile),
                                                FileMode.Create);
            try
            {
                xmlSerializer.Serialize(sceenStream, ScoreList);  //生成数据
            }
            finally
            {
                if (sceenStream != null)
                    ((IDisposable)sceenStream).Dispose();
            }
        }
    }
}
