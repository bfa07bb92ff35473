/*
 * Builds the practice-question list view for PPT and Excel sets and turns stored scores into grade
 * text. Each show method empties its number and title lists, fills them from a list XML file
 * through an add-item method, then loads a results XML file and adds one row per listed question,
 * with optional columns taken from that question's element in the results file. Score strings go
 * to a grading method that divides by a fixed step and maps the whole-number level to a localized
 * grade. Double-clicking a row reads the PPT number list at the row's index, so that list must be
 * filled in the same order as the rows.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GalneRa
{
    /// <summary>主界面，显示试题列表和成绩
    /// </summary>
    public partial class FrmPelteTiaMain : Form
    {
        /// <summary>
        /// Row i of this view matches entry i of whichever number and title lists filled it last,
        /// and the show and grade methods index into it by that position.
        /// </summary>
        internal ListView LiViSpeciTrain;

        /// <summary>
        /// 将PPT试题的题号 与 标题 保存起来
        /// </summary>
        void PPTaddItemToList(bool isSimulation)
        {
            // The file name is a localized prefix joined to the list file name; a missing file
            // makes Load throw before any list is changed.
            XDocument doc = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.PPTExamListName));
            // Walks every child of the second-level element; if either named element is absent,
            // Element returns null and the chained call throws.
            foreach (var item in doc.Element(Localization.Messages.e8Z2cyNK3(98466)).Element(Localization.Messages.e8Z2cyNK3(86772)).Elements())
            {
                // The id attribute must exist and be an integer, or int.Parse throws partway
                // through, leaving the lists partly filled.
                PPTexamNumberList.Add(int.Parse(item.Attribute("id").Value));
                // Casting an XElement to string takes its concatenated text content as the title,
                // so numbers and titles stay paired by position.
                PPTexamTitleList.Add((string)item);
            }
        }
        /// <summary>
        /// 显示试题列表
        /// </summary>
        void PPTshowExamList()
        {
            // Both lists are cleared first because the add-item method only appends, and a second
            // call would otherwise double every entry.
            PPTexamNumberList.Clear();
            PPTexamTitleList.Clear();
            XElement root = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.PPTFileName)).Element(Localization.Messages.e8Z2cyNK3(98466));
            PPTaddItemToList(isSimulation);
            int count = PPTexamNumberList.Count;
            LiViSpeciTrain.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                LiViSpeciTrain.Items.Add((i + 1).ToString());
                LiViSpeciTrain.Items[i].SubItems.Add(PPTexamTitleList[i]);
                // The results element for a question is named by a prefix plus its number, e.g.
                // question 7 gives prefix+"7"; questions with no record get no extra columns.
                XElement p = root.Element(Localization.Messages.e8Z2cyNK3(100324) + PPTexamNumberList[i]);
                if (p != null)
                {
                    if (p.Element(Localization.Messages.e8Z2cyNK3(59796)) != null)
                    {
                        // Columns are added in order, so if this element is missing but a score
                        // exists, the score lands in this column instead.
                        LiViSpeciTrain.Items[i].SubItems.Add(p.Element(Localization.Messages.e8Z2cyNK3(59796)).Value);
                    }
                    if (p.Element(Localization.Messages.e8Z2cyNK3(105154)) != null)
                    {
                        string tmpScore = p.Element(Localization.Messages.e8Z2cyNK3(105154)).Value;
                        LiViSpeciTrain.Items[i].SubItems.Add(tmpScore);
                        // The row index and raw score string are passed on, and that method adds
                        // its column after the score.
                        PPTshowText(i, tmpScore);
                    }
                    // Lavender marks rows that have a stored record, whatever columns it held.
                    LiViSpeciTrain.Items[i].BackColor = Color.Lavender;
                }
                // Position-based, not number-based: rows from the eleventh onward get the extra
                // title text and red color in simulation mode.
                if (isSimulation && i >= 10)
                {
                    LiViSpeciTrain.Items[i].SubItems[1].Text = LiViSpeciTrain.Items[i].SubItems[1].Text + Localization.Messages.e8Z2cyNK3(105168);
                    LiViSpeciTrain.Items[i].ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// 显示Excel试题列表
        /// </summary>
        void ExcelshowExamList()
        {
            ExcelexamNumberList.Clear();
            ExcelexamTitleList.Clear();
            // Same flow as the PPT list, but reading the Excel results file and the Excel number
            // and title lists.
            XElement root = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.ExcelFileName)).Element(Localization.Messages.e8Z2cyNK3(98466));
            ExceladdItemToList(isSimulation);
            int count = ExcelexamNumberList.Count;
            LiViSpeciTrain.Items.Clear();
            for (int i = 0; i < count; i++)
            {
                LiViSpeciTrain.Items.Add((i + 1).ToString());
                LiViSpeciTrain.Items[i].SubItems.Add(ExcelexamTitleList[i]);
                XElement p = root.Element(Localization.Messages.e8Z2cyNK3(100324) + ExcelexamNumberList[i]);
                if (p != null)
                {
                    if (p.Element(Localization.Messages.e8Z2cyNK3(59796)) != null)
                    {
                        LiViSpeciTrain.Items[i].SubItems.Add(p.Element(Localization.Messages.e8Z2cyNK3(59796)).Value);
                    }
                    if (p.Element(Localization.Messages.e8Z2cyNK3(105154)) != null)
                    {
                        string tmpScore = p.Element(Localization.Messages.e8Z2cyNK3(105154)).Value;
                        LiViSpeciTrain.Items[i].SubItems.Add(tmpScore);
                        ExcelshowText(i, tmpScore);
                    }
                    LiViSpeciTrain.Items[i].BackColor = Color.Lavender;
                }
                if (isSimulation && i >= 10)
                {
                    LiViSpeciTrain.Items[i].SubItems[1].Text = LiViSpeciTrain.Items[i].SubItems[1].Text + Localization.Messages.e8Z2cyNK3(105168);
                    LiViSpeciTrain.Items[i].ForeColor = Color.Red;
                }
            }
        }
        /// <summary>
        /// 根据Word成绩显示等级
        /// </summary>
        void WordshowText(int index, string score)
        {
            // Casting truncates toward zero, so a 0–25 score maps to levels 0–10; e.g. 17.5/2.5 =
            // 7 and 24.9/2.5 = 9.96 gives 9. double.Parse uses the current culture and throws on
            // non-numeric text.
            int level = (int)(double.Parse(score) / 2.5);
            string grade = string.Empty;
            switch (level)
            {
                case 0:
                    grade = Localization.Messages.e8Z2cyNK3(105180);
                    break;
                case 1:
                    grade = Localization.Messages.e8Z2cyNK3(105212);
                    break;
                case 2:
                    grade = Localization.Messages.e8Z2cyNK3(105242);
                    break;
                case 3:
                    grade = Localization.Messages.e8Z2cyNK3(105266);
                    break;
                case 4:
                    grade = Localization.Messages.e8Z2cyNK3(105288);
                    break;
                case 5:
                    grade = Localization.Messages.e8Z2cyNK3(105320);
                    break;
                case 6:
                    grade = Localization.Messages.e8Z2cyNK3(105358);
                    break;
                case 7:
                    grade = Localization.Messages.e8Z2cyNK3(105390);
                    break;
                case 8:
                    grade = Localization.Messages.e8Z2cyNK3(105430);
                    break;
                case 9:
                    grade = Localization.Messages.e8Z2cyNK3(105462);
                    break;
                case 10:
                    grade = Localization.Messages.e8Z2cyNK3(105482);
                    break;
            }
            // A score of 27.5 or more gives level 11 or higher, matches no case, and adds an empty
            // grade column.
            LiViSpeciTrain.Items[index].SubItems.Add(grade);
        }
        /// <summary>
        /// 根据Excel成绩显示等级
        /// </summary>
        void ExcelshowText(int index, string score)
        {
            // With a step of 2 a 0–20 score covers levels 0–10; e.g. 15 gives 7.5, truncated to 7,
            // and 21.9 gives 10.
            int level = (int)(double.Parse(score) / 2d);
            string grade = string.Empty;
            switch (level)
            {
                case 0:
                    grade = Localization.Messages.e8Z2cyNK3(105180);
                    break;
                case 1:
                    grade = Localization.Messages.e8Z2cyNK3(105212);
                    break;
                case 2:
                    grade = Localization.Messages.e8Z2cyNK3(105242);
                    break;
                case 3:
                    grade = Localization.Messages.e8Z2cyNK3(105266);
                    break;
                case 4:
                    grade = Localization.Messages.e8Z2cyNK3(105288);
                    break;
                case 5:
                    grade = Localization.Messages.e8Z2cyNK3(105320);
                    break;
                case 6:
                    grade = Localization.Messages.e8Z2cyNK3(105358);
                    break;
                case 7:
                    grade = Localization.Messages.e8Z2cyNK3(105390);
                    break;
                case 8:
                    grade = Localization.Messages.e8Z2cyNK3(105430);
                    break;
                case 9:
                    grade = Localization.Messages.e8Z2cyNK3(105462);
                    break;
                case 10:
                    grade = Localization.Messages.e8Z2cyNK3(105482);
                    break;
            }
            // Scores of 22 or more fall through the switch, leaving grade empty, but a column is
            // still added.
            LiViSpeciTrain.Items[index].SubItems.Add(grade);
        }
        /// <summary>
        /// 双击项目，打开考试
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void P_examChoose_DoubleClick(object sender, EventArgs e)
        {
            // Throws if the double-click leaves nothing selected; only the first selected row is
            // used.
            int index = LiViSpeciTrain.SelectedIndices[0];
            PublicCls.SearQuestType = "PPT";
            // Search number and topic id both take the question number, not the row position.
            PublicCls.SearQuestNumb = PublicCls.PublicTopicID = PPTexamNumberList[index];
            // Simulation mode blocks question numbers above 10 and returns before DialogResult is
            // set, so the form stays open.
            if (isSimulation && PublicCls.PublicTopicID > 10)
            {
            	MessageBox.Show("暂不支持此试题！");
            	return;
            }
            // On a modal form, setting DialogResult to OK closes it once this handler returns.
            this.DialogResult = DialogResult.OK;
            PublicCls.BoolMNLXNCRE=false;
            // Runs after the flag reset and the topic id are set, so it sees those values.
            setParameters();
        }
    }
}
