/*
 * Scores the candidate's answer files for one task by comparing them with reference answers, then
 * records the result on the form. WordTiop and ExcelTiop follow the same path: add a row to
 * ListViewScore, delete earlier output files under the startup folder, and pass each student file,
 * its reference file and an output path to ClassWordXML or ClassExcelXML. Each then sums the
 * returned scores into PublicCls, caps the sum, shows it in the list and label5, and hands it to
 * writeScoreToFile. Both methods read strStudent and a file count from PublicCls and overwrite the
 * strTeacher fields, so these must be set before either runs.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Resources;

namespace GalneRa
{
	public partial class ScoreForm : System.Windows.Forms.Form
	{
		#region Word文档读取
        /// <summary>
        /// Scores the word-processing task against one to four reference files, as chosen by
        /// PublicCls.StrWordPathCount. Any other count assigns nothing, so PublicCls.WordScore
        /// keeps its earlier value going into the cap.
        /// </summary>
        private void WordTiop()
        {          
            ListViewScore.Items.Add("操作领域得分");
            // The second column is the topic ID wrapped between two resource texts and the third
            // is a fixed resource text; the score becomes the fourth column after the cap.
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(94034) + PublicCls.PublicTopicID + StringResources.Texts.e8Z2cyNK3(94040));
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(44532));

            // The output files for the first and second comparisons are removed so that nothing
            // from an earlier run remains at those paths before scoring.
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168)))
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168));
            }
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97216)))
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97216));
            }

            ClassWordXML classWordXML = new ClassWordXML();            

            int nWordCount=PublicCls.StrWordPathCount;//获得Word文档个数

            switch(nWordCount)
            {
                case 1:               
                    // With a single reference file the student file is picked by existence: the
                    // one at resource 97550 if it is there, otherwise the one at 97574.
                    strTeacher=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(92898);

                    if (File.Exists(strStudent + StringResources.Texts.e8Z2cyNK3(97550)))
                    {
                        PublicCls.WordScore=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97550), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168));
                    }
                    else
                    {
                        PublicCls.WordScore=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97574), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168));
                    }
                    break;
		
                case 2:
                    // Each student/reference pair gets its own output path and the results are
                    // summed, so 10 from the first pair and 8.5 from the second give 18.5.
                    strTeacher=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(92898);
                    strTeacher2=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97600);

                    PublicCls.WordScore=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97636), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168));
                    PublicCls.WordScore +=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97662), strTeacher2, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97216));
                    break;

                case 3:
                    strTeacher=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(92898);
                    strTeacher2=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97600);
                    strTeacher3=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97688);

                    PublicCls.WordScore=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97636), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168));
                    PublicCls.WordScore +=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97662), strTeacher2, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97216));
                    PublicCls.WordScore +=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97724), strTeacher3, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97750));
                    break;

                case 4:
                    // Four reference files are read from a separate set of reference paths, unlike
                    // cases one to three, while the first three student files match case 3.
                    strTeacher=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(99412);
                    strTeacher2=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(99450);
                    strTeacher3=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(99488);
                    strTeacher4=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(99526);

                    PublicCls.WordScore=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97636), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97168));
                    PublicCls.WordScore +=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97662), strTeacher2, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97216));
                    PublicCls.WordScore +=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97724), strTeacher3, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97750));
                    PublicCls.WordScore +=classWordXML.ClassWord(strStudent + StringResources.Texts.e8Z2cyNK3(97834), strTeacher4, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97860));
                    break;
            }

            // The sum is capped at 25, so 14 + 13.5 = 27.5 is stored as 25.
            if((PublicCls.WordScore)>25)
            {
                PublicCls.WordScore=25;
            }

            // Shown values are rounded to one decimal and converted to float, so 23.46 is
            // displayed as 23.5.
            ListViewScore.Items[0].SubItems.Add(Convert.ToSingle(Math.Round(PublicCls.WordScore, 1)).ToString());
            
            label5.Text="操作领域得分："+Convert.ToSingle(Math.Round(PublicCls.WordScore, 1)).ToString()+"分";

            // The file receives the capped but unrounded score, so it may carry more decimals than
            // the list and label show.
            writeScoreToFile((PublicCls.WordScore).ToString());//写入成绩
        }
        #endregion

        #region Excel文档读取
        /// <summary>
        /// Scores the spreadsheet task against one or two reference files and caps the total at 20.
        /// Any other value of PublicCls.StrExcelPathCount adds no score column and leaves
        /// PublicCls.ExcelScore unchanged.
        /// </summary>
        private void ExcelTiop()
        { 
            ListViewScore.Items.Add("操作领域得分");
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(94034) + PublicCls.PublicTopicID + StringResources.Texts.e8Z2cyNK3(94040));
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(21916));

            // Clears the two spreadsheet output paths before scoring, as the word path does.
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97264)))
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97264));
            }
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97314)))
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97314));
            }

            ClassExcelXML classExcelXML =new ClassExcelXML();

            int nExcelCount=PublicCls.StrExcelPathCount;//获得Excel文档个数			 	
            switch(nExcelCount)
            {			
                case 1:
                    strTeacher=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(93076);

                    // With one reference file there is one comparison, using the first student
                    // file and the first output path.
                    PublicCls.ExcelScore=classExcelXML.CheckExcel(strStudent + StringResources.Texts.e8Z2cyNK3(97908), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97264));

                    if((PublicCls.ExcelScore)>20)
                    {
                        PublicCls.ExcelScore=20;
                    }

                    // Here the score column is added inside each case, so a count outside the
                    // switch leaves the row with three columns.
                    ListViewScore.Items[0].SubItems.Add(Convert.ToSingle(Math.Round(PublicCls.ExcelScore, 1)).ToString());
                    break;
		
                case 2:
                    strTeacher=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(93076);
                    strTeacher2=Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97934);

                    PublicCls.ExcelScore=classExcelXML.CheckExcel(strStudent + StringResources.Texts.e8Z2cyNK3(97908), strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97264));
                    // The second comparison adds to the first before the cap, so 12 + 9.5 = 21.5
                    // is cut to 20.
                    PublicCls.ExcelScore +=classExcelXML.CheckExcel(strStudent + StringResources.Texts.e8Z2cyNK3(97972), strTeacher2, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97314));

                    if((PublicCls.ExcelScore)>20)
                    {
                        PublicCls.ExcelScore=20;
                    }

                    ListViewScore.Items[0].SubItems.Add(Convert.ToSingle(Math.Round(PublicCls.ExcelScore, 1)).ToString());
                    break;
            }		   
		 	
            // The label and the saved score read PublicCls.ExcelScore after the switch, whichever
            // case ran.
            label5.Text="操作领域得分："+Convert.ToSingle(Math.Round(PublicCls.ExcelScore, 1)).ToString()+"分";                              

            writeScoreToFile((PublicCls.ExcelScore).ToString());//写入成绩
        }
        #endregion  				
	}
}
