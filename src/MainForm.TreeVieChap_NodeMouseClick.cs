/*
 * Handles clicks in the chapter tree in two ways. A click on a node whose full path lacks the
 * separator only changes which of the five root nodes is expanded. A click on a deeper node runs a
 * fixed sequence once the user confirms: it kills the listed processes, parses the chapter name
 * and topic number from the path, loads the question text, and resets the shared PublicCls
 * practice state. It then rebuilds the working folders under the drive root, unpacks the chapter's
 * package and copies matching practice files. Later steps rely on Num, ChapetName and the
 * per-chapter IDs set earlier in the same call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Messages = Localization.Messages;

namespace GalneRa
{

    public partial class MainForm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Dispatches on the clicked node's full path. A path without the separator is a chapter
        /// node and returns early. Any other path is a topic node, which goes through the confirm,
        /// reset and unpack steps. The tree must have at least five root nodes, because Nodes[0] to
        /// Nodes[4] are indexed directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void TreeVieChap_NodeMouseClick(object sender, System.Windows.Forms.TreeNodeMouseClickEventArgs e)
        {
            string basicKey = Messages.e8Z2cyNK3(98118);
            string internetKey = Messages.e8Z2cyNK3(98504);
            string wordKey = Messages.e8Z2cyNK3(98514);
            string excelKey = Messages.e8Z2cyNK3(98530);
            string pptKey = Messages.e8Z2cyNK3(98546);
            string separator = Messages.e8Z2cyNK3(11846);

            string nodePath = e.Node.FullPath;
            // All five roots are collapsed before at most one is expanded again, so at most one
            // chapter stays open. A path matching none of the five keys leaves every root
            // collapsed.
            if (nodePath.IndexOf(separator) < 0)
            {
                this.TreeVieChap.Nodes[0].Collapse();
                this.TreeVieChap.Nodes[1].Collapse();
                this.TreeVieChap.Nodes[2].Collapse();
                this.TreeVieChap.Nodes[3].Collapse();
                this.TreeVieChap.Nodes[4].Collapse();
                if (nodePath == basicKey)
                {
                    this.TreeVieChap.Nodes[0].Expand();
                }
                else if (nodePath == internetKey)
                {
                    this.TreeVieChap.Nodes[1].Expand();
                }
                else if (nodePath == wordKey)
                {
                    this.TreeVieChap.Nodes[2].Expand();
                }
                else if (nodePath == excelKey)
                {
                    this.TreeVieChap.Nodes[3].Expand();
                }
                else if (nodePath == pptKey)
                {
                    this.TreeVieChap.Nodes[4].Expand();
                }
                return;
            }

            // Declining the prompt returns before any process is killed or any state changes, so
            // the previous topic stays loaded.
            if (MessageBox.Show(Messages.e8Z2cyNK3(101128), Messages.e8Z2cyNK3(101194), MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }

            string[] processNames =
            {
                Messages.e8Z2cyNK3(98180),
                Messages.e8Z2cyNK3(98212),
                Messages.e8Z2cyNK3(98246),
                Messages.e8Z2cyNK3(98284),
                Messages.e8Z2cyNK3(98324),
                Messages.e8Z2cyNK3(98346),
                Messages.e8Z2cyNK3(98372)
            };
            // Each name and each Kill gets its own try block, so a failed lookup or Kill doesn't
            // stop the remaining processes and names from being tried. Every failure is swallowed
            // silently.
            foreach (string processName in processNames)
            {
                try
                {
                    Process[] processes = Process.GetProcessesByName(processName);
                    for (int i = 0; i < processes.Length; i++)
                    {
                        try
                        {
                            processes[i].Kill();
                        }
                        catch
                        {
                        }
                    }
                }
                catch
                {
                }
            }

            this.button3.Visible = false;
            this.button9.Visible = false;
            // Num starts at 1 and keeps that value unless the separator branch below parses a
            // topic number.
            this.Num = 1;

            string nodeText = e.Node.FullPath;
            // ChapetName is cleared first. If no separator is found, none of the chapter branches
            // further down match, and no question is loaded or unpacked.
            this.ChapetName = "";
            if (nodeText.IndexOf(separator) < 0)
            {
                if (nodeText == basicKey)
                {
                    this.TreeVieChap.Nodes[0].Expand();
                }
                else if (nodeText == internetKey)
                {
                    this.TreeVieChap.Nodes[1].Expand();
                }
                else if (nodeText == wordKey)
                {
                    this.TreeVieChap.Nodes[2].Expand();
                }
                else if (nodeText == excelKey)
                {
                    this.TreeVieChap.Nodes[3].Expand();
                }
                else if (nodeText == pptKey)
                {
                    this.TreeVieChap.Nodes[4].Expand();
                }
            }
            else
            {
                int separatorIndex = nodeText.IndexOf(separator);
                // The chapter name is the text before the first separator, and IDName is
                // everything after it. Later separators stay inside IDName.
                this.ChapetName = nodeText.Substring(0, separatorIndex);
                this.IDName = nodeText.Substring(separatorIndex + separator.Length, nodeText.Length - separatorIndex - separator.Length);
                string idSeparator = Messages.e8Z2cyNK3(45984);
                // If idSeparator is absent, the start index is 0 and idText is the whole of IDName.
                int idIndex = this.IDName.IndexOf(idSeparator);
                int idStart = idIndex < 0 ? 0 : idIndex + idSeparator.Length;
                string idText = this.IDName.Substring(idStart, this.IDName.Length - idStart);
                // idText is cut at the first occurrence of the closing marker. If the marker is
                // missing, IndexOf returns -1 and Substring throws on the negative length.
                idText = idText.Substring(0, idText.IndexOf(Messages.e8Z2cyNK3(61676)));
                this.Num = ToInt32Object(idText);
            }

            // The button shows a fixed label when IDName is empty. Otherwise it shows a fixed
            // prefix followed by the topic's IDName.
            if (this.IDName == "")
            {
                this.buttonSyt1.Text = Messages.e8Z2cyNK3(101214);
            }
            else
            {
                this.buttonSyt1.Text = Messages.e8Z2cyNK3(101236) + this.IDName;
            }

            string chapter = this.ChapetName;
            // The question folder name is a fixed prefix followed by the topic number. For
            // example, Num 12 gives the prefix directly followed by "12".
            string titleFolder = Messages.e8Z2cyNK3(86772) + this.Num;
            // Each chapter branch does the same four things with its own values. It sets PubSubID
            // (2, 7, 4, 5 or 6), reads the question RTF from a file named by a chapter prefix, Num
            // and a shared suffix, sets practiceFileName, and stores Num in that chapter's own ID.
            // That ID is what gets passed to DecompressTopic later.
            if (chapter == basicKey)
            {
                PublicCls.PubSubID = 2;
                this.questionTitle[0] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, titleFolder,
                    Messages.e8Z2cyNK3(98654) + this.Num + Messages.e8Z2cyNK3(86784)));
                PublicCls.practiceFileName = Messages.e8Z2cyNK3(98672);
                PublicCls.BasicID = this.Num;
            }
            else if (chapter == internetKey)
            {
                PublicCls.PubSubID = 7;
                this.questionTitle[0] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, titleFolder,
                    Messages.e8Z2cyNK3(96992) + this.Num + Messages.e8Z2cyNK3(86784)));
                PublicCls.practiceFileName = Messages.e8Z2cyNK3(98714);
                PublicCls.InternetID = this.Num;
            }
            else if (chapter == wordKey)
            {
                PublicCls.PubSubID = 4;
                this.questionTitle[0] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, titleFolder,
                    Messages.e8Z2cyNK3(98762) + this.Num + Messages.e8Z2cyNK3(86784)));
                PublicCls.practiceFileName = Messages.e8Z2cyNK3(98774);
                PublicCls.WordID = this.Num;
            }
            else if (chapter == excelKey)
            {
                PublicCls.PubSubID = 5;
                this.questionTitle[0] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, titleFolder,
                    Messages.e8Z2cyNK3(98814) + this.Num + Messages.e8Z2cyNK3(86784)));
                PublicCls.practiceFileName = Messages.e8Z2cyNK3(98828);
                PublicCls.ExcelID = this.Num;
            }
            else if (chapter == pptKey)
            {
                PublicCls.PubSubID = 6;
                this.questionTitle[0] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, titleFolder,
                    Messages.e8Z2cyNK3(98870) + this.Num + Messages.e8Z2cyNK3(86784)));
                PublicCls.practiceFileName = Messages.e8Z2cyNK3(98880);
                PublicCls.PPTID = this.Num;
            }

            // Every score, flag and timer field is reset before the new topic's files are
            // prepared, so nothing from the previous topic carries over. The minute counter starts
            // at 9 and the second counter at 60.
            PublicCls.PublicTopicID = this.Num;
            PublicCls.JJPF_temp = false;
            PublicCls.Bool_Folwer = false;
            PublicCls.Bool_OutLook = false;
            PublicCls.Bool_IE = false;
            PublicCls.BoolScoreSS = false;
            PublicCls.MinuteInt = 9;
            PublicCls.SecondInt = 60;
            PublicCls.BoolBCTCTemp = false;
            PublicCls.WebOpenBoolean = false;
            PublicCls.FindWebBoolean = false;
            PublicCls.WebAddess = "";
            PublicCls.IntEmailSend = false;
            PublicCls.EmailRTheme = "";
            PublicCls.BaseScore = 0f;
            PublicCls.FrmSTScore = 0f;
            PublicCls.WordScore = 0f;
            PublicCls.ExcelScore = 0f;
            PublicCls.PPTScore = 0f;
            PublicCls.IntScore = 0f;
            PublicCls.LisChoicScore = 0;
            this.FormBorderStyle = FormBorderStyle.Sizable;

            string startupPath = Application.StartupPath;
            // The working root is the first two characters of the startup path plus a fixed folder
            // name. For a startup path such as C:\App this uses "C:".
            string workRoot = startupPath.Substring(0, 2) + Messages.e8Z2cyNK3(98562);

            string basicName;
            string internetName;
            string wordName;
            string excelName;
            string pptName;
            string basicSourceDir;
            string internetSourceDir;
            string officeSourceDir;
            // The package name prefix and source folder are chosen by the number of digits in Num.
            // Num 7 takes the first set, 42 the second, and 105 the third. Zero or negative values
            // also fall into the first set.
            if (this.Num <= 9)
            {
                basicName = Messages.e8Z2cyNK3(98918) + this.Num;
                basicSourceDir = startupPath + Messages.e8Z2cyNK3(98932) + this.Num;
                internetName = Messages.e8Z2cyNK3(98978) + this.Num;
                internetSourceDir = startupPath + Messages.e8Z2cyNK3(98932) + this.Num;
                wordName = Messages.e8Z2cyNK3(98992) + this.Num;
                officeSourceDir = startupPath + Messages.e8Z2cyNK3(98932) + this.Num;
                excelName = Messages.e8Z2cyNK3(99006) + this.Num;
                pptName = Messages.e8Z2cyNK3(99020) + this.Num;
            }
            else if (this.Num <= 99)
            {
                basicName = Messages.e8Z2cyNK3(99034) + this.Num;
                basicSourceDir = startupPath + Messages.e8Z2cyNK3(99046) + this.Num;
                internetName = Messages.e8Z2cyNK3(99090) + this.Num;
                internetSourceDir = startupPath + Messages.e8Z2cyNK3(99046) + this.Num;
                wordName = Messages.e8Z2cyNK3(99102) + this.Num;
                officeSourceDir = startupPath + Messages.e8Z2cyNK3(99046) + this.Num;
                excelName = Messages.e8Z2cyNK3(99114) + this.Num;
                pptName = Messages.e8Z2cyNK3(99126) + this.Num;
            }
            else
            {
                basicName = Messages.e8Z2cyNK3(67808) + this.Num;
                basicSourceDir = startupPath + Messages.e8Z2cyNK3(61098) + this.Num;
                internetName = Messages.e8Z2cyNK3(67848) + this.Num;
                internetSourceDir = startupPath + Messages.e8Z2cyNK3(61098) + this.Num;
                wordName = Messages.e8Z2cyNK3(67818) + this.Num;
                officeSourceDir = startupPath + Messages.e8Z2cyNK3(61098) + this.Num;
                excelName = Messages.e8Z2cyNK3(67828) + this.Num;
                pptName = Messages.e8Z2cyNK3(67838) + this.Num;
            }

            // The working root is deleted if present and then recreated empty, so files unpacked
            // for an earlier topic never remain alongside the new ones.
            if (Directory.Exists(workRoot))
            {
                DelDirectory(workRoot);
            }
            Directory.CreateDirectory(workRoot);

            // All five package paths are built up front, but each chapter branch below uses only
            // its own.
            string packageFolder = startupPath + Messages.e8Z2cyNK3(99138);
            string packageExtension = Messages.e8Z2cyNK3(67722);
            string wordPackage = packageFolder + wordName + packageExtension;
            string excelPackage = packageFolder + excelName + packageExtension;
            string pptPackage = packageFolder + pptName + packageExtension;
            string basicPackage = packageFolder + basicName + packageExtension;
            string internetPackage = packageFolder + internetName + packageExtension;

            // The practice folder is removed here and then recreated empty. Each copy
            // below checks Directory.Exists first, so a copy only happens if the folder exists at
            // that moment.
            string practiceDir = startupPath + Messages.e8Z2cyNK3(99158);
            if (Directory.Exists(practiceDir))
            {
                DelDirectory(practiceDir);
            }
            Directory.CreateDirectory(practiceDir);

            chapter = this.ChapetName;
            if (chapter == basicKey)
            {
                // The chapter's target folder under the working root is cleared and recreated
                // before its package is unpacked. The unpacking passes a fixed second argument,
                // the chapter ID converted by Int32ToUInt16, false, and a destination under the
                // working root.
                string targetDir = workRoot + Messages.e8Z2cyNK3(99378);
                if (Directory.Exists(targetDir))
                {
                    DelDirectory(targetDir);
                }
                Directory.CreateDirectory(targetDir);
                DecompressTopic(basicPackage, Messages.e8Z2cyNK3(99184), Int32ToUInt16(PublicCls.BasicID), false,
                    workRoot + Messages.e8Z2cyNK3(100714));
                // Copies every file in the basic source folder that matches the pattern into the
                // practice folder under the same file name.
                foreach (FileInfo file in new DirectoryInfo(basicSourceDir).GetFiles(Messages.e8Z2cyNK3(99192)))
                {
                    if (Directory.Exists(practiceDir))
                    {
                        CopyFile(file.FullName, practiceDir + file.Name, false);
                    }
                }
            }
            else if (chapter == internetKey)
            {
                string targetDir = workRoot + Messages.e8Z2cyNK3(73298);
                if (Directory.Exists(targetDir))
                {
                    DelDirectory(targetDir);
                }
                Directory.CreateDirectory(targetDir);
                DecompressTopic(internetPackage, Messages.e8Z2cyNK3(99184), Int32ToUInt16(PublicCls.InternetID), false,
                    workRoot + Messages.e8Z2cyNK3(100782));
                // interCount counts every matching file in the source folder, whether or not it
                // was copied. StrInterPathCount therefore reflects the source listing, not the
                // copies made.
                int interCount = 0;
                foreach (FileInfo file in new DirectoryInfo(internetSourceDir).GetFiles(Messages.e8Z2cyNK3(99220)))
                {
                    if (Directory.Exists(practiceDir))
                    {
                        CopyFile(file.FullName, practiceDir + file.Name, false);
                    }
                    interCount++;
                }
                PublicCls.StrInterPathCount = interCount;
                // A second pattern is listed from the same internet source folder. Its matches are
                // copied and counted separately into StrOutLPathCount.
                int outlookCount = 0;
                foreach (FileInfo file in new DirectoryInfo(internetSourceDir).GetFiles(Messages.e8Z2cyNK3(99238)))
                {
                    if (Directory.Exists(practiceDir))
                    {
                        CopyFile(file.FullName, practiceDir + file.Name, false);
                    }
                    outlookCount++;
                }
                PublicCls.StrOutLPathCount = outlookCount;
            }
            else if (chapter == wordKey)
            {
                string targetDir = workRoot + Messages.e8Z2cyNK3(100850);
                if (Directory.Exists(targetDir))
                {
                    DelDirectory(targetDir);
                }
                Directory.CreateDirectory(targetDir);
                DecompressTopic(wordPackage, Messages.e8Z2cyNK3(99184), Int32ToUInt16(PublicCls.WordID), false,
                    workRoot + Messages.e8Z2cyNK3(100860));
                // Same count-then-store scheme as the internet branch. It uses the shared office
                // source folder and the Word file pattern, and the result goes into
                // StrWordPathCount.
                int wordCount = 0;
                foreach (FileInfo file in new DirectoryInfo(officeSourceDir).GetFiles(Messages.e8Z2cyNK3(61140)))
                {
                    if (Directory.Exists(practiceDir))
                    {
                        CopyFile(file.FullName, practiceDir + file.Name, false);
                    }
                    wordCount++;
                }
                PublicCls.StrWordPathCount = wordCount;
            }
            else if (chapter == excelKey)
            {
                string targetDir = workRoot + Messages.e8Z2cyNK3(100928);
                if (Directory.Exists(targetDir))
                {
                    DelDirectory(targetDir);
                }
                Directory.CreateDirectory(targetDir);
                DecompressTopic(excelPackage, Messages.e8Z2cyNK3(99184), Int32ToUInt16(PublicCls.ExcelID), false,
                    workRoot + Messages.e8Z2cyNK3(100938));
                // Same scheme with the Excel file pattern from the office source folder. The count
                // is stored in StrExcelPathCount.
                int excelCount = 0;
                foreach (FileInfo file in new DirectoryInfo(officeSourceDir).GetFiles(Messages.e8Z2cyNK3(61296)))
                {
                    if (Directory.Exists(practiceDir))
                    {
                        CopyFile(file.FullName, practiceDir + file.Name, false);
                    }
                    excelCount++;
                }
                PublicCls.StrExcelPathCount = excelCount;
            }
            else if (chapter == pptKey)
            {
                string targetDir = workRoot + Messages.e8Z2cyNK3(101006);
                if (Directory.Exists(targetDir))
                {
                    DelDirectory(targetDir);
                }
                Directory.CreateDirectory(targetDir);
                DecompressTopic(pptPackage, Messages.e8Z2cyNK3(99184), Int32ToUInt16(PublicCls.PPTID), false,
                    workRoot + Messages.e8Z2cyNK3(101016));
                // Same scheme with the PowerPoint pattern. This count goes into the form's
                // PPTPathCount instead of a PublicCls field.
                int pptCount = 0;
                foreach (FileInfo file in new DirectoryInfo(officeSourceDir).GetFiles(Messages.e8Z2cyNK3(61448)))
                {
                    if (Directory.Exists(practiceDir))
                    {
                        CopyFile(file.FullName, practiceDir + file.Name, false);
                    }
                    pptCount++;
                }
                PPTPathCount = pptCount;
            }

            // The question RTF is assigned first and then read back, so the replacements operate
            // on the RTF that the RichTextBox regenerates rather than on the raw file text.
            this.richTextBox1.Rtf = this.questionTitle[0];
            // The first replacement pair runs both before and after the middle string is removed.
            // Occurrences that only form once that string is deleted are therefore replaced too.
            this.richTextBox1.Rtf = this.richTextBox1.Rtf
                .Replace(Messages.e8Z2cyNK3(99286), Messages.e8Z2cyNK3(99314))
                .Replace(Messages.e8Z2cyNK3(99330), "")
                .Replace(Messages.e8Z2cyNK3(99286), Messages.e8Z2cyNK3(99314));
        }

    }
}
