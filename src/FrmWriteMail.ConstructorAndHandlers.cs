/*
 * The compose window (new mail, reply, forward): its constructor, its layout (to, copy, subject,
 * body, attachments, encoding) and its handlers. Sending records the
 * message in PublicCls, where ScoreForm passes it to ClassOutLook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmWriteMail : Form
    {
        private readonly bool forward;
        private readonly List<string> annex = new List<string>();
        internal ToolStrip toolStrip1;
        internal ToolStripButton toolStripButton1;
        internal ToolStripButton toolStripButton2;
        internal ToolStripButton toolStripButton3;
        internal Label label1;
        internal Label label2;
        internal Label label3;
        internal Label LabAnnex;
        internal TextBox textBox1;
        internal TextBox textBox2;
        internal TextBox textBox3;
        internal RichTextBox richTextBox1;
        internal OpenFileDialog openFileDialog1;

        public FrmWriteMail(string strTo, string strTheme, string strContent, bool boolForward)
        {
            this.InitializeComponent();
            this.textBox1.Text = strTo;
            this.textBox3.Text = strTheme;
            this.richTextBox1.Text = strContent;
            this.forward = boolForward;
        }

        private void InitializeComponent()
        {
            this.toolStrip1 = new ToolStrip();
            this.toolStripButton1 = new ToolStripButton();
            this.toolStripButton1.Text = "发送";
            this.toolStripButton1.Image = (Image)GetNewEmailSendIcon();
            this.toolStripButton1.Click += this.toolStripButton1_Click;
            this.toolStripButton2 = new ToolStripButton();
            this.toolStripButton2.Text = "附件";
            this.toolStripButton2.Image = (Image)GetNewEmailAttachmentIcon();
            this.toolStripButton2.Click += this.toolStripButton2_Click;
            this.toolStripButton3 = new ToolStripButton();
            this.toolStripButton3.Text = "编码";
            this.toolStripButton3.CheckOnClick = true;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3 });
            this.label1 = new Label();
            this.label1.Text = "收件人:";
            this.label1.Location = new Point(8, 38);
            this.label1.AutoSize = true;
            this.label2 = new Label();
            this.label2.Text = "抄送:";
            this.label2.Location = new Point(8, 64);
            this.label2.AutoSize = true;
            this.label3 = new Label();
            this.label3.Text = "主题:";
            this.label3.Location = new Point(8, 90);
            this.label3.AutoSize = true;
            this.textBox1 = new TextBox();
            this.textBox1.Location = new Point(70, 35);
            this.textBox1.Width = 520;
            this.textBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox2 = new TextBox();
            this.textBox2.Location = new Point(70, 61);
            this.textBox2.Width = 520;
            this.textBox2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.textBox3 = new TextBox();
            this.textBox3.Location = new Point(70, 87);
            this.textBox3.Width = 520;
            this.textBox3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.LabAnnex = new Label();
            this.LabAnnex.Location = new Point(70, 113);
            this.LabAnnex.Size = new Size(520, 16);
            this.LabAnnex.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.richTextBox1 = new RichTextBox();
            this.richTextBox1.Location = new Point(8, 135);
            this.richTextBox1.Size = new Size(582, 297);
            this.richTextBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.openFileDialog1 = new OpenFileDialog();
            this.openFileDialog1.FileOk += new CancelEventHandler(this.openFileDialog1_FileOk);
            this.ClientSize = new Size(600, 440);
            this.Controls.AddRange(new Control[] { this.richTextBox1, this.LabAnnex, this.textBox3, this.textBox2, this.textBox1, this.label3, this.label2, this.label1, this.toolStrip1 });
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "新邮件";
        }

        // Send: the message is recorded and the window closes.
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            PublicCls.EmailSAde = this.textBox1.Text;
            PublicCls.EmailCAde = this.textBox2.Text;
            PublicCls.EmailRTheme = this.textBox3.Text;
            PublicCls.EmailRCon = this.richTextBox1.Text;
            PublicCls.EmailRAnName = this.annex.Count > 0 ? Path.GetFileName(this.annex[0]) : "";
            PublicCls.EmailRAnName1 = this.annex.Count > 0 ? this.annex[0] : "";
            PublicCls.EmailRAnName2 = this.annex.Count > 1 ? Path.GetFileName(this.annex[1]) : "";
            PublicCls.EmailRAnName3 = this.annex.Count > 2 ? Path.GetFileName(this.annex[2]) : "";
            PublicCls.EmailSendBoo = true;
            PublicCls.EmailForwardBoo |= this.forward;
            PublicCls.StrEmailCoding |= this.toolStripButton3.Checked;
            this.Close();
        }

        // Attach a file.
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.openFileDialog1.ShowDialog(this);
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            this.annex.Add(this.openFileDialog1.FileName);
            this.LabAnnex.Text = string.Join("; ", this.annex.Select(Path.GetFileName));
        }
    }
}
