namespace GalneRa
{
    partial class FrmEmailMain
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmEmailMain));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("邮箱-FztzembZsiTPd", 8, 8);
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("收件箱", 10, 10);
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("发件箱", 11, 11);
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("", 12, 12);
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("已删除邮件", 13, 13);
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Gdfsdf", 14, 14);
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("根", 9, 9, new System.Windows.Forms.TreeNode[] {
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6});
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.文件ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新建NToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.邮件MToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.新闻邮件NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件夹FCtrkShiftEToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.文件夹FCtrkShiftEToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripSeparator();
            this.联系人CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.打开OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.保存附件VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.另存为信纸TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
            this.文件夹FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.文件夹ToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripSeparator();
            this.导入IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导入ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.导出EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.导出ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripSeparator();
            this.打印PCtrlPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.切换标识SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标识DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标识ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripSeparator();
            this.属性RAltEToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripSeparator();
            this.脱机工作WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出并注销标识LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.退出XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制CCtrlCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全选ACtrlAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripSeparator();
            this.查找FToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem17 = new System.Windows.Forms.ToolStripSeparator();
            this.移动到文件夹MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.复制到文件夹PToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem18 = new System.Windows.Forms.ToolStripSeparator();
            this.删除DCtrlDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.清空已删除邮件文件夹IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem19 = new System.Windows.Forms.ToolStripSeparator();
            this.标记为已读KCtrlQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.标记为未读NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将对话框标记为已读TCtrlTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部标记为已读ECtrlShiftAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.查看VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.当前视图VToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.排序方式BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.列CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.布局LToolStripMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.布局LToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem20 = new System.Windows.Forms.ToolStripSeparator();
            this.文本大小EToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编码DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem21 = new System.Windows.Forms.ToolStripSeparator();
            this.上一封邮件PCtrlSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.下一个NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.转到文件GCtrlTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem22 = new System.Windows.Forms.ToolStripSeparator();
            this.展开XToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.折叠AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem23 = new System.Windows.Forms.ToolStripSeparator();
            this.停止OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.工具TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送和接收SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送和接收全部邮件AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.接收全部邮件RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.发送全部邮件SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem24 = new System.Windows.Forms.ToolStripSeparator();
            this.全部同步ZToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem25 = new System.Windows.Forms.ToolStripSeparator();
            this.通讯簿BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.邮件规则RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帐户AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.选项OToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.邮件MToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新邮件NToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.新邮件使用UToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.答复发件人RCtrlRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部答复CtrlShiftRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.作为附件发送DToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.跟踪对话TToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.阻止发件人SToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.标记邮件AToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.忽略对话IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.组合并解码BToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.目录和索引CF1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.自述文件RToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.microsoft网站WToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.关于MicrosoftOutlookExpressAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2 = new System.Windows.Forms.Panel();
            this.LabAnnex = new System.Windows.Forms.Label();
            this.LabSend = new System.Windows.Forms.Label();
            this.LabAnnex2 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox36 = new System.Windows.Forms.PictureBox();
            this.LabReception = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.linkLabel1 = new System.Windows.Forms.PictureBox();
            this.ListViewScore = new System.Windows.Forms.ListView();
            this.ColH5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.label59 = new System.Windows.Forms.Label();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.label56 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.LabTheme = new System.Windows.Forms.Label();
            this.toolStrip6 = new System.Windows.Forms.ToolStrip();
            this.toolStripSplitButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton44 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton46 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton50 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator33 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton52 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton53 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator35 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton54 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator36 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton55 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton56 = new System.Windows.Forms.ToolStripButton();
            this.ContMenuStr = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem38 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem39 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem40 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem41 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem42 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem43 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem44 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem45 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).BeginInit();
            this.toolStrip6.SuspendLayout();
            this.ContMenuStr.SuspendLayout();
            this.SuspendLayout();
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog1_FileOk);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件ToolStripMenuItem,
            this.编辑EToolStripMenuItem,
            this.查看VToolStripMenuItem,
            this.工具TToolStripMenuItem,
            this.邮件MToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(901, 25);
            this.menuStrip1.TabIndex = 100;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // 文件ToolStripMenuItem
            // 
            this.文件ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.退出XToolStripMenuItem});
            this.文件ToolStripMenuItem.Name = "文件ToolStripMenuItem";
            this.文件ToolStripMenuItem.Size = new System.Drawing.Size(58, 21);
            this.文件ToolStripMenuItem.Text = "文件(&F)";
            // 
            // 新建NToolStripMenuItem1
            // 
            this.新建NToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.邮件MToolStripMenuItem1,
            this.新闻邮件NToolStripMenuItem,
            this.文件夹FCtrkShiftEToolStripMenuItem,
            this.文件夹FCtrkShiftEToolStripMenuItem1,
            this.toolStripMenuItem15,
            this.联系人CToolStripMenuItem});
            this.新建NToolStripMenuItem1.Name = "新建NToolStripMenuItem1";
            this.新建NToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.新建NToolStripMenuItem1.Text = "新建(&N)";
            // 
            // 邮件MToolStripMenuItem1
            // 
            this.邮件MToolStripMenuItem1.Name = "邮件MToolStripMenuItem1";
            this.邮件MToolStripMenuItem1.Size = new System.Drawing.Size(213, 22);
            this.邮件MToolStripMenuItem1.Text = "邮件(&M)";
            this.邮件MToolStripMenuItem1.Click += new System.EventHandler(this.邮件MToolStripMenuItem1_Click);
            // 
            // 新闻邮件NToolStripMenuItem
            // 
            this.新闻邮件NToolStripMenuItem.Name = "新闻邮件NToolStripMenuItem";
            this.新闻邮件NToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.新闻邮件NToolStripMenuItem.Text = "新闻邮件(&N)";
            // 
            // 文件夹FCtrkShiftEToolStripMenuItem
            // 
            this.文件夹FCtrkShiftEToolStripMenuItem.Name = "文件夹FCtrkShiftEToolStripMenuItem";
            this.文件夹FCtrkShiftEToolStripMenuItem.Size = new System.Drawing.Size(210, 6);
            // 
            // 文件夹FCtrkShiftEToolStripMenuItem1
            // 
            this.文件夹FCtrkShiftEToolStripMenuItem1.Name = "文件夹FCtrkShiftEToolStripMenuItem1";
            this.文件夹FCtrkShiftEToolStripMenuItem1.Size = new System.Drawing.Size(213, 22);
            this.文件夹FCtrkShiftEToolStripMenuItem1.Text = "文件夹(&F)...    Ctrk+Shift+E";
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(210, 6);
            // 
            // 联系人CToolStripMenuItem
            // 
            this.联系人CToolStripMenuItem.Name = "联系人CToolStripMenuItem";
            this.联系人CToolStripMenuItem.Size = new System.Drawing.Size(213, 22);
            this.联系人CToolStripMenuItem.Text = "联系人(&C)";
            this.联系人CToolStripMenuItem.Click += new System.EventHandler(this.联系人CToolStripMenuItem_Click);
            // 
            // 打开OToolStripMenuItem
            // 
            this.打开OToolStripMenuItem.Name = "打开OToolStripMenuItem";
            this.打开OToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.打开OToolStripMenuItem.Text = "打开(&O)...";
            // 
            // 另存为AToolStripMenuItem
            // 
            this.另存为AToolStripMenuItem.Name = "另存为AToolStripMenuItem";
            this.另存为AToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.另存为AToolStripMenuItem.Text = "另存为(&A)...";
            // 
            // 保存附件VToolStripMenuItem
            // 
            this.保存附件VToolStripMenuItem.Name = "保存附件VToolStripMenuItem";
            this.保存附件VToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.保存附件VToolStripMenuItem.Text = "保存附件(&V)...";
            // 
            // 另存为信纸TToolStripMenuItem
            // 
            this.另存为信纸TToolStripMenuItem.Name = "另存为信纸TToolStripMenuItem";
            this.另存为信纸TToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.另存为信纸TToolStripMenuItem.Text = "另存为信纸(&T)...";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(171, 6);
            // 
            // 文件夹FToolStripMenuItem
            // 
            this.文件夹FToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.文件夹ToolStripMenuItem2});
            this.文件夹FToolStripMenuItem.Name = "文件夹FToolStripMenuItem";
            this.文件夹FToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.文件夹FToolStripMenuItem.Text = "文件夹(&F)";
            // 
            // 文件夹ToolStripMenuItem2
            // 
            this.文件夹ToolStripMenuItem2.Name = "文件夹ToolStripMenuItem2";
            this.文件夹ToolStripMenuItem2.Size = new System.Drawing.Size(112, 22);
            this.文件夹ToolStripMenuItem2.Text = "文件夹";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(171, 6);
            // 
            // 导入IToolStripMenuItem
            // 
            this.导入IToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导入ToolStripMenuItem1});
            this.导入IToolStripMenuItem.Name = "导入IToolStripMenuItem";
            this.导入IToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.导入IToolStripMenuItem.Text = "导入(&I)";
            // 
            // 导入ToolStripMenuItem1
            // 
            this.导入ToolStripMenuItem1.Name = "导入ToolStripMenuItem1";
            this.导入ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.导入ToolStripMenuItem1.Text = "导入";
            // 
            // 导出EToolStripMenuItem
            // 
            this.导出EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.导出ToolStripMenuItem1});
            this.导出EToolStripMenuItem.Name = "导出EToolStripMenuItem";
            this.导出EToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.导出EToolStripMenuItem.Text = "导出(&E)";
            // 
            // 导出ToolStripMenuItem1
            // 
            this.导出ToolStripMenuItem1.Name = "导出ToolStripMenuItem1";
            this.导出ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.导出ToolStripMenuItem1.Text = "导出";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(171, 6);
            // 
            // 打印PCtrlPToolStripMenuItem
            // 
            this.打印PCtrlPToolStripMenuItem.Name = "打印PCtrlPToolStripMenuItem";
            this.打印PCtrlPToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.打印PCtrlPToolStripMenuItem.Text = "打印(&P)    Ctrl+P";
            // 
            // 切换标识SToolStripMenuItem
            // 
            this.切换标识SToolStripMenuItem.Name = "切换标识SToolStripMenuItem";
            this.切换标识SToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.切换标识SToolStripMenuItem.Text = "切换标识(&S)...";
            // 
            // 标识DToolStripMenuItem
            // 
            this.标识DToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.标识ToolStripMenuItem1});
            this.标识DToolStripMenuItem.Name = "标识DToolStripMenuItem";
            this.标识DToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.标识DToolStripMenuItem.Text = "标识(&D)";
            // 
            // 标识ToolStripMenuItem1
            // 
            this.标识ToolStripMenuItem1.Name = "标识ToolStripMenuItem1";
            this.标识ToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.标识ToolStripMenuItem1.Text = "标识";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(171, 6);
            // 
            // 属性RAltEToolStripMenuItem
            // 
            this.属性RAltEToolStripMenuItem.Name = "属性RAltEToolStripMenuItem";
            this.属性RAltEToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.属性RAltEToolStripMenuItem.Text = "属性(&R)    Alt+E";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(171, 6);
            // 
            // 脱机工作WToolStripMenuItem
            // 
            this.脱机工作WToolStripMenuItem.Name = "脱机工作WToolStripMenuItem";
            this.脱机工作WToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.脱机工作WToolStripMenuItem.Text = "脱机工作(&W)";
            // 
            // 退出并注销标识LToolStripMenuItem
            // 
            this.退出并注销标识LToolStripMenuItem.Name = "退出并注销标识LToolStripMenuItem";
            this.退出并注销标识LToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.退出并注销标识LToolStripMenuItem.Text = "退出并注销标识(&L)";
            // 
            // 退出XToolStripMenuItem
            // 
            this.退出XToolStripMenuItem.Name = "退出XToolStripMenuItem";
            this.退出XToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.退出XToolStripMenuItem.Text = "退出(&X)";
            // 
            // 编辑EToolStripMenuItem
            // 
            this.编辑EToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.全部标记为已读ECtrlShiftAToolStripMenuItem});
            this.编辑EToolStripMenuItem.Name = "编辑EToolStripMenuItem";
            this.编辑EToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.编辑EToolStripMenuItem.Text = "编辑(&E)";
            // 
            // 复制CCtrlCToolStripMenuItem
            // 
            this.复制CCtrlCToolStripMenuItem.Name = "复制CCtrlCToolStripMenuItem";
            this.复制CCtrlCToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.复制CCtrlCToolStripMenuItem.Text = "复制(&C)    Ctrl+C";
            // 
            // 全选ACtrlAToolStripMenuItem
            // 
            this.全选ACtrlAToolStripMenuItem.Name = "全选ACtrlAToolStripMenuItem";
            this.全选ACtrlAToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.全选ACtrlAToolStripMenuItem.Text = "全选(&A)    Ctrl+A";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(253, 6);
            // 
            // 查找FToolStripMenuItem
            // 
            this.查找FToolStripMenuItem.Name = "查找FToolStripMenuItem";
            this.查找FToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.查找FToolStripMenuItem.Text = "查找(&F)";
            // 
            // toolStripMenuItem17
            // 
            this.toolStripMenuItem17.Name = "toolStripMenuItem17";
            this.toolStripMenuItem17.Size = new System.Drawing.Size(253, 6);
            // 
            // 移动到文件夹MToolStripMenuItem
            // 
            this.移动到文件夹MToolStripMenuItem.Name = "移动到文件夹MToolStripMenuItem";
            this.移动到文件夹MToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.移动到文件夹MToolStripMenuItem.Text = "移动到文件夹(&M)...";
            // 
            // 复制到文件夹PToolStripMenuItem
            // 
            this.复制到文件夹PToolStripMenuItem.Name = "复制到文件夹PToolStripMenuItem";
            this.复制到文件夹PToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.复制到文件夹PToolStripMenuItem.Text = "复制到文件夹(&P)...";
            // 
            // toolStripMenuItem18
            // 
            this.toolStripMenuItem18.Name = "toolStripMenuItem18";
            this.toolStripMenuItem18.Size = new System.Drawing.Size(253, 6);
            // 
            // 删除DCtrlDToolStripMenuItem
            // 
            this.删除DCtrlDToolStripMenuItem.Name = "删除DCtrlDToolStripMenuItem";
            this.删除DCtrlDToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.删除DCtrlDToolStripMenuItem.Text = "删除(&D)    Ctrl+D";
            // 
            // 清空已删除邮件文件夹IToolStripMenuItem
            // 
            this.清空已删除邮件文件夹IToolStripMenuItem.Name = "清空已删除邮件文件夹IToolStripMenuItem";
            this.清空已删除邮件文件夹IToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.清空已删除邮件文件夹IToolStripMenuItem.Text = "清空已删除邮件文件夹(&I)";
            // 
            // toolStripMenuItem19
            // 
            this.toolStripMenuItem19.Name = "toolStripMenuItem19";
            this.toolStripMenuItem19.Size = new System.Drawing.Size(253, 6);
            // 
            // 标记为已读KCtrlQToolStripMenuItem
            // 
            this.标记为已读KCtrlQToolStripMenuItem.Name = "标记为已读KCtrlQToolStripMenuItem";
            this.标记为已读KCtrlQToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.标记为已读KCtrlQToolStripMenuItem.Text = "标记为已读(&K)    Ctrl+Q";
            // 
            // 标记为未读NToolStripMenuItem
            // 
            this.标记为未读NToolStripMenuItem.Name = "标记为未读NToolStripMenuItem";
            this.标记为未读NToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.标记为未读NToolStripMenuItem.Text = "标记为未读(&N)";
            // 
            // 将对话框标记为已读TCtrlTToolStripMenuItem
            // 
            this.将对话框标记为已读TCtrlTToolStripMenuItem.Name = "将对话框标记为已读TCtrlTToolStripMenuItem";
            this.将对话框标记为已读TCtrlTToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.将对话框标记为已读TCtrlTToolStripMenuItem.Text = "将对话框标记为已读(&T)    Ctrl+T";
            // 
            // 全部标记为已读ECtrlShiftAToolStripMenuItem
            // 
            this.全部标记为已读ECtrlShiftAToolStripMenuItem.Name = "全部标记为已读ECtrlShiftAToolStripMenuItem";
            this.全部标记为已读ECtrlShiftAToolStripMenuItem.Size = new System.Drawing.Size(256, 22);
            this.全部标记为已读ECtrlShiftAToolStripMenuItem.Text = "全部标记为已读(&E)    Ctrl+Shift+A";
            // 
            // 查看VToolStripMenuItem
            // 
            this.查看VToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.刷新RToolStripMenuItem});
            this.查看VToolStripMenuItem.Name = "查看VToolStripMenuItem";
            this.查看VToolStripMenuItem.Size = new System.Drawing.Size(60, 21);
            this.查看VToolStripMenuItem.Text = "查看(&V)";
            // 
            // 当前视图VToolStripMenuItem
            // 
            this.当前视图VToolStripMenuItem.Name = "当前视图VToolStripMenuItem";
            this.当前视图VToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.当前视图VToolStripMenuItem.Text = "当前视图(&V)";
            // 
            // 排序方式BToolStripMenuItem
            // 
            this.排序方式BToolStripMenuItem.Name = "排序方式BToolStripMenuItem";
            this.排序方式BToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.排序方式BToolStripMenuItem.Text = "排序方式(&B)";
            // 
            // 列CToolStripMenuItem
            // 
            this.列CToolStripMenuItem.Name = "列CToolStripMenuItem";
            this.列CToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.列CToolStripMenuItem.Text = "列(&C)...";
            // 
            // 布局LToolStripMenuItem
            // 
            this.布局LToolStripMenuItem.Name = "布局LToolStripMenuItem";
            this.布局LToolStripMenuItem.Size = new System.Drawing.Size(188, 6);
            // 
            // 布局LToolStripMenuItem1
            // 
            this.布局LToolStripMenuItem1.Name = "布局LToolStripMenuItem1";
            this.布局LToolStripMenuItem1.Size = new System.Drawing.Size(191, 22);
            this.布局LToolStripMenuItem1.Text = "布局(&L)";
            // 
            // toolStripMenuItem20
            // 
            this.toolStripMenuItem20.Name = "toolStripMenuItem20";
            this.toolStripMenuItem20.Size = new System.Drawing.Size(188, 6);
            // 
            // 文本大小EToolStripMenuItem
            // 
            this.文本大小EToolStripMenuItem.Name = "文本大小EToolStripMenuItem";
            this.文本大小EToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.文本大小EToolStripMenuItem.Text = "文本大小(&E)";
            // 
            // 编码DToolStripMenuItem
            // 
            this.编码DToolStripMenuItem.Name = "编码DToolStripMenuItem";
            this.编码DToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.编码DToolStripMenuItem.Text = "编码(&D)";
            // 
            // toolStripMenuItem21
            // 
            this.toolStripMenuItem21.Name = "toolStripMenuItem21";
            this.toolStripMenuItem21.Size = new System.Drawing.Size(188, 6);
            // 
            // 上一封邮件PCtrlSToolStripMenuItem
            // 
            this.上一封邮件PCtrlSToolStripMenuItem.Name = "上一封邮件PCtrlSToolStripMenuItem";
            this.上一封邮件PCtrlSToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.上一封邮件PCtrlSToolStripMenuItem.Text = "上一封邮件(&P)    Ctrl+[";
            // 
            // 下一个NToolStripMenuItem
            // 
            this.下一个NToolStripMenuItem.Name = "下一个NToolStripMenuItem";
            this.下一个NToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.下一个NToolStripMenuItem.Text = "下一个(&N)    Ctrl+]";
            // 
            // 转到文件GCtrlTToolStripMenuItem
            // 
            this.转到文件GCtrlTToolStripMenuItem.Name = "转到文件GCtrlTToolStripMenuItem";
            this.转到文件GCtrlTToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.转到文件GCtrlTToolStripMenuItem.Text = "转到文件夹(&G)...    Ctrl+T";
            // 
            // toolStripMenuItem22
            // 
            this.toolStripMenuItem22.Name = "toolStripMenuItem22";
            this.toolStripMenuItem22.Size = new System.Drawing.Size(188, 6);
            // 
            // 展开XToolStripMenuItem
            // 
            this.展开XToolStripMenuItem.Name = "展开XToolStripMenuItem";
            this.展开XToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.展开XToolStripMenuItem.Text = "展开(&X)";
            // 
            // 折叠AToolStripMenuItem
            // 
            this.折叠AToolStripMenuItem.Name = "折叠AToolStripMenuItem";
            this.折叠AToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.折叠AToolStripMenuItem.Text = "折叠(&A)";
            // 
            // toolStripMenuItem23
            // 
            this.toolStripMenuItem23.Name = "toolStripMenuItem23";
            this.toolStripMenuItem23.Size = new System.Drawing.Size(188, 6);
            // 
            // 停止OToolStripMenuItem
            // 
            this.停止OToolStripMenuItem.Name = "停止OToolStripMenuItem";
            this.停止OToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.停止OToolStripMenuItem.Text = "停止(&O)";
            // 
            // 刷新RToolStripMenuItem
            // 
            this.刷新RToolStripMenuItem.Name = "刷新RToolStripMenuItem";
            this.刷新RToolStripMenuItem.Size = new System.Drawing.Size(191, 22);
            this.刷新RToolStripMenuItem.Text = "刷新(&R)";
            // 
            // 工具TToolStripMenuItem
            // 
            this.工具TToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.发送和接收SToolStripMenuItem,
            this.toolStripMenuItem24,
            this.全部同步ZToolStripMenuItem,
            this.toolStripMenuItem25,
            this.通讯簿BToolStripMenuItem,
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem,
            this.邮件规则RToolStripMenuItem,
            this.帐户AToolStripMenuItem,
            this.选项OToolStripMenuItem});
            this.工具TToolStripMenuItem.Name = "工具TToolStripMenuItem";
            this.工具TToolStripMenuItem.Size = new System.Drawing.Size(59, 21);
            this.工具TToolStripMenuItem.Text = "工具(&T)";
            // 
            // 发送和接收SToolStripMenuItem
            // 
            this.发送和接收SToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.发送和接收全部邮件AToolStripMenuItem,
            this.接收全部邮件RToolStripMenuItem,
            this.发送全部邮件SToolStripMenuItem});
            this.发送和接收SToolStripMenuItem.Name = "发送和接收SToolStripMenuItem";
            this.发送和接收SToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.发送和接收SToolStripMenuItem.Text = "发送和接收(&S)";
            // 
            // 发送和接收全部邮件AToolStripMenuItem
            // 
            this.发送和接收全部邮件AToolStripMenuItem.Name = "发送和接收全部邮件AToolStripMenuItem";
            this.发送和接收全部邮件AToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.发送和接收全部邮件AToolStripMenuItem.Text = "发送和接收全部邮件(&A)";
            // 
            // 接收全部邮件RToolStripMenuItem
            // 
            this.接收全部邮件RToolStripMenuItem.Name = "接收全部邮件RToolStripMenuItem";
            this.接收全部邮件RToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.接收全部邮件RToolStripMenuItem.Text = "接收全部邮件(&R)";
            // 
            // 发送全部邮件SToolStripMenuItem
            // 
            this.发送全部邮件SToolStripMenuItem.Name = "发送全部邮件SToolStripMenuItem";
            this.发送全部邮件SToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.发送全部邮件SToolStripMenuItem.Text = "发送全部邮件(&S)";
            // 
            // toolStripMenuItem24
            // 
            this.toolStripMenuItem24.Name = "toolStripMenuItem24";
            this.toolStripMenuItem24.Size = new System.Drawing.Size(285, 6);
            // 
            // 全部同步ZToolStripMenuItem
            // 
            this.全部同步ZToolStripMenuItem.Name = "全部同步ZToolStripMenuItem";
            this.全部同步ZToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.全部同步ZToolStripMenuItem.Text = "全部同步(&Z)";
            // 
            // toolStripMenuItem25
            // 
            this.toolStripMenuItem25.Name = "toolStripMenuItem25";
            this.toolStripMenuItem25.Size = new System.Drawing.Size(285, 6);
            // 
            // 通讯簿BToolStripMenuItem
            // 
            this.通讯簿BToolStripMenuItem.Name = "通讯簿BToolStripMenuItem";
            this.通讯簿BToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.通讯簿BToolStripMenuItem.Text = "通讯簿(&B)";
            this.通讯簿BToolStripMenuItem.Click += new System.EventHandler(this.通讯簿BToolStripMenuItem_Click);
            // 
            // 将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem
            // 
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Name = "将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem";
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Text = "将发件人添加到通讯簿(&D)     Ctrl+Shift+B";
            this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.Click += new System.EventHandler(this.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem_Click);
            // 
            // 邮件规则RToolStripMenuItem
            // 
            this.邮件规则RToolStripMenuItem.Name = "邮件规则RToolStripMenuItem";
            this.邮件规则RToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.邮件规则RToolStripMenuItem.Text = "邮件规则(&R)";
            // 
            // 帐户AToolStripMenuItem
            // 
            this.帐户AToolStripMenuItem.Name = "帐户AToolStripMenuItem";
            this.帐户AToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.帐户AToolStripMenuItem.Text = "帐户(&A)...";
            // 
            // 选项OToolStripMenuItem
            // 
            this.选项OToolStripMenuItem.Name = "选项OToolStripMenuItem";
            this.选项OToolStripMenuItem.Size = new System.Drawing.Size(288, 22);
            this.选项OToolStripMenuItem.Text = "选项(&O)...";
            // 
            // 邮件MToolStripMenuItem
            // 
            this.邮件MToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.组合并解码BToolStripMenuItem});
            this.邮件MToolStripMenuItem.Name = "邮件MToolStripMenuItem";
            this.邮件MToolStripMenuItem.Size = new System.Drawing.Size(64, 21);
            this.邮件MToolStripMenuItem.Text = "邮件(&M)";
            // 
            // 新邮件NToolStripMenuItem
            // 
            this.新邮件NToolStripMenuItem.Name = "新邮件NToolStripMenuItem";
            this.新邮件NToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.新邮件NToolStripMenuItem.Text = "新邮件(&N)";
            this.新邮件NToolStripMenuItem.Click += new System.EventHandler(this.新邮件NToolStripMenuItem_Click);
            // 
            // 新邮件使用UToolStripMenuItem
            // 
            this.新邮件使用UToolStripMenuItem.Name = "新邮件使用UToolStripMenuItem";
            this.新邮件使用UToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.新邮件使用UToolStripMenuItem.Text = "新邮件使用(&U)";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(196, 6);
            // 
            // 答复发件人RCtrlRToolStripMenuItem
            // 
            this.答复发件人RCtrlRToolStripMenuItem.Name = "答复发件人RCtrlRToolStripMenuItem";
            this.答复发件人RCtrlRToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.答复发件人RCtrlRToolStripMenuItem.Text = "答复发件人(&R)     Ctrl+R";
            this.答复发件人RCtrlRToolStripMenuItem.Click += new System.EventHandler(this.答复发件人RCtrlRToolStripMenuItem_Click);
            // 
            // 全部答复CtrlShiftRToolStripMenuItem
            // 
            this.全部答复CtrlShiftRToolStripMenuItem.Name = "全部答复CtrlShiftRToolStripMenuItem";
            this.全部答复CtrlShiftRToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.全部答复CtrlShiftRToolStripMenuItem.Text = "全部答复(&L)    Ctrl+Shift+R";
            this.全部答复CtrlShiftRToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.全部答复CtrlShiftRToolStripMenuItem.Click += new System.EventHandler(this.全部答复CtrlShiftRToolStripMenuItem_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuItem7.Text = "转发(&F)     Ctrl+F";
            this.toolStripMenuItem7.Click += new System.EventHandler(this.toolStripMenuItem7_Click);
            // 
            // 作为附件发送DToolStripMenuItem
            // 
            this.作为附件发送DToolStripMenuItem.Name = "作为附件发送DToolStripMenuItem";
            this.作为附件发送DToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.作为附件发送DToolStripMenuItem.Text = "作为附件发送(&D)";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(196, 6);
            // 
            // 跟踪对话TToolStripMenuItem
            // 
            this.跟踪对话TToolStripMenuItem.Name = "跟踪对话TToolStripMenuItem";
            this.跟踪对话TToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.跟踪对话TToolStripMenuItem.Text = "跟踪对话(&T)";
            // 
            // 阻止发件人SToolStripMenuItem
            // 
            this.阻止发件人SToolStripMenuItem.Name = "阻止发件人SToolStripMenuItem";
            this.阻止发件人SToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.阻止发件人SToolStripMenuItem.Text = "阻止发件人(&S)";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(196, 6);
            // 
            // 标记邮件AToolStripMenuItem
            // 
            this.标记邮件AToolStripMenuItem.Name = "标记邮件AToolStripMenuItem";
            this.标记邮件AToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.标记邮件AToolStripMenuItem.Text = "标记邮件(&A)";
            // 
            // 忽略对话IToolStripMenuItem
            // 
            this.忽略对话IToolStripMenuItem.Name = "忽略对话IToolStripMenuItem";
            this.忽略对话IToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.忽略对话IToolStripMenuItem.Text = "忽略对话(&I)";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(196, 6);
            // 
            // 组合并解码BToolStripMenuItem
            // 
            this.组合并解码BToolStripMenuItem.Name = "组合并解码BToolStripMenuItem";
            this.组合并解码BToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.组合并解码BToolStripMenuItem.Text = "组合并解码(&B)";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.目录和索引CF1ToolStripMenuItem,
            this.自述文件RToolStripMenuItem,
            this.toolStripMenuItem5,
            this.microsoft网站WToolStripMenuItem,
            this.toolStripMenuItem6,
            this.关于MicrosoftOutlookExpressAToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Size = new System.Drawing.Size(61, 21);
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 目录和索引CF1ToolStripMenuItem
            // 
            this.目录和索引CF1ToolStripMenuItem.Name = "目录和索引CF1ToolStripMenuItem";
            this.目录和索引CF1ToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.目录和索引CF1ToolStripMenuItem.Text = "目录和索引(&C)    F1";
            // 
            // 自述文件RToolStripMenuItem
            // 
            this.自述文件RToolStripMenuItem.Name = "自述文件RToolStripMenuItem";
            this.自述文件RToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.自述文件RToolStripMenuItem.Text = "自述文件(&R)";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(269, 6);
            // 
            // microsoft网站WToolStripMenuItem
            // 
            this.microsoft网站WToolStripMenuItem.Name = "microsoft网站WToolStripMenuItem";
            this.microsoft网站WToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.microsoft网站WToolStripMenuItem.Text = "Microsoft 网站(&W)";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(269, 6);
            // 
            // 关于MicrosoftOutlookExpressAToolStripMenuItem
            // 
            this.关于MicrosoftOutlookExpressAToolStripMenuItem.Name = "关于MicrosoftOutlookExpressAToolStripMenuItem";
            this.关于MicrosoftOutlookExpressAToolStripMenuItem.Size = new System.Drawing.Size(272, 22);
            this.关于MicrosoftOutlookExpressAToolStripMenuItem.Text = "关于 Microsoft Outlook Express(&A)...";
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.ActiveBorder;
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
            this.panel2.Location = new System.Drawing.Point(0, 120);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(900, 509);
            this.panel2.TabIndex = 104;
            // 
            // LabAnnex
            // 
            this.LabAnnex.BackColor = System.Drawing.Color.WhiteSmoke;
            this.LabAnnex.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabAnnex.Location = new System.Drawing.Point(579, 272);
            this.LabAnnex.Name = "LabAnnex";
            this.LabAnnex.Size = new System.Drawing.Size(220, 21);
            this.LabAnnex.TabIndex = 64;
            this.LabAnnex.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LabAnnex.Visible = false;
            this.LabAnnex.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LabAnnex_MouseClick);
            this.LabAnnex.Click += new System.EventHandler(this.LabAnnex_Click);
            // 
            // LabSend
            // 
            this.LabSend.BackColor = System.Drawing.Color.Transparent;
            this.LabSend.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabSend.Location = new System.Drawing.Point(320, 240);
            this.LabSend.Name = "LabSend";
            this.LabSend.Size = new System.Drawing.Size(152, 16);
            this.LabSend.TabIndex = 99;
            // 
            // LabAnnex2
            // 
            this.LabAnnex2.AutoSize = true;
            this.LabAnnex2.BackColor = System.Drawing.Color.White;
            this.LabAnnex2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabAnnex2.Location = new System.Drawing.Point(742, 273);
            this.LabAnnex2.Name = "LabAnnex2";
            this.LabAnnex2.Size = new System.Drawing.Size(157, 14);
            this.LabAnnex2.TabIndex = 98;
            this.LabAnnex2.Visible = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(1365, 314);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 88;
            this.label2.Visible = false;
            // 
            // pictureBox36
            // 
            this.pictureBox36.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox36.Image = (System.Drawing.Image)GetMailIcon1();
            this.pictureBox36.Location = new System.Drawing.Point(504, 270);
            this.pictureBox36.Name = "pictureBox36";
            this.pictureBox36.Size = new System.Drawing.Size(50, 21);
            this.pictureBox36.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox36.TabIndex = 0;
            this.pictureBox36.TabStop = false;
            this.pictureBox36.Visible = false;
            this.pictureBox36.Click += new System.EventHandler(this.pictureBox36_Click);
            // 
            // LabReception
            // 
            this.LabReception.BackColor = System.Drawing.Color.Transparent;
            this.LabReception.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabReception.Location = new System.Drawing.Point(587, 238);
            this.LabReception.Name = "LabReception";
            this.LabReception.Size = new System.Drawing.Size(151, 16);
            this.LabReception.TabIndex = 91;
            // 
            // label61
            // 
            this.label61.BackColor = System.Drawing.Color.White;
            this.label61.Location = new System.Drawing.Point(12, 483);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(70, 10);
            this.label61.TabIndex = 95;
            this.label61.Visible = false;
            // 
            // label62
            // 
            this.label62.BackColor = System.Drawing.Color.White;
            this.label62.Location = new System.Drawing.Point(12, 478);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(70, 10);
            this.label62.TabIndex = 94;
            this.label62.Visible = false;
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.treeView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.treeView1.Location = new System.Drawing.Point(0, 36);
            this.treeView1.Name = "treeView1";
            treeNode1.ImageIndex = 8;
            treeNode1.Name = "节点55";
            treeNode1.SelectedImageIndex = 8;
            treeNode1.Text = "邮箱-FztzembZsiTPd";
            treeNode2.ImageIndex = 10;
            treeNode2.Name = "节点10";
            treeNode2.SelectedImageIndex = 10;
            treeNode2.Text = "收件箱";
            treeNode3.ImageIndex = 11;
            treeNode3.Name = "节点11";
            treeNode3.SelectedImageIndex = 11;
            treeNode3.Text = "发件箱";
            treeNode4.ImageIndex = 12;
            treeNode4.Name = "节点12";
            treeNode4.SelectedImageIndex = 12;
            treeNode4.Text = "";
            treeNode5.ImageIndex = 13;
            treeNode5.Name = "节点13";
            treeNode5.SelectedImageIndex = 13;
            treeNode5.Text = "已删除邮件";
            treeNode6.ImageIndex = 14;
            treeNode6.Name = "节点11";
            treeNode6.SelectedImageIndex = 14;
            treeNode6.Text = "Gdfsdf";
            treeNode7.ImageIndex = 9;
            treeNode7.Name = "节点14";
            treeNode7.SelectedImageIndex = 9;
            treeNode7.Text = "根";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode7});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(192, 469);
            this.treeView1.TabIndex = 84;
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(505, 240);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(77, 14);
            this.label7.TabIndex = 87;
            // 
            // label57
            // 
            this.label57.AutoSize = true;
            this.label57.BackColor = System.Drawing.Color.White;
            this.label57.Location = new System.Drawing.Point(1364, 313);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(0, 12);
            this.label57.TabIndex = 82;
            this.label57.Visible = false;
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.Color.White;
            this.richTextBox1.Location = new System.Drawing.Point(194, 295);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(702, 210);
            this.richTextBox1.TabIndex = 86;
            this.richTextBox1.Text = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.linkLabel1.Image = (System.Drawing.Image)GetNewEmailAttachmentIcon();
            this.linkLabel1.Location = new System.Drawing.Point(790, 238);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(10, 20);
            this.linkLabel1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.linkLabel1.TabIndex = 103;
            this.linkLabel1.TabStop = false;
            this.linkLabel1.Visible = false;
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // ListViewScore
            // 
            this.ListViewScore.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ListViewScore.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColH5,
            this.columnHeader19,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12});
            this.ListViewScore.Cursor = System.Windows.Forms.Cursors.Default;
            this.ListViewScore.FullRowSelect = true;
            this.ListViewScore.HideSelection = false;
            this.ListViewScore.Location = new System.Drawing.Point(192, 36);
            this.ListViewScore.Name = "ListViewScore";
            this.ListViewScore.Size = new System.Drawing.Size(704, 199);
            this.ListViewScore.TabIndex = 83;
            this.ListViewScore.UseCompatibleStateImageBehavior = false;
            this.ListViewScore.View = System.Windows.Forms.View.Details;
            this.ListViewScore.SelectedIndexChanged += new System.EventHandler(this.ListViewScore_SelectedIndexChanged);
            this.ListViewScore.Click += new System.EventHandler(this.ListViewScore_Click);
            // 
            // ColH5
            // 
            this.ColH5.Text = "";
            this.ColH5.Width = 20;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "";
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 150;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Width = 150;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Width = 150;
            // 
            // pictureBox38
            // 
            this.pictureBox38.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox38.Image = (System.Drawing.Image)GetInboxResource();
            this.pictureBox38.Location = new System.Drawing.Point(20, 91);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(25, 24);
            this.pictureBox38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox38.TabIndex = 102;
            this.pictureBox38.TabStop = false;
            // 
            // label59
            // 
            this.label59.BackColor = System.Drawing.Color.Transparent;
            this.label59.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label59.Location = new System.Drawing.Point(243, 272);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(70, 15);
            this.label59.TabIndex = 101;
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.BackColor = System.Drawing.Color.White;
            this.linkLabel2.Font = new System.Drawing.Font("宋体", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.linkLabel2.LinkColor = System.Drawing.Color.DodgerBlue;
            this.linkLabel2.Location = new System.Drawing.Point(842, 274);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(33, 13);
            this.linkLabel2.TabIndex = 97;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Visible = false;
            this.linkLabel2.Click += new System.EventHandler(this.linkLabel2_Click);
            // 
            // label56
            // 
            this.label56.AutoSize = true;
            this.label56.BackColor = System.Drawing.Color.Transparent;
            this.label56.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label56.Location = new System.Drawing.Point(49, 88);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(103, 29);
            this.label56.TabIndex = 103;
            this.label56.Text = "收件箱";
            // 
            // label58
            // 
            this.label58.BackColor = System.Drawing.Color.Transparent;
            this.label58.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label58.Location = new System.Drawing.Point(243, 241);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(70, 15);
            this.label58.TabIndex = 100;
            // 
            // LabTheme
            // 
            this.LabTheme.BackColor = System.Drawing.Color.Transparent;
            this.LabTheme.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LabTheme.Location = new System.Drawing.Point(319, 270);
            this.LabTheme.Name = "LabTheme";
            this.LabTheme.Size = new System.Drawing.Size(153, 18);
            this.LabTheme.TabIndex = 89;
            // 
            // toolStrip6
            // 
            this.toolStrip6.AutoSize = false;
            this.toolStrip6.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.toolStripButton56});
            this.toolStrip6.Location = new System.Drawing.Point(0, 25);
            this.toolStrip6.Name = "toolStrip6";
            this.toolStrip6.Size = new System.Drawing.Size(901, 57);
            this.toolStrip6.TabIndex = 101;
            this.toolStrip6.Text = "toolStrip6";
            this.toolStrip6.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // toolStripSplitButton4
            // 
            this.toolStripSplitButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripSplitButton4.Image = (System.Drawing.Image)GetCreateEmailResource();
            this.toolStripSplitButton4.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripSplitButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripSplitButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSplitButton4.Name = "toolStripSplitButton4";
            this.toolStripSplitButton4.Size = new System.Drawing.Size(64, 54);
            this.toolStripSplitButton4.Text = "停止(&S)";
            this.toolStripSplitButton4.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripSplitButton4.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripSplitButton4.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripSplitButton4.Click += new System.EventHandler(this.toolStripSplitButton4_Click);
            // 
            // toolStripButton44
            // 
            this.toolStripButton44.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton44.Image = (System.Drawing.Image)GetReplyEmailResource();
            this.toolStripButton44.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton44.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton44.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton44.Name = "toolStripButton44";
            this.toolStripButton44.Size = new System.Drawing.Size(40, 54);
            this.toolStripButton44.Text = "答复(&P)";
            this.toolStripButton44.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton44.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton44.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton44.Click += new System.EventHandler(this.toolStripButton44_Click);
            // 
            // toolStripButton46
            // 
            this.toolStripButton46.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton46.Image = (System.Drawing.Image)GetEmailQbdfResource();
            this.toolStripButton46.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton46.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton46.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton46.Name = "toolStripButton46";
            this.toolStripButton46.Size = new System.Drawing.Size(64, 54);
            this.toolStripButton46.Text = "删除(&D)";
            this.toolStripButton46.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolStripButton46.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton46.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolStripButton46.Click += new System.EventHandler(this.toolStripButton46_Click);
            // 
            // toolStripButton50
            // 
            this.toolStripButton50.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton50.Image = (System.Drawing.Image)GetForwardEmailResource();
            this.toolStripButton50.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton50.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton50.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton50.Name = "toolStripButton50";
            this.toolStripButton50.Size = new System.Drawing.Size(40, 54);
            this.toolStripButton50.Text = "移动(&M)";
            this.toolStripButton50.Click += new System.EventHandler(this.toolStripButton50_Click);
            // 
            // toolStripSeparator33
            // 
            this.toolStripSeparator33.AutoSize = false;
            this.toolStripSeparator33.Name = "toolStripSeparator33";
            this.toolStripSeparator33.Size = new System.Drawing.Size(2, 102);
            this.toolStripSeparator33.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // toolStripButton52
            // 
            this.toolStripButton52.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton52.Image = (System.Drawing.Image)GetPrintEmailResource();
            this.toolStripButton52.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton52.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton52.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton52.Name = "toolStripButton52";
            this.toolStripButton52.Size = new System.Drawing.Size(39, 54);
            this.toolStripButton52.Text = "上一封(&C)";
            // 
            // toolStripButton53
            // 
            this.toolStripButton53.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton53.Image = (System.Drawing.Image)GetDeleteEmailResource();
            this.toolStripButton53.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton53.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton53.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton53.Name = "toolStripButton53";
            this.toolStripButton53.Size = new System.Drawing.Size(40, 54);
            this.toolStripButton53.Text = "下一个(&N)";
            this.toolStripButton53.Click += new System.EventHandler(this.toolStripButton53_Click);
            // 
            // toolStripSeparator35
            // 
            this.toolStripSeparator35.AutoSize = false;
            this.toolStripSeparator35.Name = "toolStripSeparator35";
            this.toolStripSeparator35.Size = new System.Drawing.Size(2, 102);
            this.toolStripSeparator35.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // toolStripButton54
            // 
            this.toolStripButton54.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.toolStripButton54.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton54.Image = (System.Drawing.Image)GetSendEmailResource();
            this.toolStripButton54.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton54.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton54.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton54.Name = "toolStripButton54";
            this.toolStripButton54.RightToLeftAutoMirrorImage = true;
            this.toolStripButton54.Size = new System.Drawing.Size(69, 54);
            this.toolStripButton54.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton54.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
            this.toolStripButton54.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.toolStripButton54.Click += new System.EventHandler(this.toolStripButton54_Click);
            // 
            // toolStripSeparator36
            // 
            this.toolStripSeparator36.AutoSize = false;
            this.toolStripSeparator36.Name = "toolStripSeparator36";
            this.toolStripSeparator36.Size = new System.Drawing.Size(2, 102);
            this.toolStripSeparator36.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // toolStripButton55
            // 
            this.toolStripButton55.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton55.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton55.Image = (System.Drawing.Image)GetAddressEmailResource();
            this.toolStripButton55.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton55.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton55.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton55.Name = "toolStripButton55";
            this.toolStripButton55.Size = new System.Drawing.Size(40, 54);
            this.toolStripButton55.Text = "发送和...";
            this.toolStripButton55.Click += new System.EventHandler(this.toolStripButton55_Click);
            // 
            // toolStripButton56
            // 
            this.toolStripButton56.AutoToolTip = false;
            this.toolStripButton56.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.toolStripButton56.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton56.Image = (System.Drawing.Image)GetFindEmailResource();
            this.toolStripButton56.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripButton56.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton56.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton56.Name = "toolStripButton56";
            this.toolStripButton56.Size = new System.Drawing.Size(40, 54);
            this.toolStripButton56.Text = "显示/...";
            // 
            // ContMenuStr
            // 
            this.ContMenuStr.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem38,
            this.toolStripMenuItem39,
            this.toolStripMenuItem40,
            this.toolStripMenuItem41,
            this.toolStripMenuItem42,
            this.toolStripMenuItem43,
            this.toolStripMenuItem44,
            this.toolStripMenuItem45});
            this.ContMenuStr.Name = "ContMenuStr";
            this.ContMenuStr.Size = new System.Drawing.Size(167, 180);
            // 
            // toolStripMenuItem38
            // 
            this.toolStripMenuItem38.Name = "toolStripMenuItem38";
            this.toolStripMenuItem38.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem38.Text = "删除(&D)";
            // 
            // toolStripMenuItem39
            // 
            this.toolStripMenuItem39.Image = (System.Drawing.Image)GetDkIcon();
            this.toolStripMenuItem39.Name = "toolStripMenuItem39";
            this.toolStripMenuItem39.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem39.Text = "答复发件人(&S)";
            // 
            // toolStripMenuItem40
            // 
            this.toolStripMenuItem40.Image = (System.Drawing.Image)GetKsdyIcon();
            this.toolStripMenuItem40.Name = "toolStripMenuItem40";
            this.toolStripMenuItem40.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem40.Text = "全部答复(&A)";
            // 
            // toolStripMenuItem41
            // 
            this.toolStripMenuItem41.Image = (System.Drawing.Image)GetLcwIcon();
            this.toolStripMenuItem41.Name = "toolStripMenuItem41";
            this.toolStripMenuItem41.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem41.Text = "转发(&F)";
            this.toolStripMenuItem41.Click += new System.EventHandler(this.toolStripMenuItem41_Click);
            // 
            // toolStripMenuItem42
            // 
            this.toolStripMenuItem42.Image = (System.Drawing.Image)GetBcsyfjIcon();
            this.toolStripMenuItem42.Name = "toolStripMenuItem42";
            this.toolStripMenuItem42.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem42.Text = "移动到文件夹(&M)...";
            this.toolStripMenuItem42.Click += new System.EventHandler(this.toolStripMenuItem42_Click);
            // 
            // toolStripMenuItem43
            // 
            this.toolStripMenuItem43.Image = (System.Drawing.Image)GetScfjIcon();
            this.toolStripMenuItem43.Name = "toolStripMenuItem43";
            this.toolStripMenuItem43.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem43.Text = "复制到文件夹(&P)...";
            // 
            // toolStripMenuItem44
            // 
            this.toolStripMenuItem44.Image = (System.Drawing.Image)GetFzIcon();
            this.toolStripMenuItem44.Name = "toolStripMenuItem44";
            this.toolStripMenuItem44.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem44.Text = "将发件人添加到通讯簿(&D)";
            // 
            // toolStripMenuItem45
            // 
            this.toolStripMenuItem45.Image = (System.Drawing.Image)GetQxIcon();
            this.toolStripMenuItem45.Name = "toolStripMenuItem45";
            this.toolStripMenuItem45.Size = new System.Drawing.Size(166, 22);
            this.toolStripMenuItem45.Text = "属性RAltEToolStripMenuItem45";
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(GalneRa.Properties.Resources.EmailTree);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "tablesearch_removeall.png");
            this.imageList1.Images.SetKeyName(2, "337882-199.ico");
            this.imageList1.Images.SetKeyName(3, "用户2.ico");
            this.imageList1.Images.SetKeyName(4, "337853-199.ico");
            this.imageList1.Images.SetKeyName(5, "337858-199.ico");
            this.imageList1.Images.SetKeyName(6, "303614-199.ico");
            this.imageList1.Images.SetKeyName(7, "303616-199.ico");
            this.imageList1.Images.SetKeyName(8, "337852-199.ico");
            this.imageList1.Images.SetKeyName(9, "337858-199.ico");
            this.imageList1.Images.SetKeyName(10, "337851-199.ico");
            this.imageList1.Images.SetKeyName(11, "337865-199.ico");
            this.imageList1.Images.SetKeyName(12, "337884-199.ico");
            this.imageList1.Images.SetKeyName(13, "337858-199.ico");
            this.imageList1.Images.SetKeyName(14, "337869-199.ico");
            // 
            // FrmEmailMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(901, 628);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label56);
            this.Controls.Add(this.pictureBox38);
            this.Controls.Add(this.toolStrip6);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label57);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmEmailMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Outlook";
            this.Activated += new System.EventHandler(this.FrmEmailMain_Activated);
            this.Load += new System.EventHandler(this.FrmEmailMain_Load);
            this.SizeChanged += new System.EventHandler(this.FrmEmailMain_SizeChanged);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.linkLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox38)).EndInit();
            this.toolStrip6.ResumeLayout(false);
            this.toolStrip6.PerformLayout();
            this.ContMenuStr.ResumeLayout(false);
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

        internal System.Windows.Forms.SaveFileDialog saveFileDialog1;
        internal System.Windows.Forms.MenuStrip menuStrip1;
        internal System.Windows.Forms.ToolStripMenuItem 文件ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 新建NToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem 邮件MToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem 新闻邮件NToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator 文件夹FCtrkShiftEToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 文件夹FCtrkShiftEToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem15;
        internal System.Windows.Forms.ToolStripMenuItem 联系人CToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 打开OToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 另存为AToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 保存附件VToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 另存为信纸TToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        internal System.Windows.Forms.ToolStripMenuItem 文件夹FToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 文件夹ToolStripMenuItem2;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem11;
        internal System.Windows.Forms.ToolStripMenuItem 导入IToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 导入ToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem 导出EToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 导出ToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem12;
        internal System.Windows.Forms.ToolStripMenuItem 打印PCtrlPToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 切换标识SToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 标识DToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 标识ToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem13;
        internal System.Windows.Forms.ToolStripMenuItem 属性RAltEToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem14;
        internal System.Windows.Forms.ToolStripMenuItem 脱机工作WToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 退出并注销标识LToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 退出XToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 编辑EToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 复制CCtrlCToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 全选ACtrlAToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem16;
        internal System.Windows.Forms.ToolStripMenuItem 查找FToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem17;
        internal System.Windows.Forms.ToolStripMenuItem 移动到文件夹MToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 复制到文件夹PToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem18;
        internal System.Windows.Forms.ToolStripMenuItem 删除DCtrlDToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 清空已删除邮件文件夹IToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem19;
        internal System.Windows.Forms.ToolStripMenuItem 标记为已读KCtrlQToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 标记为未读NToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 将对话框标记为已读TCtrlTToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 全部标记为已读ECtrlShiftAToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 查看VToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 当前视图VToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 排序方式BToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 列CToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator 布局LToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 布局LToolStripMenuItem1;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem20;
        internal System.Windows.Forms.ToolStripMenuItem 文本大小EToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 编码DToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem21;
        internal System.Windows.Forms.ToolStripMenuItem 上一封邮件PCtrlSToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 下一个NToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 转到文件GCtrlTToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem22;
        internal System.Windows.Forms.ToolStripMenuItem 展开XToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 折叠AToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem23;
        internal System.Windows.Forms.ToolStripMenuItem 停止OToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 刷新RToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 工具TToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 发送和接收SToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 发送和接收全部邮件AToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 接收全部邮件RToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 发送全部邮件SToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem24;
        internal System.Windows.Forms.ToolStripMenuItem 全部同步ZToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem25;
        internal System.Windows.Forms.ToolStripMenuItem 通讯簿BToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 邮件规则RToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 帐户AToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 选项OToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 邮件MToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 新邮件NToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 新邮件使用UToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem 答复发件人RCtrlRToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 全部答复CtrlShiftRToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        internal System.Windows.Forms.ToolStripMenuItem 作为附件发送DToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        internal System.Windows.Forms.ToolStripMenuItem 跟踪对话TToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 阻止发件人SToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        internal System.Windows.Forms.ToolStripMenuItem 标记邮件AToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 忽略对话IToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        internal System.Windows.Forms.ToolStripMenuItem 组合并解码BToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 目录和索引CF1ToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem 自述文件RToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        internal System.Windows.Forms.ToolStripMenuItem microsoft网站WToolStripMenuItem;
        internal System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        internal System.Windows.Forms.ToolStripMenuItem 关于MicrosoftOutlookExpressAToolStripMenuItem;
        internal System.Windows.Forms.Panel panel2;
        internal System.Windows.Forms.Label LabAnnex;
        internal System.Windows.Forms.Label LabSend;
        internal System.Windows.Forms.Label LabAnnex2;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.PictureBox pictureBox36;
        internal System.Windows.Forms.Label LabReception;
        internal System.Windows.Forms.Label label61;
        internal System.Windows.Forms.Label label62;
        internal System.Windows.Forms.TreeView treeView1;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label label57;
        internal System.Windows.Forms.RichTextBox richTextBox1;
        internal System.Windows.Forms.PictureBox linkLabel1;
        internal System.Windows.Forms.ListView ListViewScore;
        internal System.Windows.Forms.ColumnHeader ColH5;
        internal System.Windows.Forms.ColumnHeader columnHeader19;
        internal System.Windows.Forms.ColumnHeader columnHeader9;
        internal System.Windows.Forms.ColumnHeader columnHeader10;
        internal System.Windows.Forms.ColumnHeader columnHeader11;
        internal System.Windows.Forms.ColumnHeader columnHeader12;
        internal System.Windows.Forms.PictureBox pictureBox38;
        internal System.Windows.Forms.Label label59;
        internal System.Windows.Forms.LinkLabel linkLabel2;
        internal System.Windows.Forms.Label label56;
        internal System.Windows.Forms.Label label58;
        internal System.Windows.Forms.Label LabTheme;
        internal System.Windows.Forms.ToolStrip toolStrip6;
        internal System.Windows.Forms.ToolStripButton toolStripSplitButton4;
        internal System.Windows.Forms.ToolStripButton toolStripButton44;
        internal System.Windows.Forms.ToolStripButton toolStripButton46;
        internal System.Windows.Forms.ToolStripButton toolStripButton50;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator33;
        internal System.Windows.Forms.ToolStripButton toolStripButton52;
        internal System.Windows.Forms.ToolStripButton toolStripButton53;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator35;
        internal System.Windows.Forms.ToolStripButton toolStripButton54;
        internal System.Windows.Forms.ToolStripSeparator toolStripSeparator36;
        internal System.Windows.Forms.ToolStripButton toolStripButton55;
        internal System.Windows.Forms.ToolStripButton toolStripButton56;
        internal System.Windows.Forms.ContextMenuStrip ContMenuStr;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem38;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem39;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem40;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem41;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem42;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem43;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem44;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem45;
        internal System.Windows.Forms.ImageList imageList1;
    }
}
