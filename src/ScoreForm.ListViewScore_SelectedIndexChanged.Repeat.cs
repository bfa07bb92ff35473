/*
 * Responds to a selection in the score list view by filling the form's text boxes and error tree
 * with details for the chosen row. When the shared PublicCls.PELTETIATemp flag is set, the handler
 * only dispatches on PublicCls.PubSubID to a per-subject method and returns. Otherwise rows 1 to
 * 20 show a stored multiple-choice question through ShowChooseQuestion. Rows 21 to 25 each load
 * two RTF files through LoadAnalysisRtf and one or two line files through ReadAnalysisLines, and
 * every line goes both to richTextBox3 and to InsertErrorNode. ShowChooseQuestion keeps the
 * resultPicture field between calls and replaces or removes it as needed.
 */
namespace GalneRa
{
    using System;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class ScoreForm : Form
    {
        private void ListViewScore_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When the flag is set the list selection is ignored. PubSubID values 1 to 7 each pick
            // one scoring method, any other value does nothing, and the method returns in every
            // case.
            if (PublicCls.PELTETIATemp)
            {
                switch (PublicCls.PubSubID)
                {
                    case 1:
                        ChociseScore();
                        break;
                    case 2:
                        BaseScore();
                        break;
                    case 3:
                        EntryScore();
                        break;
                    case 4:
                        WordScore();
                        break;
                    case 5:
                        ExcelScore();
                        break;
                    case 6:
                        PPTScore();
                        break;
                    case 7:
                        InternetScore();
                        break;
                }
                return;
            }

            // Scans the first 26 items for the first selected one, so the list must hold at least
            // 26 items or Items[m] throws. If no item is selected, i keeps its start value 1 and
            // the first stored question is shown.
            int i = 1;
            for (int m = 0; m < 26; m++)
            {
                if (ListViewScore.Items[m].Selected)
                {
                    i = m;
                    break;
                }
            }

            if (i == 26)
            {
                return;
            }

            // Rows 1 to 20 map to chooseList entries 0 to 19, and each entry must be a
            // ChooseQuestion or the cast throws. Row 0 matches none of the cases below and only
            // changes visibility.
            if (i >= 1 && i <= 20)
            {
                ShowChooseQuestion((ChooseQuestion)PublicCls.chooseList[i - 1]);
                return;
            }

            // The analysis box and error tree are shown before loading. The tree stays visible
            // afterwards, while the end of the method hides the analysis box again.
            RicTBAnlsis.Visible = true;
            TrViewErr.Visible = true;
            int lastIndex;
            string[] lines;

            switch (i)
            {
                case 21:
                    // Two RTF files for the subject go into richTextBox1 and richTextBox2. A
                    // missing RTF file throws here, while a missing line file below is simply
                    // skipped.
                    LoadAnalysisRtf(richTextBox1, PublicCls.BasicID, Localization.Messages.GetString(98654));
                    LoadAnalysisRtf(richTextBox2, PublicCls.BasicID, Localization.Messages.GetString(86796));
                    richTextBox3.Text = "";
                    TrViewErr.Nodes.Clear();
                    // Each line is joined into richTextBox3 with a newline before every line
                    // except the first, and each line also becomes a tree node with a child
                    // through InsertErrorNode.
                    lines = ReadAnalysisLines(Localization.Messages.GetString(111866));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            if (k == 0)
                            {
                                richTextBox3.Text = lines[k];
                            }
                            else
                            {
                                richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            }
                            InsertErrorNode(k + 1, k, lines[k]);
                        }
                    }
                    break;

                case 22:
                    LoadAnalysisRtf(richTextBox1, PublicCls.WordID, Localization.Messages.GetString(98762));
                    LoadAnalysisRtf(richTextBox2, PublicCls.WordID, Localization.Messages.GetString(86830));
                    TrViewErr.Nodes.Clear();
                    lastIndex = 0;
                    // The opening text depends on whether StrWordPathCount is exactly 1. Every
                    // line from the two files is then appended on its own line after it.
                    if (PublicCls.StrWordPathCount == 1)
                    {
                        richTextBox3.Text = Localization.Messages.GetString(114052);
                    }
                    else
                    {
                        richTextBox3.Text = Localization.Messages.GetString(114072);
                    }

