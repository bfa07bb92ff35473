/*
 * Fills the score form's detail views for an Excel or a Word answer, using one routine per
 * document kind; the two differ only in the message keys for file names and headers, plus the Word
 * header choice. Each routine loads two topic text files from the operation folder into
 * richTextBox1 and richTextBox2. It then reads an error file and an item file from the start path.
 * Every line of those two files is appended to the flat text in richTextBox3 and is also split
 * into a top-level TrViewErr node with one child, errors first and items after.
 */
using System;
using System.Windows.Forms;
using System.Linq;
using System.IO;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {

        //Excel解析错误方法
        private void ExcelScore()
        {
            // Holds the index of the last error line read and is the base position for item nodes;
            // it stays 0 when the error file is missing or empty.
            int lastIndex = 0;
            // Stays null when the error file does not exist, and the item loop checks for that
            // when it works out parent nodes.
            string[] errorLines = null;
            string[] itemLines = null;
            // Per-topic folder name, combined below with the operation path and a topic-specific
            // file name for both loaded texts.
            string topicDir = Localization.Messages.e8Z2cyNK3(86772) + PublicCls.PublicTopicID;

            richTextBox1.Text = OAssistantSupport.Common.TxtFileOperationHl.readTxtContentIgnoreSpace(Path.Combine(Application.StartupPath, this.operationFilePath, topicDir, Localization.Messages.e8Z2cyNK3(98814) + PublicCls.PublicTopicID + Localization.Messages.e8Z2cyNK3(86784)));
            // The first replacement runs again after the removal, so matches that only form once
            // the removed text is gone are replaced too.
            richTextBox1.Text = richTextBox1.Text.Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314)).Replace(Localization.Messages.e8Z2cyNK3(99330), "").Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314));
            richTextBox2.Text = OAssistantSupport.Common.TxtFileOperationHl.readTxtContentIgnoreSpace(Path.Combine(Application.StartupPath, this.operationFilePath, topicDir, Localization.Messages.e8Z2cyNK3(86858) + PublicCls.PublicTopicID + Localization.Messages.e8Z2cyNK3(86784)));
            richTextBox2.Text = richTextBox2.Text.Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314)).Replace(Localization.Messages.e8Z2cyNK3(99330), "").Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314));
            // Starts the flat report with a header, and each error and item line is appended below
            // it on its own line.
            richTextBox3.Text = Localization.Messages.e8Z2cyNK3(114116);
            TrViewErr.Nodes.Clear();

            string errorFile = Application.StartupPath + Localization.Messages.e8Z2cyNK3(112008);
            if (File.Exists(errorFile))
            {
                errorLines = File.ReadAllLines(errorFile);
                for (int i = 0; i < errorLines.Length; i++)
                {
                    richTextBox3.Text = richTextBox3.Text + Environment.NewLine + errorLines[i];
                    // Only the first separator splits the line: the text before it names the
                    // top-level node, and everything after that one character becomes its child.
                    int index = errorLines[i].IndexOf(Localization.Messages.e8Z2cyNK3(608));
                    TrViewErr.Nodes.Insert(i + 1, errorLines[i].Substring(0, index).Trim());
                    // Nodes[i] is read back as the node just added for line i, so top-level nodes
                    // must stay in file order, one per line.
                    TrViewErr.Nodes[i].Nodes.Insert(1, errorLines[i].Substring(index + 1, errorLines[i].Length - index - 1).Trim());
                    lastIndex = i;
                }
            }

            string itemFile = Application.StartupPath + Localization.Messages.e8Z2cyNK3(112058);
            if (File.Exists(itemFile))
            {
                itemLines = File.ReadAllLines(itemFile);
                for (int j = 0; j < itemLines.Length; j++)
                {
                    // The first item line gets a section header so that items stand apart from
                    // error lines in the flat report.
                    if (j == 0)
                    {
                        richTextBox3.Text = string.Concat(new string[] { richTextBox3.Text, Environment.NewLine, Localization.Messages.e8Z2cyNK3(114138), Environment.NewLine, itemLines[j] });
                    }
                    else
                    {
                        richTextBox3.Text = richTextBox3.Text + Environment.NewLine + itemLines[j];
                    }
                    int index = itemLines[j].IndexOf(Localization.Messages.e8Z2cyNK3(608));
                    // With three error lines, lastIndex is 2, so item 0 is inserted at position 3,
                    // right after the errors.
                    TrViewErr.Nodes.Insert(lastIndex + j + 1, itemLines[j].Substring(0, index).Trim());
                    // Uses the error count rather than lastIndex, because lastIndex is 0 both with
                    // no error lines and with one; with three error lines, item 0's node is
                    // Nodes[3].
                    int parent = (errorLines != null ? errorLines.Length : 0) + j;
                    TrViewErr.Nodes[parent].Nodes.Insert(1, itemLines[j].Substring(index + 1, itemLines[j].Length - index - 1).Trim());
                }
            }

            // richTextBox3 keeps the flat text but stays hidden, while the tree shows the same
            // lines as parent and child nodes.
            richTextBox3.Visible = false;
            richTextBox2.Visible = true;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = true;
        }

        //解析Word方法
        private void WordScore()
        {
            int lastIndex = 0;
            string[] errorLines = null;
            string[] itemLines = null;
            string topicDir = Localization.Messages.e8Z2cyNK3(86772) + PublicCls.PublicTopicID;

            // Same steps as ExcelScore, but with the Word-specific file name keys for the two
            // topic texts.
            richTextBox1.Text = OAssistantSupport.Common.TxtFileOperationHl.readTxtContentIgnoreSpace(Path.Combine(Application.StartupPath, this.operationFilePath, topicDir, Localization.Messages.e8Z2cyNK3(98762) + PublicCls.PublicTopicID + Localization.Messages.e8Z2cyNK3(86784)));
            richTextBox1.Text = richTextBox1.Text.Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314)).Replace(Localization.Messages.e8Z2cyNK3(99330), "").Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314));
            richTextBox2.Text = OAssistantSupport.Common.TxtFileOperationHl.readTxtContentIgnoreSpace(Path.Combine(Application.StartupPath, this.operationFilePath, topicDir, Localization.Messages.e8Z2cyNK3(86830) + PublicCls.PublicTopicID + Localization.Messages.e8Z2cyNK3(86784)));
            richTextBox2.Text = richTextBox2.Text.Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314)).Replace(Localization.Messages.e8Z2cyNK3(99330), "").Replace(Localization.Messages.e8Z2cyNK3(99286), Localization.Messages.e8Z2cyNK3(99314));
            TrViewErr.Nodes.Clear();
            // Picks one header when PublicCls.StrWordPathCount is exactly 1 and another for any
            // other value.
            if (PublicCls.StrWordPathCount == 1)
            {
                richTextBox3.Text = Localization.Messages.e8Z2cyNK3(114052);
            }
            else
            {
                richTextBox3.Text = Localization.Messages.e8Z2cyNK3(114072);
            }

            // The Word error and item files are read from the start path in the same way as the
            // Excel ones; only their message keys differ.
            string errorFile = Application.StartupPath + Localization.Messages.e8Z2cyNK3(111912);
            if (File.Exists(errorFile))
            {
                errorLines = File.ReadAllLines(errorFile);
                for (int k = 0; k < errorLines.Length; k++)
                {
                    richTextBox3.Text = richTextBox3.Text + Environment.NewLine + errorLines[k];
                    int index = errorLines[k].IndexOf(Localization.Messages.e8Z2cyNK3(608));
                    TrViewErr.Nodes.Insert(k + 1, errorLines[k].Substring(0, index).Trim());
                    TrViewErr.Nodes[k].Nodes.Insert(1, errorLines[k].Substring(index + 1, errorLines[k].Length - index - 1).Trim());
                    lastIndex = k;
                }
            }

            string itemFile = Application.StartupPath + Localization.Messages.e8Z2cyNK3(111960);
            if (File.Exists(itemFile))
            {
                itemLines = File.ReadAllLines(itemFile);
                for (int li = 0; li < itemLines.Length; li++)
                {
                    if (li == 0)
                    {
                        richTextBox3.Text = string.Concat(new string[] { richTextBox3.Text, Environment.NewLine, Localization.Messages.e8Z2cyNK3(114094), Environment.NewLine, itemLines[li] });
                    }
                    else
                    {
                        richTextBox3.Text = richTextBox3.Text + Environment.NewLine + itemLines[li];
                    }
                    int index = itemLines[li].IndexOf(Localization.Messages.e8Z2cyNK3(608));
                    TrViewErr.Nodes.Insert(lastIndex + li + 1, itemLines[li].Substring(0, index).Trim());
                    // The error count plus the item index gives this item's top-level node, as in
                    // the Excel case.
                    int parent = (errorLines != null ? errorLines.Length : 0) + li;
                    TrViewErr.Nodes[parent].Nodes.Insert(1, itemLines[li].Substring(index + 1, itemLines[li].Length - index - 1).Trim());
                }
            }

            // Leaves the same views visible as ExcelScore does.
            richTextBox3.Visible = false;
            richTextBox2.Visible = true;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = true;
        }
    }
}
