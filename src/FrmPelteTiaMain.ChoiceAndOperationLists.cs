/*
 * Drives the main form's question browser and the entry into operation training. One button fills
 * listViewChoose from the choice bank in ChooseQuestion.xml and keeps the matching ChooseQuestion
 * objects in chooseQuestions. Another fills listViewOp from OptQuestion.xml. A single click on
 * either list shows a balloon tooltip for the selected row. A double click writes the selected
 * question into PublicCls flags and opens a practice form; the next form reads those shared static
 * values. PicOperation_Click checks the login and registration state first, then switches the form
 * into the operation-training layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using GalneRa.Model;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        private void listViewChoose_DoubleClick(object sender, EventArgs e)
        {
            int i; //循环变量
            // On anything but Yes, QuestBool is cleared and no form opens.
            if (MessageBox.Show("确定要退出练习吗?", "提示", MessageBoxButtons.YesNo) !=
                DialogResult.Yes)
            {
                PublicCls.QuestBool = false;
                return;
            }

            // Stays 0 when no row is selected, so the practice form then starts at the first bank
            // question.
            PublicCls.SearQuestNumb = 0;
            for (i = 0; i < listViewChoose.Items.Count; i++)
            {
                if (!listViewChoose.Items[i].Selected) continue;
                // Column 0 holds the 1-based bank position written by butChoose_Click, so
                // subtracting 1 gives a zero-based index; a row showing "3" yields 2.
                PublicCls.SearQuestNumb = Convert.ToInt32(listViewChoose.Items[i].SubItems[0].Text) -
                                          1; //得到题号；
                break;
            }

            PublicCls.QuestBool = true;
            // The practice form is created with this form as its argument and reads QuestBool and
            // SearQuestNumb set just above.
            new FrmChapterPractice(this).Show();
        }

        /// <summary>The questions listed in listViewChoose, row by row.</summary>
        private List<ChooseQuestion> chooseQuestions = new List<ChooseQuestion>();

        private void butChoose_Click(object sender, EventArgs e)
        {
            int i; //循环变量
            List<ChooseQuestion> bank;
            listViewChoose.Show();
            listViewOp.Hide();
            lv_examChoose.Hide();
            listViewChoose.Items.Clear(); //清空列表内容重新加载
            ClearQuestionList(chooseQuestions);
            // The file is read from the Xml folder under the application base directory, and the
            // stream is disposed once deserialization finishes.
            using (Stream stream = File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Xml", "ChooseQuestion.xml")))
                bank = (List<ChooseQuestion>)DeserializeFromStream(new XmlSerializer(typeof(List<ChooseQuestion>)), stream);
            // i counts rows actually added, while n is the position in the whole bank; they differ
            // once the filter skips questions.
            i = 0;
            for (int n = 0; n < bank.Count; n++)
            {
                // Keeps a question only if its title contains the search box text, with both
                // passed through ToLowerText; an empty search box therefore keeps every question.
                if (!ContainsText(ToLowerText(GetQuestionTitle(bank[n])), ToLowerText(GetControlText(texSearch)))) continue;
                chooseQuestions.Add(bank[n]);
                // Shows the bank position n + 1, not the row number: if bank items 0 and 2 match,
                // rows read "1" and "3" while i goes 0, 1.
                listViewChoose.Items.Add((n + 1).ToString()); //题库中的题号
                listViewChoose.Items[i].SubItems.Add((string)GetQuestionTitle(bank[n]));
                // Columns after the number are title, correct option and option description, in
                // that order.
                listViewChoose.Items[i].SubItems.Add(GetCorrectOption(bank[n]).ToString());
                listViewChoose.Items[i].SubItems.Add((string)GetOptionDescription(bank[n]));
                i++;
            }
        }

        private void listViewChoose_Click(object sender, EventArgs e)
        {
            // A fresh ToolTip is created on every click.
            toolTip = new ToolTip();
            for (var Indx = 0; Indx < GetListViewItemCount(listViewChoose.Items); Indx++)
            {
                if (!IsListViewItemSelected(listViewChoose.Items[Indx])) continue;
                // The same index selects the row and its question because chooseQuestions was
                // filled in row order.
                ChooseQuestion question = chooseQuestions[Indx];
                // Builds the balloon text as options A, B, C and D, each on its own line.
                SetControlToolTip(toolTip, listViewChoose, ConcatThreeObjects(ConcatThreeObjects(GetOptionA(question), "\n", GetOptionB(question)), "\n", ConcatThreeObjects(GetOptionC(question), "\n", GetOptionD(question))));
                SetToolTipIsBalloon(toolTip, true);
                return;
            }
        }

        private void pb_chapterPractice_Click(object sender, EventArgs e)
        {
            // Practice opens only if the chapter dialog returns OK; QuestBool false tells the
            // practice form that no single searched question was picked.
            if (new FrmChapterChoose().ShowDialog(this) != DialogResult.OK) return;
            PublicCls.QuestBool = false;
            new FrmChapterPractice(this).Show();
        }

        private void buttOP_Click(object sender, EventArgs e)
        {
            int i; //循环变量
            listViewOp.Show();
            listViewChoose.Hide();
            lv_examChoose.Hide();
            listViewOp.Items.Clear(); //清空列表内容重新加载
            i = 0;
            // Each child element of the ColBank root is one operation question; the element name
            // encodes its type and number, and its text is the question body.
            System.Xml.Linq.XDocument orderDoc = System.Xml.Linq.XDocument.Load(AppDomain.CurrentDomain.BaseDirectory + @"Xml\OptQuestion.xml");
            foreach (System.Xml.Linq.XElement order in orderDoc.Element("ColBank").Elements())
            {
                // Filters on the element's text, not its name, lower-casing both sides.
                if (!order.Value.ToLower().Contains(texSearch.Text.ToLower())) continue;

                string separator = Localization.Messages.Get(86772);
                string name = order.Name.ToString();
                // With the separator message text as sep, a name of the form T + sep + 5 gives
                // number "5" here and type "T" on the next line.
                string number = name.Substring(name.IndexOf(separator) + separator.Length,
                    name.Length - name.IndexOf(separator) - separator.Length);
                string type = name.Substring(0, name.IndexOf(separator));

                // Maps each known type key to its display text; a type matching none of the five
                // keys is shown unchanged.
                if (type == Localization.Messages.Get(105752))
                    type = Localization.Messages.Get(100482);
                else if (type == Localization.Messages.Get(96992))
                    type = Localization.Messages.Get(100536);
                else if (type == Localization.Messages.Get(98762))
                    type = Localization.Messages.Get(100494);
                else if (type == Localization.Messages.Get(98814))
                    type = Localization.Messages.Get(100508);
                else if (type == Localization.Messages.Get(98870))
                    type = Localization.Messages.Get(100522);

                // Unlike the choice list, column 0 is the running row number, not the question's
                // position in the file.
                listViewOp.Items.Add((i + 1).ToString());
                // listViewOp_DoubleClick parses this composed text back into type and number, so
                // both places must use the same two message texts.
                listViewOp.Items[i].SubItems.Add(type + Localization.Messages.Get(105764) + number +
                                                 Localization.Messages.Get(105774));
                listViewOp.Items[i].SubItems.Add(order.Value);
                i++;
            }
        }

        private void listViewOp_Click(object sender, EventArgs e)
        {
            toolTip = new ToolTip();
            for (var Indx = 0; Indx < listViewOp.Items.Count; Indx++)
            {
                if (!listViewOp.Items[Indx].Selected) continue;
                // Column 2 holds the full question text copied from the XML element.
                toolTip.SetToolTip(listViewOp, listViewOp.Items[Indx].SubItems[2].Text);
                toolTip.IsBalloon = true;
                return;
            }
        }

        private void listViewOp_DoubleClick(object sender, EventArgs e)
        {
            int i; //循环变量
            // Declining clears QuestBool and leaves the search values as they were.
            if (MessageBox.Show("确定要退出练习吗?", "提示", MessageBoxButtons.YesNo) !=
                DialogResult.Yes)
            {
                PublicCls.QuestBool = false;
                return;
            }

            for (i = 0; i < listViewOp.Items.Count; i++)
            {
                if (!listViewOp.Items[i].Selected) continue;
                string sLoad;
                sLoad = listViewOp.Items[i].SubItems[1].Text;
                string separator = Localization.Messages.Get(105764);
//设序号.题号
                PublicCls.SearQuestType = sLoad.Substring(0, sLoad.IndexOf(separator));
                sLoad = sLoad.Substring(sLoad.IndexOf(separator) + separator.Length,
                    sLoad.Length - sLoad.IndexOf(separator) - separator.Length);
                // Removing the trailing message text leaves only the number, which is converted to
                // int on the next line.
                sLoad = sLoad.Replace(Localization.Messages.Get(105774), "");
//加载该题型题号（题型序号题号）
                PublicCls.SearQuestNumb = PublicCls.PublicTopicID = Convert.ToInt32(sLoad);
                break;
            }

            // These flags match those set in PicOperation_Click, except QuestBool, which is true
            // here to mark a searched question.
            PublicCls.QuestBool = true;
            PublicCls.IndividualTraining = true;
            PublicCls.PubSubID = 2;
            PublicCls.FrmKSTBoole = true;
            PublicCls.EndInt = 0;
            PublicCls.BoolJXZT = false;
            PublicCls.NoteExeBoTwo = false;
            PublicCls.BianHuan = false;
            new MainForm(this).Show();
            // The main form is hidden, not closed, and is passed to MainForm as its argument.
            Hide();
        }

        private void OpeQueSea_MouseEnter(object sender, EventArgs e)
        {
            OpeQueSea.Image = (System.Drawing.Image)GetOpeQueSeaImageTwo();
        }

        private void OpeQueSea_MouseLeave(object sender, EventArgs e)
        {
            OpeQueSea.Image = (System.Drawing.Image)GetOpeQueSeaResource();
        }

        private void PicOperation_Click(object sender, EventArgs e)
        {
            // A UserID equal to this message value sends the user to FrmLoding after confirmation,
            // and training does not start.
            if (PublicCls.UserID == Localization.Messages.Get(103338))
            {
                if (MessageBox.Show(this, Localization.Messages.Get(103946), Localization.Messages.Get(104006),
                        MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                new FrmLoding(this).ShowDialog();
                return;
            }

            // When XTTRJZC is false, FrmSign is offered instead, and again training does not
            // start.
            if (!PublicCls.XTTRJZC)
            {
                if (MessageBox.Show(this, Localization.Messages.Get(104022), Localization.Messages.Get(104076),
                        MessageBoxButtons.YesNo) != DialogResult.Yes) return;
                new FrmSign(this).ShowDialog();
                return;
            }

            PublicCls.IndividualTraining = true;
            PublicCls.PubSubID = 2;
            PublicCls.FrmKSTBoole = true;
            PublicCls.EndInt = 0;
            PublicCls.BoolJXZT = false;
            PublicCls.NoteExeBoTwo = false;
            PublicCls.BianHuan = false;
            PublicCls.QuestBool = false;
            // Switches the layout: the search controls and all three lists are hidden, and the
            // five category labels and LiViSpeciTrain are shown.
            BackgroundImage = (System.Drawing.Image)GetMainMainImage();
            labSearch.Visible = false;
            texSearch.Visible = false;
            butChoose.Visible = false;
            buttOP.Visible = false;
            listViewOp.Visible = false;
            listViewChoose.Visible = false;
            lv_examChoose.Visible = false;
            BasicLabel.Visible = true;
            InternetLabel.Visible = true;
            WordLabel.Visible = true;
            ExcelLabel.Visible = true;
            PowerPointLabel.Visible = true;
            LiViSpeciTrain.Visible = true;
            // Runs the first category's click handler, then marks BasicLabel as the active
            // category with blue and white colors.
            LabB_Click(sender, e);
            BasicLabel.BackColor = System.Drawing.Color.DodgerBlue;
            BasicLabel.ForeColor = System.Drawing.Color.White;
            picStart.Visible = false;
            webServiceHall.Visible = false;
            PublicCls.ClickStatus_F = false;
            // Stacks the sidebar buttons from picServiceInfo down with 4-pixel gaps; each Top
            // depends on the one above, so the order of these lines matters.
            ButGDCT.Top = picServiceInfo.Top + picServiceInfo.Height + 4;
            pb_chapterPractice.Top = ButGDCT.Top + ButGDCT.Height + 4;
            PicOperation.Top = pb_chapterPractice.Top + pb_chapterPractice.Height + 4;
            PicLogin.Top = PicOperation.Top + PicOperation.Height + 4;
            Picswf.Top = PicLogin.Top + PicLogin.Height + 4;
            pb_scoreAnalysis.Top = Picswf.Top + Picswf.Height + 4;
            pb_userNote.Top = pb_scoreAnalysis.Top + pb_scoreAnalysis.Height + 4;
            OpeQueSea.Top = pb_userNote.Top + pb_userNote.Height + 4;
            OpeQueSea.Image = (System.Drawing.Image)GetOpeQueSeaResource();
            picServiceInfo.Image = (System.Drawing.Image)GetPicServiceInfoResource();
            ButGDCT.Image = (System.Drawing.Image)GetFixTitleResource();
            pb_chapterPractice.Image = (System.Drawing.Image)GetChapterPracticeResource();
            // PicOperation alone gets a "Two" image getter, the same naming that OpeQueSea uses
            // while hovered; every other sidebar image is reset to its plain resource.
            PicOperation.Image = (System.Drawing.Image)GetOperationTrainImageTwo();
            PicLogin.Image = (System.Drawing.Image)GetPicExamImage();
            Picswf.Image = (System.Drawing.Image)GetVideoPlayResource();
            pb_scoreAnalysis.Image = (System.Drawing.Image)GetScoreAnalysisResource();
            pb_userNote.Image = (System.Drawing.Image)GetUserNoteResource();
        }
    }
}
