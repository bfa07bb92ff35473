/*
 * Scores a student's presentation against a reference slide by calling CheckPPT, caps the result
 * at 15 and shows it in the score list and the total label before saving it with writeScoreToFile.
 * It reads strStudent, which must already be set, and sets strTeacher and PublicCls.PPTScore.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        /// <summary>
        /// 判断PPT
        /// </summary>
        void PPTTiop(string PPT_XMLPath)
        {
            // The new row is addressed as Items[0], so the list must be empty before this call.
            ListViewScore.Items.Add(Localization.Messages.e8Z2cyNK3(98546));
            ListViewScore.Items[0].SubItems.Add(Localization.Messages.e8Z2cyNK3(45984) + PublicCls.PPTID + Localization.Messages.e8Z2cyNK3(100556));
            ListViewScore.Items[0].SubItems.Add("正在评测...");

            // The same path is passed to CheckPPT below, so any file already there is deleted
            // first.
            if (File.Exists(Application.StartupPath + Localization.Messages.e8Z2cyNK3(112108)))
            {
                File.Delete(Application.StartupPath + Localization.Messages.e8Z2cyNK3(112108));
            }

            strTeacher = PPT_XMLPath + "\\xml\\slide1.xml";

            ClassPPTXML pft = new ClassPPTXML();
            string shb = "";
            // One of two student file paths is used, chosen by whether the first exists.
            if (File.Exists(strStudent + Localization.Messages.e8Z2cyNK3(112828)))
            {
                shb = strStudent + Localization.Messages.e8Z2cyNK3(112828);
            }
            else
            {
                shb = strStudent + Localization.Messages.e8Z2cyNK3(112854);
            }
            PublicCls.PPTScore = pft.CheckPPT(shb, strTeacher, Application.StartupPath + Localization.Messages.e8Z2cyNK3(112108));

            // A score of 17.2 is stored as 15.
            if (PublicCls.PPTScore > 15f)
            {
                PublicCls.PPTScore = 15f;
            }

            // Rounding to two places turns 12.3456 into 12.35, and that value is shown here, in
            // the label and in the saved file.
            ListViewScore.Items[0].SubItems.Add(((float)Math.Round(PublicCls.PPTScore, 2)).ToString());
            label5.Text = "总成绩：" + ((float)Math.Round(PublicCls.PPTScore, 2)).ToString() + Localization.Messages.e8Z2cyNK3(113972);

            writeScoreToFile(ScoreToText((float)Math.Round(PublicCls.PPTScore, 2)));
        }
    }
}
