/*
 * Grades the presentation answer against the reference file, caps the score at 15, then shows it
 * in the list and total label and saves it.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Management;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        private void PPTTiop()
        {
            // Items[0] is this new row only if the list was empty; the score becomes its fourth
            // cell.
            ListViewScore.Items.Add("");
            ListViewScore.Items[0].SubItems.Add("" + PublicCls.PublicTopicID);
            ListViewScore.Items[0].SubItems.Add("");

            // Result.xml is also the output path passed to CheckPptScore below.
            if (File.Exists(Application.StartupPath + @"\NCREONE\Student\Exam\Result.xml"))
            {
                File.Delete(Application.StartupPath + @"\NCREONE\Student\Exam\Result.xml");
            }

            strTeacher = Application.StartupPath + @"\NCREONE\Teacher\Exam\Teacher.xml";

            PublicCls.PPTScore = CheckPptScore(new ClassPPTXML(), strStudent + ".xml", strTeacher, Application.StartupPath + @"\NCREONE\Student\Exam\Result.xml");

            // A grade of 16.5, for example, becomes 15.
            if (PublicCls.PPTScore > 15)
            {
                PublicCls.PPTScore = 15;
            }

            // Rounds to one decimal for display, so 12.34 shows as 12.3.
            string score = Convert.ToSingle(Math.Round(PublicCls.PPTScore, 1)).ToString();
            ListViewScore.Items[0].SubItems.Add(score);

            label5.Text = "总分:" + score;

            // Saves the capped but unrounded score.
            writeScoreToFile(Convert.ToDouble(PublicCls.PPTScore));
        }
    }
}
