/*
 * Converts a grading-rule table into an XML list of slide-show scoring points saved beside the
 * application. It uses the same naming and serialization steps as the spreadsheet converter, but
 * builds PPT_ScorePoint rows of 10 columns.
 */
using System.IO;
using System.Xml.Serialization;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System;

namespace GalneRa
{
    class ChangePPTToXml
    {
        public static void changeData(object dt, object sourceFileName)
        {
            List<PPT_ScorePoint> ScoreList = new List<PPT_ScorePoint>();
            XmlSerializer xmlSerializer;
            int nIndex;
            int nBracket;

            nIndex = ((string)sourceFileName).LastIndexOf('.');
            nBracket = ((string)sourceFileName).IndexOf('A');
            // With "PptA7.ppt" and task number 2, this gives "A72", and the saved file is "2A72"
            // with no extension.
            string sPreFile = ((string)sourceFileName).Substring(
                nBracket, nIndex - nBracket) + Convert.ToString(PublicCls.PublicTopicID);     //改变数据位置
            
            foreach (DataRow dr in ((DataTable)dt).Rows)//构造DataRow
            {
                // A blank or DBNull first cell counts as an empty row and adds no scoring point.
                if (dr[0].ToString() == "")
                {
                    continue;
                }
                PPT_ScorePoint node = new PPT_ScorePoint();
                // Only the first 10 columns are copied, each trimmed, and a table with fewer
                // columns makes the indexer throw.
                for (int index = 0; index < 10; index++)
                {
                    node[index] = dr[index].ToString().Trim();
                }
                ScoreList.Add(node);
            }

            xmlSerializer = new XmlSerializer(typeof(List<PPT_ScorePoint>));

            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");

            // FileMode.Create overwrites any earlier file of the same name, and the finally block
            // closes it even if serialization fails.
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
