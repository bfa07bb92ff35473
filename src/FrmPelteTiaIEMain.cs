/*
 * The simulated browser of the Internet task: constructor, layout and handlers. Whatever address is
 * typed, the window shows the task's own local page beside the program (program path + S99158 +
 * S109136, where the practice window moves the unpacked item's page); no outside address is fetched. Each action is recorded in the PublicCls Web* state that
 * ScoreForm hands to ClassInternet: open an address (WebAddess), search (WebKeyword), find on the page
 * (WebFindName, WebFindKey), save the page as a file (WebOpenName = folder, WebSaveName = file name)
 * and add it to favourites (an Internet shortcut file). Where the WebBrowser cannot render (Mono),
 * the records are made all the same.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmPelteTiaIEMain : Form
	{
		internal MainForm pMainForm;
		private IContainer components;
		internal MenuStrip menuStrip1;
		internal ToolStripMenuItem 文件ToolStripMenuItem, 另存为ToolStripMenuItem, 关闭ToolStripMenuItem, 编辑ToolStripMenuItem, 查找ToolStripMenuItem, 收藏夹ToolStripMenuItem, 添加到收藏夹ToolStripMenuItem;
		internal ToolStrip toolStrip1;
		internal ToolStripLabel toolStripLabel1, toolStripLabel2;
		internal ToolStripComboBox toolStripComboBox1, toolStripComboBox2;
		internal ToolStripButton toolStripButton1;
		internal WebBrowser webBrowser1;
		internal StatusStrip statusStrip1;
		internal ToolStripStatusLabel toolStripStatusLabel1;
		internal SaveFileDialog saveFileDialog1, saveFileDialog2;

		/// <summary>
		/// The designer-style setup runs before the owner is stored, so every control and handler
		/// exists before anything else touches the form.
		/// </summary>
		public FrmPelteTiaIEMain(MainForm owner)
		{
			InitializeComponent();
			this.pMainForm = owner;
		}

		/// <summary>
		/// Layout is suspended on the three strips and the form while controls are built and
		/// handlers wired, then resumed and performed once at the end. webBrowser1 is added first
		/// and fills whatever space the menu, tool and status strips leave.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			this.menuStrip1 = new MenuStrip();
			this.文件ToolStripMenuItem = new ToolStripMenuItem();
			this.另存为ToolStripMenuItem = new ToolStripMenuItem();
			this.关闭ToolStripMenuItem = new ToolStripMenuItem();
			this.编辑ToolStripMenuItem = new ToolStripMenuItem();
			this.查找ToolStripMenuItem = new ToolStripMenuItem();
			this.收藏夹ToolStripMenuItem = new ToolStripMenuItem();
			this.添加到收藏夹ToolStripMenuItem = new ToolStripMenuItem();
			this.toolStrip1 = new ToolStrip();
			this.toolStripLabel1 = new ToolStripLabel();
			this.toolStripComboBox1 = new ToolStripComboBox();
			this.toolStripLabel2 = new ToolStripLabel();
			this.toolStripComboBox2 = new ToolStripComboBox();
			this.toolStripButton1 = new ToolStripButton();
			this.webBrowser1 = new WebBrowser();
			this.statusStrip1 = new StatusStrip();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.saveFileDialog1 = new SaveFileDialog();
			this.saveFileDialog2 = new SaveFileDialog();
			SuspendLayoutForControl(this.menuStrip1);
			SuspendLayoutForControl(this.toolStrip1);
			SuspendLayoutForControl(this.statusStrip1);
			SuspendLayoutForControl(this);
			this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.文件ToolStripMenuItem, this.编辑ToolStripMenuItem, this.收藏夹ToolStripMenuItem });
			this.文件ToolStripMenuItem.Text = "文件(&F)";
			this.文件ToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { this.另存为ToolStripMenuItem, this.关闭ToolStripMenuItem });
			this.另存为ToolStripMenuItem.Text = "另存为(&A)...";
			this.另存为ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.S;
			this.另存为ToolStripMenuItem.Click += new EventHandler(this.另存为ToolStripMenuItem_Click);
			this.关闭ToolStripMenuItem.Text = "关闭(&C)";
			this.关闭ToolStripMenuItem.Click += new EventHandler(this.关闭ToolStripMenuItem_Click);
			this.编辑ToolStripMenuItem.Text = "编辑(&E)";
			this.编辑ToolStripMenuItem.DropDownItems.Add(this.查找ToolStripMenuItem);
			this.查找ToolStripMenuItem.Text = "在此页上查找(&F)";
			this.查找ToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.F;
			this.查找ToolStripMenuItem.Click += new EventHandler(this.查找ToolStripMenuItem_Click);
			this.收藏夹ToolStripMenuItem.Text = "收藏夹(&A)";
			this.收藏夹ToolStripMenuItem.DropDownItems.Add(this.添加到收藏夹ToolStripMenuItem);
			this.添加到收藏夹ToolStripMenuItem.Text = "添加到收藏夹(&A)...";
			this.添加到收藏夹ToolStripMenuItem.Click += new EventHandler(this.添加到收藏夹ToolStripMenuItem_Click);
			this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripLabel1, this.toolStripComboBox1, this.toolStripLabel2, this.toolStripComboBox2, this.toolStripButton1 });
			this.toolStripLabel1.Text = "地址(&D)";
			this.toolStripComboBox1.Size = new Size(360, 25);
			this.toolStripComboBox1.KeyDown += new KeyEventHandler(this.toolStripComboBox1_KeyDown);
			this.toolStripLabel2.Text = "转到";
			this.toolStripLabel2.IsLink = true;
			this.toolStripLabel2.Click += new EventHandler(this.toolStripLabel2_Click);
			this.toolStripComboBox2.Size = new Size(140, 25);
			this.toolStripButton1.Text = "搜索";
			this.toolStripButton1.Click += new EventHandler(this.toolStripButton1_Click);
			this.webBrowser1.Dock = DockStyle.Fill;
			this.webBrowser1.MinimumSize = new Size(20, 20);
			this.webBrowser1.Navigated += new WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
			this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
			this.statusStrip1.Items.Add(this.toolStripStatusLabel1);
			this.saveFileDialog1.Filter = "网页,仅 HTML(*.htm;*.html)|*.htm;*.html";
			this.saveFileDialog1.FileOk += new CancelEventHandler(this.saveFileDialog1_FileOk);
			this.saveFileDialog2.Filter = "Internet 快捷方式(*.url)|*.url";
			this.saveFileDialog2.FileOk += new CancelEventHandler(this.saveFileDialog2_FileOk);
			this.ClientSize = new Size(800, 560);
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.statusStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FrmPelteTiaIEMain";
			this.Text = "Microsoft Internet Explorer";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.FrmPelteTiaIEMain_Load);
			ResumeControlLayout(this.menuStrip1, false);
			ResumeControlLayout(this.toolStrip1, false);
			ResumeControlLayout(this.statusStrip1, false);
			ResumeControlLayout(this, false);
			PerformControlLayout(this);
		}

		/// <summary>
		/// The container is disposed only on an explicit dispose, not from a finaliser; the base
		/// class then releases the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				DisposeObject(this.components);
			}
			base.Dispose(disposing);
		}

		// The task's own page, moved beside the program from the unpacked Internet item.
		private static object GetPagePath()
		{
			return ConcatThreeStrings(GetStartupPath(), Localization.Messages.GetString(99158), Localization.Messages.GetString(109136));
		}

		// The exam folder on the program's drive, where the candidate saves the answers.
		private static object GetExamFolder()
		{
			// The first two characters of the startup path are its drive, so a startup path of
			// "D:\app" gives "D:" followed by the folder text.
			return ConcatTwoStrings(SubstringOf(GetStartupPath(), 0, 2), Localization.Messages.GetString(54192));
		}

		private void FrmPelteTiaIEMain_Load(object sender, EventArgs e)
		{
			NavigateBrowser(this.webBrowser1, GetPagePath());
		}

		// Opens the typed address: it is recorded, and the local page stands in for it.
		private void OpenAddress()
		{
			// The typed address is recorded before the flag is set, so the flag is never on while
			// the address still holds an older value.
			PublicCls.WebAddess = (string)GetToolItemText(this.toolStripComboBox1);
			PublicCls.WebOpenBoolean = true;
			NavigateBrowser(this.webBrowser1, GetPagePath());
			// The status shows the typed address at first; webBrowser1_Navigated may later replace
			// it with the local page's address.
			SetToolItemText(this.toolStripStatusLabel1, PublicCls.WebAddess);
		}

		private void toolStripComboBox1_KeyDown(object sender, KeyEventArgs e)
		{
			// Only Enter opens the address; other keys just edit the box.
			if (GetPressedKey(e) == Keys.Enter)
			{
				OpenAddress();
			}
		}

		private void toolStripLabel2_Click(object sender, EventArgs e)
		{
			OpenAddress();
		}

		private void toolStripButton1_Click(object sender, EventArgs e)
		{
			// The keyword comes from the second box, and the same local page is shown whatever was
			// searched.
			PublicCls.WebKeyword = (string)GetToolItemText(this.toolStripComboBox2);
			PublicCls.FindWebBoolean = true;
			NavigateBrowser(this.webBrowser1, GetPagePath());
		}

		// Finds the search box's text on the shown page; the page and the text are recorded.
		private void 查找ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The page name is whatever WebAddess holds, so a find before any address is opened
			// records that value unchanged.
			PublicCls.WebFindName = PublicCls.WebAddess;
			PublicCls.WebFindKey = (string)GetToolItemText(this.toolStripComboBox2);
			// Regex.Escape makes the key literal, so "a.b" matches only "a.b", not "axb". The
			// status then shows the first match's character index, for example "120", or is blank
			// when nothing matches.
			object match = MatchPattern(new Regex(Regex.Escape(PublicCls.WebFindKey)), GetDocumentText(this.webBrowser1));
			SetToolItemText(this.toolStripStatusLabel1, GetGroupSuccess(match) ? ToStringValue(GetCaptureIndex(match)) : "");
		}

		private void 另存为ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The folder is created first so the dialog can open in it.
			if (!DirectoryExists(GetExamFolder()))
			{
				CreateDirectoryAt(GetExamFolder());
			}
			SetDialogInitialDirectory(this.saveFileDialog1, GetExamFolder());
			// Filter index 1 selects the only filter, the HTML one.
			SetDialogFilterIndex(this.saveFileDialog1, 1);
			ShowCommonDialog(this.saveFileDialog1);
		}

		// Saves the page as the chosen file; its folder goes to WebOpenName and its name to WebSaveName.
		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			object fileName = GetDialogFileName(this.saveFileDialog1);
			// For "D:\ks\a.htm", i is 5, so WebOpenName becomes "D:\ks" and WebSaveName is taken
			// from index 6 for 11 - 5 - 1 = 5 characters, "a.htm".
			int i = LastIndexOfText(fileName, Path.DirectorySeparatorChar.ToString());
			// An existing file is deleted first so the copy writes to a path that no longer
			// exists.
			if (FileExists(fileName))
			{
				DeleteFile(fileName);
			}
			// The saved file is a copy of the local page file, not the rendered document.
			CopyFile(GetPagePath(), fileName);
			PublicCls.WebOpenName = (string)SubstringOf(fileName, 0, i);
			PublicCls.WebSaveName = (string)SubstringOf(fileName, i + 1, GetStringLength(fileName) - i - 1);
		}

		private void 添加到收藏夹ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (!DirectoryExists(GetExamFolder()))
			{
				CreateDirectoryAt(GetExamFolder());
			}
			SetDialogInitialDirectory(this.saveFileDialog2, GetExamFolder());
			ShowCommonDialog(this.saveFileDialog2);
		}

		// Writes the favourite as an Internet shortcut to the shown address and lists it under 收藏夹.
		private void saveFileDialog2_FileOk(object sender, CancelEventArgs e)
		{
			object fileName = GetDialogFileName(this.saveFileDialog2);
			// Deleting first keeps the text appended below as the file's only content, rather than
			// adding it after an older shortcut.
			if (FileExists(fileName))
			{
				DeleteFile(fileName);
			}
			// The shortcut's URL is the recorded address, not the browser's current URL.
			AppendTextToFile(fileName, ConcatThreeStrings("[InternetShortcut]\r\nURL=", PublicCls.WebAddess, "\r\n"));
			ToolStripMenuItem item = new ToolStripMenuItem();
			// The menu text is the file name without its extension, so "news.url" appears as
			// "news". Each save adds another item, even for a name already listed.
			SetToolItemText(item, Path.GetFileNameWithoutExtension((string)fileName));
			AddToolItemClickHandler(item, new EventHandler(this.favouriteItem_Click));
			AddToolStripItems(GetDropDownItems(this.收藏夹ToolStripMenuItem), new ToolStripItem[] { item });
		}

		private void favouriteItem_Click(object sender, EventArgs e)
		{
			// Every favourite shows the same local page, whatever address its shortcut holds.
			NavigateBrowser(this.webBrowser1, GetPagePath());
		}

		private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
		{
			// After each navigation, the status shows the address the browser actually loaded.
			SetToolItemText(this.toolStripStatusLabel1, ToStringValue(GetBrowserUrl(this.webBrowser1)));
		}

		private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
		{
			// The caption is the loaded page's title followed by the browser suffix.
			SetControlText(this, ConcatTwoStrings(GetDocumentTitle(this.webBrowser1), " - Microsoft Internet Explorer"));
		}
	}
}
