using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using ICSharpCode.SharpZipLib.Zip;

namespace GalneRa
{
    /// <summary>
    /// The start window's constructor, state, Load, exam list and the tiles' handlers.
    /// </summary>
    public partial class FrmPelteTiaMain : Form
    {
        // Trial mode: without a valid activation only the first items of each list are open.
        private bool isSimulation;
        private ToolTip toolTip;
        private readonly List<int> BasicexamNumberList = new List<int>(), InternetexamNumberList = new List<int>(), WordexamNumberList = new List<int>(), ExcelexamNumberList = new List<int>(), PPTexamNumberList = new List<int>();
        private readonly List<string> BasicexamTitleList = new List<string>(), InternetexamTitleList = new List<string>(), WordexamTitleList = new List<string>(), ExcelexamTitleList = new List<string>(), PPTexamTitleList = new List<string>();

        // The entry-score database that the score window reads. It stays unset: Mono has no OLE DB
        // (an OleDbConnection throws NotImplementedException already when it is created).
        internal OleDbConnection MyConn;
        internal string OperTableName;

        public FrmPelteTiaMain()
        {
            InitializeComponent();
        }

        private void FrmPelteTiaMain_Load(object sender, EventArgs e)
        {
            StartApplication();
            LoadLevelParts();
            object settings = GetAppSettings();
            OperTableName = (string)GetSettingValue(settings, "EntryScoreTable");
            Graphics graphics = (Graphics)CreateControlGraphics(this);
            float dpi = GetGraphicsDpiX(graphics);
            DisposeObject(graphics);
            if (dpi != 96F)
            {
                ShowDialogOwned(new FrmSetDefaultDPI(), this);
            }
            // The code names no page for the service hall, so the window opens on the exam list.
            SetControlVisible(webServiceHall, false);
            // The activation window shows this machine's code (its MAC address) as a QR code.
            PublicCls.ActivateValue = (string)GetMacAddress();
            isSimulation = !IsActivated(PublicCls.ActivateCode);
            SetControlVisible(pictureBox9, !isSimulation);
            SetControlVisible(bt_active, isSimulation);
            SetControlText(AcTextBox, PublicCls.ActivateCode ?? "");
            SetControlText(LabelName, PublicCls.UserID ?? "");
        }

        /// <summary>
        /// Reads the practice lists' folder and file names from the program's settings.
        /// </summary>
        internal static void LoadLevelPar()
        {
            object settings = GetAppSettings();
            PublicCls.practiceFilePath = (string)CombinePaths(GetStartupPath(), GetSettingValue(settings, "PracticeFolder"));
            PublicCls.BasicExamListName = (string)GetSettingValue(settings, "BasicExamList");
            PublicCls.InternetExamListName = (string)GetSettingValue(settings, "InternetExamList");
            PublicCls.WordExamListName = (string)GetSettingValue(settings, "WordExamList");
            PublicCls.ExcelExamListName = (string)GetSettingValue(settings, "ExcelExamList");
            PublicCls.PPTExamListName = (string)GetSettingValue(settings, "PPTExamList");
            PublicCls.BasicFileName = (string)GetSettingValue(settings, "BasicRecords");
            PublicCls.InternetFileName = (string)GetSettingValue(settings, "InternetRecords");
            PublicCls.WordFileName = (string)GetSettingValue(settings, "WordRecords");
            PublicCls.ExcelFileName = (string)GetSettingValue(settings, "ExcelRecords");
            PublicCls.PPTFileName = (string)GetSettingValue(settings, "PPTRecords");
            PublicCls.ExamFileName = (string)GetSettingValue(settings, "ExamRecords");
        }

        /// <summary>
        /// Unpacks every entry of a zip archive below targetPath, keeping the archive's folders.
        /// </summary>
        internal static void UnZipFileSetup(object zipFile, object targetPath)
        {
            ZipInputStream zip = new ZipInputStream((Stream)OpenFileForRead(zipFile));
            try
            {
                ZipEntry entry;
                byte[] buffer = new byte[4096];
                while ((entry = (ZipEntry)GetNextZipEntry(zip)) != null)
                {
                    string path = (string)CombinePaths(targetPath, GetZipEntryName(entry));
                    CreateDirectoryPath(GetDirectoryPath(path));
                    if (!entry.IsFile)
                    {
                        continue;
                    }
                    Stream output = File.Create(path);
                    int count;
                    while ((count = ReadStreamBytes(zip, buffer, 0, buffer.Length)) > 0)
                    {
                        WriteStreamBytes(output, buffer, 0, count);
                    }
                    CloseStream(output);
                }
            }
            finally
            {
                CloseStream(zip);
            }
        }

