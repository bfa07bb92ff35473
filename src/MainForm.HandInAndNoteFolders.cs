/*
 * Ends answering sessions, opens note and exercise folders, copies exercise files and records
 * practice times for a training window, using shared state held in PublicCls. Finishing an answer
 * closes running programs, resets the score, then opens a ScoreForm and sets a flag so the session
 * cannot be finished twice. Folder handlers build paths under WinLibs on the drive the program
 * runs from, create missing folders, and open them through StartProcessWithArguments. The practice log
 * is an XML file whose root holds one PracticeRecordN element per topic number, each with a
 * PracticeTitle timestamp.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Xml.Linq;
using System.Drawing.Printing;
using System.Management;
using System.Management.Instrumentation;
using ICSharpCode.SharpZipLib.Zip;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Timers;
using System.Xml.Linq;
namespace GalneRa
{
    public partial class MainForm : Form
    {
        internal void XTCSToolMenu_Click(object sender, EventArgs e)
        {
            try
            {


                // PublicCls.BoolScoreSS guards a single submission: once the score window has been
                // opened it is true, and every later click only shows the warning below.
                if (PublicCls.BoolScoreSS == false)
                {
                    DialogResult dr = ShowMessageWithButtons("是否确定退出作答", "闪电酷传智能教学云平台提示", MessageBoxButtons.YesNo);
                    // Both Yes and OK are accepted as confirmation; any other result leaves the
                    // session untouched.
                    if (dr != DialogResult.Yes && dr != DialogResult.OK)
                    {
                        return;
                    }

                    KillProcess("POWERPNT");
                    KillProcess("");
                    KillProcess("");
                    KillProcess("");

                    // The score is reset to zero before the score window is created, so it starts
                    // from a clean total.
                    PublicCls.PELTETIATemp = false;
                    PublicCls.IntScore = 0f;

                    // When NoteExeBoTwo is set, the topic and subject IDs are restored from their
                    // temporary copies before ScoreForm is constructed, so the form is built with
                    // the restored IDs in place.
                    if (PublicCls.NoteExeBoTwo == true)
                    {
                        PublicCls.PublicTopicID = PublicCls.TempOperID;

                        PublicCls.PubSubID = PublicCls.TempSubID;
                    }

                    ScoreForm TestPaperPlacementFromExamination = new ScoreForm(this);
                    TestPaperPlacementFromExamination.Show();

                    // The flag is set only after the window is shown; if anything above throws,
                    // the catch shows the error and the flag stays false, so the user can try
                    // again.
                    PublicCls.BoolScoreSS = true;
                }
                else
                {
                    ShowMessageWithOwner(this, "您已上传测试答卷，不可随意更改答案！", "闪电酷传智能教学云平台提示", MessageBoxButtons.OK);

                }
            }
            catch (Exception ex)
            {
                ShowMessageWithOwner(this, ex.Message, "闪电酷传智能教学云平台提示", MessageBoxButtons.OK);
            }
        }

        private void LXQTTTooStrMen_Click(object sender, EventArgs e)
        {
        }
        /// <summary>  
        /// 移动文件夹  
        /// </summary>  
        /// <param name="csOutputPath"></param>  
        private void MoveDirectory(string csOutputPath)
        {

            // Copies every file in the folder tree into one flat exercisebook folder under
            // WinLibs\TestID on the startup drive. Despite the name, top-level source files are not
            // deleted; subfolders are removed with their contents, after their own contents have
            // been processed recursively.
            DirectoryInfo theFolder = new DirectoryInfo(csOutputPath);//去除文件夹和子文件的只读属性  

            //去除文件夹的只读属性  

            FileAttributes attributes = FileAttributes.Normal;

            File.SetAttributes(theFolder.FullName, attributes);

            //去除文件的只读属性  

            FileInfo[] fileInfo = theFolder.GetFiles();

            for (int i = 0; i < fileInfo.Length; i++)
            {

                FileInfo NowFileInfo = fileInfo[i];

                // Clearing the read-only attribute first lets the file be copied and the folder
                // handled without access errors.
                FileAttributes attributespj = FileAttributes.Normal; File.SetAttributes(NowFileInfo.FullName, attributespj);

                // Substring(0, 1) takes only the drive letter, so a startup path of D:\App gives
                // D:\WinLibs\.... CopyTo without overwrite throws if a file with that name already
                // exists, and because all levels are flattened into one folder, this also happens
                // when two subfolders hold files with the same name.
                NowFileInfo.CopyTo(Application.StartupPath.Substring(0, 1) + @":\WinLibs\" + PublicCls.TestID + @"\exercisebook\" + NowFileInfo.Name);

            }

            //子文件夹的处理  

            DirectoryInfo[] directoryInfo = theFolder.GetDirectories(); for (int i = 0; i < directoryInfo.Length; i++)
            {

                DirectoryInfo thesubFolder = directoryInfo[i]; 
                //递归演示  
                MoveDirectory(thesubFolder.FullName);
                FileAttributes attributesSub = FileAttributes.Normal;

                File.SetAttributes(thesubFolder.FullName, attributesSub);

                // The subfolder is deleted only after the recursive call has handled its own files
                // and subfolders.
                thesubFolder.Delete(true);

            }

        }
       
        private void ToolStrMenTJBJ_Click(object sender, EventArgs e)
        {
            // These three handlers differ only in the value they store in the shared
            // PublicCls.NoteBookNum: 1, 2 or 3.
            PublicCls.NoteBookNum = 1;
        }
        private void ToolStrMenCKBJ_Click(object sender, EventArgs e)
        {
            PublicCls.NoteBookNum = 2;
        }

        private void ToolStrMenXGBJ_Click(object sender, EventArgs e)
        {
            PublicCls.NoteBookNum = 3;
        }

        private void BToolStrMenBJCT_Click(object sender, EventArgs e)
        {
        }

        private void label2_Click(object sender, EventArgs e)
        {
            string newFilePath;

            newFilePath = Application.StartupPath;

               
            string path = newFilePath;
                // Substring(0, 2) keeps the drive with its colon, for example D:, so the notes
                // folder always sits at the root of the startup drive. Both branches open the same
                // folder; the early return only avoids a second call after the folder has been
                // created.
                if (!new DirectoryInfo(String.Concat(path.Substring(0, 2), @"\WinLibs\KHBJCOPY\")).Exists)
                {
                    CreateDirectory(newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\");
                    StartProcessWithArguments("Power Point 演示文稿|*.ppt", newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\");
                    return;
                }
            StartProcessWithArguments("Power Point 演示文稿|*.ppt", newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\");
        }
        private void wrtieExerciseTimeToFile()
        {

            XDocument xDocument = null;

            string time_ExResult;

            // Stamps the shared practice record with the current topic ID and time before reading
            // them back for the log entry.
            SetPracticeNo(PublicCls.practiseRecord, PublicCls.PublicTopicID);
            SetPracticeTime(PublicCls.practiseRecord, DateTime.Now);

            // Minutes are not zero-padded, so 9:05 is written as 9:5.
            time_ExResult = string.Format("{0}年{1}月{2}日{3}:{4}", GetPracticeTime(PublicCls.practiseRecord).Year, GetPracticeTime(PublicCls.practiseRecord).Month,
                GetPracticeTime(PublicCls.practiseRecord).Day, GetPracticeTime(PublicCls.practiseRecord).Hour, GetPracticeTime(PublicCls.practiseRecord).Minute);


            // The log file must already exist and contain a root element; otherwise root is null
            // and the lookups below throw.
            xDocument = XDocument.Load(PublicCls.practiceFilePath + @"\" + PublicCls.practiceFileName);
            XElement root = xDocument.Element(@"root");

            // Each topic has one element: topic ID 7 maps to PracticeRecord7. Writing the same
            // topic again overwrites its PracticeTitle instead of adding a duplicate, and an
            // existing element must already contain a PracticeTitle child.
            XElement children = root.Element("PracticeRecord" + GetPracticeNo(PublicCls.practiseRecord));

            if (children != null)
            {
                children.Element("PracticeTitle").Value = time_ExResult;
            }
            else
            {
                root.Add(new XElement("PracticeRecord" + GetPracticeNo(PublicCls.practiseRecord), new XAttribute("PracticeRecord", GetPracticeNo(PublicCls.practiseRecord)),
                    new XElement("PracticeTitle", time_ExResult)
                    ));
            }

            xDocument.Save(PublicCls.practiceFilePath + @"\" + PublicCls.practiceFileName);

        }
        private void button8_Click(object sender, EventArgs e)
        {
            string newFilePath;

            string Str_name;
            Str_name = "";
            // Each matched chapter total gives the same prefix. When nothing matches, Str_name
            // stays empty and the folder opened is Image\ itself.
            if (ChapetName == PublicCls.Str_TestOneTotal)
            {
                Str_name = "Ex_";
            }
            else if (ChapetName == PublicCls.Str_TestTwoTotal)
            {

                Str_name = "Ex_";
            }
            else if (ChapetName == PublicCls.Str_TestThreeTotal)
            {
                Str_name = "Ex_";
            }
            else if (ChapetName == PublicCls.Str_TestFourTotal)
            {
                Str_name = "Ex_";
            }

            else if (ChapetName == PublicCls.Str_TestFiveTotal)
            {
                Str_name = "Ex_";
            }

            PublicCls.Bool_Folwer = true;

            newFilePath = Application.StartupPath;

            // Parent folders are created first, then the Image subfolder for the chosen prefix, so
            // the opened path always exists.
            if (!new DirectoryInfo(newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\").Exists)
            {
                CreateDirectory(newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\");
            }

            if (!new DirectoryInfo(newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\Image\" + Str_name).Exists)
            {
                CreateDirectory(newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\Image\" + Str_name);
            }

            StartProcessWithArguments("Power Point 演示文稿|*.ppt", newFilePath.Substring(0, 2) + @"\WinLibs\KHBJCOPY\Image\" + Str_name);

            // Hides button3 and button9 after the folder opens, as buttonXyt1_Click also does.
            this.button3.Visible = false;
            this.button9.Visible = false;

        }

        private void ToolStrMenCZYS_MouseEnter(object sender, EventArgs e)
        {

        }

        private void label1_Click(object sender, EventArgs e)
        {
            // label1, label4 and label5 all open the same item.
            StartProcessByPath("上课");
        }

        private void label4_Click(object sender, EventArgs e)
        {
            StartProcessByPath("上课");
        }

        private void label5_Click(object sender, EventArgs e)
        {
            StartProcessByPath("上课");
        }

        private void label1_MouseEnter(object sender, EventArgs e)
        {

        }

        private void label4_MouseEnter(object sender, EventArgs e)
        {

        }

        private void label5_MouseEnter(object sender, EventArgs e)
        {

        }

        private void label1_MouseLeave(object sender, EventArgs e)
        {






        }

        private void label4_MouseLeave(object sender, EventArgs e)
        {

        }

        private void label5_MouseLeave(object sender, EventArgs e)
        {
        }

        private void lb_startChoose_Click(object sender, EventArgs e)
        {

        }

        private void ToolStrMenLXBJ_Click(object sender, EventArgs e)
        {

          object  frmFunctionalModu = GetUserNoteForm();
            
            // The form is displayed before it is brought to the front, so it is visible and on
            // top.
            ShowControl(frmFunctionalModu);
            BringControlToFront(frmFunctionalModu);
        }

        private void buttonXyt1_Click(object sender, EventArgs e)
        {
            int X_PELTETIAYeIntegral;

            X_PELTETIAYeIntegral = PublicCls.PubSubID;
            // Routes to a subject's handler by PublicCls.PubSubID: 2 to button4, 4 to button5, 5
            // to button6, 6 to button7. Any other value, such as 1 or 3, opens nothing, but the
            // two buttons are still hidden.
            switch (X_PELTETIAYeIntegral)
            {
                case 2:
                    button4_Click(sender, e);
                    break;
                case 4:
                    button5_Click(sender, e);
                    break;
                case 5:
                    button6_Click(sender, e);
                    break;
                case 6:
                    button7_Click(sender, e);

                    break;
            }
            this.button3.Visible = false;
            this.button9.Visible = false;

        }

        private void buttonSyt2_Click(object sender, EventArgs e)
        {
        }

        private void buttonXyt2_Click(object sender, EventArgs e)
        {
            // Shares the same subject-based routing as buttonXyt1_Click.
            buttonXyt1_Click(sender, e);
        }
    }
}
