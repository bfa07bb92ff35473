/*
 * Handles the practice window's menu and button events. It launches the practice Word, Excel and
 * PowerPoint files from paths on the program's drive, opens the mail and about forms, shows help
 * and starts scoring. Each launch handler first raises an IntTT flag on the form, while
 * CheckOfficeFileAges separately sets OpenWord, OpenExce or OpenPPT from how long after creation a
 * file was last written. Copying from richTextBox1 is blocked by clearing the selection on every
 * mouse event and swallowing Ctrl+C. Scoring ends four processes by name, resets the score, and
 * shows ScoreForm only once, tracked by PublicCls.BoolScoreSS.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Chooses a file by psid (4, 5 or 6, matching the Word, Excel and PowerPoint flags it
        /// sets) and sets the flag true when the last write is at least 60 seconds after creation.
        /// That time is the span's whole length in seconds, hours and days included: 2 min 5 s
        /// gives 125, so the flag becomes true, while 0 min 40 s gives 40 and the flag becomes
        /// false. Any other psid changes nothing.
        /// </summary>
        private void CheckOfficeFileAges(int psid)
        {
            string str;
            System.TimeSpan TestSpan,ExceSpan,PPTSpan;
            // The drive letter and colon from the startup path, e.g. "D:" from "D:\Trainer"; every
            // file path below is this prefix plus a stored relative path.
            string drive = Application.StartupPath.Substring(0, 2);
            switch (psid)
            {
                case 4:
                    // The first stored path is used when it exists; otherwise the second is used
                    // without its own existence check.
                    if(File.Exists(drive+Localization.Messages.e8Z2cyNK3(66164)))
                    {
                        str=drive+Localization.Messages.e8Z2cyNK3(66164);
                    }
                    else
                    {
                        str=drive+Localization.Messages.e8Z2cyNK3(66232);
                    }
                    FileInfo wordFile = new FileInfo(str);
                    DateTime wordCreated=wordFile.CreationTime;
                    DateTime wordWritten=wordFile.LastWriteTime;
                    TestSpan=wordWritten.Subtract(wordCreated);
                    if(TestSpan.TotalSeconds<60)
                    {
                        OpenWord=false;
                    }
                    else
                    {
                        OpenWord=true;
                    }
                    break;
                case 5:
                    if(File.Exists(drive+Localization.Messages.e8Z2cyNK3(99388)))
                    {
                        str=drive+Localization.Messages.e8Z2cyNK3(99388);
                    }
                    else
                    {
                        str=drive+Localization.Messages.e8Z2cyNK3(99454);
                    }
                    FileInfo excelFile = new FileInfo(str);
                    DateTime excelCreated=excelFile.CreationTime;
                    DateTime excelWritten=excelFile.LastWriteTime;
                    ExceSpan=excelWritten.Subtract(excelCreated);
                    if(ExceSpan.TotalSeconds<60)
                    {
                        OpenExce=false;
                    }
                    else
                    {
                        OpenExce=true;
                    }
                    break;
                case 6:
                    if(File.Exists(drive+Localization.Messages.e8Z2cyNK3(99524)))
                    {
                        str=drive+Localization.Messages.e8Z2cyNK3(99524);
                    }
                    else
                    {
                        str=drive+Localization.Messages.e8Z2cyNK3(99592);
                    }
                    FileInfo pptFile = new FileInfo(str);
                    DateTime pptCreated=pptFile.CreationTime;
                    DateTime pptWritten=pptFile.LastWriteTime;
                    PPTSpan=pptWritten.Subtract(pptCreated);
                    if(PPTSpan.TotalSeconds<60)
                    {
                        OpenPPT=false;
                    }
                    else
                    {
                        OpenPPT=true;
                    }
                    break;
                default:
                    break;
            }
        }
        #region
        /// <summary>
        /// In the mock exam opens the choice section; otherwise toggles the chapter tree between 20
        /// pixels (collapsed) and 222 pixels (expanded), moves
        /// button1 to 0 or to the tree's right edge, and swaps between right- and left-pointing
        /// images.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // In the mock exam (no chapter tree) button1 is the choice section.
            if (PublicCls.BoolMNLXNCRE)
            {
                PublicCls.PubSubID = 1;
                ff();
                ff(1);
                new FrmPelteTiaOKSC().Show();
                return;
            }
            if(TreeVieChap.Width>20)
            {
                TreeVieChap.Width=20;
                button1.Left=0;
                button1.Image=GetRightArrowImage();
            }
            else
            {
                TreeVieChap.Width=222;
                button1.Left=TreeVieChap.Width;
                button1.Image=GetLeftArrowImage();
            }
            label3.Left=richTextBox1.Left=button1.Left+button1.Width;
            richTextBox1.Width=this.Width-button1.Left-button1.Width-25;
            label3.Width=this.Width-button1.Left-button1.Width-20;
        }
        #endregion
       

        /// <summary>
        /// IntTTWord1 is set before the launch, so it stays set even if Process.Start throws; which
        /// of two stored Word paths opens depends on whether PublicCls.StrWordPathCount is 1.
        /// </summary>
        private void WORD1_Click(object sender, EventArgs e)
        {
            IntTTWord1=true;
            if(PublicCls.StrWordPathCount==1)
            {
                System.Diagnostics.Process.Start(Application.StartupPath.Substring(0, 2)+Localization.Messages.e8Z2cyNK3(99658));
                return ;
            }
            System.Diagnostics.Process.Start(Application.StartupPath.Substring(0, 2)+Localization.Messages.e8Z2cyNK3(99720));
        }
        /// <summary>
        /// Same pattern as WORD1_Click but with one fixed path and its own flag; WORD3 and WORD4
        /// follow it too.
        /// </summary>
        private void WORD2_Click(object sender, EventArgs e)
        {
            IntTTWord2=true;
            System.Diagnostics.Process.Start(Application.StartupPath.Substring(0, 2)+Localization.Messages.e8Z2cyNK3(99784));
        }
        private void WORD3_Click(object sender, EventArgs e)
        {
            IntTTWord3=true;
            System.Diagnostics.Process.Start(Application.StartupPath.Substring(0, 2)+Localization.Messages.e8Z2cyNK3(99848));
        }
        private void WORD4_Click(object sender, EventArgs e)
        {
            IntTTWord4 = true;
            System.Diagnostics.Process.Start(Application.StartupPath.Substring(0, 2)+Localization.Messages.e8Z2cyNK3(99912));
        }
        /// <summary>
        /// When PublicCls.StrExcelPathCount is 2 the second StrEXCELPath entry opens, otherwise the
        /// first; a null entry is replaced with an empty string before Process.Start.
        /// </summary>
        private void EXCEL1_Click(object sender, EventArgs e)
        {
            IntTTExcel1=true;
            if (PublicCls.StrExcelPathCount==2)
            {
                string String2;
                String2= StrEXCELPath[1];
                if(String2==null)
                {
                    String2 =""; 
                }
                System.Diagnostics.Process.Start(String2);
                return;
            }
            string String1;
            String1=StrEXCELPath[0] ;
            if(String1==null)
            {
                String1 ="";
            }
            System.Diagnostics.Process.Start(String1);
        }
        /// <summary>
        /// Always opens the first StrEXCELPath entry, the same one EXCEL1 opens when the count is
        /// not 2.
        /// </summary>
        private void EXCEL2_Click(object sender, EventArgs e)
        {
            IntTTExcel2=true;
            string String1;
            String1=StrEXCELPath[0] ;
            if(String1==null)
            {
                String1 =""; 
            }
            System.Diagnostics.Process.Start(String1);
        }
        /// <summary>
        /// Opens the first StrPPTPath entry with the same null-to-empty handling as the Excel
        /// handlers.
        /// </summary>
        private void PPT1_Click(object sender,EventArgs e)
        {
            IntTTPPT1=true;
            string String1;
            String1=StrPPTPath[0];
            if(String1==null)
            {
                String1 ="";
            }
            System.Diagnostics.Process.Start(String1);
        }

        /// <summary>
        /// Sets PublicCls.Bool_OutLook and creates a new mail form on every click, replacing the
        /// reference in pFrmEmailMain rather than reusing an open one.
        /// </summary>
        private void OutlookExpress_Click(object sender, EventArgs e)
        {
            PublicCls.Bool_OutLook=true;
            pFrmEmailMain = new FrmEmailMain();
            pFrmEmailMain.Show();
        }

        private void 关于一级MSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmAbout CabFrm = new FrmAbout();
            CabFrm.Show();
        }

        private void 帮助主题ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the help file under the startup folder at its table of contents; the F1
            // handler uses the same file but jumps to a topic.
            Help.ShowHelp(this, Localization.Messages.e8Z2cyNK3(99976), HelpNavigator.TableOfContents, Application.StartupPath + Localization.Messages.e8Z2cyNK3(99996));
        }

        /// <summary>
        /// Clearing the selection on mouse down, move and up keeps a drag from leaving text
        /// selected, so no selection remains to copy.
        /// </summary>
        private void richTextBox1_MouseUp(object sender, MouseEventArgs e)
        {
            richTextBox1.SelectionLength=0;
        }

        private void richTextBox1_MouseMove(object sender, MouseEventArgs e)
        {
            richTextBox1.SelectionLength=0;
        }

        private void richTextBox1_MouseDown(object sender, MouseEventArgs e)
        {
            richTextBox1.SelectionLength=0;
        }


        private void FrmPelteTiaSBKS_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F1 is acted on; other keys pass through unchanged.
            if (e.KeyValue == (int)Keys.F1)//按下的键是F1   
            {
                Help.ShowHelp(this, Localization.Messages.e8Z2cyNK3(100018), HelpNavigator.Topic, Application.StartupPath.ToString() + Localization.Messages.e8Z2cyNK3(99996));
            }
        }

        /// <summary>
        /// Focus() also moves focus to the box; Ctrl+C is then marked handled so the control does
        /// not copy.
        /// </summary>
        private void richTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            if (richTextBox1.Focus())
            {
                if (e.Control && e.KeyCode == Keys.C)
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// When PublicCls.PubSubID is 1 only a message is shown; any other value opens FrmText,
        /// passed pFrmPelteTiaMain.
        /// </summary>
        private void WZYSToStriMen_Click(object sender, EventArgs e)
        {
            if (PublicCls.PubSubID == 1)
            {
                MessageBox.Show(Localization.Messages.e8Z2cyNK3(100038), Localization.Messages.e8Z2cyNK3(60962), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                FrmText CabFrm = new FrmText(this.pFrmPelteTiaMain);
                CabFrm.Show();
            }
           
        }

        /// <summary>
        /// Marks individual training, ends four processes by name, raises PublicCls.PELTETIATemp and
        /// zeroes the score before scoring.
        /// </summary>
        private void DQTPFToolMenu_Click(object sender, EventArgs e)
        {

            PublicCls.IndividualTraining = true;
            // Any exception from ending processes or building ScoreForm is caught and discarded,
            // leaving the flags set so far in place.
            try
            {
                KillProcess(Localization.Messages.e8Z2cyNK3(61024));
                KillProcess(Localization.Messages.e8Z2cyNK3(60974));
                KillProcess(Localization.Messages.e8Z2cyNK3(60910));
                KillProcess(Localization.Messages.e8Z2cyNK3(100114));
                PublicCls.PELTETIATemp = true;
                PublicCls.IntScore = 0;

                // The form is built every time but shown only while BoolScoreSS is false; setting
                // the flag afterwards makes later clicks show a message instead of a second score
                // window.
                ScoreForm CabFrm = new ScoreForm(this);
                if (PublicCls.BoolScoreSS)
                {
                    MessageBox.Show(this, Localization.Messages.e8Z2cyNK3(100124), Localization.Messages.e8Z2cyNK3(100178), MessageBoxButtons.OK);
                }
                else
                {
                    CabFrm.Show();
                    PublicCls.BoolScoreSS = true;
                }
            }
            catch { }
            
        }
        
        
    }
}