        /// <summary>
        /// Clears the BoolBCTCTemp flag first, then sets the form's result to OK.
        /// </summary>
        private void setParameters()
        {
            PublicCls.BoolBCTCTemp = false;
            SetFormDialogResult(this, DialogResult.OK);
        }

        /// <summary>
        /// Lists the mock exams taken (the exam records file) with their time, score and ranking text.
        /// </summary>
        private void showExamList()
        {
            object items = GetListViewItems(lv_examChoose);
            ClearListViewItems(items);
            string path = (string)CombinePaths(PublicCls.practiceFilePath ?? "", PublicCls.ExamFileName ?? "");
            if (!FileExists(path))
            {
                return;
            }
            int i = 0;
            foreach (XElement record in ((XElement)GetXElement(LoadXDocument(path), (XName)Localization.Messages.e8Z2cyNK3(98466))).Elements())
            {
                AddListViewItem(items, ConcatObjects(i + 1));
                object subItems = GetListViewSubItems(GetListViewItemAt(items, i));
                AddListViewSubItem(subItems, GetXElementValue(GetXElement(record, (XName)Localization.Messages.e8Z2cyNK3(59796))));
                string score = (string)GetXElementValue(GetXElement(record, (XName)Localization.Messages.e8Z2cyNK3(105154)));
                AddListViewSubItem(subItems, score);
                showText(i, score);
                i++;
            }
        }

        private void lv_examChoose_DoubleClick(object sender, EventArgs e)
        {
            picStart_Click(sender, e);
        }

        private void PicLogin_Click(object sender, EventArgs e)
        {
            ShowPanel(lv_examChoose);
            SetControlVisible(picStart, true);
            showExamList();
        }

        private void OpeQueSea_Click(object sender, EventArgs e)
        {
            ShowPanel(listViewOp);
            SetControlVisible(labSearch, true);
            SetControlVisible(texSearch, true);
            SetControlVisible(butChoose, true);
            SetControlVisible(buttOP, true);
        }

        private void picServiceInfo_Click(object sender, EventArgs e)
        {
            ShowPanel(webServiceHall);
        }

        /// <summary>
        /// The web tiles (and the video tile): the code names no address for them, so they only
        /// show the window's browser area.
        /// </summary>
        private void pb_onlineExam_Click(object sender, EventArgs e)
        {
            ShowPanel(webServiceHall);
        }

        private void pb_mainWebStation_Click(object sender, EventArgs e)
        {
            ShowPanel(webServiceHall);
        }

        private void pb_consoultOnline_Click(object sender, EventArgs e)
        {
            ShowPanel(webServiceHall);
        }

        /// <summary>
        /// Shows one of the window's list or browser areas and hides the others.
        /// </summary>
        private void ShowPanel(Control panel)
        {
            foreach (Control control in new Control[] { labSearch, texSearch, butChoose, buttOP, listViewOp, listViewChoose, lv_examChoose, LiViSpeciTrain, BasicLabel, InternetLabel, WordLabel, ExcelLabel, PowerPointLabel, picStart, webServiceHall })
            {
                SetControlVisible(control, control == panel);
            }
        }

        private void ActivateQuestion_Click(object sender, EventArgs e)
        {
            bt_active_Click_1(sender, e);
        }

        private void pb_buyActiveCode_Click(object sender, EventArgs e)
        {
            ShowSingleMessage(BillingStandIn.BuyActiveCode());
        }

        private void pb_userNote_Click(object sender, EventArgs e)
        {
            ShowControl(GetUserNoteForm());
        }

        private void PicHelp_Click(object sender, EventArgs e)
        {
            Help.ShowHelp(this, (string)CombinePaths(GetStartupPath(), Localization.Messages.GetString(99996)));
        }

        private void PicQuit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void PicMin_Click(object sender, EventArgs e)
        {
            SetWindowState(this, FormWindowState.Minimized);
        }

        private void button1_Click(object sender, EventArgs e)
        {
        }

        private void ButGDCT_Click(object sender, EventArgs e)
        {
            PicLogin_Click(sender, e);
        }

        private void Picswf_Click(object sender, EventArgs e)
        {
            ShowPanel(webServiceHall);
        }

        private void pb_scoreAnalysis_Click(object sender, EventArgs e)
        {
            ShowSingleMessage(GetScoreAnalysis());
        }

