// Tests of the simulated e-mail (FrmEmailMain, FrmWriteMail) scored by ClassOutLook with the shipped
// teacher file (Data/Beside/S98060, read by the score window at the program folder + S98060).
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
        private readonly bool ownAnnex;

        public EmailTests()
        {
            Directory.CreateDirectory(this.dir);
            if (this.ownAnnex = !File.Exists(this.annex))
            {
                File.WriteAllText(this.annex, "attachment");
            }
        }

        public void Dispose()
        {
            Directory.Delete(this.dir, true);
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
            form.saveFileDialog1.FileName = Path.Combine(this.dir, "S73914");
            Handler(form, "saveFileDialog1_FileOk", new CancelEventArgs());
            form.toolStripButton44.PerformClick();
            form.pFrmWriteMail.textBox1.Text = replyTo;
            form.pFrmWriteMail.richTextBox1.Text = "reply";
            form.pFrmWriteMail.toolStripButton1.PerformClick();
            return form;
        }

        private float Score(ClassOutLook grader)
        {
            grader.CheckOutLook(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beside", "S98060"), Path.Combine(this.dir, "result.txt"));
            return grader.RecepEmail_SMTP(PublicCls.IntEmailSend, "S98746")
                + grader.RecepEmail_Openread(PublicCls.StrEmailRAde, PublicCls.StrEmailRTheme, PublicCls.EmailFRBoo, "S98780")
                + grader.RecepEmail_DownAnnex(PublicCls.StrEmailAnnBoo, PublicCls.StrEmailAnnAde.Substring(0, 16), PublicCls.StrEmailAnnAde.Substring(16), "S98906")
                + grader.SendEmail_Address(PublicCls.EmailSAde, "S98562")
                + grader.SendEmail_Theme(PublicCls.EmailRTheme, "S98640")
                + grader.RecepEmail_AddressBook(PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, "S98984");
        }

        [Fact]
        public void ReceivedMailAnsweredAndSenderAddedScoresAllPoints()
        {
            FrmEmailMain form = this.ReceiveAndReply("S73758");
            form.将发件人添加到通讯簿DCtrlShiftBToolStripMenuItem.PerformClick();
            Assert.Equal(10f, this.Score(new ClassOutLook()));
            Assert.Equal("Re: S73844", PublicCls.EmailRTheme);
            Assert.False(File.Exists(Path.Combine(this.dir, "result.txt")));
        }

        [Fact]
        public void ReplyToWrongAddressScoresNothingForThatPoint()
        {
            this.ReceiveAndReply("someone@example.com");
            ClassOutLook grader = new ClassOutLook();
            this.Score(grader);
            Assert.Equal(0f, grader.SendEmail_Address(PublicCls.EmailSAde, "S98562"));
            Assert.Contains("回复邮件的收件人地址不正确S608S73758", File.ReadAllText(Path.Combine(this.dir, "result.txt")));
        }
    }
}