                    lines = ReadAnalysisLines(Localization.Messages.GetString(111912));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            InsertErrorNode(k + 1, k, lines[k]);
                            // lastIndex ends as the last line index of the first file, not its
                            // count. It stays 0 when that file is missing or empty.
                            lastIndex = k;
                        }
                    }

                    lines = ReadAnalysisLines(Localization.Messages.GetString(111960));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            if (k == 0)
                            {
                                // A fixed heading line is placed before the second file's first
                                // line, which separates the two lists in the text.
                                richTextBox3.Text = string.Concat(new string[] { richTextBox3.Text, Environment.NewLine, Localization.Messages.GetString(114094), Environment.NewLine, lines[k] });
                            }
                            else
                            {
                                richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            }

                            // The branch picks the parent index. When the tree holds more than k
                            // nodes, the parent index equals the insert index; otherwise it is one
                            // less. For example, with a missing first file and an empty tree, k =
                            // 0 takes the else branch and gives index 1 with parent 0.
                            if (TrViewErr.Nodes.Count > k)
                            {
                                InsertErrorNode(lastIndex + k + 1, lastIndex + k + 1, lines[k]);
                            }
                            else
                            {
                                InsertErrorNode(lastIndex + k + 1, lastIndex + k, lines[k]);
                            }
                        }
                    }
                    break;

                case 23:
                    LoadAnalysisRtf(richTextBox1, PublicCls.ExcelID, Localization.Messages.GetString(98814));
                    LoadAnalysisRtf(richTextBox2, PublicCls.ExcelID, Localization.Messages.GetString(86858));
                    // Follows the same two-file pattern as the Word case, but with a single fixed
                    // opening text and its own heading between the files.
                    richTextBox3.Text = Localization.Messages.GetString(114116);
                    lastIndex = 0;
                    TrViewErr.Nodes.Clear();

                    lines = ReadAnalysisLines(Localization.Messages.GetString(112008));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            InsertErrorNode(k + 1, k, lines[k]);
                            lastIndex = k;
                        }
                    }

                    lines = ReadAnalysisLines(Localization.Messages.GetString(112058));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            if (k == 0)
                            {
                                richTextBox3.Text = string.Concat(new string[] { richTextBox3.Text, Environment.NewLine, Localization.Messages.GetString(114138), Environment.NewLine, lines[k] });
                            }
                            else
                            {
                                richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            }

                            if (TrViewErr.Nodes.Count > k)
                            {
                                InsertErrorNode(lastIndex + k + 1, lastIndex + k + 1, lines[k]);
                            }
                            else
                            {
                                InsertErrorNode(lastIndex + k + 1, lastIndex + k, lines[k]);
                            }
                        }
                    }
                    break;

                case 24:
                    LoadAnalysisRtf(richTextBox1, PublicCls.PPTID, Localization.Messages.GetString(98870));
                    LoadAnalysisRtf(richTextBox2, PublicCls.PPTID, Localization.Messages.GetString(86888));
                    richTextBox3.Text = "";
                    TrViewErr.Nodes.Clear();

                    lines = ReadAnalysisLines(Localization.Messages.GetString(112108));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            // Testing for empty text instead of k == 0 keeps a leading newline off
                            // the first line.
                            if (richTextBox3.Text == "")
                            {
                                richTextBox3.Text = lines[k];
                            }
                            else
                            {
                                richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            }
                            InsertErrorNode(k + 1, k, lines[k]);
                        }
                    }
                    break;

                case 25:
                    LoadAnalysisRtf(richTextBox1, PublicCls.InternetID, Localization.Messages.GetString(96992));
                    LoadAnalysisRtf(richTextBox2, PublicCls.InternetID, Localization.Messages.GetString(86914));
                    richTextBox3.Text = "";
                    lastIndex = 0;
                    TrViewErr.Nodes.Clear();

                    lines = ReadAnalysisLines(Localization.Messages.GetString(112152));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            if (richTextBox3.Text == "")
                            {
                                richTextBox3.Text = lines[k];
                            }
                            else
                            {
                                richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            }
                            InsertErrorNode(k + 1, k, lines[k]);
                            lastIndex = k;
                        }
                    }

                    lines = ReadAnalysisLines(Localization.Messages.GetString(112206));
                    if (lines != null)
                    {
                        for (int k = 0; k < lines.Length; k++)
                        {
                            // Unlike the Word and Excel cases, no heading separates the two files.
                            // The empty-text test matters only when nothing has been written yet,
                            // in which case the second file's first line starts the text.
                            if (richTextBox3.Text == "")
                            {
                                richTextBox3.Text = lines[k];
                            }
                            else
                            {
                                richTextBox3.Text = richTextBox3.Text + Environment.NewLine + lines[k];
                            }

                            if (TrViewErr.Nodes.Count > k)
                            {
                                InsertErrorNode(lastIndex + k + 1, lastIndex + k + 1, lines[k]);
                            }
                            else
                            {
                                InsertErrorNode(lastIndex + k + 1, lastIndex + k, lines[k]);
                            }
                        }
                    }
                    break;
            }

            // For row 0 and rows 21 to 25, the method ends with richTextBox3 and the analysis box
            // hidden and richTextBox2 shown.
            richTextBox3.Visible = false;
            richTextBox2.Visible = true;
            RicTBAnlsis.Visible = false;
        }

        /// <summary>
        /// Hides the analysis controls and writes the question title and options A to D into
        /// richTextBox1, each followed by the same line-end string. It then writes the correct
        /// option letter and its description into richTextBox2.
        /// </summary>
        private void ShowChooseQuestion(ChooseQuestion question)
        {
            richTextBox3.Visible = false;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = false;

            string lineEnd = Localization.Messages.GetString(114046);
            richTextBox1.Clear();
            richTextBox1.AppendText(GetQuestionTitle(question) + lineEnd);
            richTextBox1.AppendText(GetOptionA(question) + lineEnd);
            richTextBox1.AppendText(GetOptionB(question) + lineEnd);
            richTextBox1.AppendText(GetOptionC(question) + lineEnd);
            richTextBox1.AppendText(GetOptionD(question) + lineEnd);

            richTextBox2.Clear();
            char correctOption = GetCorrectOption(question);
            richTextBox2.AppendText(Localization.Messages.GetString(65696) + correctOption.ToString() + lineEnd);
            richTextBox2.AppendText(GetOptionDescription(question));

            // The resultPicture field holds at most one PictureBox between calls. The old one is
            // disposed, which also removes it from the form, before a new one is made.
            if (question.isDescripHavePic)
            {
                if (resultPicture != null)
                {
                    resultPicture.Dispose();
                }
                resultPicture = new PictureBox();
                // descripPicPath is appended to the startup path with no separator added, so it
                // must carry its own leading one. ImageLocation loads the image from that path.
                resultPicture.ImageLocation = Application.StartupPath + question.descripPicPath;
                Controls.Add(resultPicture);
                // The picture is placed 50 pixels below the top of richTextBox2, matches its width
                // and is 30 pixels tall. It is stretched to fit and brought to the front so the
                // text box does not cover it.
                resultPicture.Location = new Point(richTextBox2.Location.X, richTextBox2.Location.Y + 50);
                resultPicture.Width = richTextBox2.Width;
                resultPicture.Height = 30;
                resultPicture.SizeMode = PictureBoxSizeMode.StretchImage;
                resultPicture.BringToFront();
                return;
            }

            // Without a picture, any earlier one is hidden, disposed and cleared, so the next call
            // with a picture starts fresh.
            if (resultPicture != null)
            {
                resultPicture.Visible = false;
                resultPicture.Dispose();
                resultPicture = null;
            }
        }

        /// <summary>
        /// Builds StartupPath / operationFilePath / (prefix + id) / (filePrefix + id + suffix) and
        /// loads the whole file as RTF into the box.
        /// </summary>
        private void LoadAnalysisRtf(RichTextBox box, object subjectId, string filePrefix)
        {
            string path = Path.Combine(Application.StartupPath, operationFilePath, Localization.Messages.GetString(86772) + subjectId, filePrefix + subjectId + Localization.Messages.GetString(86784));
            box.Rtf = File.ReadAllText(path);
            // The replacements run on the RTF the control returns after the assignment, not on the
            // raw file text. Repeating the first replacement after the removal also catches
            // matches that only appear once the removed text is gone.
            box.Rtf = box.Rtf.Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314)).Replace(Localization.Messages.GetString(99330), "").Replace(Localization.Messages.GetString(99286), Localization.Messages.GetString(99314));
        }

        /// <summary>
        /// Returns null rather than throwing when the file is absent, which lets each analysis case
        /// skip a missing list.
        /// </summary>
        private static string[] ReadAnalysisLines(string fileName)
        {
            // fileName is appended with no separator added, so it must begin with one.
            string path = Application.StartupPath + fileName;
            if (!File.Exists(path))
            {
                return null;
            }
            return File.ReadAllLines(path);
        }

        /// <summary>
        /// Splits a line at the first separator. The text before it becomes a top-level node
        /// inserted at index, and the rest, after skipping one character, becomes a child inserted
        /// at position 1 under the node at parentIndex. Both parts are trimmed. Each line must
        /// contain the separator, because IndexOf returns -1 otherwise and Substring throws.
        /// </summary>
        private void InsertErrorNode(int index, int parentIndex, string line)
        {
            int position = line.IndexOf(Localization.Messages.GetString(608));
            TrViewErr.Nodes.Insert(index, line.Substring(0, position).Trim());
            TrViewErr.Nodes[parentIndex].Nodes.Insert(1, line.Substring(position + 1, line.Length - position - 1).Trim());
        }
    }
}