        /// <summary>
        /// One line for each category: its label, how many of its items have a recorded score, and
        /// their average score.
        /// </summary>
        internal string GetScoreAnalysis()
        {
            string records = Localization.Messages.e8Z2cyNK3(98466), score = Localization.Messages.e8Z2cyNK3(105154);
            var categories = new[]
            {
                (BasicLabel, (string)CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.BasicFileName), records, score),
                (InternetLabel, (string)CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.InternetFileName), records, score),
                (WordLabel, PublicCls.practiceFilePath + "\\" + PublicCls.WordFileName, "practice", "routeSelect"),
                (ExcelLabel, (string)CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.ExcelFileName), records, score),
                (PowerPointLabel, (string)CombinePaths(PublicCls.practiceFilePath, Localization.Messages.e8Z2cyNK3(98418) + PublicCls.PPTFileName), records, score),
            };
            string text = "";
            foreach (var (label, file, root, element) in categories)
            {
                List<double> scores = new List<double>();
                foreach (XElement item in ((XElement)GetXElement(LoadXDocument(file), (XName)root)).Elements())
                {
                    if (GetXElement(item, (XName)element) != null)
                    {
                        scores.Add(ParseDouble(GetXElementValue(GetXElement(item, (XName)element))));
                    }
                }
                text += label.Text + ": " + scores.Count + ", " + (scores.Count == 0 ? 0 : RoundDouble(scores.Average(), 1)) + Environment.NewLine;
            }
            return text;
        }

        private void PicQuit_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(PicQuit, GetMaxIconTwo()); }
        private void PicQuit_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(PicQuit, GetMaxIconOne()); }
        private void PicMin_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(PicMin, GetMinIconTwo()); }
        private void PicMin_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(PicMin, GetMinIconOne()); }
        private void ButGDCT_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(ButGDCT, GetFixTitleImage()); }
        private void ButGDCT_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(ButGDCT, GetFixTitleResource()); }
        private void pb_onlineExam_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_onlineExam, GetOnlineExamActiveImage()); }
        private void pb_onlineExam_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_onlineExam, GetOnlineExamImage()); }
        private void PicHelp_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(PicHelp, GetShareFigureImageTwo()); }
        private void PicHelp_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(PicHelp, GetShareFigureImageOne()); }
        private void pb_consoultOnline_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_consoultOnline, GetConsultOnlineActiveImage()); }
        private void pb_consoultOnline_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_consoultOnline, GetConsultOnlineImage()); }
        private void pictureBox9_MouseEnter(object sender, EventArgs e) { SetControlBackgroundImage(pictureBox9, GetLogOutImageTwo()); }
        private void pictureBox9_MouseLeave(object sender, EventArgs e) { SetControlBackgroundImage(pictureBox9, GetLogOutImageOne()); }
        private void Picswf_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(Picswf, GetVideoPlayImageTwo()); }
        private void Picswf_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(Picswf, GetVideoPlayResource()); }
        private void pb_userNote_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_userNote, GetUserNoteImageTwo()); }
        private void pb_userNote_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_userNote, GetUserNoteResource()); }
        private void picServiceInfo_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(picServiceInfo, GetPicServiceInfoImageTwo()); }
        private void picServiceInfo_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(picServiceInfo, GetPicServiceInfoResource()); }
        private void bt_active_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(bt_active, GetClickLogImageTwo()); }
        private void bt_active_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(bt_active, GetClickLogImageOne()); }
        private void ActivateQuestion_MouseEnter(object sender, EventArgs e) { SetControlBackgroundImage(ActivateQuestion, GetActivateQuestionImageTwo()); }
        private void ActivateQuestion_MouseLeave(object sender, EventArgs e) { SetControlBackgroundImage(ActivateQuestion, GetActivateQuestionImageOne()); }
        private void pb_buyActiveCode_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_buyActiveCode, GetBuyActiveCodeActiveImage()); }
        private void pb_buyActiveCode_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_buyActiveCode, GetBuyActiveCodeImage()); }
        private void pb_mainWebStation_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_mainWebStation, GetWebStationActiveImage()); }
        private void pb_mainWebStation_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_mainWebStation, GetWebStationImage()); }
        private void pb_scoreAnalysis_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_scoreAnalysis, GetScoreAnalysisImageTwo()); }
        private void pb_scoreAnalysis_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_scoreAnalysis, GetScoreAnalysisResource()); }
        private void pb_chapterPractice_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(pb_chapterPractice, GetChapterPracticeImageTwo()); }
        private void pb_chapterPractice_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(pb_chapterPractice, GetChapterPracticeResource()); }
        private void PicLogin_MouseEnter(object sender, EventArgs e) { SetPictureBoxImage(PicLogin, GetPicExamiResource()); }
        private void PicLogin_MouseLeave(object sender, EventArgs e) { SetPictureBoxImage(PicLogin, GetPicExamImage()); }
    }
}
