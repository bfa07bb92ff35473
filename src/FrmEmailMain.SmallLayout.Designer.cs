namespace GalneRa
{
    partial class FrmEmailMain
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEmailMain));
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node", 8, 8);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ToolStripMenuItemCreate = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemSend = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemReciver = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.处理采点通知ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOption = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemBook = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemOption1 = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemQuit = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.ToolStripButtonCreate = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonSend = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonReciver = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButnDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonAddress = new System.Windows.Forms.ToolStripButton();
            this.ToolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.Listview1 = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.menuStrip1.SuspendLayout();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.Filter = "图片文件(*.emp)|*.emp";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "1.emp");
            this.imageList1.Images.SetKeyName(1, "12.emp");
            this.imageList1.Images.SetKeyName(2, "123.emp");
            this.imageList1.Images.SetKeyName(3, "9.emp");
            this.imageList1.Images.SetKeyName(4, "outbox.emp");
            this.imageList1.Images.SetKeyName(5, "5.emp");
            this.imageList1.Images.SetKeyName(6, "8.emp");
            this.imageList1.Images.SetKeyName(7, "10.emp");
            this.imageList1.Images.SetKeyName(8, "9.emp");
            this.imageList1.Images.SetKeyName(9, "Read.emp");
            this.imageList1.Images.SetKeyName(10, "mail.emp");
            this.imageList1.Images.SetKeyName(11, "write.emp");
            this.imageList1.Images.SetKeyName(12, "问题邮件.emp");
            this.imageList1.Images.SetKeyName(13, "点名.emp");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemCreate,
            this.ToolStripMenuItemSend,
            this.ToolStripMenuItemReciver,
            this.ToolStripMenuItemDelete,
            this.处理采点通知ToolStripMenuItem,
            this.ToolStripMenuItemOption,
            this.ToolStripMenuItemTools,
            this.ToolStripMenuItemWindows,
            this.ToolStripMenuItemHelp});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(764, 24);
            this.menuStrip1.TabIndex = 1;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ToolStripMenuItemCreate
            // 
            this.ToolStripMenuItemCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripMenuItemCreate.Image = global::GalneRa.Properties.Resources.CreaEmail;
            this.ToolStripMenuItemCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolStripMenuItemCreate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripMenuItemCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripMenuItemCreate.Name = "ToolStripMenuItemCreate";
            this.ToolStripMenuItemCreate.Size = new System.Drawing.Size(69, 20);
            this.ToolStripMenuItemCreate.Text = "创建(&C)";
            this.ToolStripMenuItemCreate.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ToolStripMenuItemCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolStripMenuItemCreate.ToolTipText = "创建新邮件";
            // 
            // ToolStripMenuItemSend
            // 
            this.ToolStripMenuItemSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripMenuItemSend.Image = global::GalneRa.Properties.Resources.EmailDaFu;
            this.ToolStripMenuItemSend.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolStripMenuItemSend.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripMenuItemSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripMenuItemSend.Name = "ToolStripMenuItemSend";
            this.ToolStripMenuItemSend.Size = new System.Drawing.Size(69, 20);
            this.ToolStripMenuItemSend.Text = "回复(&R)";
            this.ToolStripMenuItemSend.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ToolStripMenuItemSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolStripMenuItemSend.ToolTipText = "回复";
            // 
            // ToolStripMenuItemReciver
            // 
            this.ToolStripMenuItemReciver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripMenuItemReciver.Image = global::GalneRa.Properties.Resources.EmailQBDF;
            this.ToolStripMenuItemReciver.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolStripMenuItemReciver.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripMenuItemReciver.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripMenuItemReciver.Name = "ToolStripMenuItemReciver";
            this.ToolStripMenuItemReciver.Size = new System.Drawing.Size(65, 20);
            this.ToolStripMenuItemReciver.Text = "接收(&S)";
            this.ToolStripMenuItemReciver.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ToolStripMenuItemReciver.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolStripMenuItemReciver.ToolTipText = "接收";
            // 
            // ToolStripMenuItemDelete
            // 
            this.ToolStripMenuItemDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripMenuItemDelete.Image = global::GalneRa.Properties.Resources.EmailZhuanFa;
            this.ToolStripMenuItemDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ToolStripMenuItemDelete.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.ToolStripMenuItemDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripMenuItemDelete.Name = "ToolStripMenuItemDelete";
            this.ToolStripMenuItemDelete.Size = new System.Drawing.Size(69, 20);
            this.ToolStripMenuItemDelete.Text = "转发(&D)";
            this.ToolStripMenuItemDelete.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.ToolStripMenuItemDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ToolStripMenuItemDelete.ToolTipText = "转发";
            // 
            // 处理采点通知ToolStripMenuItem
            // 
            this.处理采点通知ToolStripMenuItem.AutoSize = false;
            this.处理采点通知ToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.处理采点通知ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("处理采点通知ToolStripMenuItem.Image")));
            this.处理采点通知ToolStripMenuItem.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.处理采点通知ToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.处理采点通知ToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.处理采点通知ToolStripMenuItem.Name = "处理采点通知ToolStripMenuItem";
            this.处理采点通知ToolStripMenuItem.Size = new System.Drawing.Size(150, 20);
            this.处理采点通知ToolStripMenuItem.Text = "处理冲突比较结果";
            this.处理采点通知ToolStripMenuItem.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.处理采点通知ToolStripMenuItem.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.处理采点通知ToolStripMenuItem.ToolTipText = "处理冲突比较结果";
            // 
            // ToolStripMenuItemOption
            // 
            this.ToolStripMenuItemOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemBook,
            this.ToolStripMenuItemOption1,
            this.ToolStripMenuItemQuit});
            this.ToolStripMenuItemOption.DropDownItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.DropDownMenuItemClicked);
            this.ToolStripMenuItemOption.Name = "ToolStripMenuItemOption";
            this.ToolStripMenuItemOption.Size = new System.Drawing.Size(45, 20);
            this.ToolStripMenuItemOption.Text = "视图";
            // 
            // ToolStripMenuItemBook
            // 
            this.ToolStripMenuItemBook.Name = "ToolStripMenuItemBook";
            this.ToolStripMenuItemBook.Size = new System.Drawing.Size(111, 22);
            this.ToolStripMenuItemBook.Text = "通讯录";
            // 
            // ToolStripMenuItemOption1
            // 
            this.ToolStripMenuItemOption1.Name = "ToolStripMenuItemOption1";
            this.ToolStripMenuItemOption1.Size = new System.Drawing.Size(111, 22);
            this.ToolStripMenuItemOption1.Text = "设置";
            // 
            // ToolStripMenuItemQuit
            // 
            this.ToolStripMenuItemQuit.Name = "ToolStripMenuItemQuit";
            this.ToolStripMenuItemQuit.Size = new System.Drawing.Size(111, 22);
            this.ToolStripMenuItemQuit.Text = "退出";
            // 
            // ToolStripMenuItemTools
            // 
            this.ToolStripMenuItemTools.Name = "ToolStripMenuItemTools";
            this.ToolStripMenuItemTools.Size = new System.Drawing.Size(45, 20);
            this.ToolStripMenuItemTools.Text = "工具";
            // 
            // ToolStripMenuItemWindows
            // 
            this.ToolStripMenuItemWindows.Name = "ToolStripMenuItemWindows";
            this.ToolStripMenuItemWindows.Size = new System.Drawing.Size(45, 20);
            this.ToolStripMenuItemWindows.Text = "窗口";
            // 
            // ToolStripMenuItemHelp
            // 
            this.ToolStripMenuItemHelp.Name = "ToolStripMenuItemHelp";
            this.ToolStripMenuItemHelp.Size = new System.Drawing.Size(65, 20);
            this.ToolStripMenuItemHelp.Text = "帮助(&H)";
            // 
            // toolStrip
            // 
            this.toolStrip.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.toolStrip.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Tile;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.ImageScalingSize = new System.Drawing.Size(30, 30);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripButtonCreate,
            this.ToolStripButtonSend,
            this.ToolStripButtonReciver,
            this.ToolStripButnDelete,
            this.toolStripButton1,
            this.toolStripButton2,
            this.ToolStripButtonAddress,
            this.ToolStripButtonDelete});
            this.toolStrip.Location = new System.Drawing.Point(0, 24);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(764, 71);
            this.toolStrip.TabIndex = 2;
            this.toolStrip.Text = "toolStrip1";
            // 
            // ToolStripButtonCreate
            // 
            this.ToolStripButtonCreate.AutoToolTip = false;
            this.ToolStripButtonCreate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripButtonCreate.Image = global::GalneRa.Properties.Resources.EmailAdess;
            this.ToolStripButtonCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonCreate.Name = "ToolStripButtonCreate";
            this.ToolStripButtonCreate.Size = new System.Drawing.Size(55, 68);
            this.ToolStripButtonCreate.Text = "创建";
            this.ToolStripButtonCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButtonCreate.Click += new System.EventHandler(this.ToolStripMenuItemCreate_Click);
            // 
            // ToolStripButtonSend
            // 
            this.ToolStripButtonSend.AutoToolTip = false;
            this.ToolStripButtonSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripButtonSend.Image = global::GalneRa.Properties.Resources.EmailSend;
            this.ToolStripButtonSend.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonSend.Name = "ToolStripButtonSend";
            this.ToolStripButtonSend.Size = new System.Drawing.Size(55, 68);
            this.ToolStripButtonSend.Text = "回复";
            this.ToolStripButtonSend.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonReciver
            // 
            this.ToolStripButtonReciver.AutoToolTip = false;
            this.ToolStripButtonReciver.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripButtonReciver.Image = global::GalneRa.Properties.Resources.EmailDelect1;
            this.ToolStripButtonReciver.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonReciver.Name = "ToolStripButtonReciver";
            this.ToolStripButtonReciver.Size = new System.Drawing.Size(55, 68);
            this.ToolStripButtonReciver.Text = "删除";
            this.ToolStripButtonReciver.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButnDelete
            // 
            this.ToolStripButnDelete.AccessibleRole = System.Windows.Forms.AccessibleRole.Dial;
            this.ToolStripButnDelete.AutoToolTip = false;
            this.ToolStripButnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripButnDelete.Image = global::GalneRa.Properties.Resources.EmailFind;
            this.ToolStripButnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButnDelete.Name = "ToolStripButnDelete";
            this.ToolStripButnDelete.Size = new System.Drawing.Size(55, 68);
            this.ToolStripButnDelete.Text = "查找";
            this.ToolStripButnDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoToolTip = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton1.Image = global::GalneRa.Properties.Resources.EmailPrint;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(55, 68);
            this.toolStripButton1.Text = "查找邮件";
            this.toolStripButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.AutoToolTip = false;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.toolStripButton2.Image = global::GalneRa.Properties.Resources.新建附件邮件图标;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(110, 68);
            this.toolStripButton2.Text = "发送或者接收";
            this.toolStripButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonAddress
            // 
            this.ToolStripButtonAddress.AutoToolTip = false;
            this.ToolStripButtonAddress.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripButtonAddress.Image = global::GalneRa.Properties.Resources.收件箱1;
            this.ToolStripButtonAddress.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonAddress.Name = "ToolStripButtonAddress";
            this.ToolStripButtonAddress.Size = new System.Drawing.Size(55, 68);
            this.ToolStripButtonAddress.Text = "通讯录";
            this.ToolStripButtonAddress.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // ToolStripButtonDelete
            // 
            this.ToolStripButtonDelete.AutoToolTip = false;
            this.ToolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText;
            this.ToolStripButtonDelete.Image = global::GalneRa.Properties.Resources.NewEmailAttachment图标;
            this.ToolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.ToolStripButtonDelete.Name = "ToolStripButtonDelete";
            this.ToolStripButtonDelete.Size = new System.Drawing.Size(55, 68);
            this.ToolStripButtonDelete.Text = "附件";
            this.ToolStripButtonDelete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.ToolStripButtonDelete.Click += new System.EventHandler(this.ToolStripButtonDelete_Click);
            // 
            // treeView1
            // 
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Left;
            this.treeView1.ImageIndex = 8;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.ImeMode = System.Windows.Forms.ImeMode.HangulFull;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageIndex = 8;
            treeNode1.Name = "节点0";
            treeNode1.SelectedImageIndex = 8;
            treeNode1.Text = "Node";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.SelectedImageIndex = 8;
            this.treeView1.Size = new System.Drawing.Size(200, 458);
            this.treeView1.TabIndex = 4;
            // 
            // Listview1
            // 
            this.Listview1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1});
            this.Listview1.Cursor = System.Windows.Forms.Cursors.Default;
            this.Listview1.FullRowSelect = true;
            this.Listview1.HideSelection = false;
            this.Listview1.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1});
            this.Listview1.Location = new System.Drawing.Point(198, 95);
            this.Listview1.Name = "Listview1";
            this.Listview1.Size = new System.Drawing.Size(553, 355);
            this.Listview1.TabIndex = 5;
            this.Listview1.UseCompatibleStateImageBehavior = false;
            this.Listview1.View = System.Windows.Forms.View.List;
            this.Listview1.SelectedIndexChanged += new System.EventHandler(this.Listview1_SelectedIndexChanged);
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "邮件标头";
            this.columnHeader2.Width = 321;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "领导你好";
            // 
            // FrmEmailMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.ClientSize = new System.Drawing.Size(764, 458);
            this.Controls.Add(this.Listview1);
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEmailMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.FrmEmailMain_Activated);
            this.Load += new System.EventHandler(this.FrmEmailMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmEmailMain_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.ListView Listview1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton ToolStripButtonCreate;
        private System.Windows.Forms.ToolStripButton ToolStripButtonSend;
        private System.Windows.Forms.ToolStripButton ToolStripButtonReciver;
        private System.Windows.Forms.ToolStripButton ToolStripButnDelete;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton ToolStripButtonAddress;
        private System.Windows.Forms.ToolStripButton ToolStripButtonDelete;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCreate;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemSend;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReciver;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemDelete;
        private System.Windows.Forms.ToolStripMenuItem 处理采点通知ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOption;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemBook;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemOption1;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemQuit;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemTools;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemWindows;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemHelp;
    }
}
