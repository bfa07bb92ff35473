/*
 * The practice/exam window (FrmPelteTiaSBKS): its constructor, fields and chapter tree, the section
 * button marks (ff), folder emptying and copying, ending processes by name, the basic and Word
 * section buttons, the layout's image getters and the handlers the layout wires.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class MainForm : Form
    {
        internal FrmPelteTiaMain pFrmPelteTiaMain;
        private System.ComponentModel.IContainer components;
        internal TreeView TreeVieChap;
        internal TipForm tipForm;
        internal MyTimer exameTimer = new MyTimer();
        private FrmEmailMain pFrmEmailMain;
        private FrmPelteTiaIEMain pFrmPelteTiaIEMain;
        private string[] questionTitle = new string[5];
        private string StrAppPath = Application.StartupPath;
        internal string operationFilePath = "Operation";
        private string[] StrWordPath = new string[20], StrEXCELPath = new string[20], StrPPTPath = new string[20];
        private int StrPathCount, ExPathCount, PPTPathCount, Num;
        private string ChapetName = "", IDName = "";
        private bool drawElipse, OpenWord, OpenExce, OpenPPT;
        private bool IntTTWord1, IntTTWord2, IntTTWord3, IntTTWord4, IntTTExcel1, IntTTExcel2, IntTTPPT1;

        public MainForm(FrmPelteTiaMain owner)
        {
            pFrmPelteTiaMain = owner;
            InitializeComponent();
            // The chapter tree: five chapters (basic, internet, Word, Excel, PowerPoint), each with its
            // topics 1..count named "<number><closing marker>", joined by the tree's separator; hidden in the mock exam.
            TreeVieChap = new TreeView();
            TreeVieChap.Dock = DockStyle.Left;
            TreeVieChap.Width = 222;
            TreeVieChap.PathSeparator = Localization.Messages.e8Z2cyNK3(11846);
            TreeVieChap.Visible = !PublicCls.BoolMNLXNCRE;
            int[] chapterIds = { 98118, 98504, 98514, 98530, 98546 };
            int[] counts = { PublicCls.Base_Num, PublicCls.Internet_Num, PublicCls.Word_Num, PublicCls.Excel_Num, PublicCls.PPT_Num };
            for (int n = 0; n < 5; n++)
            {
                TreeNode chapter = TreeVieChap.Nodes.Add(Localization.Messages.e8Z2cyNK3(chapterIds[n]));
                for (int id = 1; id <= counts[n]; id++)
                    chapter.Nodes.Add(id + Localization.Messages.e8Z2cyNK3(61676));
            }
            TreeVieChap.NodeMouseClick += TreeVieChap_NodeMouseClick;
            Controls.Add(TreeVieChap);
        }

        /// <summary>Returns every section button to its plain look.</summary>
        private void ff()
        {
            foreach (Button b in new[] { button1, button2, button4, button5, button6, button7 })
                SetBackColor(b, Color.Transparent);
        }

        /// <summary>Marks the section button of the given PubSubID (1, 2, 4-7) as the current one.</summary>
        private void ff(int subId)
        {
            Button[] buttons = { button1, button2, null, button4, button5, button6, button7 };
            if (subId >= 1 && subId <= 7 && buttons[subId - 1] != null)
                SetBackColor(buttons[subId - 1], GetSteelBlue());
        }

        /// <summary>Empties a folder: clears read-only flags, deletes its files and, depth first, its subfolders.</summary>
        internal static void DelDirectory(string path)
        {
            foreach (FileInfo file in (FileInfo[])GetDirectoryFiles(new DirectoryInfo(path)))
            {
                SetFileAttributes(file, FileAttributes.Normal);
                DeleteFileSystemInfo(file);
            }
            foreach (DirectoryInfo dir in (DirectoryInfo[])GetSubdirectories(new DirectoryInfo(path)))
            {
                DelDirectory((string)GetFullPath(dir));
                SetFileAttributes(dir, FileAttributes.Normal);
                DeleteFileSystemInfo(dir);
            }
        }

        /// <summary>Copies a folder tree into the target folder (created if missing), overwriting files.</summary>
        internal static void CopyDirectory(string source, string target)
        {
            CreateDirectory(target);
            foreach (FileSystemInfo info in (FileSystemInfo[])GetFileSystemInfos3(new DirectoryInfo(source)))
            {
                if (info is DirectoryInfo)
                    CopyDirectory(info.FullName, Path.Combine(target, info.Name));
                else
                    CopyFile(info.FullName, Path.Combine(target, info.Name), true);
            }
        }

        /// <summary>Ends every running process with the given name; one that can't be ended is passed over.</summary>
        internal static void KillProcess(string name)
        {
            foreach (Process process in (Process[])GetProcessesByName(name))
            {
                try
                {
                    KillProcess(process);
                }
                catch
                {
                }
            }
        }

        /// <summary>Basic-operation section: same steps as button5-7, task text slot 0, flag BoolDTBJ[0].</summary>
        private void button2_Click(object sender, EventArgs e)
        {
            ShowSection(2, 0, 55648);
        }

        /// <summary>Word section: task text slot 1, flag BoolDTBJ[1].</summary>
        private void button4_Click(object sender, EventArgs e)
        {
            ShowSection(4, 1, 28800);
        }

        private void ShowSection(int subId, int slot, int labelText)
        {
            SetVisible(label7, true);
            SetVisible(label1, true);
            SetVisible(label4, true);
            SetVisible(label5, true);
            SetVisible(label9, true);
            SetVisible(checkBox1, true);
            PublicCls.PubSubID = subId;
            SetRichTextRtf(richTextBox1, questionTitle[slot]);
            SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), "~n", "\n"), "~nn~n~r", ""), "~n", "\n"));
            foreach (Control c in new Control[] { label6, LabBj1, label8, buttonSyt1, buttonXyt1, button10, button8, button11, buttonSyt2, buttonXyt2 })
                SetVisible(c, true);
            SetVisible(lb_startChoose, false);
            foreach (Control c in new Control[] { buttonSyt1, buttonXyt1, buttonSyt2, buttonXyt2 })
                SetEnabledState(c, true);
            foreach (Control c in new Control[] { button16, button17, button18, button3, button9 })
                SetVisible(c, false);
            ff();
            SetVisible(button19, !PublicCls.BoolMNLXNCRE);
            SetControlText(label6, Localization.Messages.GetString(labelText));
            ff(PublicCls.PubSubID);
            SetVisible(LabBj1, PublicCls.BoolDTBJ[slot]);
            SetVisible(label8, PublicCls.BoolDTBJ[slot]);
            if (GetWidth(this) <= 750)
                Toward();
            if (PublicCls.LeftRight && GetWidth(this) < 819)
            {
                if (PublicCls.LR)
                    rightToward();
                else
                    leftToward();
            }
        }

        private void 答题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void 选择题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button1_Click(sender, e);
        }

        private void 基本操作ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button2_Click(sender, e);
        }

        /// <summary>Opens the simulated browser, as button3 does, and notes that it was used.</summary>
        private void InternetExplorer_Click(object sender, EventArgs e)
        {
            PublicCls.Bool_IE = true;
            pFrmPelteTiaIEMain = new FrmPelteTiaIEMain(this);
            pFrmPelteTiaIEMain.Show();
        }

        /// <summary>
        /// Exam mode's title-bar submit button (the menu strip with XTCSToolMenu is hidden there): the
        /// answer progress window, whose buttons go back to the exam or submit.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)
        {
            new FrmAnsPro(this).ShowDialog(this);
        }

        /// <summary>Exam mode's maximise/restore button; Resize reads PublicCls.Maxbool.</summary>
        private void button14_Click(object sender, EventArgs e)
        {
            PublicCls.Maxbool = !PublicCls.Maxbool;
            SetWindowState(this, PublicCls.Maxbool ? FormWindowState.Maximized : FormWindowState.Normal);
        }

        /// <summary>Flags the shown operation section (BoolDTBJ slot 0-4 for PubSubID 2, 4-7) and shows its mark.</summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            int slot = PublicCls.PubSubID == 2 ? 0 : PublicCls.PubSubID - 3;
            if (slot < 0 || slot > 4) return;
            PublicCls.BoolDTBJ[slot] = IsCheckBoxChecked(checkBox1);
            SetVisible(LabBj1, PublicCls.BoolDTBJ[slot]);
            SetVisible(label8, PublicCls.BoolDTBJ[slot]);
        }

        /// <summary>Drags the borderless exam window by its title bar (label10, button20).</summary>
        private void FrmPelteTiaSBKS_MouseDown(object sender, MouseEventArgs e)
        {
            SetCapture(this, false);
            Message m = CreateMessage(GetControlHandle(this), 0xA1, Int32ToIntPtr(2), IntPtr.Zero);
            WndProc(ref m);
        }

        private void label10_MouseDown(object sender, MouseEventArgs e)
        {
            FrmPelteTiaSBKS_MouseDown(sender, e);
        }

        private void FrmPelteTiaSBKS_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void FrmPelteTiaSBKS_MouseUp(object sender, MouseEventArgs e)
        {
        }

        private void lb_startChoose_MouseEnter(object sender, EventArgs e)
        {
            SetBackColor(lb_startChoose, GetSkyBlue());
        }

        private void lb_startChoose_MouseLeave(object sender, EventArgs e)
        {
            SetBackColor(lb_startChoose, Color.Transparent);
        }

        private void label6_Click(object sender, EventArgs e)
        {
        }

        private void button1_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button2_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button4_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button5_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button6_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button7_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private void button1_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button4_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button5_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button6_Paint(object sender, PaintEventArgs e)
        {
        }

        private void button7_Paint(object sender, PaintEventArgs e)
        {
        }

        // Images of the layout (blank placeholders in Properties.Resources).

        private static Image GetPanelImage()
        {
            return Properties.Resources.ANwjj;
        }

        private static Image GetOfficeLogo()
        {
            return Properties.Resources.MSXZT;
        }

        private static Image GetExcelIcon()
        {
            return Properties.Resources.MSExcel;
        }

        private static Image GetOpenImage()
        {
            return Properties.Resources.MSBase;
        }

        private static Image GetWordIcon()
        {
            return Properties.Resources.MSword;
        }

        private static Image GetOcrImage()
        {
            return Properties.Resources.MSPPT;
        }

        private static Image GetTitleImage()
        {
            return Properties.Resources.ZZY;
        }

        private static Image GetMinimizeImage()
        {
            return Properties.Resources.ZZMin;
        }

        private static Image GetMaximizeImage()
        {
            return Properties.Resources.ZZMax;
        }

        private static Image GetCloseImage()
        {
            return Properties.Resources.ZZClose;
        }

        private static Image GetSideImage()
        {
            return Properties.Resources.ANgjx;
        }

        private static Image GetMenuImage()
        {
            return Properties.Resources.ANwenjian;
        }

        private static Image GetHeaderImage()
        {
            return Properties.Resources.xhjt;
        }

        private static Image GetFooterImage()
        {
            return Properties.Resources.xqjt;
        }

        private static Image GetRightArrowImage()
        {
            return Properties.Resources.RightTowards;
        }

        private static Image GetLeftArrowImage()
        {
            return Properties.Resources.LeftTowards;
        }
    }
}
