namespace GalneRa
{
    public partial class FrmPelteTiaMain
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPelteTiaMain));
            this.PicQuit = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.Button();
            this.Picswf = new System.Windows.Forms.PictureBox();
            this.ButGDCT = new System.Windows.Forms.PictureBox();
            this.PicMin = new System.Windows.Forms.PictureBox();
            this.PicLogin = new System.Windows.Forms.PictureBox();
            this.PicHelp = new System.Windows.Forms.PictureBox();
            this.bt_active = new System.Windows.Forms.Button();
            this.pb_chapterPractice = new System.Windows.Forms.PictureBox();
            this.pb_scoreAnalysis = new System.Windows.Forms.PictureBox();
            this.pb_userNote = new System.Windows.Forms.PictureBox();
            this.panel_webLinks = new System.Windows.Forms.Panel();
            this.pb_consoultOnline = new System.Windows.Forms.PictureBox();
            this.pb_onlineExam = new System.Windows.Forms.PictureBox();
            this.pb_buyActiveCode = new System.Windows.Forms.PictureBox();
            this.pb_mainWebStation = new System.Windows.Forms.PictureBox();
            this.OnlineVideo2 = new System.Windows.Forms.Button();
            this.OnlineVideo1 = new System.Windows.Forms.Button();
            this.OnlineVideo3 = new System.Windows.Forms.Button();
            this.ButtonOperation = new System.Windows.Forms.Button();
            this.buttonChoose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.PicQuit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picswf)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButGDCT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_chapterPractice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_scoreAnalysis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_userNote)).BeginInit();
            this.panel_webLinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_consoultOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_onlineExam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_buyActiveCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainWebStation)).BeginInit();
            this.SuspendLayout();
            // 
            // PicQuit
            // 
            this.PicQuit.BackColor = System.Drawing.Color.Transparent;
            this.PicQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicQuit.Image = GetMax1Image();
            this.PicQuit.Location = new System.Drawing.Point(801, 26);
            this.PicQuit.Name = "PicQuit";
            this.PicQuit.Size = new System.Drawing.Size(20, 20);
            this.PicQuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicQuit.TabIndex = 3;
            this.PicQuit.TabStop = false;
            this.PicQuit.Click += new System.EventHandler(this.PicQuit_Click);
            this.PicQuit.MouseEnter += new System.EventHandler(this.PicQuit_MouseEnter);
            this.PicQuit.MouseLeave += new System.EventHandler(this.PicQuit_MouseLeave);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(770, 555);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(69, 40);
            this.button1.TabIndex = 4;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Picswf
            // 
            this.Picswf.BackColor = System.Drawing.Color.Transparent;
            this.Picswf.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Picswf.Image = GetVideoPlay1Image();
            this.Picswf.Location = new System.Drawing.Point(557, 403);
            this.Picswf.Margin = new System.Windows.Forms.Padding(0);
            this.Picswf.Name = "Picswf";
            this.Picswf.Size = new System.Drawing.Size(90, 68);
            this.Picswf.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Picswf.TabIndex = 5;
            this.Picswf.TabStop = false;
            this.Picswf.Click += new System.EventHandler(this.Picswf_Click);
            this.Picswf.MouseEnter += new System.EventHandler(this.Picswf_MouseEnter);
            this.Picswf.MouseLeave += new System.EventHandler(this.Picswf_MouseLeave);
            // 
            // ButGDCT
            // 
            this.ButGDCT.BackColor = System.Drawing.Color.Transparent;
            this.ButGDCT.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ButGDCT.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButGDCT.Image = GetFixTitle1Image();
            this.ButGDCT.Location = new System.Drawing.Point(77, 403);
            this.ButGDCT.Margin = new System.Windows.Forms.Padding(0);
            this.ButGDCT.Name = "ButGDCT";
            this.ButGDCT.Size = new System.Drawing.Size(90, 68);
            this.ButGDCT.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ButGDCT.TabIndex = 38;
            this.ButGDCT.TabStop = false;
            this.ButGDCT.Click += new System.EventHandler(this.ButGDCT_Click);
            this.ButGDCT.MouseEnter += new System.EventHandler(this.ButGDCT_MouseEnter);
            this.ButGDCT.MouseLeave += new System.EventHandler(this.ButGDCT_MouseLeave);
            // 
            // PicMin
            // 
            this.PicMin.BackColor = System.Drawing.Color.Transparent;
            this.PicMin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicMin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicMin.Image = GetMin1Image();
            this.PicMin.Location = new System.Drawing.Point(770, 26);
            this.PicMin.Name = "PicMin";
            this.PicMin.Size = new System.Drawing.Size(20, 20);
            this.PicMin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicMin.TabIndex = 45;
            this.PicMin.TabStop = false;
            this.PicMin.Click += new System.EventHandler(this.PicMin_Click);
            this.PicMin.MouseEnter += new System.EventHandler(this.PicMin_MouseEnter);
            this.PicMin.MouseLeave += new System.EventHandler(this.PicMin_MouseLeave);
            // 
            // PicLogin
            // 
            this.PicLogin.BackColor = System.Drawing.Color.Transparent;
            this.PicLogin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicLogin.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicLogin.Image = GetPicExamiMn1Image();
            this.PicLogin.Location = new System.Drawing.Point(197, 403);
            this.PicLogin.Margin = new System.Windows.Forms.Padding(0);
            this.PicLogin.Name = "PicLogin";
            this.PicLogin.Size = new System.Drawing.Size(90, 68);
            this.PicLogin.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicLogin.TabIndex = 46;
            this.PicLogin.TabStop = false;
            this.PicLogin.Click += new System.EventHandler(this.PicLogin_Click);
            this.PicLogin.MouseEnter += new System.EventHandler(this.PicLogin_MouseEnter);
            this.PicLogin.MouseLeave += new System.EventHandler(this.PicLogin_MouseLeave);
            // 
            // PicHelp
            // 
            this.PicHelp.BackColor = System.Drawing.Color.Transparent;
            this.PicHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicHelp.Image = GetShrColFig1Resource();
            this.PicHelp.Location = new System.Drawing.Point(741, 26);
            this.PicHelp.Name = "PicHelp";
            this.PicHelp.Size = new System.Drawing.Size(20, 20);
            this.PicHelp.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicHelp.TabIndex = 58;
            this.PicHelp.TabStop = false;
            this.PicHelp.Click += new System.EventHandler(this.PicHelp_Click);
            this.PicHelp.MouseEnter += new System.EventHandler(this.PicHelp_MouseEnter);
            this.PicHelp.MouseLeave += new System.EventHandler(this.PicHelp_MouseLeave);
            // 
            // bt_active
            // 
            this.bt_active.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bt_active.BackColor = System.Drawing.Color.Transparent;
            this.bt_active.BackgroundImage = GetSoftLockResource();
            this.bt_active.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.bt_active.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.bt_active.Location = new System.Drawing.Point(732, 344);
            this.bt_active.Margin = new System.Windows.Forms.Padding(0);
            this.bt_active.Name = "bt_active";
            this.bt_active.Size = new System.Drawing.Size(107, 29);
            this.bt_active.TabIndex = 59;
            this.bt_active.UseVisualStyleBackColor = false;
            this.bt_active.Click += new System.EventHandler(this.bt_active_Click);
            // 
            // pb_chapterPractice
            // 
            this.pb_chapterPractice.BackColor = System.Drawing.Color.Transparent;
            this.pb_chapterPractice.Image = GetChapterPractice1Image();
            this.pb_chapterPractice.Location = new System.Drawing.Point(317, 403);
            this.pb_chapterPractice.Margin = new System.Windows.Forms.Padding(0);
            this.pb_chapterPractice.Name = "pb_chapterPractice";
            this.pb_chapterPractice.Size = new System.Drawing.Size(90, 68);
            this.pb_chapterPractice.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_chapterPractice.TabIndex = 47;
            this.pb_chapterPractice.TabStop = false;
            this.pb_chapterPractice.Click += new System.EventHandler(this.pb_chapterPractice_Click);
            this.pb_chapterPractice.MouseEnter += new System.EventHandler(this.pb_chapterPractice_MouseEnter);
            this.pb_chapterPractice.MouseLeave += new System.EventHandler(this.pb_chapterPractice_MouseLeave);
            // 
            // pb_scoreAnalysis
            // 
            this.pb_scoreAnalysis.BackColor = System.Drawing.Color.Transparent;
            this.pb_scoreAnalysis.Image = GetScoreAnalysis1Image();
            this.pb_scoreAnalysis.Location = new System.Drawing.Point(437, 403);
            this.pb_scoreAnalysis.Margin = new System.Windows.Forms.Padding(0);
            this.pb_scoreAnalysis.Name = "pb_scoreAnalysis";
            this.pb_scoreAnalysis.Size = new System.Drawing.Size(90, 68);
            this.pb_scoreAnalysis.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_scoreAnalysis.TabIndex = 48;
            this.pb_scoreAnalysis.TabStop = false;
            this.pb_scoreAnalysis.Click += new System.EventHandler(this.pb_scoreAnalysis_Click);
            this.pb_scoreAnalysis.MouseEnter += new System.EventHandler(this.pb_scoreAnalysis_MouseEnter);
            this.pb_scoreAnalysis.MouseLeave += new System.EventHandler(this.pb_scoreAnalysis_MouseLeave);
            // 
            // pb_userNote
            // 
            this.pb_userNote.BackColor = System.Drawing.Color.Transparent;
            this.pb_userNote.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pb_userNote.Image = GetUserNote1Image();
            this.pb_userNote.Location = new System.Drawing.Point(677, 403);
            this.pb_userNote.Margin = new System.Windows.Forms.Padding(0);
            this.pb_userNote.Name = "pb_userNote";
            this.pb_userNote.Size = new System.Drawing.Size(90, 68);
            this.pb_userNote.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pb_userNote.TabIndex = 49;
            this.pb_userNote.TabStop = false;
            this.pb_userNote.Click += new System.EventHandler(this.pb_userNote_Click);
            this.pb_userNote.MouseEnter += new System.EventHandler(this.pb_userNote_MouseEnter);
            this.pb_userNote.MouseLeave += new System.EventHandler(this.pb_userNote_MouseLeave);
            // 
            // panel_webLinks
            // 
            this.panel_webLinks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_webLinks.BackColor = System.Drawing.Color.Transparent;
            this.panel_webLinks.Controls.Add(this.pb_consoultOnline);
            this.panel_webLinks.Controls.Add(this.pb_onlineExam);
            this.panel_webLinks.Controls.Add(this.pb_buyActiveCode);
            this.panel_webLinks.Controls.Add(this.pb_mainWebStation);
            this.panel_webLinks.Location = new System.Drawing.Point(453, 568);
            this.panel_webLinks.Margin = new System.Windows.Forms.Padding(0);
            this.panel_webLinks.Name = "panel_webLinks";
            this.panel_webLinks.Size = new System.Drawing.Size(382, 28);
            this.panel_webLinks.TabIndex = 61;
            // 
            // pb_consoultOnline
            // 
            this.pb_consoultOnline.Image = GetConsultOnlineImage();
            this.pb_consoultOnline.Location = new System.Drawing.Point(290, 0);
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
            // pb_onlineExam
            // 
            this.pb_onlineExam.Image = GetOnlineExamImage();
            this.pb_onlineExam.Location = new System.Drawing.Point(194, 0);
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
            // pb_buyActiveCode
            // 
            this.pb_buyActiveCode.Image = GetBuyActiveCodeImage();
            this.pb_buyActiveCode.Location = new System.Drawing.Point(97, 0);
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
            this.pb_mainWebStation.Image = GetWebStationImage();
            this.pb_mainWebStation.Location = new System.Drawing.Point(0, 0);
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
            // OnlineVideo2
            // 
            this.OnlineVideo2.AutoSize = true;
            this.OnlineVideo2.BackColor = System.Drawing.Color.Transparent;
            this.OnlineVideo2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.OnlineVideo2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnlineVideo2.FlatAppearance.BorderSize = 0;
            this.OnlineVideo2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.OnlineVideo2.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OnlineVideo2.ForeColor = System.Drawing.Color.DimGray;
            this.OnlineVideo2.Image = GetOnlineVideoResource();
            this.OnlineVideo2.Location = new System.Drawing.Point(557, 497);
            this.OnlineVideo2.Margin = new System.Windows.Forms.Padding(0);
            this.OnlineVideo2.Name = "OnlineVideo2";
            this.OnlineVideo2.Size = new System.Drawing.Size(212, 27);
            this.OnlineVideo2.TabIndex = 75;
            this.OnlineVideo2.Text = "";
            this.OnlineVideo2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OnlineVideo2.UseVisualStyleBackColor = false;
            this.OnlineVideo2.Visible = false;
            this.OnlineVideo2.Click += new System.EventHandler(this.OnlineVideo2_Click);
            this.OnlineVideo2.MouseEnter += new System.EventHandler(this.OnlineVideo2_MouseEnter);
            this.OnlineVideo2.MouseLeave += new System.EventHandler(this.OnlineVideo2_MouseLeave);
            // 
            // OnlineVideo1
            // 
            this.OnlineVideo1.AutoSize = true;
            this.OnlineVideo1.BackColor = System.Drawing.Color.Transparent;
            this.OnlineVideo1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnlineVideo1.FlatAppearance.BorderSize = 0;
            this.OnlineVideo1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.OnlineVideo1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OnlineVideo1.ForeColor = System.Drawing.Color.DimGray;
            this.OnlineVideo1.Image = GetOnlineVideoResource();
            this.OnlineVideo1.Location = new System.Drawing.Point(557, 471);
            this.OnlineVideo1.Margin = new System.Windows.Forms.Padding(0);
            this.OnlineVideo1.Name = "OnlineVideo1";
            this.OnlineVideo1.Size = new System.Drawing.Size(212, 27);
            this.OnlineVideo1.TabIndex = 74;
            this.OnlineVideo1.Text = "";
            this.OnlineVideo1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OnlineVideo1.UseVisualStyleBackColor = false;
            this.OnlineVideo1.Visible = false;
            this.OnlineVideo1.Click += new System.EventHandler(this.OnlineVideo1_Click);
            this.OnlineVideo1.MouseEnter += new System.EventHandler(this.OnlineVideo1_MouseEnter);
            this.OnlineVideo1.MouseLeave += new System.EventHandler(this.OnlineVideo1_MouseLeave);
            // 
            // OnlineVideo3
            // 
            this.OnlineVideo3.AutoSize = true;
            this.OnlineVideo3.BackColor = System.Drawing.Color.Transparent;
            this.OnlineVideo3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.OnlineVideo3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.OnlineVideo3.FlatAppearance.BorderSize = 0;
            this.OnlineVideo3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.OnlineVideo3.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.OnlineVideo3.ForeColor = System.Drawing.Color.DimGray;
            this.OnlineVideo3.Image = GetOnlineVideoResource();
            this.OnlineVideo3.Location = new System.Drawing.Point(557, 523);
            this.OnlineVideo3.Margin = new System.Windows.Forms.Padding(0);
            this.OnlineVideo3.Name = "OnlineVideo3";
            this.OnlineVideo3.Size = new System.Drawing.Size(212, 27);
            this.OnlineVideo3.TabIndex = 76;
            this.OnlineVideo3.Text = "";
            this.OnlineVideo3.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.OnlineVideo3.UseVisualStyleBackColor = false;
            this.OnlineVideo3.Visible = false;
            this.OnlineVideo3.Click += new System.EventHandler(this.OnlineVideo3_Click);
            this.OnlineVideo3.MouseEnter += new System.EventHandler(this.OnlineVideo3_MouseEnter);
            this.OnlineVideo3.MouseLeave += new System.EventHandler(this.OnlineVideo3_MouseLeave);
            // 
            // ButtonOperation
            // 
            this.ButtonOperation.AutoSize = true;
            this.ButtonOperation.BackColor = System.Drawing.Color.Transparent;
            this.ButtonOperation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ButtonOperation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ButtonOperation.FlatAppearance.BorderSize = 0;
            this.ButtonOperation.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.ButtonOperation.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ButtonOperation.ForeColor = System.Drawing.Color.DimGray;
            this.ButtonOperation.Image = GetANgjxResource();
            this.ButtonOperation.Location = new System.Drawing.Point(315, 497);
            this.ButtonOperation.Margin = new System.Windows.Forms.Padding(0);
            this.ButtonOperation.Name = "ButtonOperation";
            this.ButtonOperation.Size = new System.Drawing.Size(142, 27);
            this.ButtonOperation.TabIndex = 78;
            this.ButtonOperation.Text = "";
            this.ButtonOperation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ButtonOperation.UseVisualStyleBackColor = false;
            this.ButtonOperation.Visible = false;
            this.ButtonOperation.Click += new System.EventHandler(this.ButtonOperation_Click);
            this.ButtonOperation.MouseEnter += new System.EventHandler(this.ButtonOperation_MouseEnter);
            this.ButtonOperation.MouseLeave += new System.EventHandler(this.ButtonOperation_MouseLeave);
            // 
            // buttonChoose
            // 
            this.buttonChoose.AutoSize = true;
            this.buttonChoose.BackColor = System.Drawing.Color.Transparent;
            this.buttonChoose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonChoose.FlatAppearance.BorderSize = 0;
            this.buttonChoose.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.buttonChoose.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.buttonChoose.ForeColor = System.Drawing.Color.DimGray;
            this.buttonChoose.Image = GetMainChooseResource();
            this.buttonChoose.Location = new System.Drawing.Point(315, 471);
            this.buttonChoose.Margin = new System.Windows.Forms.Padding(0);
            this.buttonChoose.Name = "buttonChoose";
            this.buttonChoose.Size = new System.Drawing.Size(142, 27);
            this.buttonChoose.TabIndex = 77;
            this.buttonChoose.Text = "";
            this.buttonChoose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonChoose.UseVisualStyleBackColor = false;
            this.buttonChoose.Visible = false;
            this.buttonChoose.Click += new System.EventHandler(this.buttonChoose_Click);
            this.buttonChoose.MouseEnter += new System.EventHandler(this.buttonChoose_MouseEnter);
            this.buttonChoose.MouseLeave += new System.EventHandler(this.buttonChoose_MouseLeave);
            // 
            // FrmPelteTiaMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Honeydew;
            this.BackgroundImage = GetMainResource();
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(844, 600);
            this.ControlBox = false;
            this.Controls.Add(this.ButtonOperation);
            this.Controls.Add(this.buttonChoose);
            this.Controls.Add(this.OnlineVideo3);
            this.Controls.Add(this.OnlineVideo2);
            this.Controls.Add(this.OnlineVideo1);
            this.Controls.Add(this.pb_userNote);
            this.Controls.Add(this.Picswf);
            this.Controls.Add(this.pb_scoreAnalysis);
            this.Controls.Add(this.pb_chapterPractice);
            this.Controls.Add(this.PicLogin);
            this.Controls.Add(this.ButGDCT);
            this.Controls.Add(this.panel_webLinks);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.bt_active);
            this.Controls.Add(this.PicHelp);
            this.Controls.Add(this.PicMin);
            this.Controls.Add(this.PicQuit);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmPelteTiaMain";
            this.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmPelteTiaMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicQuit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Picswf)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ButGDCT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicMin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicLogin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_chapterPractice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_scoreAnalysis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_userNote)).EndInit();
            this.panel_webLinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_consoultOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_onlineExam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_buyActiveCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pb_mainWebStation)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
