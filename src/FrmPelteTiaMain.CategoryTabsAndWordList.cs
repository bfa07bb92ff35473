/*
 * Handles the category tabs and the exercise list of the main form. Clicking a category label
 * stores a numeric code in PublicCls.SpeciTrain, rebuilds the shared LiViSpeciTrain list for that
 * category and resets the other labels' colors. Double-clicking a row dispatches on that code to
 * the category's chooser, which records the selected topic in PublicCls and sets DialogResult to
 * OK only when trial mode allows it. On OK, shared flags are set, MainForm is opened and this form
 * is hidden. The Word list joins two XML files: one gives ids and titles, the other gives
 * per-exercise details.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        /// <summary>
        /// Hovering swaps the operation picture to the second image, and leaving restores the
        /// resource image.
        /// </summary>
        private void PicOperation_MouseEnter(object sender, EventArgs e)
        {
            this.PicOperation.Image = (System.Drawing.Image)GetOperationTrainImageTwo();
        }
        private void PicOperation_MouseLeave(object sender, EventArgs e)
        {
            this.PicOperation.Image = (System.Drawing.Image)GetOperationTrainResource();
        }
        private void LiViSpeciTrain_DoubleClick(object sender, EventArgs e)
        {
            // The category's gate sets the result to OK only for an item that trial mode allows.
            this.DialogResult = DialogResult.None;
            // The codes match those set by the label click handlers below. Any other value leaves
            // DialogResult at None, so the method returns before opening anything.
            switch (PublicCls.SpeciTrain)
            {
                case 21:
                    this.B_examChoose_DoubleClick(sender, e);
                    break;
                case 23:
                    this.W_examChoose_DoubleClick(sender, e);
                    break;
                case 24:
                    this.E_examChoose_DoubleClick(sender, e);
                    break;
                case 25:
                    this.P_examChoose_DoubleClick(sender, e);
                    break;
                case 22:
                    this.I_examChoose_DoubleClick(sender, e);
                    break;
            }
            if (this.DialogResult != DialogResult.OK)
                return;
            // All PublicCls state is written before MainForm is constructed. This form is passed
            // to MainForm and only hidden, not closed.
            PublicCls.QuestBool = true;
            PublicCls.IndividualTraining = true;
            PublicCls.PubSubID = 2;
            PublicCls.FrmKSTBoole = true;
            PublicCls.EndInt = 0U;
            PublicCls.BoolJXZT = false;
            PublicCls.NoteExeBoTwo = false;
            PublicCls.BianHuan = false;
            new MainForm(this).Show();
            this.Hide();
        }
        private void LabB_Click(object sender, EventArgs e)
        {
            // Each tab handler stores its category code, rebuilds the list, then sets the other
            // four labels to transparent with DodgerBlue text; the clicked label's own colors are
            // not changed here.
            PublicCls.SpeciTrain = 21;
            this.BasicshowExamList();
            this.InternetLabel.BackColor = Color.Transparent;
            this.InternetLabel.ForeColor = Color.DodgerBlue;
            this.WordLabel.BackColor = Color.Transparent;
            this.WordLabel.ForeColor = Color.DodgerBlue;
            this.ExcelLabel.BackColor = Color.Transparent;
            this.ExcelLabel.ForeColor = Color.DodgerBlue;
            this.PowerPointLabel.BackColor = Color.Transparent;
            this.PowerPointLabel.ForeColor = Color.DodgerBlue;
        }
        private void LabW_Click(object sender, EventArgs e)
        {
            PublicCls.SpeciTrain = 23;
            this.WordshowExamList();
            this.BasicLabel.BackColor = Color.Transparent;
            this.BasicLabel.ForeColor = Color.DodgerBlue;
            this.InternetLabel.BackColor = Color.Transparent;
            this.InternetLabel.ForeColor = Color.DodgerBlue;
            this.ExcelLabel.BackColor = Color.Transparent;
            this.ExcelLabel.ForeColor = Color.DodgerBlue;
            this.PowerPointLabel.BackColor = Color.Transparent;
            this.PowerPointLabel.ForeColor = Color.DodgerBlue;
        }
        private void LabE_Click(object sender, EventArgs e)
        {
            PublicCls.SpeciTrain = 24;
            this.ExcelshowExamList();
            this.BasicLabel.BackColor = Color.Transparent;
            this.BasicLabel.ForeColor = Color.DodgerBlue;
            this.InternetLabel.BackColor = Color.Transparent;
            this.InternetLabel.ForeColor = Color.DodgerBlue;
            this.WordLabel.BackColor = Color.Transparent;
            this.WordLabel.ForeColor = Color.DodgerBlue;
            this.PowerPointLabel.BackColor = Color.Transparent;
            this.PowerPointLabel.ForeColor = Color.DodgerBlue;
        }
        private void LabP_Click(object sender, EventArgs e)
        {
            PublicCls.SpeciTrain = 25;
            this.PPTshowExamList();
            this.BasicLabel.BackColor = Color.Transparent;
            this.BasicLabel.ForeColor = Color.DodgerBlue;
            this.InternetLabel.BackColor = Color.Transparent;
            this.InternetLabel.ForeColor = Color.DodgerBlue;
            this.WordLabel.BackColor = Color.Transparent;
            this.WordLabel.ForeColor = Color.DodgerBlue;
            this.ExcelLabel.BackColor = Color.Transparent;
            this.ExcelLabel.ForeColor = Color.DodgerBlue;
        }
        private void LabI_Click(object sender, EventArgs e)
        {
            PublicCls.SpeciTrain = 22;
            this.InternetshowExamList();
            this.BasicLabel.BackColor = Color.Transparent;
            this.BasicLabel.ForeColor = Color.DodgerBlue;
            this.WordLabel.BackColor = Color.Transparent;
            this.WordLabel.ForeColor = Color.DodgerBlue;
            this.ExcelLabel.BackColor = Color.Transparent;
            this.ExcelLabel.ForeColor = Color.DodgerBlue;
            this.PowerPointLabel.BackColor = Color.Transparent;
            this.PowerPointLabel.ForeColor = Color.DodgerBlue;
        }
        private void W_examChoose_DoubleClick(object sender, EventArgs e)
        {
            // Assumes a row is selected; with no selection, indexing SelectedIndices[0] throws.
            int index = this.LiViSpeciTrain.SelectedIndices[0];
            PublicCls.SearQuestType = "38";
            // The row index maps straight into WordexamNumberList because WordshowExamList adds
            // rows in the same order as the ids. The id goes to both SearQuestNumb and
            // PublicTopicID.
            PublicCls.SearQuestNumb = PublicCls.PublicTopicID = this.WordexamNumberList[index];
            // Outside trial mode every topic opens. In trial mode only ids up to 5 do, so id 5
            // opens and id 6 shows the message instead.
            if (!this.isSimulation || PublicCls.PublicTopicID <= 5)
            {
                this.DialogResult = DialogResult.OK;
                PublicCls.BoolMNLXNCRE = false;
                this.setParameters();
            }
            else
                MessageBox.Show(Localization.Messages.e8Z2cyNK3(105808));
        }
        private void WordaddItemToList(bool isSimulation)
        {
            // Reads each child of practice/individuation in the list file. Each child needs an
            // integer id attribute or int.Parse throws, and its text becomes the title. Ids and
            // titles are appended in pairs so both lists share indexes.
            IEnumerator<XElement> enumerator = XDocument.Load(PublicCls.practiceFilePath + "\\" + PublicCls.WordExamListName).Element((XName)"practice").Element((XName)"individuation").Elements().GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    XElement current = enumerator.Current;
                    this.WordexamNumberList.Add(int.Parse(current.Attribute((XName)"id").Value));
                    this.WordexamTitleList.Add(current.Value);
                }
            }
            finally
            {
                if (enumerator != null)
                    enumerator.Dispose();
            }
        }
        private void WordshowExamList()
        {
            // The lists are cleared first because WordaddItemToList only appends, so a repeated
            // tab click would otherwise duplicate every entry.
            this.WordexamNumberList.Clear();
            this.WordexamTitleList.Clear();
            // The detail file is searched per id for an element named practiceID followed by the
            // id; for example, id 7 reads practiceID7.
            XElement test = XDocument.Load(PublicCls.practiceFilePath + "\\" + PublicCls.WordFileName).Element((XName)"practice");
            this.WordaddItemToList(this.isSimulation);
            int count = this.WordexamNumberList.Count;
            this.LiViSpeciTrain.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                // The first column shows the 1-based row number, not the exercise id; the title
                // goes in the next column.
                int number = i + 1;
                this.LiViSpeciTrain.Items.Add(number.ToString());
                ListViewItem item = this.LiViSpeciTrain.Items[i];
                item.SubItems.Add(this.WordexamTitleList[i]);
                XElement node = test.Element((XName)("practiceID" + this.WordexamNumberList[i]));
                // Rows with no detail element keep only number and title and the default
                // background. Lavender marks rows that have one, even if it lacks directions or
                // routeSelect, in which case those columns are not added.
                if (node != null)
                {
                    if (node.Element((XName)"directions") != null)
                    {
                        item.SubItems.Add(node.Element((XName)"directions").Value);
                    }
                    if (node.Element((XName)"routeSelect") != null)
                    {
                        string str = node.Element((XName)"routeSelect").Value;
                        item.SubItems.Add(str);
                        // WordshowText receives the row index together with the route text just
                        // added as a column.
                        this.WordshowText(i, str);
                    }
                    item.BackColor = Color.Lavender;
                }
                // In trial mode, rows from the eleventh on (index 10 and up) get an asterisk after
                // the title and red text.
                if (this.isSimulation && i >= 10)
                {
                    item.SubItems[1].Text = item.SubItems[1].Text + "*";
                    item.ForeColor = Color.Red;
                }
            }
        }
        private void B_examChoose_DoubleClick(object sender, EventArgs e)
        {
            int index = this.LiViSpeciTrain.SelectedIndices[0];
            // Basic topics use type "081" and a trial limit of id 10, but otherwise follow the
            // same steps as the Word chooser.
            PublicCls.SearQuestType = "081";
            PublicCls.SearQuestNumb = PublicCls.PublicTopicID = this.BasicexamNumberList[index];
            if (!this.isSimulation || PublicCls.PublicTopicID <= 10)
            {
                this.DialogResult = DialogResult.OK;
                PublicCls.BoolMNLXNCRE = false;
                this.setParameters();
            }
            else
                MessageBox.Show(Localization.Messages.e8Z2cyNK3(105808));
        }
    }
}
