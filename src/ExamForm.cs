/*
 * Prepares the exam window when it loads. It ends listed processes, labels the panel, starts the
 * exam timer, reads five RTF question titles for the current topic and clears the score and flag
 * fields on PublicCls. It then rebuilds a topic folder on the program's drive, unpacks the topic
 * archive into it, sorts the unpacked files into path arrays by pattern, shows one button per
 * document found, moves matching files into a backup folder and copies the topic folder to a work
 * location. Last, the BoolMNLXNCRE, NoteExeBoTwo, PubSubID and IndividualTraining flags set the
 * layout, choose which menus and buttons are live, and pick which subject's handler runs first.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ExamForm : Form
    {
        /// <summary>
        /// Runs on form load, so every step below happens once, before the form is first shown. All
        /// literal text comes from StringResources.Texts, looked up by numeric id.
        /// </summary>
        private void FrmPelteTiaSBKS_Load(object sender, EventArgs e)
        {
            // Each id names one process to end, so those programs are closed before the exam
            // starts.
            int[] processNameIds = new int[] { 86976, 87008, 87042, 87080, 87120 };
            foreach (int processNameId in processNameIds)
            {
                // Each Kill has its own try. If Kill throws, for example because a process has
                // already exited or access is denied, the catch skips only that process, and the
                // loop still moves on to the next name.
                try
                {
                    Process[] processes = Process.GetProcessesByName(StringResources.Texts.GetString(processNameId));
                    for (int index = 0; index < processes.Length; index++)
                    {
                        try
                        {
                            processes[index].Kill();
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

            label7.Text = StringResources.Texts.GetString(44524);
            label1.Text = StringResources.Texts.GetString(29726);
            label4.Text = StringResources.Texts.GetString(22248);
            label5.Text = StringResources.Texts.GetString(22256);
            label9.Text = StringResources.Texts.GetString(44532);
            // One image is loaded once and shared by all five labels, rather than loading a copy
            // for each.
            Image picture = (Image)GetPicID4Resource();
            label7.Image = picture;
            label4.Image = picture;
            label5.Image = picture;
            label9.Image = picture;
            label1.Image = picture;

            LoadChooseQuestions();
            // A 1 ms interval asks the Windows Forms timer to tick as fast as it can. In practice,
            // ticks arrive at the system timer resolution.
            exameTimer.Interval = 1;
            exameTimer.Start();

            // The order matters: the title read from the file at index i is what later branches
            // show. PubSubID 2 uses index 0, 4 uses 1, 5 uses 2, 6 uses 3 and 7 uses 4.
            // questionTitle must have at least five slots.
            int[] titleFileIds = new int[] { 91814, 91832, 91844, 91858, 84656 };
            for (int index = 0; index < titleFileIds.Length; index++)
            {
                // The path is app path, operationFilePath, then a folder named by text plus topic
                // id, then a file named by text plus topic id plus a suffix. With topic 12, both
                // the folder and the file name contain "12". The content is later assigned to
                // RichTextBox.Rtf, so it must be valid RTF. A missing file throws and stops the
                // rest of the load.
                questionTitle[index] = File.ReadAllText(Path.Combine(
                    StrAppPath,
                    operationFilePath,
                    StringResources.Texts.GetString(75110) + PublicCls.PublicTopicID,
                    StringResources.Texts.GetString(titleFileIds[index]) + PublicCls.PublicTopicID + StringResources.Texts.GetString(75122)));
            }

            // These fields are static state on PublicCls, so each one is reset here. Without that,
            // flags and scores left by an earlier session would carry into this one.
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
            // This loop uses indices 1 to 20, so SubOptions needs at least 21 elements. Index 0 is
            // not cleared.
            for (int index = 1; index <= 20; index++)
            {
                PublicCls.SubOptions[index] = null;
            }
            // This loop uses indices 0 to 19, so BoolBJ needs at least 20 elements. BoolDTBJ below
            // needs at least 3.
            for (int index = 0; index < 20; index++)
            {
                PublicCls.BoolBJ[index] = 0;
            }
            for (int index = 0; index < 3; index++)
            {
                PublicCls.BoolDTBJ[index] = 0;
            }
            PublicCls.PublicCountID = (short)PublicCls.TempNum;

            // In this mode the menu strip and window border are hidden. The top-row buttons take
            // over the menu strip's place, and the side column moves up 25 pixels.
            if (PublicCls.BoolMNLXNCRE)
            {
                menuStrip1.Visible = false;
                button19.Visible = false;
                button15.Visible = true;
                button14.Visible = true;
                button13.Visible = true;
                button12.Visible = true;
                label10.Location = menuStrip1.Location;

                // The menu is hidden, so the subject buttons move up to the row the menu strip
                // held.
                int menuTop = menuStrip1.Top;
                button7.Top = menuTop;
                button6.Top = menuTop;
                button5.Top = menuTop;
                button4.Top = menuTop;
                button2.Top = menuTop;
                button1.Top = menuTop;

                button15.Top = 11;
                button14.Top = 11;
                button13.Top = 11;
                button12.Top = 11;

                // The side controls are measured from buttonSyt1 before it moves. Computing the
                // value first gives all of them the same new top.
                int sideTop = buttonSyt1.Top - 25;
                button9.Top = sideTop;
                button3.Top = sideTop;
                button11.Top = sideTop;
                button19.Top = sideTop;
                button8.Top = sideTop;
                button10.Top = sideTop;
                buttonXyt1.Top = sideTop;
                buttonSyt1.Top = sideTop;
                label3.Top = sideTop;

                checkBox1.Top = buttonSyt1.Top + 9;
                // label3 moved up 25, so adding 25 to its height keeps its bottom edge where it
                // was.
                label3.Height = label3.Height + 25;
                // Each button sits one button10 height below the previous one, minus 1, so
                // neighbouring borders overlap by one pixel. For example, with button10 at top 100
                // and height 30, the tops become 129, 158, 187, 216 and 245. These values replace
                // the tops that button3 and button9 were given above.
                button16.Top = button10.Top + button10.Height - 1;
                button17.Top = button16.Top + button10.Height - 1;
                button18.Top = button17.Top + button10.Height - 1;
                button3.Top = button18.Top + button10.Height - 1;
                button9.Top = button3.Top + button10.Height - 1;

                ToolStrMenLXBJ.Visible = false;
                XTCSToolMenu.Visible = false;
                FormBorderStyle = FormBorderStyle.None;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.Sizable;
                ToolStrMenLXBJ.Visible = true;
                XTCSToolMenu.Visible = true;
            }

            // The tip form gets the main form, this form and the running timer. Show is modeless,
            // so the load continues at once.
            pFrmPelteTiaTip = new TipForm(pFrmPelteTiaMain, this, exameTimer);
            pFrmPelteTiaTip.Show();
            KillProcess(StringResources.Texts.GetString(91868));
            KillProcess(StringResources.Texts.GetString(91886));
            KillProcess(StringResources.Texts.GetString(91906));
            PublicCls.PublicFrmInt = 0;

            // The first two characters of the startup path give the drive. For example, a startup
            // path under "D:\" gives "D:". The topic and work folders are built on that drive.
            string drive = Application.StartupPath.Substring(0, 2);
            string topicFolder = drive + StringResources.Texts.GetString(49134);
            // Any existing folder at this location is deleted first, so nothing from an earlier
            // run stays in it.
            if (Directory.Exists(drive + StringResources.Texts.GetString(91920)))
            {
                DelDirectory(drive + StringResources.Texts.GetString(91920));
            }

            string topicPrefix;
            // The archive name prefix depends on how many digits the topic id has. For example, id
            // 7 takes the text under 91938, id 42 the text under 91950, and id 120 the text under
            // 54858.
            if (PublicCls.PublicTopicID <= 9)
            {
                topicPrefix = StringResources.Texts.GetString(91938);
            }
            else if (PublicCls.PublicTopicID > 99)
            {
                topicPrefix = StringResources.Texts.GetString(54858);
            }
            else
            {
                topicPrefix = StringResources.Texts.GetString(91950);
            }

            // string.Concat over an object array turns the numeric topic id into text. So topic 42
            // gives the startup path, then the text under 91960, then the prefix, then "42", then
            // the text under 54912.
            string topicArchive = string.Concat(new object[]
            {
                Application.StartupPath,
                StringResources.Texts.GetString(91960),
                topicPrefix,
                PublicCls.PublicTopicID,
                StringResources.Texts.GetString(54912)
            });
            // The topic folder is always deleted and created again, so the archive unpacks into an
            // empty folder.
            if (Directory.Exists(topicFolder))
            {
                DelDirectory(topicFolder);
            }
            Directory.CreateDirectory(topicFolder);
            // The topic id is narrowed to ushort for the call. The last argument is the target
            // folder, and every file scan below reads from it.
            DecompressTopic(topicArchive, StringResources.Texts.GetString(54858), (ushort)PublicCls.PublicTopicID, true, topicFolder);

            // Both scans run before anything is moved out of the topic folder, so they see every
            // file the archive just unpacked.
            string[] internetFiles = Directory.GetFiles(topicFolder, StringResources.Texts.GetString(91980));
            string[] outlookFiles = Directory.GetFiles(topicFolder, StringResources.Texts.GetString(92004));
            StrPathCount = 0;
            // The shared count is also stored on PublicCls after each file, so when the loop ends
            // it holds the number of files that matched.
            foreach (string file in internetFiles)
            {
                StrPPTPath[StrPathCount] = file;
                StrPathCount++;
                PublicCls.StrInterPathCount = StrPathCount;
            }
            PublicCls.StrInterPathCount = StrPathCount;
            StrPathCount = 0;
            foreach (string file in outlookFiles)
            {
                StrPPTPath[StrPathCount] = file;
                StrPathCount++;
                PublicCls.StrOutLPathCount = StrPathCount;
            }
            PublicCls.StrOutLPathCount = StrPathCount;
            // PPTPathCount and the PPT1 button follow whatever count the loop above left, and the
            // presentation scan further down sets them again.
            PPTPathCount = StrPathCount;
            if (StrPathCount == 1)
            {
                PPT1.Visible = true;
            }

            // The backup folder is created fresh. Each move below joins this text directly with a
            // file name, not through Path.Combine, so this text must end with a path separator.
            string backupFolder = Application.StartupPath + StringResources.Texts.GetString(49046);
            if (Directory.Exists(backupFolder))
            {
                DelDirectory(backupFolder);
            }
            Directory.CreateDirectory(backupFolder);
            FileInfo[] topicFiles = new DirectoryInfo(topicFolder).GetFiles(StringResources.Texts.GetString(92026));
            foreach (FileInfo topicFile in topicFiles)
            {
                // The name must match exactly, with case, for one of these two buttons to be
                // shown. Every file that matches the pattern is moved, whether or not its name
                // matches.
                if (topicFile.Name == StringResources.Texts.GetString(92042))
                {
                    InternetExplorer.Visible = true;
                }
                else if (topicFile.Name == StringResources.Texts.GetString(92072))
                {
                    OutlookExpress.Visible = true;
                }
                if (Directory.Exists(Application.StartupPath + StringResources.Texts.GetString(49046)))
                {
                    Directory.Move(topicFile.FullName, Application.StartupPath + StringResources.Texts.GetString(49046) + topicFile.Name);
                }
            }

            // Directory.Delete with recursive set to true also removes everything inside the
            // folder, so the work folder starts out empty.
            string workFolder = drive + StringResources.Texts.GetString(92100);
            if (Directory.Exists(workFolder))
            {
                Directory.Delete(workFolder, true);
            }
            Directory.CreateDirectory(workFolder);
            // This copy runs after the moves above, so files moved to the backup folder are not
            // copied.
            CopyDirectoryPath(topicFolder, drive + StringResources.Texts.GetString(92128));

            string[] wordFiles = Directory.GetFiles(topicFolder, StringResources.Texts.GetString(92154));
            StrPathCount = 0;
            foreach (string file in wordFiles)
            {
                StrWordPath[StrPathCount] = file;
                StrPathCount++;
            }
            PublicCls.StrWordPathCount = StrPathCount;
            // One to four Word documents show the same number of buttons. A count of zero, or more
            // than four, leaves them all hidden. The count is also stored on PublicCls for use
            // elsewhere.
            switch (StrPathCount)
            {
                case 1:
                    WORD1.Visible = true;
                    break;
                case 2:
                    WORD1.Visible = true;
                    WORD2.Visible = true;
                    break;
                case 3:
                    WORD1.Visible = true;
                    WORD2.Visible = true;
                    WORD3.Visible = true;
                    break;
                case 4:
                    WORD1.Visible = true;
                    WORD2.Visible = true;
                    WORD3.Visible = true;
                    WORD4.Visible = true;
                    break;
            }

            string[] excelFiles = Directory.GetFiles(topicFolder, StringResources.Texts.GetString(92168));
            StrPathCount = 0;
            foreach (string file in excelFiles)
            {
                StrEXCELPath[StrPathCount] = file;
                StrPathCount++;
            }
            PublicCls.StrExcelPathCount = StrPathCount;
            ExPathCount = StrPathCount;
            // Only one or two Excel documents show buttons. Any other count leaves EXCEL1 and
            // EXCEL2 as they are.
            if (StrPathCount == 1)
            {
                EXCEL1.Visible = true;
            }
            else if (StrPathCount == 2)
            {
                EXCEL1.Visible = true;
                EXCEL2.Visible = true;
            }

            // This reuses StrPPTPath and StrPathCount, so the presentation paths take over from
            // the entries the earlier scans wrote there.
            string[] presentationFiles = Directory.GetFiles(topicFolder, StringResources.Texts.GetString(92178));
            StrPathCount = 0;
            foreach (string file in presentationFiles)
            {
                StrPPTPath[StrPathCount] = file;
                StrPathCount++;
            }
            PPTPathCount = StrPathCount;
            PPT1.Visible = StrPathCount == 1;

            // When NoteExeBoTwo is set, BoolMNLXNCRE turns on every subject and places the
            // controls at fixed positions. Otherwise PubSubID leaves exactly one subject's menu
            // item and button active. Any other PubSubID changes nothing here.
            if (PublicCls.NoteExeBoTwo)
            {
                if (PublicCls.BoolMNLXNCRE)
                {
                    选择题ToolStripMenuItem.Visible = true;
                    基本操作ToolStripMenuItem.Visible = true;
                    字处理ToolStripMenuItem.Visible = true;
                    电子表格ToolStripMenuItem.Visible = true;
                    演示文稿ToolStripMenuItem.Visible = true;
                    上网ToolStripMenuItem.Visible = true;
                    button1.Enabled = true;
                    button2.Enabled = true;
                    button4.Enabled = true;
                    button5.Enabled = true;
                    button6.Enabled = true;
                    button7.Enabled = true;
                    // These fixed pixel positions replace the ones computed in the layout block
                    // above for the same controls.
                    button1.Top = 6;
                    button4.Top = 6;
                    button5.Top = 6;
                    button6.Top = 6;
                    label3.Top = 90;
                    checkBox1.Top = 10;
                    label6.Top = 124;
                    bjStatusLabel.Top = 159;
                    richTextBox1.Top = 120;
                    button8.Top = 39;
                    label3.Height = 447;
                    richTextBox1.Height = 444;
                }
                else if (PublicCls.PubSubID == 2)
                {
                    // Only the PubSubID branches show a title. The title for each subject comes
                    // from the index order set in titleFileIds.
                    ShowQuestionTitle(questionTitle[0]);
                    选择题ToolStripMenuItem.Visible = false;
                    基本操作ToolStripMenuItem.Visible = true;
                    字处理ToolStripMenuItem.Visible = false;
                    电子表格ToolStripMenuItem.Visible = false;
                    演示文稿ToolStripMenuItem.Visible = false;
                    上网ToolStripMenuItem.Visible = false;
                    button1.Enabled = false;
                    button2.Enabled = true;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    button7.Enabled = false;
                }
                else if (PublicCls.PubSubID == 4)
                {
                    ShowQuestionTitle(questionTitle[1]);
                    选择题ToolStripMenuItem.Visible = false;
                    基本操作ToolStripMenuItem.Visible = false;
                    字处理ToolStripMenuItem.Visible = true;
                    电子表格ToolStripMenuItem.Visible = false;
                    演示文稿ToolStripMenuItem.Visible = false;
                    上网ToolStripMenuItem.Visible = false;
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button4.Enabled = true;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    button7.Enabled = false;
                }
                else if (PublicCls.PubSubID == 5)
                {
                    ShowQuestionTitle(questionTitle[2]);
                    选择题ToolStripMenuItem.Visible = false;
                    基本操作ToolStripMenuItem.Visible = false;
                    字处理ToolStripMenuItem.Visible = false;
                    电子表格ToolStripMenuItem.Visible = true;
                    演示文稿ToolStripMenuItem.Visible = false;
                    上网ToolStripMenuItem.Visible = false;
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = true;
                    button6.Enabled = false;
                    button7.Enabled = false;
                }
                else if (PublicCls.PubSubID == 6)
                {
                    ShowQuestionTitle(questionTitle[3]);
                    选择题ToolStripMenuItem.Visible = false;
                    基本操作ToolStripMenuItem.Visible = false;
                    字处理ToolStripMenuItem.Visible = false;
                    电子表格ToolStripMenuItem.Visible = false;
                    演示文稿ToolStripMenuItem.Visible = true;
                    上网ToolStripMenuItem.Visible = false;
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = true;
                    button7.Enabled = false;
                }
                else if (PublicCls.PubSubID == 7)
                {
                    ShowQuestionTitle(questionTitle[4]);
                    选择题ToolStripMenuItem.Visible = false;
                    基本操作ToolStripMenuItem.Visible = false;
                    字处理ToolStripMenuItem.Visible = false;
                    电子表格ToolStripMenuItem.Visible = false;
                    演示文稿ToolStripMenuItem.Visible = false;
                    上网ToolStripMenuItem.Visible = true;
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    button7.Enabled = true;
                }
            }
            else if (!PublicCls.IndividualTraining)
            {
                ShowQuestionTitle(questionTitle[0]);
                PublicCls.PubSubID = 1;
            }

            // In single-subject training, the matching click handler runs now, with this load's
            // sender and arguments. Only that subject's button is left enabled, and the question
            // step buttons are disabled. Any PubSubID other than 2, 7, 4 or 5, including 6 or 1,
            // falls into the final branch, which runs button6_Click.
            if (PublicCls.IndividualTraining)
            {
                XTCSToolMenu.Visible = false;
                if (PublicCls.PubSubID == 2)
                {
                    button2_Click(sender, e);
                    button1.Enabled = false;
                    button2.Enabled = true;
                    button7.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    buttonSyt1.Enabled = false;
                    buttonXyt1.Enabled = false;
                    buttonSyt2.Enabled = false;
                    buttonXyt2.Enabled = false;
                }
                else if (PublicCls.PubSubID == 7)
                {
                    button7_Click(sender, e);
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button7.Enabled = true;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    buttonSyt1.Enabled = false;
                    buttonXyt1.Enabled = false;
                    buttonSyt2.Enabled = false;
                    buttonXyt2.Enabled = false;
                }
                else if (PublicCls.PubSubID == 4)
                {
                    button4_Click(sender, e);
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button7.Enabled = false;
                    button4.Enabled = true;
                    button5.Enabled = false;
                    button6.Enabled = false;
                    buttonSyt1.Enabled = false;
                    buttonXyt1.Enabled = false;
                    buttonSyt2.Enabled = false;
                    buttonXyt2.Enabled = false;
                }
                else if (PublicCls.PubSubID == 5)
                {
                    button5_Click(sender, e);
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button7.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = true;
                    button6.Enabled = false;
                    buttonSyt1.Enabled = false;
                    buttonXyt1.Enabled = false;
                    buttonSyt2.Enabled = false;
                    buttonXyt2.Enabled = false;
                }
                else
                {
                    button6_Click(sender, e);
                    button1.Enabled = false;
                    button2.Enabled = false;
                    button7.Enabled = false;
                    button4.Enabled = false;
                    button5.Enabled = false;
                    button6.Enabled = true;
                    buttonSyt1.Enabled = false;
                    buttonXyt1.Enabled = false;
                    buttonSyt2.Enabled = false;
                    buttonXyt2.Enabled = false;
                }
            }
            else
            {
                // Outside single-subject training, every subject and step button is enabled, and
                // button1_Click opens the first subject.
                XTCSToolMenu.Visible = true;
                button1.Enabled = true;
                button2.Enabled = true;
                button7.Enabled = true;
                button4.Enabled = true;
                button5.Enabled = true;
                button6.Enabled = true;
                buttonSyt1.Enabled = true;
                buttonXyt1.Enabled = true;
                buttonSyt2.Enabled = true;
                buttonXyt2.Enabled = true;
                button1_Click(sender, e);
            }

            // This runs last, after the session state, folders and controls are all set up.
            wrtieExerciseTimeToFile();
        }

        /// <summary>
        /// Takes an RTF string and puts it into richTextBox1.
        /// </summary>
        private void ShowQuestionTitle(string title)
        {
            // After RTF is assigned, reading Rtf back returns the control's own regenerated RTF.
            // The Replace calls work on that text, not on the original file content, and the
            // result is assigned again.
            richTextBox1.Rtf = title;
            richTextBox1.Rtf = richTextBox1.Rtf
                .Replace(StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220))
                .Replace(StringResources.Texts.GetString(92236), "")
                .Replace(StringResources.Texts.GetString(92192), StringResources.Texts.GetString(92220));
        }
    }
}
