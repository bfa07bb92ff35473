// Tests of the simulated e-mail (FrmEmailMain, FrmWriteMail) scored by the score window's e-mail
// section with the shipped teacher file (Data/Beside/S98060), put where the score window reads it
// (the program folder + S98060).
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GalneRa.Tests
{
    public class EmailTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "mail" + Guid.NewGuid().ToString("N"));
        private readonly string annex = Application.StartupPath + "S72956S73914";
        private readonly string teacher = Application.StartupPath + "S98060";
        // The exam folder: the drive plus S54192, where the task asks for the attachment.
        private readonly string exam = Application.StartupPath.Substring(0, 2) + "S54192";
        private readonly bool ownAnnex;

        public EmailTests()
        {
            Directory.CreateDirectory(this.dir);
            Directory.CreateDirectory(this.exam);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beside", "S98060"), this.teacher, true);
            if (this.ownAnnex = !File.Exists(this.annex))
            {
                File.WriteAllText(this.annex, "attachment");
            }
        }

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
            Directory.Delete(this.exam, true);
            File.Delete(this.teacher);
            if (this.ownAnnex)
            {
                File.Delete(this.annex);
            }
        }

        private static void Handler(object form, string name, EventArgs e)
        {
            form.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, e });
        }

        // Receives the task mail, reads it, saves its attachment and replies to the given address.
        private FrmEmailMain ReceiveAndReply(string replyTo)
        {
            PublicCls.InternetID = 1;
            FrmEmailMain form = new FrmEmailMain();
            form.Show();
            form.toolStripButton54.PerformClick();
            form.ListViewScore.Items[0].Selected = true;
            Handler(form, "ListViewScore_Click", EventArgs.Empty);
            form.saveFileDialog1.FileName = Path.Combine(this.exam, "S73914");
            Handler(form, "saveFileDialog1_FileOk", new CancelEventArgs());
            form.toolStripButton44.PerformClick();
            form.pFrmWriteMail.textBox1.Text = replyTo;
            form.pFrmWriteMail.richTextBox1.Text = "reply";
            form.pFrmWriteMail.toolStripButton1.PerformClick();
            return form;
        }

        // Scores the e-mail section as the practice window's section menu does.
        private ScoreForm Score()
        {
            PublicCls.PELTETIATemp = true;
            PublicCls.PubSubID = 7;
            PublicCls.PublicTopicID = PublicCls.InternetID;
            PublicCls.IntScore = 0f;
            PublicCls.practiceFilePath = this.dir;
            PublicCls.practiceFileName = "p.dat";
            ScoreForm form = ScoreFormTests.NewForm();
            ScoreFormTests.Load(form);
            return form;
        }

        [Fact]
        public void ReceivedMailAnsweredAndSenderAddedScoresAllPoints()
        {
            FrmEmailMain form = this.ReceiveAndReply("S73758");
            form.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.PerformClick();
            using (ScoreForm score = this.Score())
            {
                Assert.Equal("10", score.ListViewScore.Items[0].SubItems[3].Text);
                Assert.Empty(score.TrViewErr.Nodes);
            }
            Assert.Equal("Re: S73844", PublicCls.EmailRTheme);
        }

        [Fact]
        public void ReplyToWrongAddressScoresNothingForThatPoint()
        {
            this.ReceiveAndReply("someone@example.com");
            using (ScoreForm score = this.Score())
            {
                Assert.Equal("6", score.ListViewScore.Items[0].SubItems[3].Text);
                Assert.Equal("回复邮件的收件人地址不正确", score.TrViewErr.Nodes[0].Text);
                Assert.Equal("S73758", score.TrViewErr.Nodes[0].Nodes[0].Text);
            }
        }
    }
}
