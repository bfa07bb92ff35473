/*
 * Fills the score window's text boxes, tree and picture for one of three views: a multiple-choice
 * question from PublicCls.chooseList, a topic's result files on disk with an error list, or a
 * student's stored rows from the database. All three write into the same controls, with
 * richTextBox1 and richTextBox2 for the main content and richTextBox3 and TrViewErr for errors.
 * Each view ends by setting which of those controls are visible, so whichever ran last decides the
 * layout. PublicCls.PublicTopicID keys both the file paths and the database lookup.
 */
using System;
using GalneRa.Model;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Row 0 of the list is not a question: rows 1 to 20 map to chooseList entries 0 to 19, so
        /// selecting row 3 shows entry 2.
        /// </summary>
        private void ChociseScore()//老师端查看选择题得分
        {
            // Starts at 1 so that with no row selected the first question is shown; selecting row
            // 0 gives 0, and the method returns with nothing changed.
            int questionIndex = 1;
            int kouitem;
            // Reads rows 0 through 20, so the list needs at least 21 rows, and the first selected
            // row wins.
            for (kouitem = 0; kouitem <= 20; kouitem++)
            {
                if (ListViewScore.Items[kouitem].Selected)
                {
                    questionIndex = kouitem;
                    break;
                }
            }
            if (questionIndex < 1 || questionIndex > 20)
            {
                return;
            }

            ChooseQuestion c = (ChooseQuestion)PublicCls.chooseList[questionIndex - 1];
            richTextBox1.Clear();
            richTextBox1.AppendText(GetQuestionTitle(c) + "\n");
            richTextBox1.AppendText(GetOptionA(c) + "\n");
            richTextBox1.AppendText(GetOptionB(c) + "\n");
            richTextBox1.AppendText(GetOptionC(c) + "\n");
            richTextBox1.AppendText(GetOptionD(c) + "\n");

            richTextBox2.Clear();
            // Puts a resource label before the correct option, with the description on the next
            // line.
            richTextBox2.AppendText(StringResources.Texts.e8Z2cyNK3(53338) + GetCorrectOption(c).ToString() + "\n");
            richTextBox2.AppendText(Convert.ToString(GetOptionDescription(c)));
            //判断问题描述是否存在图片
            if (c.isDescripHavePic)
            {
                // The picture sits 50 pixels below the top of richTextBox2, as wide as it and 30
                // pixels high, with the image stretched to fit. Its location is the startup folder
                // joined to the question's stored path.
                if (QuestionPicture != null)
                {
                    QuestionPicture.Dispose();
                }
                QuestionPicture = new PictureBox();
                QuestionPicture.ImageLocation = Application.StartupPath + c.descripPicPath;
                this.Controls.Add(QuestionPicture);
                QuestionPicture.Location = new Point(richTextBox2.Location.X, richTextBox2.Location.Y + 50);
                QuestionPicture.Width = richTextBox2.Width;
                QuestionPicture.Height = 30;
                QuestionPicture.SizeMode = PictureBoxSizeMode.StretchImage;
                QuestionPicture.BringToFront();
            }
            else
            {
                // Without a picture, any one left from an earlier question is hidden and released
                // so it does not cover the text.
                if (QuestionPicture != null)
                {
                    QuestionPicture.Visible = false;
                    QuestionPicture.Dispose();
                    QuestionPicture = null;
                }
            }

            // A choice question has no error list, so the error controls are hidden and
            // richTextBox2 gets this view's fixed width and left edge.
            richTextBox3.Visible = false;
            richTextBox2.Width = 446;
            richTextBox2.Left = 351;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = false;
        }

        /// <summary>
        /// Both result files sit in a folder named from a resource prefix plus
        /// PublicCls.PublicTopicID under operationFilePath, and their names also carry the ID. A
        /// missing file makes ReadAllText throw.
        /// </summary>
        private void BaseScore()
        {
            richTextBox1.Text = File.ReadAllText(Path.Combine(Application.StartupPath, operationFilePath,
                StringResources.Texts.e8Z2cyNK3(75110) + PublicCls.PublicTopicID,
                StringResources.Texts.e8Z2cyNK3(91814) + PublicCls.PublicTopicID + StringResources.Texts.e8Z2cyNK3(75122)));
            // The first replacement runs again after the removal, because dropping that text can
            // join pieces into new matches of the first pattern.
            richTextBox1.Text = richTextBox1.Text
                .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220))
                .Replace(StringResources.Texts.e8Z2cyNK3(92236), "")
                .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220));

            richTextBox2.Text = File.ReadAllText(Path.Combine(Application.StartupPath, operationFilePath,
                StringResources.Texts.e8Z2cyNK3(75110) + PublicCls.PublicTopicID,
                StringResources.Texts.e8Z2cyNK3(75134) + PublicCls.PublicTopicID + StringResources.Texts.e8Z2cyNK3(75122)));
            richTextBox2.Text = richTextBox2.Text
                .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220))
                .Replace(StringResources.Texts.e8Z2cyNK3(92236), "")
                .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220));

            richTextBox3.Text = "";
            TrViewErr.Nodes.Clear();

            string[] l = null;
            // The error list is optional; without it richTextBox3 stays empty and the tree has no
            // nodes.
            if (File.Exists(Application.StartupPath + "\\.pic"))
            {
                l = File.ReadAllLines(Application.StartupPath + "\\.pic");
                int i;
                for (i = l.GetLowerBound(0); i <= l.GetUpperBound(0); i++)
                {
                    if (i == 0)
                    {
                        richTextBox3.Text = l[i];
                    }
                    else
                    {
                        richTextBox3.Text = richTextBox3.Text + Environment.NewLine + l[i];
                    }
                    // Each line must hold a tab: the text before the first tab becomes a top node
                    // and the rest becomes its child, so a line "A\tB" gives node A with child B.
                    // A line with no tab makes Substring throw.
                    TrViewErr.Nodes.Insert(i + 1, l[i].Substring(0, l[i].IndexOf("\t")));
                    TrViewErr.Nodes[i].Nodes.Insert(1, l[i].Substring(l[i].IndexOf("\t") + 1, l[i].Length - l[i].IndexOf("\t") - 1));
                }
            }

            richTextBox3.Visible = false;
            richTextBox2.Visible = true;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = true;
        }


        /// <summary>
        /// Reads the rows whose StuNum equals PublicCls.PublicTopicID from the table named by
        /// pFrmPelteTiaMain.OperTableName, and MyConn must already be open.
        /// </summary>
        private void EntryScore()
        {
            OleDbDataReader odrFile;
            OleDbCommand odcStuSearch = new OleDbCommand("select * from " + this.pFrmPelteTiaMain.OperTableName +
                    " where StuNum=?", this.pFrmPelteTiaMain.MyConn);
            // OleDb binds ? placeholders by position, so the parameter name is not matched against
            // the SQL.
            odcStuSearch.Parameters.AddWithValue("StuNum", PublicCls.PublicTopicID);
            odrFile = odcStuSearch.ExecuteReader();
            // Each row overwrites the boxes, so the last matching row is the one shown. With no
            // rows, the boxes keep their earlier text.
            while (odrFile.Read())
            {
                // Appending an empty string turns a DBNull column into empty text.
                this.richTextBox1.Text = odrFile[StringResources.Texts.e8Z2cyNK3(99718)] + "";
                this.richTextBox1.Text = this.richTextBox1.Text
                    .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220))
                    .Replace(StringResources.Texts.e8Z2cyNK3(92236), "")
                    .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220));
                this.richTextBox2.Text = odrFile["StuResult"] + "";
                this.richTextBox2.Text = this.richTextBox2.Text
                    .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220))
                    .Replace(StringResources.Texts.e8Z2cyNK3(92236), "")
                    .Replace(StringResources.Texts.e8Z2cyNK3(92192), StringResources.Texts.e8Z2cyNK3(92220));
                richTextBox3.Text = "";
            }

            richTextBox3.Visible = false;
            richTextBox2.Visible = true;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = true;
            // Closing the reader leaves MyConn open for later queries.
            odrFile.Close();
        }
    }
}
