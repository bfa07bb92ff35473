/*
 * Fills the form's rich text boxes, picture and error tree with the material for one question. One
 * method shows a multiple-choice entry from the shared PublicCls.chooseList, picked by the list
 * view selection. The other two use PublicCls.PublicTopicID: one loads two RTF files and an
 * optional line file from disk, and one reads the two panes from a database table over the main
 * form's connection. Each method ends by setting the visibility of richTextBox3, RicTBAnlsis and
 * TrViewErr, so whichever runs last decides which panes are shown.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Management;
namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        #region 成绩：选择
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChociseScore()
        {
            // Defaults to 1, so when no row is selected the first chooseList entry is shown.
            int x = 1;
            int y = 0;
            ChooseQuestion ch;

            // Scans rows 0 to 20 and keeps the first selected one, so ListViewScore must hold at
            // least 21 items or the indexer throws.
            for (y = 0; y <= 20; y++)
            {
                if (ListViewScore.Items[y].Selected)
                {
                    x = y;
                    break;
                }
            }
            // Row 0 has no question behind it and returns early. Rows 1 to 20 map to chooseList
            // entries 0 to 19, so row 5 shows chooseList[4].
            if (!(x >= 1 && x <= 20))
            {
                return;
            }
            ch = (ChooseQuestion)PublicCls.chooseList[x - 1];
            this.richTextBox1.Clear();
            this.richTextBox1.AppendText(GetQuestionTitle(ch) + Localization.Messages.GetString(114046));
            this.richTextBox1.AppendText(GetOptionA(ch) + Localization.Messages.GetString(114046));
            this.richTextBox1.AppendText(GetOptionB(ch) + Localization.Messages.GetString(114046));
            this.richTextBox1.AppendText(GetOptionC(ch) + Localization.Messages.GetString(114046));
            this.richTextBox1.AppendText(GetOptionD(ch) + Localization.Messages.GetString(114046));
            this.richTextBox2.Clear();
            // The second box holds the correct option, followed by the option description.
            this.richTextBox2.AppendText(Localization.Messages.GetString(65696) + GetCorrectOption(ch).ToString() + Localization.Messages.GetString(114046));
            this.richTextBox2.AppendText(GetOptionDescription(ch));
            if (ch.isDescripHavePic == true)
            {
                // The earlier picture is disposed before a new one replaces it, so each call
                // leaves at most one picture in this.Controls.
                if (this.resultPicture != null)
                {
                    this.resultPicture.Dispose();
                }
                this.resultPicture = new PictureBox();
                this.resultPicture.ImageLocation = Application.StartupPath + ch.descripPicPath;
                this.Controls.Add(this.resultPicture);
                // Overlays the picture 50 pixels below the top of richTextBox2, at the box's width
                // and a fixed height of 30. BringToFront keeps it from being drawn under the box.
                this.resultPicture.Location = new Point(this.richTextBox2.Location.X, this.richTextBox2.Location.Y + 50);
                this.resultPicture.Width = this.richTextBox2.Width;
                this.resultPicture.Height = 30;
                this.resultPicture.SizeMode = PictureBoxSizeMode.StretchImage;
                this.resultPicture.BringToFront();
            }
            else if (this.resultPicture != null)
            {
                this.resultPicture.Visible = false;
                this.resultPicture.Dispose();
                this.resultPicture = null;//清空，在检测是否有图片时有用到
            }
            this.richTextBox3.Visible = false;
            this.RicTBAnlsis.Visible = false;
            this.TrViewErr.Visible = false;
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BaseScore()
        {
            int index = 0;
            string[] fill = null;
            // Builds the path as StartupPath, then operationFilePath, then a folder named from a
            // prefix plus the topic ID, then a file name built around the same ID.
            this.richTextBox1.Rtf = File.ReadAllText(Path.Combine(Application.StartupPath, this.operationFilePath, Localization.Messages.GetString(86772) + PublicCls.PublicTopicID, Localization.Messages.GetString(98654) + PublicCls.PublicTopicID + Localization.Messages.GetString(86784)));
            // The first replacement runs again after the removal, so matches that only form once
            // that text is removed are also replaced.
            this.richTextBox1.Rtf = this.richTextBox1.Rtf.Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314)).Replace(Localization.Messages.GetString(99330), "").Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314));
            this.richTextBox2.Rtf = File.ReadAllText(Path.Combine(Application.StartupPath, this.operationFilePath, Localization.Messages.GetString(86772) + PublicCls.PublicTopicID, Localization.Messages.GetString(86796) + PublicCls.PublicTopicID + Localization.Messages.GetString(86784)));
            this.richTextBox2.Rtf = this.richTextBox2.Rtf.Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314)).Replace(Localization.Messages.GetString(99330), "").Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314));
            this.richTextBox3.Text = "";
            this.TrViewErr.Nodes.Clear();
            fill = null;
            // The line file is optional; without it, richTextBox3 stays empty and the tree has no
            // nodes.
            if (File.Exists(Application.StartupPath + Localization.Messages.GetString(111866)))
            {
                fill = File.ReadAllLines(Application.StartupPath + Localization.Messages.GetString(111866));
                // Each line is joined into richTextBox3 with newlines, and also becomes one tree
                // entry.
                for (index = fill.GetLowerBound(0); index <= fill.GetUpperBound(0); index++)
                {
                    if (index == 0)
                    {
                        this.richTextBox3.Text = fill[index];
                    }
                    else
                    {
                        this.richTextBox3.Text = this.richTextBox3.Text + Environment.NewLine + fill[index];
                    }
                    // Every line must contain the marker string, or IndexOf returns -1 and
                    // Substring throws. A line "X<marker>Y" gives a top-level node "X" with one
                    // child "Y", both trimmed. The child text starts one character past where the
                    // marker begins.
                    this.TrViewErr.Nodes.Insert(index + 1, fill[index].Substring(0, fill[index].IndexOf(Localization.Messages.GetString(608))).Trim());
                    this.TrViewErr.Nodes[index].Nodes.Insert(1, fill[index].Substring(fill[index].IndexOf(Localization.Messages.GetString(608)) + 1, fill[index].Length - fill[index].IndexOf(Localization.Messages.GetString(608)) - 1).Trim());
                }
            }
            // The loaded lines in richTextBox3 stay hidden; only the tree view shows them.
            this.richTextBox3.Visible = false;
            this.richTextBox2.Visible = true;
            this.RicTBAnlsis.Visible = false;
            this.TrViewErr.Visible = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EntryScore()
        {
            OleDbDataReader odr = null;
            // The query text is joined from a command prefix, the table name and the topic ID.
            // MyConn must already be open for ExecuteReader to succeed.
            odr = new OleDbCommand(Localization.Messages.GetString(114448) + this.pFrmPelteTiaMain.OperTableName + Localization.Messages.GetString(114480) + PublicCls.PublicTopicID, this.pFrmPelteTiaMain.MyConn).ExecuteReader();
            // Each row overwrites both boxes, so when several rows match, the last one read is
            // what stays shown.
            while (odr.Read())
            {
                this.richTextBox1.Rtf = odr[Localization.Messages.GetString(114514)].ToString();
                this.richTextBox1.Rtf = this.richTextBox1.Rtf.Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314)).Replace(Localization.Messages.GetString(99330), "").Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314));
                // The field is assigned as plain text, and the control's Rtf is then read back, so
                // the same replacement chain can run on the generated RTF.
                this.richTextBox2.Text = odr[Localization.Messages.GetString(114532)].ToString();
                this.richTextBox2.Rtf = this.richTextBox2.Rtf.Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314)).Replace(Localization.Messages.GetString(99330), "").Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314));
                this.richTextBox3.Text = "";
            }
            this.richTextBox3.Visible = false;
            this.richTextBox2.Visible = true;
            this.RicTBAnlsis.Visible = false;
            this.TrViewErr.Visible = true;
            // The reader is closed only after the loop and the visibility changes have finished.
            odr.Close();
        }
    }
}
