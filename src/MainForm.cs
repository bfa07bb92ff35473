/*
 * Prepares the practice window when it loads. It ends a fixed list of processes by name, resets
 * the shared exam state held in PublicCls, and picks one question number for each of the five
 * sections. In random mode (PublicCls.BoolMNLXNCRE) each number is drawn on its own; otherwise all
 * five are folded down from PublicCls.PublicTopicID. Those numbers then decide which title files
 * fill questionTitle, which packages are unpacked into a work folder on the startup drive, and how
 * many files are found, which in turn decides the menu entries shown. Layout and enabled buttons
 * follow the mode and PublicCls.PubSubID, and the method ends by calling button1_Click and
 * wrtieExerciseTimeToFile, which therefore run with all of this state in place.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Messages = Localization.Messages;

namespace GalneRa
{
    public partial class MainForm : Form
    {
        private void FrmPelteTiaSBKS_Load(object sender, EventArgs e)
        {
            // Each id is turned into a process name through Messages, and every running process
            // with that name is ended before the window finishes loading.
            int[] processNameIds = { 98180, 98212, 98246, 98284, 98324, 98346, 98372, 98390, 98398, 98408 };
            foreach (int processNameId in processNameIds)
            {
                // The try covers one name at a time and each kill has its own, so a failed lookup
                // or kill is swallowed and the loop still goes on to the remaining processes and
                // names instead of aborting the whole load.
                try
                {
                    Process[] processes = (Process[])GetProcessesByName(Messages.GetString(processNameId));
                    for (int n = 0; n < processes.Length; n++)
                    {
                        try
                        {
                            KillProcess(processes[n]);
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

            // The same five labels get their text here and, just below, the same image.
            SetControlText(label7, Messages.GetString(55648));
            SetControlText(label1, Messages.GetString(28792));
            SetControlText(label4, Messages.GetString(28800));
            SetControlText(label5, Messages.GetString(28808));
            SetControlText(label9, Messages.GetString(55656));

            // The picture is fetched once and the single object is handed to all five labels.
            object picture = GetPicture4Resource();
            SetLabelImage(label7, picture);
            SetLabelImage(label4, picture);
            SetLabelImage(label5, picture);
            SetLabelImage(label9, picture);
            SetLabelImage(label1, picture);

            // IndividualTraining is cleared before LoadChooseQuestions runs, so that call always
            // sees it as false on this path.
            PublicCls.IndividualTraining = false;
            LoadChooseQuestions();
            // The interval is set before StartTimer, so the timer's first tick already uses it;
            // this same exameTimer instance is later given to TipForm.
            SetTimerInterval(exameTimer, 1);
            StartTimer(exameTimer);

            // The chosen numbers are kept in locals as well as in PublicCls, because the package
            // and folder names further down are built from these locals.
            int basicId;
            int wordId;
            int excelId;
            int pptId;
            int internetId;

            // Random mode: every section gets its own independently drawn number.
            if (PublicCls.BoolMNLXNCRE)
            {
                // Each draw uses a new Random seeded from a fresh Guid's hash code. With the
                // clock-based seed of the default constructor, instances created in quick
                // succession can produce the same sequence.
                Guid seed = NewGuid();
                basicId = NextRandom(new Random(seed.GetHashCode()), 1, 10);
                // Any result outside 1..10 is replaced by 1, so BasicID always ends up within
                // 1..10 whatever NextRandom returns.
                if (basicId <= 0 || basicId > 10)
                {
                    basicId = 1;
                }
                PublicCls.BasicID = basicId;

                seed = NewGuid();
                // Same scheme as the basic section, with the same 1..10 range and fallback 1.
                internetId = NextRandom(new Random(seed.GetHashCode()), 1, 10);
                if (internetId <= 0 || internetId > 10)
                {
                    internetId = 1;
                }
                PublicCls.InternetID = internetId;

                seed = NewGuid();
                // The Word range is 1..23, and an out-of-range draw becomes 23.
                wordId = NextRandom(new Random(seed.GetHashCode()), 1, 23);
                if (wordId <= 0 || wordId > 23)
                {
                    wordId = 23;
                }
                PublicCls.WordID = wordId;

                seed = NewGuid();
                // The Excel range is 1..22, and an out-of-range draw becomes 16.
                excelId = NextRandom(new Random(seed.GetHashCode()), 1, 22);
                if (excelId <= 0 || excelId > 22)
                {
                    excelId = 16;
                }
                PublicCls.ExcelID = excelId;

                seed = NewGuid();
                // The PowerPoint range is 1..22, and an out-of-range draw becomes 11.
                pptId = NextRandom(new Random(seed.GetHashCode()), 1, 22);
                if (pptId <= 0 || pptId > 22)
                {
                    pptId = 11;
                }
                PublicCls.PPTID = pptId;
            }
            else
            {
                // Topic mode: the selected topic number is folded into 1..Base_Num by repeatedly
                // subtracting Base_Num. For example, PublicTopicID 25 with Base_Num 10 goes 25 →
                // 15 → 5 and stops at 5. A value already at or below Base_Num, including zero or a
                // negative one, is kept unchanged.
                basicId = PublicCls.PublicTopicID;
                // The loop runs at most Base_Num times, so only topic numbers up to Base_Num ×
                // (Base_Num + 1) are brought into range by it.
                for (int n = 0; n < PublicCls.Base_Num; n++)
                {
                    if (basicId <= PublicCls.Base_Num)
                    {
                        break;
                    }
                    basicId -= PublicCls.Base_Num;
                }
                PublicCls.BasicID = basicId;

                // The same fold is applied with each section's own count. For example,
                // PublicTopicID 25 with Word_Num 23 gives WordID 2, while the basic section above
                // gives 5 for the same topic.
                wordId = PublicCls.PublicTopicID;
                for (int n = 0; n < PublicCls.Word_Num; n++)
                {
                    if (wordId <= PublicCls.Word_Num)
                    {
                        break;
                    }
                    wordId -= PublicCls.Word_Num;
                }
                PublicCls.WordID = wordId;

                // Excel uses Excel_Num as its modulus-like step.
                excelId = PublicCls.PublicTopicID;
                for (int n = 0; n < PublicCls.Excel_Num; n++)
                {
                    if (excelId <= PublicCls.Excel_Num)
                    {
                        break;
                    }
                    excelId -= PublicCls.Excel_Num;
                }
                PublicCls.ExcelID = excelId;

                // PowerPoint uses PPT_Num.
                pptId = PublicCls.PublicTopicID;
                for (int n = 0; n < PublicCls.PPT_Num; n++)
                {
                    if (pptId <= PublicCls.PPT_Num)
                    {
                        break;
                    }
                    pptId -= PublicCls.PPT_Num;
                }
                PublicCls.PPTID = pptId;

                // The internet section uses Internet_Num.
                internetId = PublicCls.PublicTopicID;
                for (int n = 0; n < PublicCls.Internet_Num; n++)
                {
                    if (internetId <= PublicCls.Internet_Num)
                    {
                        break;
                    }
                    internetId -= PublicCls.Internet_Num;
                }
                PublicCls.InternetID = internetId;
            }

            // The title files are read only after all five ids are fixed. Each path is StrAppPath,
            // then operationFilePath, then a folder named from a prefix plus the id, then a file
            // named prefix + id + suffix. Indexes 0 to 4 hold basic, Word, Excel, PowerPoint and
            // internet, which is the order the PubSubID branches below use to pick the text to
            // show.
            questionTitle[0] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, ConcatTwo(Messages.GetString(86772), PublicCls.BasicID), ConcatThree(Messages.GetString(98654), PublicCls.BasicID, Messages.GetString(86784))));
            questionTitle[1] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, ConcatTwo(Messages.GetString(86772), PublicCls.WordID), ConcatThree(Messages.GetString(98762), PublicCls.WordID, Messages.GetString(86784))));
            questionTitle[2] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, ConcatTwo(Messages.GetString(86772), PublicCls.ExcelID), ConcatThree(Messages.GetString(98814), PublicCls.ExcelID, Messages.GetString(86784))));
            questionTitle[3] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, ConcatTwo(Messages.GetString(86772), PublicCls.PPTID), ConcatThree(Messages.GetString(98870), PublicCls.PPTID, Messages.GetString(86784))));
            questionTitle[4] = (string)ReadAllTextFile(CombinePaths4(StrAppPath, operationFilePath, ConcatTwo(Messages.GetString(86772), PublicCls.InternetID), ConcatThree(Messages.GetString(96992), PublicCls.InternetID, Messages.GetString(86784))));

            // These assignments clear all per-session flags, the two counters, the email fields
            // and the scores, so a reload of the form starts from the same state. The text fields
            // are set to empty strings, not null.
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
            PublicCls.EmailSAde = "";
            PublicCls.EmailCAde = "";
            PublicCls.EmailRCon = "";
            PublicCls.EmailRAnName = "";
            PublicCls.EmailCRAnnBoo = false;
            PublicCls.StrEmailRAde = "";
            PublicCls.StrEmailSAde = "";
            PublicCls.StrEmailRTheme = "";
            PublicCls.StrEmailRCon = "";
            PublicCls.StrEmailRAnName = "";
            PublicCls.StrEmailAnnAde = "";
            PublicCls.StrEmailAnnBoo = false;
            PublicCls.StrEmailCoding = false;
            PublicCls.EmailSendBoo = false;
            PublicCls.EmailReadBoo = false;
            PublicCls.EmailForwardBoo = false;
            PublicCls.EmailFRBoo = false;
            PublicCls.AddressBookbool = false;
            PublicCls.EmailContactName = "";
            PublicCls.EmailContactAddress = "";
            PublicCls.EmailContactGroup = "";
            PublicCls.EmailContactGroupMembers = "";
            // All section scores return to zero before any answer is marked.
            PublicCls.BaseScore = 0f;
            PublicCls.FrmSTScore = 0f;
            PublicCls.WordScore = 0f;
            PublicCls.ExcelScore = 0f;
            PublicCls.PPTScore = 0f;
            PublicCls.IntScore = 0f;
            PublicCls.LisChoicScore = 0;

            // SubOptions is cleared at indexes 1 through 20, so it must have at least 21 slots.
            // BoolBJ is cleared at 0 through 19 and BoolDTBJ at 0 through 2.
            for (int n = 1; n <= 20; n++)
            {
                PublicCls.SubOptions[n] = null;
            }
            for (int n = 0; n < 20; n++)
            {
                PublicCls.BoolBJ[n] = false;
            }
            for (int n = 0; n < 3; n++)
            {
                PublicCls.BoolDTBJ[n] = false;
            }

            PublicCls.PublicCountID = UInt32ToInt16(PublicCls.TempNum);

            // Random mode hides the menu strip, shows the four buttons button12 to button15, and
            // lets label10 take over the menu strip's position.
            if (PublicCls.BoolMNLXNCRE)
            {
                SetVisible(menuStrip1, false);
                SetVisible(button19, false);

                SetVisible(button15, true);
                SetVisible(button14, true);
                SetVisible(button13, true);
                SetVisible(button12, true);

                SetLocation(label10, GetLocation(menuStrip1));

                // The top-row buttons move up to the height the hidden menu strip occupied.
                int menuTop = GetTop(menuStrip1);
                SetTop(button7, menuTop);
                SetTop(button6, menuTop);
                SetTop(button5, menuTop);
                SetTop(button4, menuTop);
                SetTop(button2, menuTop);
                SetTop(button1, menuTop);
                SetTop(button20, menuTop);

                SetTop(button15, 11);
                SetTop(button14, 11);
                SetTop(button13, 11);
                SetTop(button12, 11);
                SetTop(RightTowards, 11);
                SetTop(LeftTowards, 11);

                // sideTop is read before buttonSyt1 itself is moved, giving a shift of 25 pixels.
                // For example, if buttonSyt1 is at 200, the side controls all move to 175, and
                // then checkBox1 goes to 175 + 9 = 184.
                int sideTop = GetTop(buttonSyt1) - 25;
                SetTop(button9, sideTop);
                SetTop(button3, sideTop);
                SetTop(button11, sideTop);
                SetTop(button19, sideTop);
                SetTop(button8, sideTop);
                SetTop(button10, sideTop);
                SetTop(buttonXyt1, sideTop);
                SetTop(buttonSyt1, sideTop);
                SetTop(label3, sideTop);

                // This reads buttonSyt1's top after it has moved, so the check box follows the
                // shifted row.
                SetTop(checkBox1, GetTop(buttonSyt1) + 9);
                // label3's top moved up by 25, so growing it by 25 keeps its bottom edge where it
                // was.
                SetHeight(label3, GetControlHeight(label3) + 25);
                // The buttons are stacked below button10, each one button10's height minus one
                // pixel below the last, so neighbours overlap by one pixel. For example, with
                // button10 at 175 and 30 high, the tops become 204, 233, 262, 291 and 320. This
                // overrides the sideTop values given to button3 and button9 above.
                SetTop(button16, GetTop(button10) + GetControlHeight(button10) - 1);
                SetTop(button17, GetTop(button16) + GetControlHeight(button10) - 1);
                SetTop(button18, GetTop(button17) + GetControlHeight(button10) - 1);
                SetTop(button3, GetTop(button18) + GetControlHeight(button10) - 1);
                SetTop(button9, GetTop(button3) + GetControlHeight(button10) - 1);

                SetToolItemVisible(ToolStrMenLXBJ, false);
                SetToolItemVisible(XTCSToolMenu, false);
                // The window becomes a fixed-size frame with no title text and no control box, so
                // the user cannot resize or close it from the title bar.
                SetFormBorderStyle(this, FormBorderStyle.FixedSingle);
                SetControlText(this, "");
                SetControlBox(this, false);
            }
            else
            {
                // In topic mode the window stays resizable, and the two menu items and button19
                // are shown.
                SetFormBorderStyle(this, FormBorderStyle.Sizable);
                SetToolItemVisible(ToolStrMenLXBJ, true);
                SetToolItemVisible(XTCSToolMenu, true);
                SetVisible(button19, true);
            }

            // TipForm receives pFrmPelteTiaMain, this form and the already running exameTimer.
            tipForm = new TipForm(pFrmPelteTiaMain, this, exameTimer);
            ShowControl(tipForm);
            PublicCls.PublicFrmInt = 0;

            // SubstringOf(startupPath, 0, 2) takes the first two characters, which is the drive
            // part for a path such as "D:\App". The work folder is therefore created at the root
            // of whatever drive the program runs from.
            string startupPath = (string)GetStartupPath();
            string workPath = (string)ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(98562));

            // A leftover folder at the drive root is removed before the new work folder is set up.
            if (DirectoryExists(ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(98608))))
            {
                DelDirectory((string)ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(98608)));
            }

            // The package and folder prefix is chosen by how many digits the id has: up to 9 takes
            // the first pair, 10 to 99 the second, and anything larger the third. For example,
            // wordId 7 uses the first pair and wordId 15 the second.
            string wordPackage;
            string wordFolder;
            if (wordId <= 9)
            {
                wordPackage = (string)ConcatTwo(Messages.GetString(98992), wordId);
                // The folder prefixes here are the same for Word, Excel, PowerPoint and internet,
                // so two sections with the same id resolve to the same folder under the startup
                // path.
                wordFolder = (string)ConcatThree(startupPath, Messages.GetString(98932), wordId);
            }
            else if (wordId <= 99)
            {
                wordPackage = (string)ConcatTwo(Messages.GetString(99102), wordId);
                wordFolder = (string)ConcatThree(startupPath, Messages.GetString(99046), wordId);
            }
            else
            {
                wordPackage = (string)ConcatTwo(Messages.GetString(67818), wordId);
                wordFolder = (string)ConcatThree(startupPath, Messages.GetString(61098), wordId);
            }

            string excelPackage;
            string excelFolder;
            if (excelId <= 9)
            {
                excelPackage = (string)ConcatTwo(Messages.GetString(99006), excelId);
                excelFolder = (string)ConcatThree(startupPath, Messages.GetString(98932), excelId);
            }
            else if (excelId <= 99)
            {
                excelPackage = (string)ConcatTwo(Messages.GetString(99114), excelId);
                excelFolder = (string)ConcatThree(startupPath, Messages.GetString(99046), excelId);
            }
            else
            {
                excelPackage = (string)ConcatTwo(Messages.GetString(67828), excelId);
                excelFolder = (string)ConcatThree(startupPath, Messages.GetString(61098), excelId);
            }

            string pptPackage;
            string pptFolder;
            if (pptId <= 9)
            {
                pptPackage = (string)ConcatTwo(Messages.GetString(99020), pptId);
                pptFolder = (string)ConcatThree(startupPath, Messages.GetString(98932), pptId);
            }
            else if (pptId <= 99)
            {
                pptPackage = (string)ConcatTwo(Messages.GetString(99126), pptId);
                pptFolder = (string)ConcatThree(startupPath, Messages.GetString(99046), pptId);
            }
            else
            {
                pptPackage = (string)ConcatTwo(Messages.GetString(67838), pptId);
                pptFolder = (string)ConcatThree(startupPath, Messages.GetString(61098), pptId);
            }

            // The basic section only needs a package name; no folder listing is made for it below.
            string basicPackage;
            if (basicId <= 9)
            {
                basicPackage = (string)ConcatTwo(Messages.GetString(98918), basicId);
            }
            else if (basicId <= 99)
            {
                basicPackage = (string)ConcatTwo(Messages.GetString(99034), basicId);
            }
            else
            {
                basicPackage = (string)ConcatTwo(Messages.GetString(67808), basicId);
            }

            string internetPackage;
            string internetFolder;
            if (internetId <= 9)
            {
                internetPackage = (string)ConcatTwo(Messages.GetString(98978), internetId);
                internetFolder = (string)ConcatThree(startupPath, Messages.GetString(98932), internetId);
            }
            else if (internetId <= 99)
            {
                internetPackage = (string)ConcatTwo(Messages.GetString(99090), internetId);
                internetFolder = (string)ConcatThree(startupPath, Messages.GetString(99046), internetId);
            }
            else
            {
                internetPackage = (string)ConcatTwo(Messages.GetString(67848), internetId);
                internetFolder = (string)ConcatThree(startupPath, Messages.GetString(61098), internetId);
            }

            // The work folder is always recreated empty, so files from an earlier session never
            // mix with the newly chosen questions.
            if (DirectoryExists(workPath))
            {
                DelDirectory(workPath);
            }
            CreateDirectory(workPath);

            // Every archive path is the startup path, a common prefix, the section's package name
            // and a common suffix.
            object wordArchive = ConcatFour(GetStartupPath(), Messages.GetString(99138), wordPackage, Messages.GetString(67722));
            object excelArchive = ConcatFour(GetStartupPath(), Messages.GetString(99138), excelPackage, Messages.GetString(67722));
            object pptArchive = ConcatFour(GetStartupPath(), Messages.GetString(99138), pptPackage, Messages.GetString(67722));
            object basicArchive = ConcatFour(GetStartupPath(), Messages.GetString(99138), basicPackage, Messages.GetString(67722));
            object internetArchive = ConcatFour(GetStartupPath(), Messages.GetString(99138), internetPackage, Messages.GetString(67722));

            // Each section is unpacked into its own subfolder of the work folder. The subfolder is
            // recreated empty first, and DecompressTopic is called with the section id converted
            // to UInt16.
            string wordTarget = (string)ConcatStrings(workPath, Messages.GetString(99256));
            if (DirectoryExists(wordTarget))
            {
                DelDirectory(wordTarget);
            }
            CreateDirectory(wordTarget);
            DecompressTopic(wordArchive, Messages.GetString(99184), Int32ToUInt16(PublicCls.WordID), true, wordTarget);

            string excelTarget = (string)ConcatStrings(workPath, Messages.GetString(99266));
            if (DirectoryExists(excelTarget))
            {
                DelDirectory(excelTarget);
            }
            CreateDirectory(excelTarget);
            DecompressTopic(excelArchive, Messages.GetString(99184), Int32ToUInt16(PublicCls.ExcelID), true, excelTarget);

            string pptTarget = (string)ConcatStrings(workPath, Messages.GetString(99276));
            if (DirectoryExists(pptTarget))
            {
                DelDirectory(pptTarget);
            }
            CreateDirectory(pptTarget);
            DecompressTopic(pptArchive, Messages.GetString(99184), Int32ToUInt16(PublicCls.PPTID), true, pptTarget);

            string basicTarget = (string)ConcatStrings(workPath, Messages.GetString(99174));
            if (DirectoryExists(basicTarget))
            {
                DelDirectory(basicTarget);
            }
            CreateDirectory(basicTarget);
            DecompressTopic(basicArchive, Messages.GetString(99184), Int32ToUInt16(PublicCls.BasicID), true, basicTarget);

            string internetTarget = (string)ConcatStrings(workPath, Messages.GetString(99210));
            if (DirectoryExists(internetTarget))
            {
                DelDirectory(internetTarget);
            }
            CreateDirectory(internetTarget);
            DecompressTopic(internetArchive, Messages.GetString(99184), Int32ToUInt16(PublicCls.InternetID), true, internetTarget);

            // The internet section's folder is listed twice, once for each of two file patterns,
            // before anything is moved out of the work folder.
            string[] internetFiles = (string[])GetFilesInDirectory(internetFolder ?? "", Messages.GetString(109074));
            string[] outlookFiles = (string[])GetFilesInDirectory(internetFolder ?? "", Messages.GetString(109098));

            // StrInterPathCount ends as the number of matches, 0 when nothing matches.
            StrPathCount = 0;
            foreach (string file in internetFiles)
            {
                StrPPTPath[StrPathCount] = file;
                StrPathCount++;
                PublicCls.StrInterPathCount = StrPathCount;
            }
            PublicCls.StrInterPathCount = StrPathCount;

            StrPathCount = 0;
            // StrOutLPathCount follows the same rule for the second pattern.
            foreach (string file in outlookFiles)
            {
                StrPPTPath[StrPathCount] = file;
                StrPathCount++;
                PublicCls.StrOutLPathCount = StrPathCount;
            }
            PublicCls.StrOutLPathCount = StrPathCount;

            PPTPathCount = StrPathCount;
            if (StrPathCount == 1)
            {
                SetToolItemVisible(PPT1, true);
            }

            // A folder under the startup path is cleared and recreated so it can receive items
            // moved out of the work folder below.
            if (DirectoryExists(ConcatStrings(GetStartupPath(), Messages.GetString(99158))))
            {
                DelDirectory((string)ConcatStrings(GetStartupPath(), Messages.GetString(99158)));
                DeleteDirectory(ConcatStrings(GetStartupPath(), Messages.GetString(99158)), true);
            }
            CreateDirectory(ConcatStrings(GetStartupPath(), Messages.GetString(99158)));

            // Matching entries in the work folder are checked by name: two particular names turn
            // on the InternetExplorer or OutlookExpress menu items. Every match is then moved into
            // the folder prepared above, keeping its name.
            FileInfo[] workFiles = (FileInfo[])GetDirectoryFilesByPattern(new DirectoryInfo(workPath), Messages.GetString(109120));
            foreach (FileInfo workFile in workFiles)
            {
                if (StringsEqual(GetFileSystemName(workFile), Messages.GetString(109136)))
                {
                    SetToolItemVisible(InternetExplorer, true);
                }
                else if (StringsEqual(GetFileSystemName(workFile), Messages.GetString(109166)))
                {
                    SetToolItemVisible(OutlookExpress, true);
                }

                if (DirectoryExists(ConcatStrings(GetStartupPath(), Messages.GetString(99158))))
                {
                    MoveDirectory(GetFullPath(workFile), ConcatThreeStrings(GetStartupPath(), Messages.GetString(99158), GetFileSystemName(workFile)));
                }
            }

            // A folder at the drive root is recreated, and then the whole work folder is copied to
            // a target on the same drive.
            if (DirectoryExists(ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(109194))))
            {
                DeleteDirectory(ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(109194)), true);
            }
            CreateDirectory(ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(109194)));
            CopyDirectoryTo(workPath, ConcatStrings(SubstringOf(startupPath, 0, 2), Messages.GetString(100374)));

            // StrWordPath is filled from the Word folder, and StrWordPathCount records how many
            // entries were found.
            string[] wordFiles = (string[])GetFilesInDirectory(wordFolder ?? "", Messages.GetString(109232));
            StrPathCount = 0;
            foreach (string file in wordFiles)
            {
                StrWordPath[StrPathCount] = file;
                StrPathCount++;
            }
            PublicCls.StrWordPathCount = StrPathCount;

            // A count of 1 to 4 shows that many WORD entries; for example, 3 shows WORD1 to WORD3.
            // A count of 0 or more than 4 leaves all four as they were.
            switch (StrPathCount)
            {
                case 1:
                    SetToolItemVisible(WORD1, true);
                    break;
                case 2:
                    SetToolItemVisible(WORD1, true);
                    SetToolItemVisible(WORD2, true);
                    break;
                case 3:
                    SetToolItemVisible(WORD1, true);
                    SetToolItemVisible(WORD2, true);
                    SetToolItemVisible(WORD3, true);
                    break;
                case 4:
                    SetToolItemVisible(WORD1, true);
                    SetToolItemVisible(WORD2, true);
                    SetToolItemVisible(WORD3, true);
                    SetToolItemVisible(WORD4, true);
                    break;
            }

            // The Excel count is stored both in PublicCls and in ExPathCount. Only counts of 1 or
            // 2 reveal EXCEL menu entries.
            string[] excelFiles = (string[])GetFilesInDirectory(excelFolder ?? "", Messages.GetString(109248));
            StrPathCount = 0;
            foreach (string file in excelFiles)
            {
                StrEXCELPath[StrPathCount] = file;
                StrPathCount++;
            }
            PublicCls.StrExcelPathCount = StrPathCount;
            ExPathCount = StrPathCount;

            if (StrPathCount == 1)
            {
                SetToolItemVisible(EXCEL1, true);
            }
            else if (StrPathCount == 2)
            {
                SetToolItemVisible(EXCEL1, true);
                SetToolItemVisible(EXCEL2, true);
            }

            // Only a single PowerPoint file shows PPT1; other counts hide it.
            string[] pptFiles = (string[])GetFilesInDirectory(pptFolder ?? "", Messages.GetString(109266));
            StrPathCount = 0;
            foreach (string file in pptFiles)
            {
                StrPPTPath[StrPathCount] = file;
                StrPathCount++;
            }
            PPTPathCount = StrPathCount;
            SetToolItemVisible(PPT1, StrPathCount == 1);

            // When NoteExeBoTwo is false, the basic section's text is shown in every mode and
            // PubSubID is forced to 1. Because of that, none of the later branches apply.
            if (!PublicCls.NoteExeBoTwo)
            {
                // The RTF is assigned and then read back, so the replacements below work on the
                // text as the RichTextBox has normalised it.
                SetRichTextRtf(richTextBox1, questionTitle[0]);
                // The first pair of strings is replaced, then a third string is removed, then the
                // first replacement runs again. The second pass catches occurrences that only
                // appear once the removal has joined the surrounding text.
                SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), Messages.GetString(99286), Messages.GetString(99314)), Messages.GetString(99330), ""), Messages.GetString(99286), Messages.GetString(99314)));
                PublicCls.PubSubID = 1;
            }
            else if (PublicCls.BoolMNLXNCRE)
            {
                // The mock exam's topic (its basic item, whose number every section has) and its
                // first section, which the submit restores for the score window.
                PublicCls.TempOperID = PublicCls.BasicID;
                PublicCls.TempSubID = 1;
                SetToolItemVisible(选择题ToolStripMenuItem, true);
                SetToolItemVisible(基本操作ToolStripMenuItem, true);
                SetToolItemVisible(字处理ToolStripMenuItem, true);
                SetToolItemVisible(电子表格ToolStripMenuItem, true);
                SetToolItemVisible(演示文稿ToolStripMenuItem, true);
                SetToolItemVisible(上网ToolStripMenuItem, true);
                SetEnabledState(button1, true);
                SetEnabledState(button2, true);
                SetEnabledState(button4, true);
                SetEnabledState(button5, true);
                SetEnabledState(button6, true);
                SetEnabledState(button7, true);
                SetTop(button1, 6);
                SetTop(button4, 6);
                SetTop(button5, 6);
                SetTop(button6, 6);
                SetTop(label3, 90);
                SetTop(checkBox1, 10);
                SetTop(label6, 124);
                SetTop(LabBj1, 159);
                SetTop(richTextBox1, 120);
                SetTop(button8, 39);
                SetHeight(label3, 447);
                SetHeight(richTextBox1, 444);
            }
            else if (PublicCls.PubSubID == 2)
            {
                SetRichTextRtf(richTextBox1, questionTitle[0]);
                SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), Messages.GetString(99286), Messages.GetString(99314)), Messages.GetString(99330), ""), Messages.GetString(99286), Messages.GetString(99314)));
                SetToolItemVisible(选择题ToolStripMenuItem, false);
                SetToolItemVisible(基本操作ToolStripMenuItem, true);
                SetToolItemVisible(字处理ToolStripMenuItem, false);
                SetToolItemVisible(电子表格ToolStripMenuItem, false);
                SetToolItemVisible(演示文稿ToolStripMenuItem, false);
                SetToolItemVisible(上网ToolStripMenuItem, false);
                SetEnabledState(button1, false);
                SetEnabledState(button2, true);
                SetEnabledState(button4, false);
                SetEnabledState(button5, false);
                SetEnabledState(button6, false);
                SetEnabledState(button7, false);
            }
            else if (PublicCls.PubSubID == 4)
            {
                SetRichTextRtf(richTextBox1, questionTitle[1]);
                SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), Messages.GetString(99286), Messages.GetString(99314)), Messages.GetString(99330), ""), Messages.GetString(99286), Messages.GetString(99314)));
                SetToolItemVisible(选择题ToolStripMenuItem, false);
                SetToolItemVisible(基本操作ToolStripMenuItem, false);
                SetToolItemVisible(字处理ToolStripMenuItem, true);
                SetToolItemVisible(电子表格ToolStripMenuItem, false);
                SetToolItemVisible(演示文稿ToolStripMenuItem, false);
                SetToolItemVisible(上网ToolStripMenuItem, false);
                SetEnabledState(button1, false);
                SetEnabledState(button2, false);
                SetEnabledState(button4, true);
                SetEnabledState(button5, false);
                SetEnabledState(button6, false);
                SetEnabledState(button7, false);
            }
            else if (PublicCls.PubSubID == 5)
            {
                SetRichTextRtf(richTextBox1, questionTitle[2]);
                SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), Messages.GetString(99286), Messages.GetString(99314)), Messages.GetString(99330), ""), Messages.GetString(99286), Messages.GetString(99314)));
                SetToolItemVisible(选择题ToolStripMenuItem, false);
                SetToolItemVisible(基本操作ToolStripMenuItem, false);
                SetToolItemVisible(字处理ToolStripMenuItem, false);
                SetToolItemVisible(电子表格ToolStripMenuItem, true);
                SetToolItemVisible(演示文稿ToolStripMenuItem, false);
                SetToolItemVisible(上网ToolStripMenuItem, false);
                SetEnabledState(button1, false);
                SetEnabledState(button2, false);
                SetEnabledState(button4, false);
                SetEnabledState(button5, true);
                SetEnabledState(button6, false);
                SetEnabledState(button7, false);
            }
            else if (PublicCls.PubSubID == 6)
            {
                SetRichTextRtf(richTextBox1, questionTitle[3]);
                SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), Messages.GetString(99286), Messages.GetString(99314)), Messages.GetString(99330), ""), Messages.GetString(99286), Messages.GetString(99314)));
                SetToolItemVisible(选择题ToolStripMenuItem, false);
                SetToolItemVisible(基本操作ToolStripMenuItem, false);
                SetToolItemVisible(字处理ToolStripMenuItem, false);
                SetToolItemVisible(电子表格ToolStripMenuItem, false);
                SetToolItemVisible(演示文稿ToolStripMenuItem, true);
                SetToolItemVisible(上网ToolStripMenuItem, false);
                SetEnabledState(button1, false);
                SetEnabledState(button2, false);
                SetEnabledState(button4, false);
                SetEnabledState(button5, false);
                SetEnabledState(button6, true);
                SetEnabledState(button7, false);
            }
            else if (PublicCls.PubSubID == 7)
            {
                SetRichTextRtf(richTextBox1, questionTitle[4]);
                SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), Messages.GetString(99286), Messages.GetString(99314)), Messages.GetString(99330), ""), Messages.GetString(99286), Messages.GetString(99314)));
                SetToolItemVisible(选择题ToolStripMenuItem, false);
                SetToolItemVisible(基本操作ToolStripMenuItem, false);
                SetToolItemVisible(字处理ToolStripMenuItem, false);
                SetToolItemVisible(电子表格ToolStripMenuItem, false);
                SetToolItemVisible(演示文稿ToolStripMenuItem, false);
                SetToolItemVisible(上网ToolStripMenuItem, true);
                SetEnabledState(button1, false);
                SetEnabledState(button2, false);
                SetEnabledState(button4, false);
                SetEnabledState(button5, false);
                SetEnabledState(button6, false);
                SetEnabledState(button7, true);
            }

            // button1_Click is called directly with the load event's arguments after all state is
            // prepared. A direct call runs the handler even when button1 has just been disabled.
            button1_Click(sender, e);
            // This runs last, after the handler, so it sees the fully initialised session.
            wrtieExerciseTimeToFile();
        }
    }
}
