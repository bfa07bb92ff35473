/*
 * The compose window (new mail, reply, forward): its constructor, the plainest layout holding what the
 * send records (to, copy, subject, body, attachments, encoding) and its handlers. Sending records the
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
        internal ToolStripButton toolStripButton1, toolStripButton2, toolStripButton3;
        internal Label label1, label2, label3, LabAnnex;
        internal TextBox textBox1, textBox2, textBox3;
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
            this.toolStripButton1 = new ToolStripButton("发送", (Image)GetNewEmailSendIcon(), this.toolStripButton1_Click);
            this.toolStripButton2 = new ToolStripButton("附件", (Image)GetNewEmailAttachmentIcon(), this.toolStripButton2_Click);
            this.toolStripButton3 = new ToolStripButton("编码") { CheckOnClick = true };
            this.toolStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripButton1, this.toolStripButton2, this.toolStripButton3 });
            this.label1 = new Label { Text = "收件人:", Location = new Point(8, 38), AutoSize = true };
            this.label2 = new Label { Text = "抄送:", Location = new Point(8, 64), AutoSize = true };
            this.label3 = new Label { Text = "主题:", Location = new Point(8, 90), AutoSize = true };
            this.textBox1 = new TextBox { Location = new Point(70, 35), Width = 520, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.textBox2 = new TextBox { Location = new Point(70, 61), Width = 520, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.textBox3 = new TextBox { Location = new Point(70, 87), Width = 520, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.LabAnnex = new Label { Location = new Point(70, 113), Size = new Size(520, 16), Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            this.richTextBox1 = new RichTextBox { Location = new Point(8, 135), Size = new Size(582, 297), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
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
