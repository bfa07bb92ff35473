using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPelteTiaMain));
            this.LabelName = new System.Windows.Forms.Label();
            this.labSearch = new System.Windows.Forms.Label();
            this.PicQuit = new System.Windows.Forms.PictureBox();
            this.picStart = new System.Windows.Forms.PictureBox();
            this.panel_webLinks = new System.Windows.Forms.Panel();
            this.WordLabel = new System.Windows.Forms.Label();
            this.ButGDCT = new System.Windows.Forms.PictureBox();
            this.BasicLabel = new System.Windows.Forms.Label();
            this.pb_onlineExam = new System.Windows.Forms.PictureBox();
            this.PicHelp = new System.Windows.Forms.PictureBox();
            this.lv_examChoose = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.pb_consoultOnline = new System.Windows.Forms.PictureBox();
            this.pictureBox9 = new System.Windows.Forms.PictureBox();
            this.listViewChoose = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.listViewOp = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.buttOP = new System.Windows.Forms.Button();
            this.Picswf = new System.Windows.Forms.PictureBox();
            this.texSearch = new System.Windows.Forms.TextBox();
            this.pb_userNote = new System.Windows.Forms.PictureBox();
            this.AcTextBox = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.butChoose = new System.Windows.Forms.Button();
            this.picServiceInfo = new System.Windows.Forms.PictureBox();
            this.bt_active = new System.Windows.Forms.PictureBox();
            this.PicMin = new System.Windows.Forms.PictureBox();
            this.InternetLabel = new System.Windows.Forms.Label();
            this.webServiceHall = new System.Windows.Forms.WebBrowser();
            this.OpeQueSea = new System.Windows.Forms.PictureBox();
            this.ActivateQuestion = new System.Windows.Forms.PictureBox();
            this.pb_buyActiveCode = new System.Windows.Forms.PictureBox();
            this.pb_mainWebStation = new System.Windows.Forms.PictureBox();
            this.pb_scoreAnalysis = new System.Windows.Forms.PictureBox();
            this.pb_chapterPractice = new System.Windows.Forms.PictureBox();
            this.LiViSpeciTrain = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.PicLogin = new System.Windows.Forms.PictureBox();
            this.PicOperation = new System.Windows.Forms.PictureBox();
            this.ExcelLabel = new System.Windows.Forms.Label();
            this.PowerPointLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.PicQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).BeginInit();
            this.panel_webLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ButGDCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_onlineExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_consoultOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picswf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_userNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServiceInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_active)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeQueSea)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivateQuestion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_buyActiveCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainWebStation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_scoreAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_chapterPractice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicOperation)).BeginInit();
            this.SuspendLayout();
            // 
            // LabelName
            // 
            this.LabelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.LabelName.BackColor = System.Drawing.Color.Transparent;
            this.LabelName.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabelName.ForeColor = System.Drawing.Color.White;
            this.LabelName.Location = new System.Drawing.Point(64, 88);
            this.LabelName.Name = "LabelName";
            this.LabelName.Size = new System.Drawing.Size(141, 20);
            this.LabelName.TabIndex = 96;
            this.LabelName.Text = "颜老师知事必应行知";
            this.LabelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labSearch
            // 
            this.labSearch.AutoSize = true;
            this.labSearch.BackColor = System.Drawing.Color.Transparent;
            this.labSearch.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.labSearch.ForeColor = GetDodgerBlueColor();
            this.labSearch.Location = new System.Drawing.Point(632, 33);
            this.labSearch.Name = "labSearch";
            this.labSearch.Size = new System.Drawing.Size(129, 19);
            this.labSearch.TabIndex = 105;
            this.labSearch.Text = "部级专题资源搜索：";
            this.labSearch.Visible = false;
            // 
            // PicQuit
            // 
            this.PicQuit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicQuit.BackColor = System.Drawing.Color.Transparent;
            this.PicQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicQuit.Image = (System.Drawing.Image)GetMaxIconOne();
            this.PicQuit.Location = new System.Drawing.Point(1244, 12);
            this.PicQuit.Name = "PicQuit";
            this.PicQuit.Size = new System.Drawing.Size(16, 20);
            this.PicQuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicQuit.TabIndex = 3;
            this.PicQuit.TabStop = false;
            this.PicQuit.Click += new System.EventHandler(this.PicQuit_Click);
            this.PicQuit.MouseEnter += new System.EventHandler(this.PicQuit_MouseEnter);
            this.PicQuit.MouseLeave += new System.EventHandler(this.PicQuit_MouseLeave);
            // 
            // picStart
            // 
            this.picStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picStart.BackColor = System.Drawing.Color.Transparent;
            this.picStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picStart.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picStart.Image = (System.Drawing.Image)GetMainStartImageOne();
            this.picStart.Location = new System.Drawing.Point(636, 397);
            this.picStart.Margin = new System.Windows.Forms.Padding(0);
            this.picStart.Name = "picStart";
            this.picStart.Size = new System.Drawing.Size(100, 139);
            this.picStart.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picStart.TabIndex = 133;
            this.picStart.TabStop = false;
            this.picStart.Visible = false;
            this.picStart.Click += new System.EventHandler(this.picStart_Click);
            this.picStart.MouseEnter += new System.EventHandler(this.picStart_MouseEnter);
            this.picStart.MouseLeave += new System.EventHandler(this.picStart_MouseLeave);
            // 
            // panel_webLinks
            // 
            this.panel_webLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_webLinks.BackColor = System.Drawing.Color.Transparent;
            this.panel_webLinks.Controls.Add(this.pb_consoultOnline);
            this.panel_webLinks.Controls.Add(this.pb_onlineExam);
            this.panel_webLinks.Controls.Add(this.pb_buyActiveCode);
            this.panel_webLinks.Controls.Add(this.pb_mainWebStation);
            this.panel_webLinks.Location = new System.Drawing.Point(886, 685);
            this.panel_webLinks.Margin = new System.Windows.Forms.Padding(0);
            this.panel_webLinks.Name = "panel_webLinks";
            this.panel_webLinks.Size = new System.Drawing.Size(382, 28);
            this.panel_webLinks.TabIndex = 61;
            // 
            // WordLabel
            // 
            this.WordLabel.BackColor = System.Drawing.Color.Transparent;
            this.WordLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.WordLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.WordLabel.Location = new System.Drawing.Point(549, 77);
            this.WordLabel.Name = "LabW";
            this.WordLabel.Size = new System.Drawing.Size(120, 30);
            this.WordLabel.TabIndex = 123;
            this.WordLabel.Text = "考核提交";
            this.WordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.WordLabel.Visible = false;
            this.WordLabel.Click += new System.EventHandler(this.LabW_Click);
            this.WordLabel.MouseEnter += new System.EventHandler(this.LabW_MouseEnter);
            this.WordLabel.MouseLeave += new System.EventHandler(this.LabW_MouseLeave);
            // 
            // ButGDCT
            // 
            this.ButGDCT.BackColor = System.Drawing.Color.Transparent;
            this.ButGDCT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButGDCT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButGDCT.Image = (System.Drawing.Image)GetFixTitleResource();
            this.ButGDCT.Location = new System.Drawing.Point(9, 209);
            this.ButGDCT.Margin = new System.Windows.Forms.Padding(0);
            this.ButGDCT.Name = "ButGDCT";
            this.ButGDCT.Size = new System.Drawing.Size(205, 38);
            this.ButGDCT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ButGDCT.TabIndex = 38;
            this.ButGDCT.TabStop = false;
            this.ButGDCT.Click += new System.EventHandler(this.ButGDCT_Click);
            this.ButGDCT.MouseEnter += new System.EventHandler(this.ButGDCT_MouseEnter);
            this.ButGDCT.MouseLeave += new System.EventHandler(this.ButGDCT_MouseLeave);
            // 
            // BasicLabel
            // 
            this.BasicLabel.BackColor = System.Drawing.Color.Transparent;
            this.BasicLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.BasicLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.BasicLabel.Location = new System.Drawing.Point(259, 77);
            this.BasicLabel.Name = "LabB";
            this.BasicLabel.Size = new System.Drawing.Size(120, 30);
            this.BasicLabel.TabIndex = 121;
            this.BasicLabel.Text = "考核报名";
            this.BasicLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BasicLabel.Visible = false;
            this.BasicLabel.Click += new System.EventHandler(this.LabB_Click);
            this.BasicLabel.MouseEnter += new System.EventHandler(this.LabB_MouseEnter);
            this.BasicLabel.MouseLeave += new System.EventHandler(this.LabB_MouseLeave);
            // 
            // pb_onlineExam
            // 
            this.pb_onlineExam.Image = (System.Drawing.Image)GetOnlineExamImage();
            this.pb_onlineExam.Location = new System.Drawing.Point(194, 1);
            this.pb_onlineExam.Margin = new System.Windows.Forms.Padding(0);
            this.pb_onlineExam.Name = "pb_onlineExam";
            this.pb_onlineExam.Size = new System.Drawing.Size(90, 25);
            this.pb_onlineExam.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_onlineExam.TabIndex = 65;
            this.pb_onlineExam.TabStop = false;
            this.pb_onlineExam.Click += new System.EventHandler(this.pb_onlineExam_Click);
            this.pb_onlineExam.MouseEnter += new System.EventHandler(this.pb_onlineExam_MouseEnter);
            this.pb_onlineExam.MouseLeave += new System.EventHandler(this.pb_onlineExam_MouseLeave);
            // 
            // PicHelp
            // 
            this.PicHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicHelp.BackColor = System.Drawing.Color.Transparent;
            this.PicHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicHelp.Image = (System.Drawing.Image)GetShareFigureImageOne();
            this.PicHelp.Location = new System.Drawing.Point(1184, 12);
            this.PicHelp.Name = "PicHelp";
            this.PicHelp.Size = new System.Drawing.Size(20, 20);
            this.PicHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicHelp.TabIndex = 58;
            this.PicHelp.TabStop = false;
            this.PicHelp.Click += new System.EventHandler(this.PicHelp_Click);
            this.PicHelp.MouseEnter += new System.EventHandler(this.PicHelp_MouseEnter);
            this.PicHelp.MouseLeave += new System.EventHandler(this.PicHelp_MouseLeave);
            // 
            // lv_examChoose
            // 
            this.lv_examChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lv_examChoose.BackColor = System.Drawing.Color.White;
            this.lv_examChoose.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lv_examChoose.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader12});
            this.lv_examChoose.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lv_examChoose.ForeColor = GetWindowTextColor();
            this.lv_examChoose.FullRowSelect = true;
            this.lv_examChoose.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lv_examChoose.HideSelection = false;
            this.lv_examChoose.Location = new System.Drawing.Point(254, 355);
            this.lv_examChoose.Margin = new System.Windows.Forms.Padding(0);
            this.lv_examChoose.Name = "lv_examChoose";
            this.lv_examChoose.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lv_examChoose.Size = new System.Drawing.Size(992, 328);
            this.lv_examChoose.TabIndex = 94;
            this.lv_examChoose.UseCompatibleStateImageBehavior = false;
            this.lv_examChoose.View = System.Windows.Forms.View.Details;
            this.lv_examChoose.DoubleClick += new System.EventHandler(this.lv_examChoose_DoubleClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader2.Width = 290;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 170;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader6.Width = 110;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Width = 320;
            // 
            // pb_consoultOnline
            // 
            this.pb_consoultOnline.Image = (System.Drawing.Image)GetConsultOnlineImage();
            this.pb_consoultOnline.Location = new System.Drawing.Point(290, 1);
            this.pb_consoultOnline.Margin = new System.Windows.Forms.Padding(0);
            this.pb_consoultOnline.Name = "pb_consoultOnline";
            this.pb_consoultOnline.Size = new System.Drawing.Size(90, 25);
            this.pb_consoultOnline.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_consoultOnline.TabIndex = 66;
            this.pb_consoultOnline.TabStop = false;
            this.pb_consoultOnline.Click += new System.EventHandler(this.pb_consoultOnline_Click);
            this.pb_consoultOnline.MouseEnter += new System.EventHandler(this.pb_consoultOnline_MouseEnter);
            this.pb_consoultOnline.MouseLeave += new System.EventHandler(this.pb_consoultOnline_MouseLeave);
            // 
            // pictureBox9
            // 
            this.pictureBox9.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox9.BackgroundImage = (System.Drawing.Image)GetLogOutImageOne();
            this.pictureBox9.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox9.ImageLocation = "";
            this.pictureBox9.Location = new System.Drawing.Point(94, 139);
            this.pictureBox9.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(68, 17);
            this.pictureBox9.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox9.TabIndex = 97;
            this.pictureBox9.TabStop = false;
            this.pictureBox9.Click += new System.EventHandler(this.pictureBox9_Click);
            this.pictureBox9.MouseEnter += new System.EventHandler(this.pictureBox9_MouseEnter);
            this.pictureBox9.MouseLeave += new System.EventHandler(this.pictureBox9_MouseLeave);
            // 
            // listViewChoose
            // 
            this.listViewChoose.Alignment = System.Windows.Forms.ListViewAlignment.Left;
            this.listViewChoose.BackColor = System.Drawing.Color.White;
            this.listViewChoose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewChoose.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.listViewChoose.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewChoose.ForeColor = GetWindowTextColor();
            this.listViewChoose.FullRowSelect = true;
            this.listViewChoose.HideSelection = false;
            this.listViewChoose.Location = new System.Drawing.Point(263, 364);
            this.listViewChoose.Margin = new System.Windows.Forms.Padding(0);
            this.listViewChoose.Name = "listViewChoose";
            this.listViewChoose.Size = new System.Drawing.Size(351, 284);
            this.listViewChoose.TabIndex = 109;
            this.listViewChoose.UseCompatibleStateImageBehavior = false;
            this.listViewChoose.View = System.Windows.Forms.View.Details;
            this.listViewChoose.Visible = false;
            this.listViewChoose.DoubleClick += new System.EventHandler(this.listViewChoose_DoubleClick);
            this.listViewChoose.Click += new System.EventHandler(this.listViewChoose_Click);
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "";
            this.columnHeader8.Width = 41;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "";
            this.columnHeader9.Width = 400;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "";
            this.columnHeader11.Width = 400;
            // 
            // listViewOp
            // 
            this.listViewOp.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            this.listViewOp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewOp.BackColor = System.Drawing.Color.White;
            this.listViewOp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listViewOp.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7});
            this.listViewOp.Font = new System.Drawing.Font("Microsoft YaHei", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listViewOp.ForeColor = GetWindowTextColor();
            this.listViewOp.FullRowSelect = true;
            this.listViewOp.HideSelection = false;
            this.listViewOp.Location = new System.Drawing.Point(709, 355);
            this.listViewOp.Margin = new System.Windows.Forms.Padding(0);
            this.listViewOp.Name = "listViewOp";
            this.listViewOp.Size = new System.Drawing.Size(473, 273);
            this.listViewOp.TabIndex = 107;
            this.listViewOp.UseCompatibleStateImageBehavior = false;
            this.listViewOp.View = System.Windows.Forms.View.Details;
            this.listViewOp.Visible = false;
            this.listViewOp.Click += new System.EventHandler(this.listViewOp_Click);
            this.listViewOp.DoubleClick += new System.EventHandler(this.listViewOp_DoubleClick);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 41;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "";
            this.columnHeader4.Width = 200;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "";
            this.columnHeader7.Width = 760;
            // 
            // buttOP
            // 
            this.buttOP.AutoSize = true;
            this.buttOP.BackColor = System.Drawing.Color.Transparent;
            this.buttOP.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.buttOP.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttOP.FlatAppearance.BorderSize = 0;
            this.buttOP.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttOP.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttOP.ForeColor = GetDodgerBlueColor();
            this.buttOP.Location = new System.Drawing.Point(1051, 31);
            this.buttOP.Margin = new System.Windows.Forms.Padding(0);
            this.buttOP.Name = "buttOP";
            this.buttOP.Size = new System.Drawing.Size(103, 26);
            this.buttOP.TabIndex = 106;
            this.buttOP.Text = "";
            this.buttOP.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttOP.UseVisualStyleBackColor = false;
            this.buttOP.Visible = false;
            this.buttOP.Click += new System.EventHandler(this.buttOP_Click);
            // 
            // Picswf
            // 
            this.Picswf.BackColor = System.Drawing.Color.Transparent;
            this.Picswf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Picswf.Image = (System.Drawing.Image)GetVideoPlayResource();
            this.Picswf.Location = new System.Drawing.Point(9, 377);
            this.Picswf.Margin = new System.Windows.Forms.Padding(0);
            this.Picswf.Name = "Picswf";
            this.Picswf.Size = new System.Drawing.Size(205, 38);
            this.Picswf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Picswf.TabIndex = 62;
            this.Picswf.TabStop = false;
            this.Picswf.Click += new System.EventHandler(this.Picswf_Click);
            this.Picswf.MouseEnter += new System.EventHandler(this.Picswf_MouseEnter);
            this.Picswf.MouseLeave += new System.EventHandler(this.Picswf_MouseLeave);
            // 
            // texSearch
            // 
            this.texSearch.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.texSearch.Location = new System.Drawing.Point(763, 31);
            this.texSearch.Name = "texSearch";
            this.texSearch.Size = new System.Drawing.Size(168, 23);
            this.texSearch.TabIndex = 104;
            this.texSearch.Visible = false;
            // 
            // pb_userNote
            // 
            this.pb_userNote.BackColor = System.Drawing.Color.Transparent;
            this.pb_userNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_userNote.Image = (System.Drawing.Image)GetUserNoteResource();
            this.pb_userNote.Location = new System.Drawing.Point(9, 461);
            this.pb_userNote.Margin = new System.Windows.Forms.Padding(0);
            this.pb_userNote.Name = "pb_userNote";
            this.pb_userNote.Size = new System.Drawing.Size(205, 38);
            this.pb_userNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_userNote.TabIndex = 49;
            this.pb_userNote.TabStop = false;
            this.pb_userNote.Click += new System.EventHandler(this.pb_userNote_Click);
            this.pb_userNote.MouseEnter += new System.EventHandler(this.pb_userNote_MouseEnter);
            this.pb_userNote.MouseLeave += new System.EventHandler(this.pb_userNote_MouseLeave);
            // 
            // AcTextBox
            // 
            this.AcTextBox.BackColor = System.Drawing.Color.Transparent;
            this.AcTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AcTextBox.ForeColor = System.Drawing.Color.White;
            this.AcTextBox.Location = new System.Drawing.Point(64, 109);
            this.AcTextBox.Name = "AcTextBox";
            this.AcTextBox.Size = new System.Drawing.Size(144, 28);
            this.AcTextBox.TabIndex = 118;
            this.AcTextBox.Text = "";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(692, 688);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 28);
            this.button1.TabIndex = 4;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // butChoose
            // 
            this.butChoose.AutoSize = true;
            this.butChoose.BackColor = System.Drawing.Color.Transparent;
            this.butChoose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.butChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.butChoose.FlatAppearance.BorderSize = 0;
            this.butChoose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.butChoose.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.butChoose.ForeColor = GetDodgerBlueColor();
            this.butChoose.Location = new System.Drawing.Point(940, 31);
            this.butChoose.Margin = new System.Windows.Forms.Padding(0);
            this.butChoose.Name = "butChoose";
            this.butChoose.Size = new System.Drawing.Size(103, 26);
            this.butChoose.TabIndex = 108;
            this.butChoose.Text = "友情链接";
            this.butChoose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.butChoose.UseVisualStyleBackColor = false;
            this.butChoose.Visible = false;
            this.butChoose.Click += new System.EventHandler(this.butChoose_Click);
            // 
            // picServiceInfo
            // 
            this.picServiceInfo.BackColor = System.Drawing.Color.Transparent;
            this.picServiceInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.picServiceInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picServiceInfo.Image = (System.Drawing.Image)GetPicServiceInfoResource();
            this.picServiceInfo.Location = new System.Drawing.Point(9, 167);
            this.picServiceInfo.Margin = new System.Windows.Forms.Padding(0);
            this.picServiceInfo.Name = "picServiceInfo";
            this.picServiceInfo.Size = new System.Drawing.Size(205, 38);
            this.picServiceInfo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picServiceInfo.TabIndex = 134;
            this.picServiceInfo.TabStop = false;
            this.picServiceInfo.Tag = "";
            this.picServiceInfo.Click += new System.EventHandler(this.picServiceInfo_Click);
            this.picServiceInfo.MouseEnter += new System.EventHandler(this.picServiceInfo_MouseEnter);
            this.picServiceInfo.MouseLeave += new System.EventHandler(this.picServiceInfo_MouseLeave);
            // 
            // bt_active
            // 
            this.bt_active.BackColor = System.Drawing.Color.Transparent;
            this.bt_active.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_active.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bt_active.Image = (System.Drawing.Image)GetClickLogImageOne();
            this.bt_active.Location = new System.Drawing.Point(141, 139);
            this.bt_active.Margin = new System.Windows.Forms.Padding(0);
            this.bt_active.Name = "bt_active";
            this.bt_active.Size = new System.Drawing.Size(68, 17);
            this.bt_active.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bt_active.TabIndex = 99;
            this.bt_active.TabStop = false;
            this.bt_active.Click += new System.EventHandler(this.bt_active_Click_1);
            this.bt_active.MouseEnter += new System.EventHandler(this.bt_active_MouseEnter);
            this.bt_active.MouseLeave += new System.EventHandler(this.bt_active_MouseLeave);
            // 
            // PicMin
            // 
            this.PicMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PicMin.BackColor = System.Drawing.Color.Transparent;
            this.PicMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicMin.Image = (System.Drawing.Image)GetMinIconOne();
            this.PicMin.Location = new System.Drawing.Point(1213, 12);
            this.PicMin.Name = "PicMin";
            this.PicMin.Size = new System.Drawing.Size(20, 20);
            this.PicMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicMin.TabIndex = 45;
            this.PicMin.TabStop = false;
            this.PicMin.Click += new System.EventHandler(this.PicMin_Click);
            this.PicMin.MouseEnter += new System.EventHandler(this.PicMin_MouseEnter);
            this.PicMin.MouseLeave += new System.EventHandler(this.PicMin_MouseLeave);
            // 
            // InternetLabel
            // 
            this.InternetLabel.BackColor = System.Drawing.Color.Transparent;
            this.InternetLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.InternetLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.InternetLabel.Location = new System.Drawing.Point(404, 77);
            this.InternetLabel.Name = "LabI";
            this.InternetLabel.Size = new System.Drawing.Size(120, 30);
            this.InternetLabel.TabIndex = 122;
            this.InternetLabel.Text = "远程考核评阅";
            this.InternetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.InternetLabel.Visible = false;
            this.InternetLabel.Click += new System.EventHandler(this.LabI_Click);
            this.InternetLabel.MouseEnter += new System.EventHandler(this.LabI_MouseEnter);
            this.InternetLabel.MouseLeave += new System.EventHandler(this.LabI_MouseLeave);
            // 
            // webServiceHall
            // 
            this.webServiceHall.Location = new System.Drawing.Point(231, 55);
            this.webServiceHall.MinimumSize = new System.Drawing.Size(20, 20);
            this.webServiceHall.Name = "webServiceHall";
            this.webServiceHall.ScrollBarsEnabled = false;
            this.webServiceHall.Size = new System.Drawing.Size(1037, 659);
            this.webServiceHall.TabIndex = 136;
            // 
            // OpeQueSea
            // 
            this.OpeQueSea.BackColor = System.Drawing.Color.Transparent;
            this.OpeQueSea.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.OpeQueSea.Image = (System.Drawing.Image)GetOpeQueSeaResource();
            this.OpeQueSea.Location = new System.Drawing.Point(9, 503);
            this.OpeQueSea.Margin = new System.Windows.Forms.Padding(0);
            this.OpeQueSea.Name = "OpeQueSea";
            this.OpeQueSea.Size = new System.Drawing.Size(205, 38);
            this.OpeQueSea.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.OpeQueSea.TabIndex = 103;
            this.OpeQueSea.TabStop = false;
            this.OpeQueSea.Click += new System.EventHandler(this.OpeQueSea_Click);
            this.OpeQueSea.MouseEnter += new System.EventHandler(this.OpeQueSea_MouseEnter);
            this.OpeQueSea.MouseLeave += new System.EventHandler(this.OpeQueSea_MouseLeave);
            // 
            // ActivateQuestion
            // 
            this.ActivateQuestion.BackColor = System.Drawing.Color.Transparent;
            this.ActivateQuestion.BackgroundImage = (System.Drawing.Image)GetActivateQuestionImageOne();
            this.ActivateQuestion.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ActivateQuestion.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ActivateQuestion.ImageLocation = "";
            this.ActivateQuestion.Location = new System.Drawing.Point(26, 139);
            this.ActivateQuestion.Margin = new System.Windows.Forms.Padding(0);
            this.ActivateQuestion.Name = "ActivateQuestion";
            this.ActivateQuestion.Size = new System.Drawing.Size(68, 17);
            this.ActivateQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ActivateQuestion.TabIndex = 100;
            this.ActivateQuestion.TabStop = false;
            this.ActivateQuestion.Visible = false;
            this.ActivateQuestion.Click += new System.EventHandler(this.ActivateQuestion_Click);
            this.ActivateQuestion.MouseEnter += new System.EventHandler(this.ActivateQuestion_MouseEnter);
            this.ActivateQuestion.MouseLeave += new System.EventHandler(this.ActivateQuestion_MouseLeave);
            // 
            // pb_buyActiveCode
            // 
            this.pb_buyActiveCode.Image = (System.Drawing.Image)GetBuyActiveCodeImage();
            this.pb_buyActiveCode.Location = new System.Drawing.Point(97, 1);
            this.pb_buyActiveCode.Margin = new System.Windows.Forms.Padding(0);
            this.pb_buyActiveCode.Name = "pb_buyActiveCode";
            this.pb_buyActiveCode.Size = new System.Drawing.Size(90, 25);
            this.pb_buyActiveCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_buyActiveCode.TabIndex = 63;
            this.pb_buyActiveCode.TabStop = false;
            this.pb_buyActiveCode.Click += new System.EventHandler(this.pb_buyActiveCode_Click);
            this.pb_buyActiveCode.MouseEnter += new System.EventHandler(this.pb_buyActiveCode_MouseEnter);
            this.pb_buyActiveCode.MouseLeave += new System.EventHandler(this.pb_buyActiveCode_MouseLeave);
            // 
            // pb_mainWebStation
            // 
            this.pb_mainWebStation.Image = (System.Drawing.Image)GetWebStationImage();
            this.pb_mainWebStation.Location = new System.Drawing.Point(0, 1);
            this.pb_mainWebStation.Margin = new System.Windows.Forms.Padding(0);
            this.pb_mainWebStation.Name = "pb_mainWebStation";
            this.pb_mainWebStation.Size = new System.Drawing.Size(90, 25);
            this.pb_mainWebStation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_mainWebStation.TabIndex = 62;
            this.pb_mainWebStation.TabStop = false;
            this.pb_mainWebStation.Click += new System.EventHandler(this.pb_mainWebStation_Click);
            this.pb_mainWebStation.MouseEnter += new System.EventHandler(this.pb_mainWebStation_MouseEnter);
            this.pb_mainWebStation.MouseLeave += new System.EventHandler(this.pb_mainWebStation_MouseLeave);
            // 
            // pb_scoreAnalysis
            // 
            this.pb_scoreAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.pb_scoreAnalysis.Image = (System.Drawing.Image)GetScoreAnalysisResource();
            this.pb_scoreAnalysis.Location = new System.Drawing.Point(9, 419);
            this.pb_scoreAnalysis.Margin = new System.Windows.Forms.Padding(0);
            this.pb_scoreAnalysis.Name = "pb_scoreAnalysis";
            this.pb_scoreAnalysis.Size = new System.Drawing.Size(205, 38);
            this.pb_scoreAnalysis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_scoreAnalysis.TabIndex = 48;
            this.pb_scoreAnalysis.TabStop = false;
            this.pb_scoreAnalysis.Click += new System.EventHandler(this.pb_scoreAnalysis_Click);
            this.pb_scoreAnalysis.MouseEnter += new System.EventHandler(this.pb_scoreAnalysis_MouseEnter);
            this.pb_scoreAnalysis.MouseLeave += new System.EventHandler(this.pb_scoreAnalysis_MouseLeave);
            // 
            // pb_chapterPractice
            // 
            this.pb_chapterPractice.BackColor = System.Drawing.Color.Transparent;
            this.pb_chapterPractice.Image = (System.Drawing.Image)GetChapterPracticeResource();
            this.pb_chapterPractice.Location = new System.Drawing.Point(9, 251);
            this.pb_chapterPractice.Margin = new System.Windows.Forms.Padding(0);
            this.pb_chapterPractice.Name = "pb_chapterPractice";
            this.pb_chapterPractice.Size = new System.Drawing.Size(205, 38);
            this.pb_chapterPractice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_chapterPractice.TabIndex = 47;
            this.pb_chapterPractice.TabStop = false;
            this.pb_chapterPractice.Click += new System.EventHandler(this.pb_chapterPractice_Click);
            this.pb_chapterPractice.MouseEnter += new System.EventHandler(this.pb_chapterPractice_MouseEnter);
            this.pb_chapterPractice.MouseLeave += new System.EventHandler(this.pb_chapterPractice_MouseLeave);
            // 
            // LiViSpeciTrain
            // 
            this.LiViSpeciTrain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LiViSpeciTrain.BackColor = System.Drawing.Color.White;
            this.LiViSpeciTrain.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LiViSpeciTrain.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17});
            this.LiViSpeciTrain.Font = new System.Drawing.Font("Microsoft YaHei", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LiViSpeciTrain.ForeColor = GetWindowTextColor();
            this.LiViSpeciTrain.FullRowSelect = true;
            this.LiViSpeciTrain.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.LiViSpeciTrain.HideSelection = false;
            this.LiViSpeciTrain.Location = new System.Drawing.Point(250, 180);
            this.LiViSpeciTrain.Margin = new System.Windows.Forms.Padding(0);
            this.LiViSpeciTrain.Name = "LiViSpeciTrain";
            this.LiViSpeciTrain.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.LiViSpeciTrain.Size = new System.Drawing.Size(996, 116);
            this.LiViSpeciTrain.TabIndex = 120;
            this.LiViSpeciTrain.UseCompatibleStateImageBehavior = false;
            this.LiViSpeciTrain.View = System.Windows.Forms.View.Details;
            this.LiViSpeciTrain.Visible = false;
            this.LiViSpeciTrain.DoubleClick += new System.EventHandler(this.LiViSpeciTrain_DoubleClick);
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 80;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader14.Width = 270;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader15.Width = 190;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader16.Width = 110;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader17.Width = 320;
            // 
            // PicLogin
            // 
            this.PicLogin.BackColor = System.Drawing.Color.Transparent;
            this.PicLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicLogin.Image = (System.Drawing.Image)GetPicExamImage();
            this.PicLogin.Location = new System.Drawing.Point(9, 335);
            this.PicLogin.Margin = new System.Windows.Forms.Padding(0);
            this.PicLogin.Name = "PicLogin";
            this.PicLogin.Size = new System.Drawing.Size(205, 38);
            this.PicLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicLogin.TabIndex = 46;
            this.PicLogin.TabStop = false;
            this.PicLogin.Click += new System.EventHandler(this.PicLogin_Click);
            this.PicLogin.MouseEnter += new System.EventHandler(this.PicLogin_MouseEnter);
            this.PicLogin.MouseLeave += new System.EventHandler(this.PicLogin_MouseLeave);
            // 
            // PicOperation
            // 
            this.PicOperation.BackColor = System.Drawing.Color.Transparent;
            this.PicOperation.Image = (System.Drawing.Image)GetOperationTrainResource();
            this.PicOperation.Location = new System.Drawing.Point(9, 293);
            this.PicOperation.Margin = new System.Windows.Forms.Padding(0);
            this.PicOperation.Name = "PicOperation";
            this.PicOperation.Size = new System.Drawing.Size(205, 38);
            this.PicOperation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicOperation.TabIndex = 119;
            this.PicOperation.TabStop = false;
            this.PicOperation.Click += new System.EventHandler(this.PicOperation_Click);
            this.PicOperation.MouseEnter += new System.EventHandler(this.PicOperation_MouseEnter);
            this.PicOperation.MouseLeave += new System.EventHandler(this.PicOperation_MouseLeave);
            // 
            // ExcelLabel
            // 
            this.ExcelLabel.BackColor = System.Drawing.Color.Transparent;
            this.ExcelLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ExcelLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.ExcelLabel.Location = new System.Drawing.Point(694, 77);
            this.ExcelLabel.Name = "LabE";
            this.ExcelLabel.Size = new System.Drawing.Size(120, 30);
            this.ExcelLabel.TabIndex = 124;
            this.ExcelLabel.Text = "考核提交";
            this.ExcelLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ExcelLabel.Visible = false;
            this.ExcelLabel.Click += new System.EventHandler(this.LabE_Click);
            this.ExcelLabel.MouseEnter += new System.EventHandler(this.LabE_MouseEnter);
            this.ExcelLabel.MouseLeave += new System.EventHandler(this.LabE_MouseLeave);
            // 
            // PowerPointLabel
            // 
            this.PowerPointLabel.BackColor = System.Drawing.Color.Transparent;
            this.PowerPointLabel.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PowerPointLabel.ForeColor = System.Drawing.Color.DodgerBlue;
            this.PowerPointLabel.Location = new System.Drawing.Point(839, 77);
            this.PowerPointLabel.Name = "LabP";
            this.PowerPointLabel.Size = new System.Drawing.Size(120, 30);
            this.PowerPointLabel.TabIndex = 125;
            this.PowerPointLabel.Text = "考场信息查看";
            this.PowerPointLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.PowerPointLabel.Visible = false;
            this.PowerPointLabel.Click += new System.EventHandler(this.LabP_Click);
            this.PowerPointLabel.MouseEnter += new System.EventHandler(this.LabP_MouseEnter);
            this.PowerPointLabel.MouseLeave += new System.EventHandler(this.LabP_MouseLeave);
            // 
            // FrmPelteTiaMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = GetHoneydewColor();
            this.BackgroundImage = (System.Drawing.Image)GetMainImage();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1280, 723);
            this.ControlBox = false;
            this.Controls.Add(this.webServiceHall);
            this.Controls.Add(this.picServiceInfo);
            this.Controls.Add(this.picStart);
            this.Controls.Add(this.PowerPointLabel);
            this.Controls.Add(this.ExcelLabel);
            this.Controls.Add(this.WordLabel);
            this.Controls.Add(this.InternetLabel);
            this.Controls.Add(this.BasicLabel);
            this.Controls.Add(this.LiViSpeciTrain);
            this.Controls.Add(this.PicOperation);
            this.Controls.Add(this.AcTextBox);
            this.Controls.Add(this.listViewChoose);
            this.Controls.Add(this.butChoose);
            this.Controls.Add(this.listViewOp);
            this.Controls.Add(this.buttOP);
            this.Controls.Add(this.labSearch);
            this.Controls.Add(this.texSearch);
            this.Controls.Add(this.OpeQueSea);
            this.Controls.Add(this.bt_active);
            this.Controls.Add(this.pictureBox9);
            this.Controls.Add(this.LabelName);
            this.Controls.Add(this.lv_examChoose);
            this.Controls.Add(this.Picswf);
            this.Controls.Add(this.pb_userNote);
            this.Controls.Add(this.pb_scoreAnalysis);
            this.Controls.Add(this.pb_chapterPractice);
            this.Controls.Add(this.PicLogin);
            this.Controls.Add(this.ButGDCT);
            this.Controls.Add(this.panel_webLinks);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.PicHelp);
            this.Controls.Add(this.PicMin);
            this.Controls.Add(this.PicQuit);
            this.Controls.Add(this.ActivateQuestion);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPelteTiaMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.FrmPelteTiaMain_Activated);
            this.Load += new System.EventHandler(this.FrmPelteTiaMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmPelteTiaMain_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.PicQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStart)).EndInit();
            this.panel_webLinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ButGDCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_onlineExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_consoultOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picswf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_userNote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picServiceInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bt_active)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OpeQueSea)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivateQuestion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_buyActiveCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainWebStation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_scoreAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_chapterPractice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicOperation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        internal System.Windows.Forms.Label LabelName;
        internal System.Windows.Forms.Label labSearch;
        internal System.Windows.Forms.PictureBox PicQuit;
        internal System.Windows.Forms.PictureBox picStart;
        internal System.Windows.Forms.Panel panel_webLinks;
        internal System.Windows.Forms.Label WordLabel;
        internal System.Windows.Forms.PictureBox ButGDCT;
        internal System.Windows.Forms.Label BasicLabel;
        internal System.Windows.Forms.PictureBox pb_onlineExam;
        internal System.Windows.Forms.PictureBox PicHelp;
        internal System.Windows.Forms.ListView lv_examChoose;
        internal System.Windows.Forms.ColumnHeader columnHeader1;
        internal System.Windows.Forms.ColumnHeader columnHeader2;
        internal System.Windows.Forms.ColumnHeader columnHeader5;
        internal System.Windows.Forms.ColumnHeader columnHeader6;
        internal System.Windows.Forms.ColumnHeader columnHeader12;
        internal System.Windows.Forms.PictureBox pb_consoultOnline;
        internal System.Windows.Forms.PictureBox pictureBox9;
        internal System.Windows.Forms.ListView listViewChoose;
        internal System.Windows.Forms.ColumnHeader columnHeader8;
        internal System.Windows.Forms.ColumnHeader columnHeader9;
        internal System.Windows.Forms.ColumnHeader columnHeader10;
        internal System.Windows.Forms.ColumnHeader columnHeader11;
        internal System.Windows.Forms.ListView listViewOp;
        internal System.Windows.Forms.ColumnHeader columnHeader3;
        internal System.Windows.Forms.ColumnHeader columnHeader4;
        internal System.Windows.Forms.ColumnHeader columnHeader7;
        internal System.Windows.Forms.Button buttOP;
        internal System.Windows.Forms.PictureBox Picswf;
        internal System.Windows.Forms.TextBox texSearch;
        internal System.Windows.Forms.PictureBox pb_userNote;
        internal System.Windows.Forms.Label AcTextBox;
        internal System.Windows.Forms.Button button1;
        internal System.Windows.Forms.Button butChoose;
        internal System.Windows.Forms.PictureBox picServiceInfo;
        internal System.Windows.Forms.PictureBox bt_active;
        internal System.Windows.Forms.PictureBox PicMin;
        internal System.Windows.Forms.Label InternetLabel;
        internal System.Windows.Forms.WebBrowser webServiceHall;
        internal System.Windows.Forms.PictureBox OpeQueSea;
        internal System.Windows.Forms.PictureBox ActivateQuestion;
        internal System.Windows.Forms.PictureBox pb_buyActiveCode;
        internal System.Windows.Forms.PictureBox pb_mainWebStation;
        internal System.Windows.Forms.PictureBox pb_scoreAnalysis;
        internal System.Windows.Forms.PictureBox pb_chapterPractice;
        internal System.Windows.Forms.ColumnHeader columnHeader13;
        internal System.Windows.Forms.ColumnHeader columnHeader14;
        internal System.Windows.Forms.ColumnHeader columnHeader15;
        internal System.Windows.Forms.ColumnHeader columnHeader16;
        internal System.Windows.Forms.ColumnHeader columnHeader17;
        internal System.Windows.Forms.PictureBox PicLogin;
        internal System.Windows.Forms.PictureBox PicOperation;
        internal System.Windows.Forms.Label ExcelLabel;
        internal System.Windows.Forms.Label PowerPointLabel;
    }
}
