/*
 * The simulated mail window's constructor and its handlers (but receive, in
 * FrmEmailMain.ReceiveMail.cs): read, write, reply, reply all, forward, delete, the address book
 * and its contacts, and opening and saving the received attachment. Each records what was done in
 * PublicCls, where ScoreForm passes it to ClassOutLook.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmEmailMain : Form
	{
		private bool XSYCBool;
		internal FrmWriteMail pFrmWriteMail;

		public FrmEmailMain()
		{
			this.InitializeComponent();
		}

		private void FrmEmailMain_Load(object sender, EventArgs e) { }
		private void FrmEmailMain_Activated(object sender, EventArgs e) { }
		private void FrmEmailMain_SizeChanged(object sender, EventArgs e) { }

		// Reading the received mail (clicking or selecting it in the list).
		private void ListViewScore_Click(object sender, EventArgs e)
		{
			if (this.ListViewScore.SelectedItems.Count > 0)
			{
				PublicCls.EmailFRBoo = true;
				this.linkLabel1_Click(sender, e);
			}
		}

		private void ListViewScore_SelectedIndexChanged(object sender, EventArgs e)
		{
			this.ListViewScore_Click(sender, e);
		}

		// The paper clip and "附件:" show the attachment.
		private void linkLabel1_Click(object sender, EventArgs e)
		{
			this.LabAnnex.Visible = this.pictureBox36.Visible = this.LabAnnex.Text != "";
		}

		private void linkLabel2_Click(object sender, EventArgs e)
		{
			this.linkLabel1_Click(sender, e);
		}

		// Opening the attachment offers to save it; the right button shows the attachment menu.
		private void LabAnnex_Click(object sender, EventArgs e)
		{
			if ((e as MouseEventArgs)?.Button == MouseButtons.Right)
			{
				return;
			}
			PublicCls.EmailCRAnnBoo = true;
			this.toolStripMenuItem42_Click(sender, e);
		}

		private void pictureBox36_Click(object sender, EventArgs e)
		{
			this.LabAnnex_Click(sender, e);
		}

		private void LabAnnex_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				this.ContMenuStr.Show(this.LabAnnex, e.Location);
			}
		}

		private void toolStripMenuItem41_Click(object sender, EventArgs e)
		{
			this.toolStripMenuItem42_Click(sender, e);
		}

		private void toolStripMenuItem42_Click(object sender, EventArgs e)
		{
			this.saveFileDialog1.FileName = PublicCls.StrEmailRAnName;
			this.saveFileDialog1.ShowDialog(this);
		}

		private void saveFileDialog1_FileOk(object sender, CancelEventArgs e)
		{
			File.Copy(Application.StartupPath + Localization.Messages.Get(72956) + PublicCls.StrEmailRAnName, this.saveFileDialog1.FileName, true);
			PublicCls.StrEmailAnnBoo = true;
			PublicCls.StrEmailAnnAde = this.saveFileDialog1.FileName;
		}

		private void WriteMail(string strTo, string strTheme, string strContent, bool boolForward)
		{
			this.pFrmWriteMail = new FrmWriteMail(strTo, strTheme, strContent, boolForward);
			this.pFrmWriteMail.Show();
		}

		// New mail.
		private void toolStripSplitButton4_Click(object sender, EventArgs e)
		{
			this.WriteMail("", "", "", false);
		}

		private void 新邮件NToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toolStripSplitButton4_Click(sender, e);
		}

		private void 邮件MToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			this.toolStripSplitButton4_Click(sender, e);
		}

		// Reply and reply all go to the sender, the only other party of the received mail.
		private void toolStripButton44_Click(object sender, EventArgs e)
		{
			this.WriteMail(PublicCls.StrEmailRAde, "Re: " + PublicCls.StrEmailRTheme, "", false);
		}

		private void 答复发件人RCtrlRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toolStripButton44_Click(sender, e);
		}

		private void toolStripButton46_Click(object sender, EventArgs e)
		{
			this.toolStripButton44_Click(sender, e);
		}

		private void 全部答复CtrlShiftRToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toolStripButton44_Click(sender, e);
		}

		private void toolStripButton50_Click(object sender, EventArgs e)
		{
			this.WriteMail("", "Fw: " + PublicCls.StrEmailRTheme, PublicCls.StrEmailRCon, true);
		}

		private void toolStripMenuItem7_Click(object sender, EventArgs e)
		{
			this.toolStripButton50_Click(sender, e);
		}

		// Delete the selected mail; with the list empty the reading pane is cleared.
		private void toolStripButton53_Click(object sender, EventArgs e)
		{
			foreach (ListViewItem item in this.ListViewScore.SelectedItems.Cast<ListViewItem>().ToList())
			{
				item.Remove();
			}
			if (this.ListViewScore.Items.Count == 0)
			{
				this.richTextBox1.Text = this.LabTheme.Text = this.LabSend.Text = this.LabReception.Text = this.LabAnnex.Text = "";
				this.LabAnnex.Visible = this.pictureBox36.Visible = this.linkLabel1.Visible = false;
			}
		}

		// The address book: a contact sheet with name, address and group.
		private void toolStripButton55_Click(object sender, EventArgs e)
		{
			Form form = new Form();
			form.Text = "联系人";
			form.ClientSize = new Size(300, 130);
			form.FormBorderStyle = FormBorderStyle.FixedDialog;
			form.StartPosition = FormStartPosition.CenterParent;
			string[] names = { "姓名:", "电子邮件:", "组:" };
			TextBox[] boxes = new TextBox[3];
			for (int i = 0; i < 3; i++)
			{
				Label label = new Label();
				label.Text = names[i];
				label.Location = new Point(10, 13 + i * 28);
				label.AutoSize = true;
				form.Controls.Add(label);
				boxes[i] = new TextBox();
				boxes[i].Location = new Point(90, 10 + i * 28);
				boxes[i].Width = 200;
				form.Controls.Add(boxes[i]);
			}
			Button ok = new Button();
			ok.Text = "确定";
			ok.Location = new Point(215, 96);
			ok.DialogResult = DialogResult.OK;
			form.Controls.Add(ok);
			form.AcceptButton = ok;
			if (form.ShowDialog(this) == DialogResult.OK)
			{
				this.AddContact(boxes[0].Text, boxes[1].Text, boxes[2].Text);
			}
		}

		private void AddContact(string name, string address, string group)
		{
			PublicCls.EmailContactName = name;
			PublicCls.EmailContactAddress = address;
			PublicCls.EmailContactGroup = group;
			PublicCls.EmailContactGroupMembers = group != "" ? name : "";
			PublicCls.AddressBookbool = true;
		}

		private void 通讯簿BToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toolStripButton55_Click(sender, e);
		}

		private void 联系人CToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.toolStripButton55_Click(sender, e);
		}

		private void 将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.AddContact(PublicCls.StrEmailRAde, PublicCls.StrEmailRAde, "");
		}
	}
}
