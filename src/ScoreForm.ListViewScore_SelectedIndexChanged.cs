/*
 * Shows the scoring details for the row picked in ListViewScore. When PublicCls.PELTETIATemp is set, it
 * hands off to a per-subject method chosen by PublicCls.PubSubID. Otherwise rows 1 to 20 show a
 * multiple-choice question from PublicCls.chooseList, and rows 21 to 25 each load an operation
 * task. For a task, LoadTopicText fills richTextBox1 with the task text and ReadRuleLines reads
 * one or two rule files. Each rule line is added to the summary in richTextBox3, and
 * InsertRuleNode splits it into a top node of TrViewErr with a child detail.
 * InsertFollowingRuleNode places the second file's nodes after the first file's, using the first
 * file's last index as an offset.
 */
using System;
using GalneRa.Model;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        /// <summary>
        /// Runs on every selection change in ListViewScore and rebuilds the whole detail area, so
        /// nothing from the previous selection is kept except QuestionPicture. c holds the last
        /// index written from a task's first rule file; i is the selected row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ListViewScore_SelectedIndexChanged(object sender, EventArgs e) {
            int c = 0;
            int i = 0;
            // In this mode the row selection is ignored. PubSubID 1 to 7 picks the subject method,
            // and any other value does nothing.
            if (PublicCls.PELTETIATemp) {
                switch (PublicCls.PubSubID) {
                    case 1:
                        this.ChociseScore();
                        break;
                    case 2:
                        this.BaseScore();
                        break;
                    case 3:
                        this.EntryScore();
                        break;
                    case 4:
                        this.WordScore();
                        break;
                    case 5:
                        this.ExcelScore();
                        break;
                    case 6:
                        this.PPTScore();
                        break;
                    case 7:
                        this.InternetScore();
                        break;
                }
                // Returning here skips the row handling and the hiding of richTextBox3 and
                // RicTBAnlsis at the end.
                return;
            }
            // If no row among the first 26 is selected, i stays 1 and the first question is shown.
            // If row 0 is selected, i becomes 0, which matches no branch, so only the two boxes at
            // the end are hidden.
            i = 1;
            for (int m = 0; m < 26; m++) {
                if (IsItemSelected(GetListViewItem(GetListViewItems(this.ListViewScore), m))) {
                    i = m;
                    break;
                }
            }
            // Rows are 1-based against the 0-based chooseList, so row 20 reads element 19.
            if (i >= 1 && i <= 20) {
                ChooseQuestion chooseQuestion = (ChooseQuestion)PublicCls.chooseList[i - 1];
                // Hides the task widgets and moves richTextBox2 to where TrViewErr sits, so the
                // answer box takes the tree's place.
                SetControlVisible(this.richTextBox3, false);
                SetControlLeft(this.richTextBox2, GetControlLeft(this.TrViewErr));
                SetControlVisible(this.RicTBAnlsis, false);
                SetControlVisible(this.TrViewErr, false);
                ClearTextBox(this.richTextBox1);
                // Each part of the question is added with the resource 99202 text after it, so
                // title and options A to D form separate entries.
                AppendTextBox(this.richTextBox1, JoinTwoStrings(GetQuestionTitle(chooseQuestion), StringResources.Texts.GetString(99202)));
                AppendTextBox(this.richTextBox1, JoinTwoStrings(GetOptionA(chooseQuestion), StringResources.Texts.GetString(99202)));
                AppendTextBox(this.richTextBox1, JoinTwoStrings(GetOptionB(chooseQuestion), StringResources.Texts.GetString(99202)));
                AppendTextBox(this.richTextBox1, JoinTwoStrings(GetOptionC(chooseQuestion), StringResources.Texts.GetString(99202)));
                AppendTextBox(this.richTextBox1, JoinTwoStrings(GetOptionD(chooseQuestion), StringResources.Texts.GetString(99202)));
                ClearTextBox(this.richTextBox2);
                char correctOption = GetCorrectOption(chooseQuestion);
                // The answer box starts with the resource 53338 text, then the correct option
                // letter, then the description.
                AppendTextBox(this.richTextBox2, JoinThreeStrings(StringResources.Texts.GetString(53338), correctOption.ToString(), StringResources.Texts.GetString(99202)));
                AppendTextBox(this.richTextBox2, GetOptionDescription(chooseQuestion));
                // A fresh PictureBox is created for each question that has a picture. It is loaded
                // from the startup path joined to descripPicPath, sized to richTextBox2's width
                // and stretched.
                if (chooseQuestion.isDescripHavePic) {
                    if (this.QuestionPicture != null) {
                        SetControlVisible(this.QuestionPicture, false);
                        DisposeComponent2(this.QuestionPicture);
                    }
                    this.QuestionPicture = new PictureBox();
                    SetPictureLocation(this.QuestionPicture, JoinTwoStrings(GetStartupPath(), chooseQuestion.descripPicPath));
                    AddControl(GetControls(this), this.QuestionPicture);
                    SetControlWidth(this.QuestionPicture, GetControlWidth(this.richTextBox2));
                    SetPictureSizeMode(this.QuestionPicture, PictureBoxSizeMode.StretchImage);
                    BringControlToFront(this.QuestionPicture);
                } else if (this.QuestionPicture != null) {
                    SetControlVisible(this.QuestionPicture, false);
                    DisposeComponent2(this.QuestionPicture);
                    this.QuestionPicture = null;
                }
                return;
            }
            // The operation rows show the tree and RicTBAnlsis that the choice branch hid.
            SetControlLeft(this.richTextBox2, GetControlLeft(this.TrViewErr));
            SetControlVisible(this.RicTBAnlsis, true);
            SetControlVisible(this.TrViewErr, true);
            switch (i) {
                case 21: {
                    this.LoadTopicText(91814);
                    // The summary starts empty here, so the first line is written without a
                    // leading newline.
                    SetControlText(this.richTextBox3, "");
                    ClearTreeNodes(GetTreeNodes(this.TrViewErr));
                    string[] lines = this.ReadRuleLines(97122);
                    if (lines != null) {
                        for (int j = 0; j < lines.Length; j++) {
                            if (j == 0) {
                                SetControlText(this.richTextBox3, lines[j]);
                            } else {
                                SetControlText(this.richTextBox3, JoinThreeStrings(GetControlText(this.richTextBox3), GetNewLine(), lines[j]));
                            }
                            // Line j goes in as node j+1, and its detail goes under the node at
                            // index j.
                            this.InsertRuleNode(j + 1, j, lines[j]);
                        }
                    }
                    break;
                }
                case 22: {
                    this.LoadTopicText(91832);
                    ClearTreeNodes(GetTreeNodes(this.TrViewErr));
                    c = 0;
                    // The opening heading depends on PublicCls.StrWordPathCount: resource 99208
                    // when it is 1, resource 99230 otherwise. Every rule line then follows a
                    // newline.
                    if (PublicCls.StrWordPathCount == 1) {
                        SetControlText(this.richTextBox3, StringResources.Texts.GetString(99208));
                    } else {
                        SetControlText(this.richTextBox3, StringResources.Texts.GetString(99230));
                    }
                    string[] lines = this.ReadRuleLines(97168);
                    if (lines != null) {
                        for (int j = 0; j < lines.Length; j++) {
                            SetControlText(this.richTextBox3, JoinThreeStrings(GetControlText(this.richTextBox3), GetNewLine(), lines[j]));
                            this.InsertRuleNode(j + 1, j, lines[j]);
                            // After the loop c is the first file's last index, for example 2 for
                            // three lines. It stays 0 when the file is missing or has one line.
                            c = j;
                        }
                    }
                    string[] extraLines = this.ReadRuleLines(97216);
                    if (extraLines != null) {
                        for (int k = 0; k < extraLines.Length; k++) {
                            // A heading (resource 99254) is put before the second file's first
                            // line only, to mark where its lines begin.
                            if (k == 0) {
                                SetControlText(this.richTextBox3, JoinStrings(new string[] { (string)GetControlText(this.richTextBox3), (string)GetNewLine(), StringResources.Texts.GetString(99254), (string)GetNewLine(), extraLines[k] }));
                            } else {
                                SetControlText(this.richTextBox3, JoinThreeStrings(GetControlText(this.richTextBox3), GetNewLine(), extraLines[k]));
                            }
                            // The second file's nodes are placed after the first file's, using c
                            // as the offset.
                            this.InsertFollowingRuleNode(c, k, extraLines[k]);
                        }
                    }
                    break;
                }
                case 23: {
                    this.LoadTopicText(91844);
                    // Like the previous case, but with its own heading (resource 99278) and files.
                    SetControlText(this.richTextBox3, StringResources.Texts.GetString(99278));
                    c = 0;
                    ClearTreeNodes(GetTreeNodes(this.TrViewErr));
                    string[] lines = this.ReadRuleLines(97264);
                    if (lines != null) {
                        for (int j = 0; j < lines.Length; j++) {
                            SetControlText(this.richTextBox3, JoinThreeStrings(GetControlText(this.richTextBox3), GetNewLine(), lines[j]));
                            this.InsertRuleNode(j + 1, j, lines[j]);
                            c = j;
                        }
                    }
                    string[] extraLines = this.ReadRuleLines(97314);
                    if (extraLines != null) {
                        for (int k = 0; k < extraLines.Length; k++) {
                            if (k == 0) {
                                SetControlText(this.richTextBox3, JoinStrings(new string[] { (string)GetControlText(this.richTextBox3), (string)GetNewLine(), StringResources.Texts.GetString(99302), (string)GetNewLine(), extraLines[k] }));
                            } else {
                                SetControlText(this.richTextBox3, JoinThreeStrings(GetControlText(this.richTextBox3), GetNewLine(), extraLines[k]));
                            }
                            this.InsertFollowingRuleNode(c, k, extraLines[k]);
                        }
                    }
                    break;
                }
                case 24: {
                    this.LoadTopicText(91858);
                    SetControlText(this.richTextBox3, "");
                    ClearTreeNodes(GetTreeNodes(this.TrViewErr));
                    string[] lines = this.ReadRuleLines(97364);
                    if (lines != null) {
                        for (int j = 0; j < lines.Length; j++) {
                            // AppendRuleLine handles the newline, so no separate first-line branch
                            // is needed here.
                            this.AppendRuleLine(lines[j]);
                            this.InsertRuleNode(j + 1, j, lines[j]);
                        }
                    }
                    break;
                }
                case 25: {
                    this.LoadTopicText(84656);
                    SetControlText(this.richTextBox3, "");
                    c = 0;
                    ClearTreeNodes(GetTreeNodes(this.TrViewErr));
                    string[] lines = this.ReadRuleLines(97408);
                    if (lines != null) {
                        for (int j = 0; j < lines.Length; j++) {
                            this.AppendRuleLine(lines[j]);
                            this.InsertRuleNode(j + 1, j, lines[j]);
                            c = j;
                        }
                    }
                    // Unlike cases 22 and 23, the second file's lines are added with no heading
                    // between the two lists.
                    string[] extraLines = this.ReadRuleLines(97462);
                    if (extraLines != null) {
                        for (int k = 0; k < extraLines.Length; k++) {
                            this.AppendRuleLine(extraLines[k]);
                            this.InsertFollowingRuleNode(c, k, extraLines[k]);
                        }
                    }
                    break;
                }
            }
            // Once any operation row has been handled, the summary in richTextBox3 stays filled
            // while the box is hidden, along with RicTBAnlsis.
            SetControlVisible(this.richTextBox3, false);
            SetControlVisible(this.RicTBAnlsis, false);
        }

        /// <summary>
        /// Reads the task file for PublicCls.PublicTopicID under operationFilePath. The folder name
        /// and the file name both join resource texts with the topic id, and fileKey picks the file
        /// name prefix for each task.
        /// </summary>
        private void LoadTopicText(int fileKey) {
            SetRichText(this.richTextBox1, ReadFileText(CombinePaths(GetStartupPath(), operationFilePath, JoinTwoObjects(StringResources.Texts.GetString(75110), PublicCls.PublicTopicID), JoinThreeObjects(StringResources.Texts.GetString(fileKey), PublicCls.PublicTopicID, StringResources.Texts.GetString(75122)))));
            // The replacements run in the order replace, remove, replace. Removing the resource
            // 92236 text can join pieces into new resource 92192 matches, and the second pass
            // catches those.
            SetRichText(this.richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichText(this.richTextBox1), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)), StringResources.Texts.GetString(92236), ""), StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220)));
        }

        /// <summary>
        /// Returns null when the file under the startup path does not exist, and every caller then
        /// skips that list.
        /// </summary>
        private string[] ReadRuleLines(int fileKey) {
            if (!FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(fileKey)))) {
                return null;
            }
            return (string[])ReadFileLines(JoinTwoStrings(GetStartupPath(), StringResources.Texts.GetString(fileKey)));
        }

        private void AppendRuleLine(string line) {
            // Writing the first line directly keeps the summary from starting with an empty line.
            if (StringEquals(GetControlText(this.richTextBox3), "")) {
                SetControlText(this.richTextBox3, line);
            } else {
                SetControlText(this.richTextBox3, JoinThreeStrings(GetControlText(this.richTextBox3), GetNewLine(), line));
            }
        }

        /// <summary>
        /// With offset &gt; 0, item k becomes node offset+k+1 and its detail goes under that same
        /// node. For example, with offset 2 and k 0, both indexes are 3. With offset 0, the node
        /// goes at index k+1 and the detail goes under the index where that node lands.
        /// </summary>
        private void InsertFollowingRuleNode(int offset, int index, string line) {
            if (offset > 0) {
                this.InsertRuleNode(offset + index + 1, offset + index + 1, line);
            } else {
                this.InsertRuleNode(offset + index + 1, Math.Min(offset + index + 1, this.TrViewErr.Nodes.Count), line);
            }
        }

        /// <summary>
        /// Splits line at the first resource 608 separator. The text before it becomes the top node
        /// at nodeIndex. The text after the separator is inserted at position 1 among the children
        /// of the node at parentIndex.
        /// </summary>
        private void InsertRuleNode(int nodeIndex, int parentIndex, string line) {
            InsertTreeNode(GetTreeNodes(this.TrViewErr), nodeIndex, ConvertToText(SubstringObject(line, 0, FindTextIndex(line, StringResources.Texts.GetString(608)))));
            InsertTreeNode(GetChildNodes(GetTreeNodeAt(GetTreeNodes(this.TrViewErr), parentIndex)), 1, ConvertToText(SubstringObject(line, FindTextIndex(line, StringResources.Texts.GetString(608)) + GetStringLength(StringResources.Texts.GetString(608)), GetStringLength(line) - FindTextIndex(line, StringResources.Texts.GetString(608)) - GetStringLength(StringResources.Texts.GetString(608)))));
        }
    }
}
