using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class MainForm : Form
	{
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(MainForm));
			this.menuStrip1 = new MenuStrip();
			this.答题ToolStripMenuItem = new ToolStripMenuItem();
			this.选择题ToolStripMenuItem = new ToolStripMenuItem();
			this.基本操作ToolStripMenuItem = new ToolStripMenuItem();
			this.字处理ToolStripMenuItem = new ToolStripMenuItem();
			this.WORD1 = new ToolStripMenuItem();
			this.WORD2 = new ToolStripMenuItem();
			this.WORD3 = new ToolStripMenuItem();
			this.WORD4 = new ToolStripMenuItem();
			this.电子表格ToolStripMenuItem = new ToolStripMenuItem();
			this.EXCEL1 = new ToolStripMenuItem();
			this.EXCEL2 = new ToolStripMenuItem();
			this.演示文稿ToolStripMenuItem = new ToolStripMenuItem();
			this.PPT1 = new ToolStripMenuItem();
			this.上网ToolStripMenuItem = new ToolStripMenuItem();
			this.InternetExplorer = new ToolStripMenuItem();
			this.OutlookExpress = new ToolStripMenuItem();
			this.文字解析ToolStripMenuItem = new ToolStripMenuItem();
			this.在线视频ToolStripMenuItem = new ToolStripMenuItem();
			this.本地视频ToolStripMenuItem = new ToolStripMenuItem();
			this.DQTPFToolMenu = new ToolStripMenuItem();
			this.XTCSToolMenu = new ToolStripMenuItem();
			this.ToolStrMenLXBJ = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.帮助ToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.关于一级MSToolStripMenuItem = new ToolStripMenuItem();
			this.richTextBox1 = new RichTextBox();
			this.button8 = new Button();
			this.label1 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.label2 = new Label();
			this.button1 = new Button();
			this.button5 = new Button();
			this.button7 = new Button();
			this.button2 = new Button();
			this.button4 = new Button();
			this.button12 = new Button();
			this.button13 = new Button();
			this.button14 = new Button();
			this.button15 = new Button();
			this.button10 = new Button();
			this.button11 = new Button();
			this.button16 = new Button();
			this.button17 = new Button();
			this.button18 = new Button();
			this.button19 = new Button();
			this.LabBj1 = new Label();
			this.lb_startChoose = new Label();
			this.RightTowards = new Button();
			this.LeftTowards = new Button();
			this.buttonXyt2 = new Button();
			this.buttonSyt1 = new Button();
			this.buttonSyt2 = new Button();
			this.buttonXyt1 = new Button();
			this.checkBox1 = new CheckBox();
			this.button3 = new Button();
			this.button6 = new Button();
			this.button9 = new Button();
			this.label10 = new Label();
			this.button20 = new Label();
			this.menuStrip1.SuspendLayout();
			base.SuspendLayout();
			this.menuStrip1.Items.AddRange(new ToolStripItem[8]
			{
				this.答题ToolStripMenuItem,
				this.文字解析ToolStripMenuItem,
				this.在线视频ToolStripMenuItem,
				this.本地视频ToolStripMenuItem,
				this.DQTPFToolMenu,
				this.XTCSToolMenu,
				this.ToolStrMenLXBJ,
				this.帮助ToolStripMenuItem
			});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(800, 25);
			this.menuStrip1.TabIndex = 86;
			this.menuStrip1.Text = "menuStrip1";
			this.答题ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[6]
			{
				this.选择题ToolStripMenuItem,
				this.基本操作ToolStripMenuItem,
				this.字处理ToolStripMenuItem,
				this.电子表格ToolStripMenuItem,
				this.演示文稿ToolStripMenuItem,
				this.上网ToolStripMenuItem
			});
			this.答题ToolStripMenuItem.Name = "答题ToolStripMenuItem";
			this.答题ToolStripMenuItem.Size = new Size(59, 21);
			this.答题ToolStripMenuItem.Text = "答题(&T)";
			this.答题ToolStripMenuItem.Visible = false;
			this.答题ToolStripMenuItem.Click += new EventHandler(答题ToolStripMenuItem_Click);
			this.选择题ToolStripMenuItem.Name = "选择题ToolStripMenuItem";
			this.选择题ToolStripMenuItem.Size = new Size(124, 22);
			this.选择题ToolStripMenuItem.Text = "二级选择题";
			this.选择题ToolStripMenuItem.Click += new EventHandler(选择题ToolStripMenuItem_Click);
			this.基本操作ToolStripMenuItem.Name = "基本操作ToolStripMenuItem";
			this.基本操作ToolStripMenuItem.Size = new Size(124, 22);
			this.基本操作ToolStripMenuItem.Text = "二级基本操作";
			this.基本操作ToolStripMenuItem.Click += new EventHandler(基本操作ToolStripMenuItem_Click);
			this.字处理ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[4]
			{
				this.WORD1,
				this.WORD2,
				this.WORD3,
				this.WORD4
			});
			this.字处理ToolStripMenuItem.Name = "字处理ToolStripMenuItem";
			this.字处理ToolStripMenuItem.Size = new Size(124, 22);
			this.字处理ToolStripMenuItem.Text = "二级字处理";
			this.WORD1.Name = "WORD1";
			this.WORD1.Size = new Size(182, 22);
			this.WORD1.Text = "字处理一";
			this.WORD1.Visible = false;
			this.WORD1.Click += new EventHandler(WORD1_Click);
			this.WORD2.Name = "WORD2";
			this.WORD2.Size = new Size(182, 22);
			this.WORD2.Text = "字处理二";
			this.WORD2.Visible = false;
			this.WORD2.Click += new EventHandler(WORD2_Click);
			this.WORD3.Name = "WORD3";
			this.WORD3.Size = new Size(182, 22);
			this.WORD3.Text = "字处理三";
			this.WORD3.Visible = false;
			this.WORD3.Click += new EventHandler(WORD3_Click);
			this.WORD4.Name = "WORD4";
			this.WORD4.Size = new Size(182, 22);
			this.WORD4.Text = "字处理四";
			this.WORD4.Visible = false;
			this.WORD4.Click += new EventHandler(WORD4_Click);
			this.电子表格ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
			{
				this.EXCEL1,
				this.EXCEL2
			});
			this.电子表格ToolStripMenuItem.Name = "电子表格ToolStripMenuItem";
			this.电子表格ToolStripMenuItem.Size = new Size(124, 22);
			this.电子表格ToolStripMenuItem.Text = "二级电子表格";
			this.EXCEL1.Name = "EXCEL1";
			this.EXCEL1.Size = new Size(179, 22);
			this.EXCEL1.Text = "二级电子表格一";
			this.EXCEL1.Visible = false;
			this.EXCEL1.Click += new EventHandler(EXCEL1_Click);
			this.EXCEL2.Name = "EXCEL2";
			this.EXCEL2.Size = new Size(179, 22);
			this.EXCEL2.Text = "二级电子表格二";
			this.EXCEL2.Visible = false;
			this.EXCEL2.Click += new EventHandler(EXCEL2_Click);
			this.演示文稿ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[1]
			{
				this.PPT1
			});
			this.演示文稿ToolStripMenuItem.Name = "演示文稿ToolStripMenuItem";
			this.演示文稿ToolStripMenuItem.Size = new Size(124, 22);
			this.演示文稿ToolStripMenuItem.Text = "二级电子演示";
			this.PPT1.Name = "PPT1";
			this.PPT1.Size = new Size(164, 22);
			this.PPT1.Text = "二级演示文稿";
			this.PPT1.Visible = false;
			this.PPT1.Click += new EventHandler(PPT1_Click);
			this.上网ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
			{
				this.InternetExplorer,
				this.OutlookExpress
			});
			this.上网ToolStripMenuItem.Name = "上网ToolStripMenuItem";
			this.上网ToolStripMenuItem.Size = new Size(124, 22);
			this.上网ToolStripMenuItem.Text = "二级上网接收";
			this.InternetExplorer.Name = "InternetExplorer";
			this.InternetExplorer.Size = new Size(174, 22);
			this.InternetExplorer.Text = "二级浏览器操作";
			this.InternetExplorer.Visible = false;
			this.InternetExplorer.Click += new EventHandler(InternetExplorer_Click);
			this.OutlookExpress.Name = "OutlookExpress";
			this.OutlookExpress.Size = new Size(174, 22);
			this.OutlookExpress.Text = "二级邮件操作";
			this.OutlookExpress.Visible = false;
			this.OutlookExpress.Click += new EventHandler(OutlookExpress_Click);
			this.文字解析ToolStripMenuItem.Name = "文字解析ToolStripMenuItem";
			this.文字解析ToolStripMenuItem.Size = new Size(68, 21);
			this.文字解析ToolStripMenuItem.Text = "文字解析";
			this.文字解析ToolStripMenuItem.Click += new EventHandler(WZYSToStriMen_Click);
			this.在线视频ToolStripMenuItem.Name = "在线视频ToolStripMenuItem";
			this.在线视频ToolStripMenuItem.Size = new Size(68, 21);
			this.在线视频ToolStripMenuItem.Text = "在线视频";
			this.在线视频ToolStripMenuItem.Click += new EventHandler(在线视频ToolStripMenuItem_Click);
			this.本地视频ToolStripMenuItem.Name = "本地视频ToolStripMenuItem";
			this.本地视频ToolStripMenuItem.Size = new Size(12, 21);
			this.DQTPFToolMenu.Name = "DQTPFToolMenu";
			this.DQTPFToolMenu.Size = new Size(98, 21);
			this.DQTPFToolMenu.Text = "大千点评分";
			this.DQTPFToolMenu.Click += new EventHandler(DQTPFToolMenu_Click);
			this.XTCSToolMenu.Name = "XTCSToolMenu";
			this.XTCSToolMenu.Size = new Size(94, 21);
			this.XTCSToolMenu.Text = "系统初始化";
			this.XTCSToolMenu.Click += new EventHandler(XTCSToolMenu_Click);
			this.ToolStrMenLXBJ.DropDownItems.AddRange(new ToolStripItem[1]
			{
				this.toolStripMenuItem2
			});
			this.ToolStrMenLXBJ.Name = "ToolStrMenLXBJ";
			this.ToolStrMenLXBJ.Size = new Size(68, 21);
			this.ToolStrMenLXBJ.Text = "联系Q群";
			this.ToolStrMenLXBJ.Click += new EventHandler(ToolStrMenLXBJ_Click);
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new Size(57, 6);
			this.帮助ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[2]
			{
				this.toolStripMenuItem1,
				this.关于一级MSToolStripMenuItem
			});
			this.帮助ToolStripMenuItem.Name = "帮助ToolStripMenuItem";
			this.帮助ToolStripMenuItem.Size = new Size(61, 21);
			this.帮助ToolStripMenuItem.Text = "帮助(&?)";
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(113, 6);
			this.关于一级MSToolStripMenuItem.Name = "关于一级MSToolStripMenuItem";
			this.关于一级MSToolStripMenuItem.Size = new Size(116, 22);
			this.关于一级MSToolStripMenuItem.Text = "关于(&A)";
			this.关于一级MSToolStripMenuItem.Click += new EventHandler(关于一级MSToolStripMenuItem_Click);
			this.richTextBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.richTextBox1.BackColor = Color.White;
			this.richTextBox1.BorderStyle = BorderStyle.None;
			this.richTextBox1.DetectUrls = false;
			this.richTextBox1.Location = new Point(50, 120);
			this.richTextBox1.Margin = new Padding(6, 6, 3, 3);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.ShortcutsEnabled = false;
			this.richTextBox1.Size = new Size(744, 385);
			this.richTextBox1.TabIndex = 85;
			this.richTextBox1.Text = "";
			this.button8.FlatStyle = FlatStyle.Flat;
			this.button8.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button8.Image = GetPanelImage();
			this.button8.Location = new Point(312, 71);
			this.button8.Name = "button8";
			this.button8.Size = new Size(114, 38);
			this.button8.TabIndex = 60;
			this.button8.Text = "清空答案区";
			this.button8.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button8.UseVisualStyleBackColor = true;
			this.button8.Visible = false;
			this.button8.Click += new EventHandler(button8_Click);
			this.label1.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label1.BackColor = Color.Transparent;
			this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label1.Image = (Image)GetPicture4Resource();
			this.label1.Location = new Point(57, 522);
			this.label1.Name = "label1";
			this.label1.Size = new Size(38, 35);
			this.label1.TabIndex = 95;
			this.label1.Text = "label1";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			this.label3.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.label3.BackColor = Color.White;
			this.label3.Location = new Point(2, 112);
			this.label3.Name = "label3";
			this.label3.Size = new Size(794, 409);
			this.label3.TabIndex = 84;
			this.label4.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label4.BackColor = Color.Transparent;
			this.label4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label4.Image = (Image)GetPicture4Resource();
			this.label4.Location = new Point(103, 522);
			this.label4.Name = "label4";
			this.label4.Size = new Size(38, 35);
			this.label4.TabIndex = 96;
			this.label4.Text = "label4";
			this.label4.TextAlign = ContentAlignment.MiddleCenter;
			this.label5.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label5.BackColor = Color.Transparent;
			this.label5.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label5.Image = (Image)GetPicture4Resource();
			this.label5.Location = new Point(147, 522);
			this.label5.Name = "label5";
			this.label5.Size = new Size(38, 35);
			this.label5.TabIndex = 97;
			this.label5.Text = "label5";
			this.label5.TextAlign = ContentAlignment.MiddleCenter;
			this.label6.BackColor = Color.White;
			this.label6.Font = new Font("宋体", 14.25f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.label6.Location = new Point(6, 134);
			this.label6.Name = "label6";
			this.label6.Size = new Size(38, 35);
			this.label6.TabIndex = 80;
			this.label6.Text = "label6";
			this.label6.TextAlign = ContentAlignment.MiddleCenter;
			this.label6.Click += new EventHandler(label6_Click);
			this.label7.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label7.BackColor = Color.Transparent;
			this.label7.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label7.Image = (Image)GetPicture4Resource();
			this.label7.Location = new Point(13, 522);
			this.label7.Name = "label7";
			this.label7.Size = new Size(38, 35);
			this.label7.TabIndex = 81;
			this.label7.Text = "label6";
			this.label7.TextAlign = ContentAlignment.MiddleCenter;
			this.label8.Anchor = AnchorStyles.None;
			this.label8.BackColor = Color.Transparent;
			this.label8.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label8.ForeColor = SystemColors.MenuText;
			this.label8.Location = new Point(14, 556);
			this.label8.Margin = new Padding(0);
			this.label8.Name = "label8";
			this.label8.Size = new Size(34, 6);
			this.label8.TabIndex = 83;
			this.label8.TextAlign = ContentAlignment.MiddleCenter;
			this.label8.Visible = false;
			this.label9.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.label9.BackColor = Color.Transparent;
			this.label9.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.label9.Image = (Image)GetPicture4Resource();
			this.label9.Location = new Point(191, 522);
			this.label9.Name = "label9";
			this.label9.Size = new Size(38, 35);
			this.label9.TabIndex = 98;
			this.label9.Text = "label9";
			this.label9.TextAlign = ContentAlignment.MiddleCenter;
			this.label2.Location = new Point(10, 134);
			this.label2.Name = "label2";
			this.label2.Size = new Size(343, 371);
			this.label2.TabIndex = 87;
			this.label2.Text = "label2";
			this.button1.BackColor = Color.SteelBlue;
			this.button1.BackgroundImageLayout = ImageLayout.Stretch;
			this.button1.Cursor = Cursors.Hand;
			this.button1.FlatAppearance.BorderColor = SystemColors.Info;
			this.button1.FlatAppearance.BorderSize = 0;
			this.button1.FlatStyle = FlatStyle.Flat;
			this.button1.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button1.ForeColor = Color.White;
			this.button1.Image = GetOfficeLogo();
			this.button1.Location = new Point(1, 26);
			this.button1.Name = "button1";
			this.button1.Size = new Size(95, 38);
			this.button1.TabIndex = 8;
			this.button1.Text = "关闭";
			this.button1.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button1.UseVisualStyleBackColor = false;
			this.button1.Click += new EventHandler(button1_Click);
			this.button1.MouseDown += new MouseEventHandler(button1_MouseDown);
			this.button1.Paint += new PaintEventHandler(button1_Paint);
			this.button5.BackColor = Color.SteelBlue;
			this.button5.BackgroundImageLayout = ImageLayout.Stretch;
			this.button5.Cursor = Cursors.Hand;
			this.button5.FlatAppearance.BorderSize = 0;
			this.button5.FlatStyle = FlatStyle.Flat;
			this.button5.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button5.ForeColor = Color.White;
			this.button5.Image = GetExcelIcon();
			this.button5.Location = new Point(393, 26);
			this.button5.Name = "button5";
			this.button5.Size = new Size(95, 38);
			this.button5.TabIndex = 12;
			this.button5.Text = "帮助";
			this.button5.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button5.UseVisualStyleBackColor = false;
			this.button5.Click += new EventHandler(button5_Click);
			this.button5.MouseDown += new MouseEventHandler(button5_MouseDown);
			this.button5.Paint += new PaintEventHandler(button5_Paint);
			this.button7.BackColor = Color.SteelBlue;
			this.button7.BackgroundImageLayout = ImageLayout.Stretch;
			this.button7.Cursor = Cursors.Hand;
			this.button7.FlatAppearance.BorderSize = 0;
			this.button7.FlatStyle = FlatStyle.Flat;
			this.button7.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button7.ForeColor = Color.White;
			this.button7.Image = GetOfficeLogo();
			this.button7.Location = new Point(197, 26);
			this.button7.Margin = new Padding(0);
			this.button7.Name = "button7";
			this.button7.Size = new Size(95, 38);
			this.button7.TabIndex = 14;
			this.button7.Text = "参数";
			this.button7.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button7.UseVisualStyleBackColor = false;
			this.button7.Click += new EventHandler(button7_Click);
			this.button7.MouseDown += new MouseEventHandler(button7_MouseDown);
			this.button7.Paint += new PaintEventHandler(button7_Paint);
			this.button2.BackColor = Color.SteelBlue;
			this.button2.BackgroundImageLayout = ImageLayout.Stretch;
			this.button2.Cursor = Cursors.Hand;
			this.button2.FlatAppearance.BorderSize = 0;
			this.button2.FlatStyle = FlatStyle.Flat;
			this.button2.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button2.ForeColor = Color.White;
			this.button2.Image = GetOpenImage();
			this.button2.Location = new Point(99, 26);
			this.button2.Margin = new Padding(0);
			this.button2.Name = "button2";
			this.button2.RightToLeft = RightToLeft.No;
			this.button2.Size = new Size(95, 38);
			this.button2.TabIndex = 9;
			this.button2.Text = "打开";
			this.button2.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button2.UseVisualStyleBackColor = false;
			this.button2.Click += new EventHandler(button2_Click);
			this.button2.MouseDown += new MouseEventHandler(button2_MouseDown);
			this.button2.Paint += new PaintEventHandler(button2_Paint);
			this.button4.BackColor = Color.SteelBlue;
			this.button4.BackgroundImageLayout = ImageLayout.Stretch;
			this.button4.Cursor = Cursors.Hand;
			this.button4.FlatAppearance.BorderSize = 0;
			this.button4.FlatStyle = FlatStyle.Flat;
			this.button4.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button4.ForeColor = Color.White;
			this.button4.Image = GetWordIcon();
			this.button4.Location = new Point(295, 26);
			this.button4.Margin = new Padding(0);
			this.button4.Name = "button4";
			this.button4.Size = new Size(95, 38);
			this.button4.TabIndex = 11;
			this.button4.Text = "定位";
			this.button4.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button4.UseVisualStyleBackColor = false;
			this.button4.Click += new EventHandler(button4_Click);
			this.button4.MouseDown += new MouseEventHandler(button4_MouseDown);
			this.button4.Paint += new PaintEventHandler(button4_Paint);
			this.button12.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button12.AutoSize = true;
			this.button12.BackColor = Color.SteelBlue;
			this.button12.BackgroundImageLayout = ImageLayout.Stretch;
			this.button12.Cursor = Cursors.Hand;
			this.button12.FlatAppearance.BorderSize = 0;
			this.button12.FlatStyle = FlatStyle.Flat;
			this.button12.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button12.ForeColor = Color.White;
			this.button12.Image = GetTitleImage();
			this.button12.Location = new Point(625, 36);
			this.button12.Margin = new Padding(0);
			this.button12.Name = "button12";
			this.button12.Size = new Size(23, 22);
			this.button12.TabIndex = 102;
			this.button12.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button12.UseVisualStyleBackColor = false;
			this.button12.Visible = false;
			this.button12.Click += new EventHandler(button12_Click);
			this.button13.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button13.AutoSize = true;
			this.button13.BackColor = Color.SteelBlue;
			this.button13.BackgroundImageLayout = ImageLayout.Stretch;
			this.button13.Cursor = Cursors.Hand;
			this.button13.FlatAppearance.BorderSize = 0;
			this.button13.FlatStyle = FlatStyle.Flat;
			this.button13.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button13.ForeColor = Color.White;
			this.button13.Image = GetMinimizeImage();
			this.button13.Location = new Point(655, 36);
			this.button13.Margin = new Padding(0);
			this.button13.Name = "button13";
			this.button13.Size = new Size(23, 22);
			this.button13.TabIndex = 103;
			this.button13.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button13.UseVisualStyleBackColor = false;
			this.button13.Visible = false;
			this.button13.Click += new EventHandler(button13_Click);
			this.button14.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button14.AutoSize = true;
			this.button14.BackColor = Color.SteelBlue;
			this.button14.BackgroundImageLayout = ImageLayout.Stretch;
			this.button14.Cursor = Cursors.Hand;
			this.button14.FlatAppearance.BorderSize = 0;
			this.button14.FlatStyle = FlatStyle.Flat;
			this.button14.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button14.ForeColor = Color.White;
			this.button14.Image = GetMaximizeImage();
			this.button14.Location = new Point(683, 36);
			this.button14.Margin = new Padding(0);
			this.button14.Name = "button14";
			this.button14.Size = new Size(23, 22);
			this.button14.TabIndex = 104;
			this.button14.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button14.UseVisualStyleBackColor = false;
			this.button14.Click += new EventHandler(button14_Click);
			this.button15.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.button15.AutoSize = true;
			this.button15.BackColor = Color.SteelBlue;
			this.button15.BackgroundImageLayout = ImageLayout.Stretch;
			this.button15.Cursor = Cursors.Hand;
			this.button15.FlatAppearance.BorderSize = 0;
			this.button15.FlatStyle = FlatStyle.Flat;
			this.button15.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button15.ForeColor = Color.White;
			this.button15.Image = GetCloseImage();
			this.button15.Location = new Point(710, 36);
			this.button15.Margin = new Padding(0);
			this.button15.Name = "button15";
			this.button15.Size = new Size(23, 22);
			this.button15.TabIndex = 105;
			this.button15.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button15.UseVisualStyleBackColor = false;
			this.button15.Visible = false;
			this.button15.Click += new EventHandler(button15_Click);
			this.button10.FlatStyle = FlatStyle.Flat;
			this.button10.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button10.Image = GetSideImage();
			this.button10.Location = new Point(212, 71);
			this.button10.Name = "button10";
			this.button10.Size = new Size(101, 38);
			this.button10.TabIndex = 91;
			this.button10.Text = "截图";
			this.button10.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button10.UseVisualStyleBackColor = true;
			this.button10.Visible = false;
			this.button10.Click += new EventHandler(button10_Click);
			this.button11.FlatStyle = FlatStyle.Flat;
			this.button11.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button11.Image = GetMenuImage();
			this.button11.Location = new Point(425, 71);
			this.button11.Name = "button11";
			this.button11.Size = new Size(131, 38);
			this.button11.TabIndex = 92;
			this.button11.Text = "批量点评";
			this.button11.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button11.UseVisualStyleBackColor = true;
			this.button11.Visible = false;
			this.button11.Click += new EventHandler(button11_Click);
			this.button16.FlatStyle = FlatStyle.Flat;
			this.button16.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button16.Location = new Point(212, 108);
			this.button16.Name = "button16";
			this.button16.Size = new Size(140, 38);
			this.button16.TabIndex = 106;
			this.button16.Text = "申请点评";
			this.button16.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button16.UseVisualStyleBackColor = true;
			this.button16.Visible = false;
			this.button16.Click += new EventHandler(button16_Click);
			this.button17.FlatStyle = FlatStyle.Flat;
			this.button17.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button17.Location = new Point(212, 145);
			this.button17.Name = "button17";
			this.button17.Size = new Size(140, 38);
			this.button17.TabIndex = 107;
			this.button17.Text = "开启传送";
			this.button17.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button17.UseVisualStyleBackColor = true;
			this.button17.Visible = false;
			this.button17.Click += new EventHandler(button17_Click);
			this.button18.FlatStyle = FlatStyle.Flat;
			this.button18.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button18.Location = new Point(212, 182);
			this.button18.Name = "button18";
			this.button18.Size = new Size(140, 38);
			this.button18.TabIndex = 108;
			this.button18.Text = "开启批量";
			this.button18.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button18.UseVisualStyleBackColor = true;
			this.button18.Visible = false;
			this.button18.Click += new EventHandler(button18_Click);
			this.button19.FlatStyle = FlatStyle.Flat;
			this.button19.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button19.Location = new Point(555, 71);
			this.button19.Name = "button19";
			this.button19.Size = new Size(78, 38);
			this.button19.TabIndex = 109;
			this.button19.Text = "OCR";
			this.button19.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button19.UseVisualStyleBackColor = true;
			this.button19.Visible = false;
			this.button19.Click += new EventHandler(button19_Click);
			this.LabBj1.Anchor = AnchorStyles.None;
			this.LabBj1.BackColor = Color.White;
			this.LabBj1.Font = new Font("宋体", 10.5f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.LabBj1.ForeColor = SystemColors.MenuText;
			this.LabBj1.Location = new Point(6, 175);
			this.LabBj1.Margin = new Padding(0);
			this.LabBj1.Name = "LabBj1";
			this.LabBj1.Size = new Size(34, 6);
			this.LabBj1.TabIndex = 82;
			this.LabBj1.TextAlign = ContentAlignment.MiddleCenter;
			this.LabBj1.Visible = false;
			this.lb_startChoose.BackColor = Color.DeepSkyBlue;
			this.lb_startChoose.Font = new Font("宋体", 18f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.lb_startChoose.ForeColor = Color.White;
			this.lb_startChoose.Location = new Point(212, 231);
			this.lb_startChoose.Name = "lb_startChoose";
			this.lb_startChoose.Size = new Size(121, 43);
			this.lb_startChoose.TabIndex = 88;
			this.lb_startChoose.Text = "截图选区";
			this.lb_startChoose.TextAlign = ContentAlignment.MiddleCenter;
			this.lb_startChoose.BorderStyle = BorderStyle.FixedSingle;
			this.lb_startChoose.Click += new EventHandler(lb_startChoose_Click);
			this.lb_startChoose.MouseEnter += new EventHandler(lb_startChoose_MouseEnter);
			this.lb_startChoose.MouseLeave += new EventHandler(lb_startChoose_MouseLeave);
			this.RightTowards.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.RightTowards.BackColor = Color.SteelBlue;
			this.RightTowards.BackgroundImageLayout = ImageLayout.Stretch;
			this.RightTowards.Cursor = Cursors.Hand;
			this.RightTowards.FlatAppearance.BorderSize = 0;
			this.RightTowards.FlatStyle = FlatStyle.Flat;
			this.RightTowards.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.RightTowards.ForeColor = Color.White;
			this.RightTowards.Image = GetRightArrowImage();
			this.RightTowards.Location = new Point(769, 36);
			this.RightTowards.Margin = new Padding(0);
			this.RightTowards.Name = "RightTowards";
			this.RightTowards.Size = new Size(23, 22);
			this.RightTowards.TabIndex = 112;
			this.RightTowards.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.RightTowards.UseVisualStyleBackColor = false;
			this.RightTowards.Click += new EventHandler(RightTowards_Click);
			this.LeftTowards.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			this.LeftTowards.BackColor = Color.SteelBlue;
			this.LeftTowards.BackgroundImageLayout = ImageLayout.Stretch;
			this.LeftTowards.Cursor = Cursors.Hand;
			this.LeftTowards.FlatAppearance.BorderSize = 0;
			this.LeftTowards.FlatStyle = FlatStyle.Flat;
			this.LeftTowards.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.LeftTowards.ForeColor = Color.White;
			this.LeftTowards.Image = GetLeftArrowImage();
			this.LeftTowards.Location = new Point(740, 36);
			this.LeftTowards.Margin = new Padding(0);
			this.LeftTowards.Name = "LeftTowards";
			this.LeftTowards.Size = new Size(23, 22);
			this.LeftTowards.TabIndex = 113;
			this.LeftTowards.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.LeftTowards.UseVisualStyleBackColor = false;
			this.LeftTowards.Click += new EventHandler(LeftTowards_Click);
			this.buttonXyt2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonXyt2.FlatStyle = FlatStyle.Flat;
			this.buttonXyt2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.buttonXyt2.Image = GetHeaderImage();
			this.buttonXyt2.Location = new Point(683, 523);
			this.buttonXyt2.Name = "buttonXyt2";
			this.buttonXyt2.Size = new Size(113, 38);
			this.buttonXyt2.TabIndex = 94;
			this.buttonXyt2.Text = "下一题";
			this.buttonXyt2.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.buttonXyt2.UseVisualStyleBackColor = true;
			this.buttonXyt2.Click += new EventHandler(buttonXyt2_Click);
			this.buttonSyt1.FlatStyle = FlatStyle.Flat;
			this.buttonSyt1.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.buttonSyt1.Image = GetFooterImage();
			this.buttonSyt1.Location = new Point(1, 71);
			this.buttonSyt1.Name = "buttonSyt1";
			this.buttonSyt1.Size = new Size(100, 38);
			this.buttonSyt1.TabIndex = 89;
			this.buttonSyt1.Text = "上一题";
			this.buttonSyt1.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.buttonSyt1.UseVisualStyleBackColor = true;
			this.buttonSyt1.Visible = false;
			this.buttonSyt1.Click += new EventHandler(buttonSyt1_Click);
			this.buttonSyt2.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.buttonSyt2.FlatStyle = FlatStyle.Flat;
			this.buttonSyt2.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.buttonSyt2.Image = GetFooterImage();
			this.buttonSyt2.Location = new Point(584, 523);
			this.buttonSyt2.Name = "buttonSyt2";
			this.buttonSyt2.Size = new Size(100, 38);
			this.buttonSyt2.TabIndex = 93;
			this.buttonSyt2.Text = "上一题";
			this.buttonSyt2.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.buttonSyt2.UseVisualStyleBackColor = true;
			this.buttonSyt2.Click += new EventHandler(buttonSyt2_Click);
			this.buttonXyt1.FlatStyle = FlatStyle.Flat;
			this.buttonXyt1.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.buttonXyt1.Image = GetHeaderImage();
			this.buttonXyt1.Location = new Point(100, 71);
			this.buttonXyt1.Name = "buttonXyt1";
			this.buttonXyt1.Size = new Size(113, 38);
			this.buttonXyt1.TabIndex = 90;
			this.buttonXyt1.Text = "下一题";
			this.buttonXyt1.TextImageRelation = TextImageRelation.TextBeforeImage;
			this.buttonXyt1.UseVisualStyleBackColor = true;
			this.buttonXyt1.Visible = false;
			this.buttonXyt1.Click += new EventHandler(buttonXyt1_Click);
			this.checkBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.checkBox1.AutoSize = true;
			this.checkBox1.BackColor = Color.Transparent;
			this.checkBox1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.checkBox1.ForeColor = Color.Black;
			this.checkBox1.Location = new Point(686, 80);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new Size(106, 20);
			this.checkBox1.TabIndex = 61;
			this.checkBox1.Text = "自动点评";
			this.checkBox1.UseVisualStyleBackColor = false;
			this.checkBox1.CheckedChanged += new EventHandler(checkBox1_CheckedChanged);
			this.button3.FlatStyle = FlatStyle.Flat;
			this.button3.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button3.Location = new Point(212, 219);
			this.button3.Name = "button3";
			this.button3.Size = new Size(140, 38);
			this.button3.TabIndex = 100;
			this.button3.Text = "截图OCR";
			this.button3.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button3.UseVisualStyleBackColor = true;
			this.button3.Visible = false;
			this.button3.Click += new EventHandler(button3_Click);
			this.button6.BackColor = Color.SteelBlue;
			this.button6.BackgroundImageLayout = ImageLayout.Stretch;
			this.button6.Cursor = Cursors.Hand;
			this.button6.FlatAppearance.BorderSize = 0;
			this.button6.FlatStyle = FlatStyle.Flat;
			this.button6.Font = new Font("宋体", 9f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button6.ForeColor = Color.White;
			this.button6.Image = GetOcrImage();
			this.button6.Location = new Point(491, 26);
			this.button6.Name = "button6";
			this.button6.Size = new Size(95, 38);
			this.button6.TabIndex = 13;
			this.button6.Text = "OCR";
			this.button6.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button6.UseVisualStyleBackColor = false;
			this.button6.Click += new EventHandler(button6_Click);
			this.button6.MouseDown += new MouseEventHandler(button6_MouseDown);
			this.button6.Paint += new PaintEventHandler(button6_Paint);
			this.button9.FlatStyle = FlatStyle.Flat;
			this.button9.Font = new Font("宋体", 10.5f, FontStyle.Bold, GraphicsUnit.Point, 134);
			this.button9.Location = new Point(212, 256);
			this.button9.Name = "button9";
			this.button9.Size = new Size(140, 38);
			this.button9.TabIndex = 101;
			this.button9.Text = "截图识别";
			this.button9.TextImageRelation = TextImageRelation.ImageBeforeText;
			this.button9.UseVisualStyleBackColor = true;
			this.button9.Visible = false;
			this.button9.Click += new EventHandler(button9_Click);
			this.label10.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.label10.BackColor = Color.SteelBlue;
			this.label10.Location = new Point(0, 25);
			this.label10.Name = "label10";
			this.label10.Size = new Size(800, 45);
			this.label10.TabIndex = 99;
			this.label10.MouseDown += new MouseEventHandler(label10_MouseDown);
			this.button20.BackColor = Color.SteelBlue;
			this.button20.Font = new Font("新宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 134);
			this.button20.Location = new Point(589, 26);
			this.button20.Name = "button20";
			this.button20.Size = new Size(71, 38);
			this.button20.TabIndex = 114;
			this.button20.TextAlign = ContentAlignment.MiddleCenter;
			this.button20.MouseDown += new MouseEventHandler(FrmPelteTiaSBKS_MouseDown);
			this.button20.MouseMove += new MouseEventHandler(FrmPelteTiaSBKS_MouseMove);
			this.button20.MouseUp += new MouseEventHandler(FrmPelteTiaSBKS_MouseUp);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.BackColor = SystemColors.Control;
			this.BackgroundImageLayout = ImageLayout.Stretch;
			base.ClientSize = new Size(800, 562);
			this.Controls.Add(this.button6);
			this.Controls.Add(this.button5);
			this.Controls.Add(this.button4);
			this.Controls.Add(this.button7);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button12);
			this.Controls.Add(this.button14);
			this.Controls.Add(this.RightTowards);
			this.Controls.Add(this.LeftTowards);
			this.Controls.Add(this.button19);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.buttonXyt2);
			this.Controls.Add(this.buttonSyt2);
			this.Controls.Add(this.button18);
			this.Controls.Add(this.button17);
			this.Controls.Add(this.button16);
			this.Controls.Add(this.button9);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.button10);
			this.Controls.Add(this.buttonXyt1);
			this.Controls.Add(this.buttonSyt1);
			this.Controls.Add(this.button8);
			this.Controls.Add(this.button11);
			this.Controls.Add(this.button15);
			this.Controls.Add(this.button13);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lb_startChoose);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.LabBj1);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.checkBox1);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button20);
			this.Controls.Add(this.label10);
			this.DoubleBuffered = true;
			base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.Name = "MainForm";
			base.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "CCS4.0答题系统";
			base.FormClosing += new FormClosingEventHandler(FrmPelteTiaSBKS_FormClosing);
			base.Load += new EventHandler(FrmPelteTiaSBKS_Load);
			base.ResizeEnd += new EventHandler(FrmPelteTiaSBKS_ResizeEnd);
			base.SizeChanged += new EventHandler(FrmPelteTiaSBKS_SizeChanged);
			base.KeyDown += new KeyEventHandler(FrmPelteTiaSBKS_KeyDown);
			base.MouseDown += new MouseEventHandler(FrmPelteTiaSBKS_MouseDown);
			base.MouseMove += new MouseEventHandler(FrmPelteTiaSBKS_MouseMove);
			base.MouseUp += new MouseEventHandler(FrmPelteTiaSBKS_MouseUp);
			base.Resize += new EventHandler(FrmPelteTiaSBKS_Resize);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private MenuStrip menuStrip1;

		private ToolStripMenuItem 答题ToolStripMenuItem;

		private ToolStripMenuItem 选择题ToolStripMenuItem;

		private ToolStripMenuItem 基本操作ToolStripMenuItem;

		private ToolStripMenuItem 字处理ToolStripMenuItem;

		private ToolStripMenuItem 上网ToolStripMenuItem;

		private ToolStripMenuItem 电子表格ToolStripMenuItem;

		private ToolStripMenuItem 演示文稿ToolStripMenuItem;

		private ToolStripMenuItem WORD1;

		private ToolStripMenuItem WORD2;

		private ToolStripMenuItem WORD3;

		private ToolStripMenuItem WORD4;

		private ToolStripMenuItem EXCEL1;

		private ToolStripMenuItem PPT1;

		private ToolStripMenuItem InternetExplorer;

		private ToolStripMenuItem OutlookExpress;

		private ToolStripMenuItem EXCEL2;

		internal RichTextBox richTextBox1;

		private Button button1;

		private Button button7;

		private Button button4;

		private Button button5;

		private Button button2;

		private Label label2;

		private Label label9;

		private Label label8;

		private Label label7;

		private Label label6;

		private Label label5;

		private Label label4;

		private Label label3;

		private Label label1;

		private Button button12;

		private Button button13;

		private Button button14;

		private Button button15;

		private Button button10;

		private Button button11;

		private Button button16;

		private Button button17;

		private Button button18;

		private Button button8;

		private Button button19;

		private ToolStripMenuItem 帮助ToolStripMenuItem;

		private ToolStripMenuItem 文字解析ToolStripMenuItem;

		private ToolStripMenuItem 在线视频ToolStripMenuItem;

		private ToolStripMenuItem 本地视频ToolStripMenuItem;

		private ToolStripMenuItem DQTPFToolMenu;

		private ToolStripMenuItem XTCSToolMenu;

		private ToolStripMenuItem ToolStrMenLXBJ;

		private Label LabBj1;

		private Label lb_startChoose;

		private Button RightTowards;

		private Button LeftTowards;

		private CheckBox checkBox1;

		private ToolStripMenuItem 关于一级MSToolStripMenuItem;

		private Button buttonXyt1;

		private Button buttonSyt2;

		private Button buttonSyt1;

		private Button buttonXyt2;

		private Button button6;

		private Button button3;

		private Button button9;

		private Label button20;

		private Label label10;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripSeparator toolStripMenuItem2;
	}
}
