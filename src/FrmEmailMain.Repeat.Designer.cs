using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmEmailMain : Form
    {
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(global::GalneRa.FrmEmailMain));
            this.label2 = new global::System.Windows.Forms.Label();
            this.panel2 = new global::System.Windows.Forms.Panel();
            this.richTextBox1 = new global::System.Windows.Forms.RichTextBox();
            this.label61 = new global::System.Windows.Forms.Label();
            this.pictureBox36 = new global::System.Windows.Forms.PictureBox();
            this.label7 = new global::System.Windows.Forms.Label();
            this.treeView1 = new global::System.Windows.Forms.TreeView();
            this.linkLabel2 = new global::System.Windows.Forms.LinkLabel();
            this.menuStrip1 = new global::System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.邮件MToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.新闻邮件NToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.文件夹FCtrkShiftEToolStripMenuItem = new global::System.Windows.Forms.ToolStripSeparator();
            this.文件夹FCtrkShiftEToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new global::System.Windows.Forms.ToolStripSeparator();
            this.联系人CToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.另存为AToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.另存为信纸TToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.保存附件VToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new global::System.Windows.Forms.ToolStripSeparator();
            this.文件夹FToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.文件夹ToolStripMenuItem2 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new global::System.Windows.Forms.ToolStripSeparator();
            this.导入IToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.导入ToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.导出EToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new global::System.Windows.Forms.ToolStripSeparator();
            this.打印PCtrlPToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.切换标识SToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.编码DToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.标识DToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.标识ToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new global::System.Windows.Forms.ToolStripSeparator();
            this.属性RAltEToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new global::System.Windows.Forms.ToolStripSeparator();
            this.脱机工作WToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.退出并注销标识LToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.退出XToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.编辑EToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.复制CCtrlCToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.全选ACtrlAToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new global::System.Windows.Forms.ToolStripSeparator();
            this.查找FToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new global::System.Windows.Forms.ToolStripSeparator();
            this.移动到文件夹MToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.复制到文件夹PToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new global::System.Windows.Forms.ToolStripSeparator();
            this.删除DCtrlDToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.清空已删除邮件文件夹IToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new global::System.Windows.Forms.ToolStripSeparator();
            this.标记为已读KCtrlQToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.标记为未读NToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.将对话框标记为已读TCtrlTToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.全部标记为已读ECtrlShiftAToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.查看VToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.当前视图VToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.排序方式BToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.列CToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.布局LToolStripMenuItem = new global::System.Windows.Forms.ToolStripSeparator();
            this.布局LToolStripMenuItem1 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new global::System.Windows.Forms.ToolStripSeparator();
            this.文本大小EToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new global::System.Windows.Forms.ToolStripSeparator();
            this.上一封邮件PCtrlSToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.下一个NToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.转到文件GCtrlTToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new global::System.Windows.Forms.ToolStripSeparator();
            this.展开XToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.折叠AToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new global::System.Windows.Forms.ToolStripSeparator();
            this.停止OToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.刷新RToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.工具TToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.发送和接收SToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.发送和接收全部邮件AToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.接收全部邮件RToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.发送全部邮件SToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new global::System.Windows.Forms.ToolStripSeparator();
            this.全部同步ZToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new global::System.Windows.Forms.ToolStripSeparator();
            this.通讯簿BToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.邮件规则RToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.帐户AToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.选项OToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.邮件MToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.新邮件NToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.新邮件使用UToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new global::System.Windows.Forms.ToolStripSeparator();
            this.答复发件人RCtrlRToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.全部答复CtrlShiftRToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.作为附件发送DToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new global::System.Windows.Forms.ToolStripSeparator();
            this.跟踪对话TToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.阻止发件人SToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new global::System.Windows.Forms.ToolStripSeparator();
            this.标记邮件AToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.忽略对话IToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new global::System.Windows.Forms.ToolStripSeparator();
            this.组合并解码BToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.目录和索引CF1ToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.自述文件RToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new global::System.Windows.Forms.ToolStripSeparator();
            this.microsoft网站WToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new global::System.Windows.Forms.ToolStripSeparator();
            this.关于MicrosoftOutlookExpressAToolStripMenuItem = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip6 = new global::System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton4 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButton44 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButton46 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButton50 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new global::System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton52 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButton53 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new global::System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton54 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new global::System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton55 = new global::System.Windows.Forms.ToolStripButton();
            this.toolStripButton56 = new global::System.Windows.Forms.ToolStripButton();
            this.ContMenuStr = new global::System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem38 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new global::System.Windows.Forms.ToolStripMenuItem();
            this.ColH5 = new global::System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new global::System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new global::System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new global::System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new global::System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new global::System.Windows.Forms.ColumnHeader();
            this.imageList1 = new global::System.Windows.Forms.ImageList(this.components);
            this.ListViewScore = new global::System.Windows.Forms.ListView();
            this.LabAnnex2 = new global::System.Windows.Forms.Label();
            this.LabAnnex = new global::System.Windows.Forms.Label();
            this.label57 = new global::System.Windows.Forms.Label();
            this.LabSend = new global::System.Windows.Forms.Label();
            this.label58 = new global::System.Windows.Forms.Label();
            this.LabReception = new global::System.Windows.Forms.Label();
            this.label56 = new global::System.Windows.Forms.Label();
            this.label62 = new global::System.Windows.Forms.Label();
            this.LabTheme = new global::System.Windows.Forms.Label();
            this.label59 = new global::System.Windows.Forms.Label();
            this.pictureBox38 = new global::System.Windows.Forms.PictureBox();
            this.linkLabel1 = new global::System.Windows.Forms.PictureBox();
            this.saveFileDialog1 = new global::System.Windows.Forms.SaveFileDialog();
            this.panel2.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.pictureBox36).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.toolStrip6.SuspendLayout();
            this.ContMenuStr.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.pictureBox38).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)this.linkLabel1).BeginInit();
            base.SuspendLayout();
            this.label2.AutoSize = true;
            this.label2.Location = new global::System.Drawing.Point(1365, 314);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(0, 12);
            this.label2.TabIndex = 88;
            this.label2.Visible = false;
            this.panel2.Controls.Add(this.linkLabel1);
            this.panel2.Controls.Add(this.label59);
            this.panel2.Controls.Add(this.LabTheme);
            this.panel2.Controls.Add(this.label58);
            this.panel2.Controls.Add(this.pictureBox36);
            this.panel2.Controls.Add(this.treeView1);
            this.panel2.Controls.Add(this.LabAnnex);
            this.panel2.Controls.Add(this.ListViewScore);
            this.panel2.Controls.Add(this.label62);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.label61);
            this.panel2.Controls.Add(this.LabAnnex2);
            this.panel2.Controls.Add(this.LabReception);
            this.panel2.Controls.Add(this.LabSend);
            this.panel2.Controls.Add(this.linkLabel2);
            this.panel2.Controls.Add(this.richTextBox1);
            this.panel2.Location = new global::System.Drawing.Point(0, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new global::System.Drawing.Size(900, 509);
            this.panel2.TabIndex = 104;
            this.panel2.Anchor = (global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right);
            this.richTextBox1.Location = new global::System.Drawing.Point(194, 295);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new global::System.Drawing.Size(702, 210);
            this.richTextBox1.TabIndex = 86;
            this.richTextBox1.Text = "";
            this.label61.Location = new global::System.Drawing.Point(12, 483);
            this.label61.Name = "label61";
            this.label61.Size = new global::System.Drawing.Size(70, 10);
            this.label61.TabIndex = 95;
            this.label61.Visible = false;
            this.pictureBox36.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox36.Location = new global::System.Drawing.Point(504, 270);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new global::System.Drawing.Size(50, 21);
            this.pictureBox36.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox36.TabIndex = 0;
            this.pictureBox36.TabStop = false;
            this.pictureBox36.Visible = false;
            this.pictureBox36.Click += new global::System.EventHandler(this.pictureBox36_Click);
            this.label7.BackColor = global::System.Drawing.Color.Transparent;
            this.label7.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
            this.label7.Location = new global::System.Drawing.Point(505, 240);
            this.label7.Name = "label7";
            this.label7.Size = new global::System.Drawing.Size(77, 14);
            this.label7.TabIndex = 87;
            this.label7.Text = "label7";
            this.treeView1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.ImeMode = global::System.Windows.Forms.ImeMode.NoControl;
            this.treeView1.Location = new global::System.Drawing.Point(0, 36);
            this.treeView1.Name = "treeView1";
            global::System.Windows.Forms.TreeNode treeNode = new global::System.Windows.Forms.TreeNode("邮件MToolStripMenuItem", 8, 8);
            global::System.Windows.Forms.TreeNode treeNode3 = new global::System.Windows.Forms.TreeNode("收件箱IToolStripMenuItem", 10, 10);
            global::System.Windows.Forms.TreeNode treeNode4 = new global::System.Windows.Forms.TreeNode("已发送邮件SToolStripMenuItem", 11, 11);
            global::System.Windows.Forms.TreeNode treeNode5 = new global::System.Windows.Forms.TreeNode("已删除邮件DToolStripMenuItem", 12, 12);
            global::System.Windows.Forms.TreeNode treeNode6 = new global::System.Windows.Forms.TreeNode("草稿文件夹FToolStripMenuItem", 13, 13);
            global::System.Windows.Forms.TreeNode treeNode7 = new global::System.Windows.Forms.TreeNode("未知邮件ToolStripMenuItem", 14, 14);
            global::System.Windows.Forms.TreeNode node = new global::System.Windows.Forms.TreeNode("本地文件夹LToolStripMenuItem", 9, 9, new global::System.Windows.Forms.TreeNode[]
            {
                treeNode3,
                treeNode4,
                treeNode5,
                treeNode6,
                treeNode7
            });
            treeNode.Name = "Node0";
            treeNode3.Name = "Node1";
            treeNode4.Name = "Node2";
            treeNode5.Name = "Node3";
            treeNode6.Name = "Node4";
            treeNode7.Name = "Node2";
            node.Name = "Node5";
            this.treeView1.Nodes.AddRange(new global::System.Windows.Forms.TreeNode[]
            {
                treeNode,
                node
            });
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new global::System.Drawing.Size(192, 469);
            this.treeView1.TabIndex = 84;

            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Font = new global::System.Drawing.Font("宋体", 9.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.linkLabel2.Location = new global::System.Drawing.Point(842, 274);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new global::System.Drawing.Size(33, 13);
            this.linkLabel2.TabIndex = 97;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "附件:";
            this.linkLabel2.Visible = false;
            this.linkLabel2.Click += new global::System.EventHandler(this.linkLabel2_Click);
            this.menuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.文件ToolStripMenuItem,
                this.编辑EToolStripMenuItem,
                this.查看VToolStripMenuItem,
                this.工具TToolStripMenuItem,
                this.邮件MToolStripMenuItem,
                this.帮助HToolStripMenuItem
            });
            this.menuStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new global::System.Drawing.Size(901, 25);
            this.menuStrip1.TabIndex = 100;
            this.menuStrip1.Text = "menuStrip1";
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.新建NToolStripMenuItem1,
                this.打开OToolStripMenuItem,
                this.另存为AToolStripMenuItem,
                this.保存附件VToolStripMenuItem,
                this.另存为信纸TToolStripMenuItem,
                this.toolStripMenuItem10,
                this.文件夹FToolStripMenuItem,
                this.toolStripMenuItem11,
                this.导入IToolStripMenuItem,
                this.导出EToolStripMenuItem,
                this.toolStripMenuItem12,
                this.打印PCtrlPToolStripMenuItem,
                this.切换标识SToolStripMenuItem,
                this.标识DToolStripMenuItem,
                this.toolStripMenuItem13,
                this.属性RAltEToolStripMenuItem,
                this.toolStripMenuItem14,
                this.脱机工作WToolStripMenuItem,
                this.退出并注销标识LToolStripMenuItem,
                this.退出XToolStripMenuItem
            });
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new global::System.Drawing.Size(58, 21);
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            this.新建NToolStripMenuItem1.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.邮件MToolStripMenuItem1,
                this.新闻邮件NToolStripMenuItem,
                this.文件夹FCtrkShiftEToolStripMenuItem,
                this.文件夹FCtrkShiftEToolStripMenuItem1,
                this.toolStripMenuItem15,
                this.联系人CToolStripMenuItem
            });
            this.新建NToolStripMenuItem1.Name = "新建NToolStripMenuItem1";
            this.新建NToolStripMenuItem1.Size = new global::System.Drawing.Size(180, 22);
            this.新建NToolStripMenuItem1.Text = "新建(&N)";
            this.邮件MToolStripMenuItem1.Name = "邮件MToolStripMenuItem1";
            this.邮件MToolStripMenuItem1.Size = new global::System.Drawing.Size(213, 22);
            this.邮件MToolStripMenuItem1.Text = "邮件(&M)";
            this.邮件MToolStripMenuItem1.Click += new global::System.EventHandler(this.邮件MToolStripMenuItem1_Click);
            this.新闻邮件NToolStripMenuItem.Name = "新闻邮件NToolStripMenuItem";
            this.新闻邮件NToolStripMenuItem.Size = new global::System.Drawing.Size(213, 22);
            this.新闻邮件NToolStripMenuItem.Text = "新闻邮件(&N)";
            this.文件夹FCtrkShiftEToolStripMenuItem.Name = "文件夹FCtrkShiftEToolStripMenuItem";
            this.文件夹FCtrkShiftEToolStripMenuItem.Size = new global::System.Drawing.Size(210, 6);
            this.文件夹FCtrkShiftEToolStripMenuItem1.Name = "文件夹FCtrkShiftEToolStripMenuItem1";
            this.文件夹FCtrkShiftEToolStripMenuItem1.Size = new global::System.Drawing.Size(213, 22);
            this.文件夹FCtrkShiftEToolStripMenuItem1.Text = "查找文档(&S)";
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new global::System.Drawing.Size(210, 6);
            this.联系人CToolStripMenuItem.Name = "联系人CToolStripMenuItem";
            this.联系人CToolStripMenuItem.Size = new global::System.Drawing.Size(213, 22);
            this.联系人CToolStripMenuItem.Text = "联系人(&C)";
            this.联系人CToolStripMenuItem.Click += new global::System.EventHandler(this.联系人CToolStripMenuItem_Click);
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)    Alt+C";
            this.另存为AToolStripMenuItem.Name = "另存为AToolStripMenuItem";
            this.另存为AToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.另存为AToolStripMenuItem.Text = "另存为(&A)";
            this.另存为信纸TToolStripMenuItem.Name = "另存为信纸TToolStripMenuItem";
            this.另存为信纸TToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.另存为信纸TToolStripMenuItem.Text = "另存为信纸(&T)...";
            this.保存附件VToolStripMenuItem.Name = "保存附件VToolStripMenuItem";
            this.保存附件VToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.保存附件VToolStripMenuItem.Text = "保存附件(&V)...";
            this.保存附件VToolStripMenuItem.Click += new global::System.EventHandler(this.保存附件VToolStripMenuItem_Click);
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new global::System.Drawing.Size(177, 6);
            this.文件夹FToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.文件夹ToolStripMenuItem2
            });
            this.文件夹FToolStripMenuItem.Name = "文件夹FToolStripMenuItem";
            this.文件夹FToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.文件夹FToolStripMenuItem.Text = "文件夹(&F)";
            this.文件夹ToolStripMenuItem2.Name = "文件夹ToolStripMenuItem2";
            this.文件夹ToolStripMenuItem2.Size = new global::System.Drawing.Size(112, 22);
            this.文件夹ToolStripMenuItem2.Text = "压缩(&I)";
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new global::System.Drawing.Size(177, 6);
            this.导入IToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.导入ToolStripMenuItem1
            });
            this.导入IToolStripMenuItem.Name = "导入IToolStripMenuItem";
            this.导入IToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.导入IToolStripMenuItem.Text = "导入(&I)";
            this.导入ToolStripMenuItem1.Name = "导入ToolStripMenuItem1";
            this.导入ToolStripMenuItem1.Size = new global::System.Drawing.Size(100, 22);
            this.导入ToolStripMenuItem1.Text = "邮件…";
            this.导出EToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.导出ToolStripMenuItem1
            });
            this.导出EToolStripMenuItem.Name = "导出EToolStripMenuItem";
            this.导出EToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.导出EToolStripMenuItem.Text = "导出(&E)";
            this.导出ToolStripMenuItem1.Name = "导出ToolStripMenuItem1";
            this.导出ToolStripMenuItem1.Size = new global::System.Drawing.Size(100, 22);
            this.导出ToolStripMenuItem1.Text = "邮件…";
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new global::System.Drawing.Size(177, 6);
            this.打印PCtrlPToolStripMenuItem.Name = "打印PCtrlPToolStripMenuItem";
            this.打印PCtrlPToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.打印PCtrlPToolStripMenuItem.Text = "打印(&P)    Ctrl+P";
            this.切换标识SToolStripMenuItem.Name = "切换标识SToolStripMenuItem";
            this.切换标识SToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.切换标识SToolStripMenuItem.Text = "切换标识(&S)...";
            this.编码DToolStripMenuItem.Name = "编码DToolStripMenuItem";
            this.编码DToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.编码DToolStripMenuItem.Text = "编码(&D)";
            this.标识DToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.标识ToolStripMenuItem1
            });
            this.标识DToolStripMenuItem.Name = "标识DToolStripMenuItem";
            this.标识DToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.标识DToolStripMenuItem.Text = "标识(&D)";
            this.标识ToolStripMenuItem1.Name = "标识ToolStripMenuItem1";
            this.标识ToolStripMenuItem1.Size = new global::System.Drawing.Size(100, 22);
            this.标识ToolStripMenuItem1.Text = "(无)";
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new global::System.Drawing.Size(177, 6);
            this.属性RAltEToolStripMenuItem.Name = "属性RAltEToolStripMenuItem";
            this.属性RAltEToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.属性RAltEToolStripMenuItem.Text = "属性(&R)    Alt+E";
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new global::System.Drawing.Size(177, 6);
            this.脱机工作WToolStripMenuItem.Name = "脱机工作WToolStripMenuItem";
            this.脱机工作WToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.脱机工作WToolStripMenuItem.Text = "脱机工作(&W)";
            this.退出并注销标识LToolStripMenuItem.Name = "退出并注销标识LToolStripMenuItem";
            this.退出并注销标识LToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.退出并注销标识LToolStripMenuItem.Text = "退出并注销标识(&L)";
            this.退出XToolStripMenuItem.Name = "退出XToolStripMenuItem";
            this.退出XToolStripMenuItem.Size = new global::System.Drawing.Size(180, 22);
            this.退出XToolStripMenuItem.Text = "退出(&X)";
            this.编辑EToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.复制CCtrlCToolStripMenuItem,
                this.全选ACtrlAToolStripMenuItem,
                this.toolStripMenuItem16,
                this.查找FToolStripMenuItem,
                this.toolStripMenuItem17,
                this.移动到文件夹MToolStripMenuItem,
                this.复制到文件夹PToolStripMenuItem,
                this.toolStripMenuItem18,
                this.删除DCtrlDToolStripMenuItem,
                this.清空已删除邮件文件夹IToolStripMenuItem,
                this.toolStripMenuItem19,
                this.标记为已读KCtrlQToolStripMenuItem,
                this.标记为未读NToolStripMenuItem,
                this.将对话框标记为已读TCtrlTToolStripMenuItem,
                this.全部标记为已读ECtrlShiftAToolStripMenuItem
            });
            this.编辑EToolStripMenuItem.Name = "编辑EToolStripMenuItem";
            this.编辑EToolStripMenuItem.Size = new global::System.Drawing.Size(59, 21);
            this.编辑EToolStripMenuItem.Text = "编辑(&E)";
            this.复制CCtrlCToolStripMenuItem.Name = "复制CCtrlCToolStripMenuItem";
            this.复制CCtrlCToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.复制CCtrlCToolStripMenuItem.Text = "复制(&C)    Ctrl+C";
            this.全选ACtrlAToolStripMenuItem.Name = "全选ACtrlAToolStripMenuItem";
            this.全选ACtrlAToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.全选ACtrlAToolStripMenuItem.Text = "全选(&A)    Ctrl+A";
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new global::System.Drawing.Size(253, 6);
            this.查找FToolStripMenuItem.Name = "查找FToolStripMenuItem";
            this.查找FToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.查找FToolStripMenuItem.Text = "查找(&F)   Ctrl+Shift+F";
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new global::System.Drawing.Size(253, 6);
            this.移动到文件夹MToolStripMenuItem.Name = "移动到文件夹MToolStripMenuItem";
            this.移动到文件夹MToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.移动到文件夹MToolStripMenuItem.Text = "移动到文件夹(&M)...";
            this.复制到文件夹PToolStripMenuItem.Name = "复制到文件夹PToolStripMenuItem";
            this.复制到文件夹PToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.复制到文件夹PToolStripMenuItem.Text = "复制到文件夹(&P)";
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new global::System.Drawing.Size(253, 6);
            this.删除DCtrlDToolStripMenuItem.Name = "删除DCtrlDToolStripMenuItem";
            this.删除DCtrlDToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.删除DCtrlDToolStripMenuItem.Text = "删除(&D)     Ctrl+D";
            this.清空已删除邮件文件夹IToolStripMenuItem.Name = "清空已删除邮件文件夹IToolStripMenuItem";
            this.清空已删除邮件文件夹IToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.清空已删除邮件文件夹IToolStripMenuItem.Text = "清空本地文件夹(&I)";
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new global::System.Drawing.Size(253, 6);
            this.标记为已读KCtrlQToolStripMenuItem.Name = "标记为已读KCtrlQToolStripMenuItem";
            this.标记为已读KCtrlQToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.标记为已读KCtrlQToolStripMenuItem.Text = "标记为已读(&K)      Ctrl+Q";
            this.标记为未读NToolStripMenuItem.Name = "标记为未读NToolStripMenuItem";
            this.标记为未读NToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.标记为未读NToolStripMenuItem.Text = "标记为未读(&N)";
            this.将对话框标记为已读TCtrlTToolStripMenuItem.Name = "将对话框标记为已读TCtrlTToolStripMenuItem";
            this.将对话框标记为已读TCtrlTToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.将对话框标记为已读TCtrlTToolStripMenuItem.Text = "将对话框标记为已读(&T)   Ctrl+T";
            this.全部标记为已读ECtrlShiftAToolStripMenuItem.Name = "全部标记为已读ECtrlShiftAToolStripMenuItem";
            this.全部标记为已读ECtrlShiftAToolStripMenuItem.Size = new global::System.Drawing.Size(256, 22);
            this.全部标记为已读ECtrlShiftAToolStripMenuItem.Text = "全部标记为已读(&E)  Ctrl+Shift+A";
            this.查看VToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.当前视图VToolStripMenuItem,
                this.排序方式BToolStripMenuItem,
                this.列CToolStripMenuItem,
                this.布局LToolStripMenuItem,
                this.布局LToolStripMenuItem1,
                this.toolStripMenuItem20,
                this.文本大小EToolStripMenuItem,
                this.编码DToolStripMenuItem,
                this.toolStripMenuItem21,
                this.上一封邮件PCtrlSToolStripMenuItem,
                this.下一个NToolStripMenuItem,
                this.转到文件GCtrlTToolStripMenuItem,
                this.toolStripMenuItem22,
                this.展开XToolStripMenuItem,
                this.折叠AToolStripMenuItem,
                this.toolStripMenuItem23,
                this.停止OToolStripMenuItem,
                this.刷新RToolStripMenuItem
            });
            this.查看VToolStripMenuItem.Name = "查看VToolStripMenuItem";
            this.查看VToolStripMenuItem.Size = new global::System.Drawing.Size(60, 21);
            this.查看VToolStripMenuItem.Text = "查看(&V)";
            this.当前视图VToolStripMenuItem.Name = "当前视图VToolStripMenuItem";
            this.当前视图VToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.当前视图VToolStripMenuItem.Text = "当前视图(&V)";
            this.排序方式BToolStripMenuItem.Name = "排序方式BToolStripMenuItem";
            this.排序方式BToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.排序方式BToolStripMenuItem.Text = "排序方式(&B)";
            this.列CToolStripMenuItem.Name = "列CToolStripMenuItem";
            this.列CToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.列CToolStripMenuItem.Text = "列(&C)...";
            this.布局LToolStripMenuItem.Name = "布局LToolStripMenuItem";
            this.布局LToolStripMenuItem.Size = new global::System.Drawing.Size(188, 6);
            this.布局LToolStripMenuItem1.Name = "布局LToolStripMenuItem1";
            this.布局LToolStripMenuItem1.Size = new global::System.Drawing.Size(191, 22);
            this.布局LToolStripMenuItem1.Text = "布局(&L)...";
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new global::System.Drawing.Size(188, 6);
            this.文本大小EToolStripMenuItem.Name = "文本大小EToolStripMenuItem";
            this.文本大小EToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.文本大小EToolStripMenuItem.Text = "文本大小(&E)";
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new global::System.Drawing.Size(188, 6);
            this.上一封邮件PCtrlSToolStripMenuItem.Name = "上一封邮件PCtrlSToolStripMenuItem";
            this.上一封邮件PCtrlSToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.上一封邮件PCtrlSToolStripMenuItem.Text = "上一封邮件(&P)   Ctrl+S";
            this.下一个NToolStripMenuItem.Name = "下一个NToolStripMenuItem";
            this.下一个NToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.下一个NToolStripMenuItem.Text = "下一个(&N) Ctrl+S";
            this.转到文件GCtrlTToolStripMenuItem.Name = "转到文件GCtrlTToolStripMenuItem";
            this.转到文件GCtrlTToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.转到文件GCtrlTToolStripMenuItem.Text = "转到文件(&G)      Ctrl+T";
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new global::System.Drawing.Size(188, 6);
            this.展开XToolStripMenuItem.Name = "展开XToolStripMenuItem";
            this.展开XToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.展开XToolStripMenuItem.Text = "展开(&X)";
            this.折叠AToolStripMenuItem.Name = "折叠AToolStripMenuItem";
            this.折叠AToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.折叠AToolStripMenuItem.Text = "折叠(&A)";
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new global::System.Drawing.Size(188, 6);
            this.停止OToolStripMenuItem.Name = "停止OToolStripMenuItem";
            this.停止OToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.停止OToolStripMenuItem.Text = "停止(&O)";
            this.刷新RToolStripMenuItem.Name = "刷新RToolStripMenuItem";
            this.刷新RToolStripMenuItem.Size = new global::System.Drawing.Size(191, 22);
            this.刷新RToolStripMenuItem.Text = "刷新(&R)";
            this.工具TToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.发送和接收SToolStripMenuItem,
                this.toolStripMenuItem24,
                this.全部同步ZToolStripMenuItem,
                this.toolStripMenuItem25,
                this.通讯簿BToolStripMenuItem,
                this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem,
                this.邮件规则RToolStripMenuItem,
                this.帐户AToolStripMenuItem,
                this.选项OToolStripMenuItem
            });
            this.工具TToolStripMenuItem.Name = "工具TToolStripMenuItem";
            this.工具TToolStripMenuItem.Size = new global::System.Drawing.Size(59, 21);
            this.工具TToolStripMenuItem.Text = "工具(&T)";
            this.发送和接收SToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.发送和接收全部邮件AToolStripMenuItem,
                this.接收全部邮件RToolStripMenuItem,
                this.发送全部邮件SToolStripMenuItem
            });
            this.发送和接收SToolStripMenuItem.Name = "发送和接收SToolStripMenuItem";
            this.发送和接收SToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.发送和接收SToolStripMenuItem.Text = "发送和接收(&S)";
            this.发送和接收全部邮件AToolStripMenuItem.Name = "发送和接收全部邮件AToolStripMenuItem";
            this.发送和接收全部邮件AToolStripMenuItem.Size = new global::System.Drawing.Size(200, 22);
            this.发送和接收全部邮件AToolStripMenuItem.Text = "发送和接收全部邮件(&S)";
            this.接收全部邮件RToolStripMenuItem.Name = "接收全部邮件RToolStripMenuItem";
            this.接收全部邮件RToolStripMenuItem.Size = new global::System.Drawing.Size(200, 22);
            this.接收全部邮件RToolStripMenuItem.Text = "接收全部邮件(&R)";
            this.发送全部邮件SToolStripMenuItem.Name = "发送全部邮件SToolStripMenuItem";
            this.发送全部邮件SToolStripMenuItem.Size = new global::System.Drawing.Size(200, 22);
            this.发送全部邮件SToolStripMenuItem.Text = "发送全部邮件(&N)";
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new global::System.Drawing.Size(285, 6);
            this.全部同步ZToolStripMenuItem.Name = "全部同步ZToolStripMenuItem";
            this.全部同步ZToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.全部同步ZToolStripMenuItem.Text = "全部同步(&Z) ";
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new global::System.Drawing.Size(285, 6);
            this.通讯簿BToolStripMenuItem.Name = "通讯簿BToolStripMenuItem";
            this.通讯簿BToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.通讯簿BToolStripMenuItem.Text = "通讯簿(&B)";
            this.通讯簿BToolStripMenuItem.Click += new global::System.EventHandler(this.通讯簿BToolStripMenuItem_Click);
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Name = "将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem";
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Text = "将发件人添加到通讯簿(&D)   Ctrl+Shift+B";
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Click += new global::System.EventHandler(this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem_Click);
            this.邮件规则RToolStripMenuItem.Name = "邮件规则RToolStripMenuItem";
            this.邮件规则RToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.邮件规则RToolStripMenuItem.Text = "邮件规则(&R)";
            this.帐户AToolStripMenuItem.Name = "帐户AToolStripMenuItem";
            this.帐户AToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.帐户AToolStripMenuItem.Text = "帐户(&A)";
            this.选项OToolStripMenuItem.Name = "选项OToolStripMenuItem";
            this.选项OToolStripMenuItem.Size = new global::System.Drawing.Size(288, 22);
            this.选项OToolStripMenuItem.Text = "选项(&O)";
            this.邮件MToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.新邮件NToolStripMenuItem,
                this.新邮件使用UToolStripMenuItem,
                this.toolStripMenuItem1,
                this.答复发件人RCtrlRToolStripMenuItem,
                this.全部答复CtrlShiftRToolStripMenuItem,
                this.toolStripMenuItem7,
                this.作为附件发送DToolStripMenuItem,
                this.toolStripMenuItem2,
                this.跟踪对话TToolStripMenuItem,
                this.阻止发件人SToolStripMenuItem,
                this.toolStripMenuItem3,
                this.标记邮件AToolStripMenuItem,
                this.忽略对话IToolStripMenuItem,
                this.toolStripMenuItem4,
                this.组合并解码BToolStripMenuItem
            });
            this.邮件MToolStripMenuItem.Name = "邮件MToolStripMenuItem";
            this.邮件MToolStripMenuItem.Size = new global::System.Drawing.Size(64, 21);
            this.邮件MToolStripMenuItem.Text = "邮件(&M)";
            this.新邮件NToolStripMenuItem.Name = "新邮件NToolStripMenuItem";
            this.新邮件NToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.新邮件NToolStripMenuItem.Text = "新邮件(&N)";
            this.新邮件NToolStripMenuItem.Click += new global::System.EventHandler(this.新邮件NToolStripMenuItem_Click);
            this.新邮件使用UToolStripMenuItem.Name = "新邮件使用UToolStripMenuItem";
            this.新邮件使用UToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.新邮件使用UToolStripMenuItem.Text = "新邮件使用(&U)...";
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new global::System.Drawing.Size(196, 6);
            this.答复发件人RCtrlRToolStripMenuItem.Name = "答复发件人RCtrlRToolStripMenuItem";
            this.答复发件人RCtrlRToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.答复发件人RCtrlRToolStripMenuItem.Text = "答复发件人(&R)  Ctrl+R";
            this.答复发件人RCtrlRToolStripMenuItem.Click += new global::System.EventHandler(this.答复发件人RCtrlRToolStripMenuItem_Click);
            this.全部答复CtrlShiftRToolStripMenuItem.Name = "全部答复CtrlShiftRToolStripMenuItem";
            this.全部答复CtrlShiftRToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.全部答复CtrlShiftRToolStripMenuItem.Text = "全部答复(&L)  Ctrl+Shift+R";
            this.全部答复CtrlShiftRToolStripMenuItem.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            this.全部答复CtrlShiftRToolStripMenuItem.Click += new global::System.EventHandler(this.全部答复CtrlShiftRToolStripMenuItem_Click);
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new global::System.Drawing.Size(199, 22);
            this.toolStripMenuItem7.Text = "转发(&F)";
            this.toolStripMenuItem7.Click += new global::System.EventHandler(this.toolStripMenuItem7_Click);
            this.作为附件发送DToolStripMenuItem.Name = "作为附件发送DToolStripMenuItem";
            this.作为附件发送DToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.作为附件发送DToolStripMenuItem.Text = "作为附件发送(&D)...";
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new global::System.Drawing.Size(196, 6);
            this.跟踪对话TToolStripMenuItem.Name = "跟踪对话TToolStripMenuItem";
            this.跟踪对话TToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.跟踪对话TToolStripMenuItem.Text = "跟踪对话(&T)";
            this.阻止发件人SToolStripMenuItem.Name = "阻止发件人SToolStripMenuItem";
            this.阻止发件人SToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.阻止发件人SToolStripMenuItem.Text = "阻止发件人(&S)";
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new global::System.Drawing.Size(196, 6);
            this.标记邮件AToolStripMenuItem.Name = "标记邮件AToolStripMenuItem";
            this.标记邮件AToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.标记邮件AToolStripMenuItem.Text = "标记邮件(&A)";
            this.忽略对话IToolStripMenuItem.Name = "忽略对话IToolStripMenuItem";
            this.忽略对话IToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.忽略对话IToolStripMenuItem.Text = "忽略对话(&I)";
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new global::System.Drawing.Size(196, 6);
            this.组合并解码BToolStripMenuItem.Name = "组合并解码BToolStripMenuItem";
            this.组合并解码BToolStripMenuItem.Size = new global::System.Drawing.Size(199, 22);
            this.组合并解码BToolStripMenuItem.Text = "组合并解码(&B)";
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.目录和索引CF1ToolStripMenuItem,
                this.自述文件RToolStripMenuItem,
                this.toolStripMenuItem5,
                this.microsoft网站WToolStripMenuItem,
                this.toolStripMenuItem6,
                this.关于MicrosoftOutlookExpressAToolStripMenuItem
            });
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new global::System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            this.目录和索引CF1ToolStripMenuItem.Name = "目录和索引CF1ToolStripMenuItem";
            this.目录和索引CF1ToolStripMenuItem.Size = new global::System.Drawing.Size(272, 22);
            this.目录和索引CF1ToolStripMenuItem.Text = "目录和索引(&C)";
            this.自述文件RToolStripMenuItem.Name = "自述文件RToolStripMenuItem";
            this.自述文件RToolStripMenuItem.Size = new global::System.Drawing.Size(272, 22);
            this.自述文件RToolStripMenuItem.Text = "自述文件(&R)";
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new global::System.Drawing.Size(269, 6);
            this.microsoft网站WToolStripMenuItem.Name = "microsoft网站WToolStripMenuItem";
            this.microsoft网站WToolStripMenuItem.Size = new global::System.Drawing.Size(272, 22);
            this.microsoft网站WToolStripMenuItem.Text = "Microsoft 网站(&W)";
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new global::System.Drawing.Size(269, 6);
            this.关于MicrosoftOutlookExpressAToolStripMenuItem.Name = "关于MicrosoftOutlookExpressAToolStripMenuItem";
            this.关于MicrosoftOutlookExpressAToolStripMenuItem.Size = new global::System.Drawing.Size(272, 22);
            this.关于MicrosoftOutlookExpressAToolStripMenuItem.Text = "关于 Microsoft Outlook Express(&A)";
            this.toolStrip6.AutoSize = false;
            this.toolStrip6.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripSplitButton4,
                this.toolStripButton44,
                this.toolStripButton46,
                this.toolStripButton50,
                this.toolStripSeparator33,
                this.toolStripButton52,
                this.toolStripButton53,
                this.toolStripSeparator35,
                this.toolStripButton54,
                this.toolStripSeparator36,
                this.toolStripButton55,
                this.toolStripButton56
            });
            this.toolStrip6.Location = new global::System.Drawing.Point(0, 25);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new global::System.Drawing.Size(901, 57);
            this.toolStrip6.TabIndex = 101;
            this.toolStrip6.Text = "toolStrip6";
            this.toolStrip6.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripSplitButton4.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton4.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripSplitButton4.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton4.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripSplitButton4.Name = "toolStripSplitButton4";
            this.toolStripSplitButton4.Size = new global::System.Drawing.Size(64, 54);
            this.toolStripSplitButton4.Text = "文件夹(F5)";
            this.toolStripSplitButton4.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripSplitButton4.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripSplitButton4.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripSplitButton4.ToolTipText = "toolStripSplitButton4";
            this.toolStripSplitButton4.Click += new global::System.EventHandler(this.toolStripSplitButton4_Click);
            this.toolStripButton44.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton44.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton44.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton44.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton44.Name = "toolStripButton44";
            this.toolStripButton44.Size = new global::System.Drawing.Size(40, 54);
            this.toolStripButton44.Text = "撰写";
            this.toolStripButton44.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton44.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton44.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton44.Click += new global::System.EventHandler(this.toolStripButton44_Click);
            this.toolStripButton46.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton46.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton46.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton46.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton46.Name = "toolStripButton46";
            this.toolStripButton46.Size = new global::System.Drawing.Size(64, 54);
            this.toolStripButton46.Text = "撰写";
            this.toolStripButton46.TextAlign = global::System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton46.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton46.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton46.Click += new global::System.EventHandler(this.toolStripButton46_Click);
            this.toolStripButton50.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton50.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton50.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton50.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton50.Name = "toolStripButton50";
            this.toolStripButton50.Size = new global::System.Drawing.Size(40, 54);
            this.toolStripButton50.Text = "删除";
            this.toolStripButton50.Click += new global::System.EventHandler(this.toolStripButton50_Click);
            this.toolStripSeparator33.AutoSize = false;
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new global::System.Drawing.Size(2, 102);
            this.toolStripSeparator33.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripButton52.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton52.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton52.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton52.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton52.Name = "toolStripButton52";
            this.toolStripButton52.Size = new global::System.Drawing.Size(39, 54);
            this.toolStripButton52.Text = "相关";
            this.toolStripButton53.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton53.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton53.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton53.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton53.Name = "toolStripButton53";
            this.toolStripButton53.Size = new global::System.Drawing.Size(40, 54);
            this.toolStripButton53.Text = "相关";
            this.toolStripButton53.Click += new global::System.EventHandler(this.toolStripButton53_Click);
            this.toolStripSeparator35.AutoSize = false;
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new global::System.Drawing.Size(2, 102);
            this.toolStripSeparator35.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripButton54.AccessibleRole = global::System.Windows.Forms.AccessibleRole.None;
            this.toolStripButton54.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton54.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton54.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton54.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton54.Name = "toolStripButton54";
            this.toolStripButton54.RightToLeftAutoMirrorImage = true;
            this.toolStripButton54.Size = new global::System.Drawing.Size(69, 54);
            this.toolStripButton54.TextAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton54.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton54.TextImageRelation = global::System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButton54.Click += new global::System.EventHandler(this.toolStripButton54_Click);
            this.toolStripSeparator36.AutoSize = false;
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new global::System.Drawing.Size(2, 102);
            this.toolStripSeparator36.TextDirection = global::System.Windows.Forms.ToolStripTextDirection.Vertical90;
            this.toolStripButton55.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.toolStripButton55.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton55.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton55.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton55.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton55.Name = "toolStripButton55";
            this.toolStripButton55.Size = new global::System.Drawing.Size(40, 54);
            this.toolStripButton55.Text = "加星";
            this.toolStripButton55.Click += new global::System.EventHandler(this.toolStripButton55_Click);
            this.toolStripButton56.AutoToolTip = false;
            this.toolStripButton56.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.toolStripButton56.DisplayStyle = global::System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton56.ImageAlign = global::System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton56.ImageScaling = global::System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton56.ImageTransparentColor = global::System.Drawing.Color.Magenta;
            this.toolStripButton56.Name = "toolStripButton56";
            this.toolStripButton56.Size = new global::System.Drawing.Size(40, 54);
            this.toolStripButton56.Text = "转发";
            this.ContMenuStr.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[]
            {
                this.toolStripMenuItem38,
                this.toolStripMenuItem39,
                this.toolStripMenuItem40,
                this.toolStripMenuItem41,
                this.toolStripMenuItem42,
                this.toolStripMenuItem43,
                this.toolStripMenuItem44,
                this.toolStripMenuItem45
            });
            this.ContMenuStr.Name = "ContMenuStr";
            this.ContMenuStr.Size = new global::System.Drawing.Size(167, 180);
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem38.Text = "新邮件(&N)";
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem39.Text = "答复发件人(&R)";
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem40.Text = "列(&C)...";
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem41.Text = "查找(&F)...";
            this.toolStripMenuItem41.Click += new global::System.EventHandler(this.toolStripMenuItem41_Click);
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem42.Text = "排序方式(&B)";
            this.toolStripMenuItem42.Click += new global::System.EventHandler(this.toolStripMenuItem42_Click);
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem43.Text = "将对话框标记为已读   Ctrl+T";
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem44.Text = "布局(&L)...";
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new global::System.Drawing.Size(166, 22);
            this.toolStripMenuItem45.Text = "跟踪对话(&T)";
            this.ColH5.Text = "";
            this.ColH5.Width = 20;
            this.columnHeader19.Text = "";
            this.columnHeader9.Text = "";
            this.columnHeader9.Width = 150;
            this.columnHeader10.Text = "主题";
            this.columnHeader10.Width = 150;
            this.columnHeader11.Text = "发件人";
            this.columnHeader11.Width = 150;
            this.columnHeader12.Text = "接收时间";
            this.columnHeader12.Width = 150;
            this.imageList1.ImageStream = (global::System.Windows.Forms.ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            this.imageList1.TransparentColor = global::System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "");
            this.imageList1.Images.SetKeyName(5, "");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "");
            this.imageList1.Images.SetKeyName(8, "");
            this.imageList1.Images.SetKeyName(9, "");
            this.imageList1.Images.SetKeyName(10, "");
            this.imageList1.Images.SetKeyName(11, "");
            this.imageList1.Images.SetKeyName(12, "");
            this.imageList1.Images.SetKeyName(13, "");
            this.imageList1.Images.SetKeyName(14, "");
            this.ListViewScore.Columns.AddRange(new global::System.Windows.Forms.ColumnHeader[]
            {
                this.ColH5,
                this.columnHeader19,
                this.columnHeader9,
                this.columnHeader10,
                this.columnHeader11,
                this.columnHeader12
            });
            this.ListViewScore.FullRowSelect = true;
            this.ListViewScore.HideSelection = false;
            this.ListViewScore.Location = new global::System.Drawing.Point(192, 36);
            this.ListViewScore.Name = "ListViewScore";
            this.ListViewScore.Size = new global::System.Drawing.Size(704, 199);
            this.ListViewScore.TabIndex = 83;
            this.ListViewScore.UseCompatibleStateImageBehavior = false;
            this.ListViewScore.View = global::System.Windows.Forms.View.Details;
            this.ListViewScore.SelectedIndexChanged += new global::System.EventHandler(this.ListViewScore_SelectedIndexChanged);
            this.ListViewScore.Click += new global::System.EventHandler(this.ListViewScore_Click);
            this.LabAnnex2.AutoSize = true;
            this.LabAnnex2.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
            this.LabAnnex2.Location = new global::System.Drawing.Point(742, 273);
            this.LabAnnex2.Name = "LabAnnex2";
            this.LabAnnex2.Size = new global::System.Drawing.Size(157, 14);
            this.LabAnnex2.TabIndex = 98;
            this.LabAnnex2.Text = "LabAnnex2";
            this.LabAnnex2.Visible = false;
            this.LabAnnex.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.LabAnnex.Location = new global::System.Drawing.Point(579, 272);
            this.LabAnnex.Name = "LabAnnex";
            this.LabAnnex.Size = new global::System.Drawing.Size(220, 21);
            this.LabAnnex.TabIndex = 64;
            this.LabAnnex.TextAlign = global::System.Drawing.ContentAlignment.MiddleLeft;
            this.LabAnnex.Visible = false;
            this.LabAnnex.Click += new global::System.EventHandler(this.LabAnnex_Click);
            this.LabAnnex.MouseClick += new global::System.Windows.Forms.MouseEventHandler(this.LabAnnex_MouseClick);
            this.label57.AutoSize = true;
            this.label57.Location = new global::System.Drawing.Point(1364, 313);
            this.label57.Name = "label57";
            this.label57.Size = new global::System.Drawing.Size(0, 12);
            this.label57.TabIndex = 82;
            this.label57.Visible = false;
            this.LabSend.BackColor = global::System.Drawing.Color.Transparent;
            this.LabSend.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.LabSend.Location = new global::System.Drawing.Point(320, 240);
            this.LabSend.Name = "LabSend";
            this.LabSend.Size = new global::System.Drawing.Size(152, 16);
            this.LabSend.TabIndex = 99;
            this.label58.BackColor = global::System.Drawing.Color.Transparent;
            this.label58.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
            this.label58.Location = new global::System.Drawing.Point(243, 241);
            this.label58.Name = "label58";
            this.label58.Size = new global::System.Drawing.Size(70, 15);
            this.label58.TabIndex = 100;
            this.label58.Text = "label58";
            this.LabReception.BackColor = global::System.Drawing.Color.Transparent;
            this.LabReception.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.LabReception.Location = new global::System.Drawing.Point(587, 238);
            this.LabReception.Name = "LabReception";
            this.LabReception.Size = new global::System.Drawing.Size(151, 16);
            this.LabReception.TabIndex = 91;
            this.label56.AutoSize = true;
            this.label56.BackColor = global::System.Drawing.Color.Transparent;
            this.label56.Font = new global::System.Drawing.Font("宋体", 21.75f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.label56.Location = new global::System.Drawing.Point(49, 88);
            this.label56.Name = "label56";
            this.label56.Size = new global::System.Drawing.Size(103, 29);
            this.label56.TabIndex = 103;
            this.label56.Text = "收件箱IToolStripMenuItem";
            this.label62.Location = new global::System.Drawing.Point(12, 478);
            this.label62.Name = "label62";
            this.label62.Size = new global::System.Drawing.Size(70, 10);
            this.label62.TabIndex = 94;
            this.label62.Text = "label62";
            this.label62.Visible = false;
            this.LabTheme.BackColor = global::System.Drawing.Color.Transparent;
            this.LabTheme.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, 134);
            this.LabTheme.Location = new global::System.Drawing.Point(319, 270);
            this.LabTheme.Name = "LabTheme";
            this.LabTheme.Size = new global::System.Drawing.Size(153, 18);
            this.LabTheme.TabIndex = 89;
            this.label59.BackColor = global::System.Drawing.Color.Transparent;
            this.label59.Font = new global::System.Drawing.Font("宋体", 10.5f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, 134);
            this.label59.Location = new global::System.Drawing.Point(243, 272);
            this.label59.Name = "label59";
            this.label59.Size = new global::System.Drawing.Size(70, 15);
            this.label59.TabIndex = 101;
            this.label59.Text = "label59";
            this.pictureBox38.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox38.Location = new global::System.Drawing.Point(20, 91);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new global::System.Drawing.Size(25, 24);
            this.pictureBox38.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox38.TabIndex = 102;
            this.pictureBox38.TabStop = false;
            this.linkLabel1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.linkLabel1.Location = new global::System.Drawing.Point(790, 238);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new global::System.Drawing.Size(10, 20);
            this.linkLabel1.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.linkLabel1.TabIndex = 103;
            this.linkLabel1.TabStop = false;
            this.linkLabel1.Visible = false;
            this.linkLabel1.Click += new global::System.EventHandler(this.linkLabel1_Click);
            this.saveFileDialog1.FileOk += new global::System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            base.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            base.ClientSize = new global::System.Drawing.Size(901, 628);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.pictureBox38);
            this.Controls.Add(this.toolStrip6);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label57);
            this.DoubleBuffered = true;
            this.Icon = (global::System.Drawing.Icon)resources.GetObject("$this.Icon");
            base.Name = "FrmEmailMain";
            base.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Email";
            base.Activated += new global::System.EventHandler(this.FrmEmailMain_Activated);
            base.Load += new global::System.EventHandler(this.FrmEmailMain_Load);
            base.SizeChanged += new global::System.EventHandler(this.FrmEmailMain_SizeChanged);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)this.pictureBox36).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.ContMenuStr.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)this.pictureBox38).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)this.linkLabel1).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
