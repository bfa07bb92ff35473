// Tests of the practice/exam window (MainForm) through its own Load, chapter tree and tip-bar timer,
// with the practice item shipped in src/Data (copied beside the test) put where the window reads it.
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace GalneRa.Tests
{
    public class PracticeTests : IDisposable
    {
        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory, Start = Application.StartupPath, Drive = Start.Substring(0, 2);

        public PracticeTests()
        {
            // Names built on the startup path have no separator under the hidden-string stand-in, so
            // the items of Data/Beside go right beside it (StartupPath + name).
            Copy(Path.Combine(Bin, "Operation"), Path.Combine(Start, "Operation"));
            foreach (string entry in Directory.GetFileSystemEntries(Path.Combine(Bin, "Beside"))) Copy(entry, Start + Path.GetFileName(entry));
            string practice = Path.Combine(Bin, "practice_test");
            Copy(Path.Combine(Bin, "practice"), practice);
            PublicCls.practiceFilePath = practice;
            PublicCls.practiceFileName = "practice.dat";
        }

        public void Dispose()
        {
            // Only what these tests put beside the startup path and what the window's Load creates there.
            foreach (string name in Directory.GetFileSystemEntries(Path.Combine(Bin, "Beside")).Select(Path.GetFileName).Concat(new[] { "S99158" }))
                if (Directory.Exists(Start + name)) Directory.Delete(Start + name, true); else if (File.Exists(Start + name)) File.Delete(Start + name);
            foreach (string dir in Directory.GetDirectories(Path.GetPathRoot(Start), Drive.Substring(1) + "S*"))
                if (new[] { "S98562", "S100374", "S109194" }.Any(n => Path.GetFileName(dir).StartsWith(Drive.Substring(1) + n))) Directory.Delete(dir, true);
            Directory.Delete(Path.Combine(Start, "Operation"), true);
        }

        static void Copy(string source, string target)
        {
            if (File.Exists(source)) { File.Copy(source, target, true); return; }
            Directory.CreateDirectory(target);
            foreach (string entry in Directory.GetFileSystemEntries(source)) Copy(entry, Path.Combine(target, Path.GetFileName(entry)));
        }

        static void ShowPracticeLists(FrmPelteTiaMain main)
        {
            // As a user does: the start window's operation-practice tile (its basic-operation list).
            main.Show();
            StartWindowTests.Invoke(main, "FrmPelteTiaMain_Activated");
            PublicCls.practiceFilePath = Path.Combine(Bin, "practice_test");
            PublicCls.NoteExeBoTwo = false; PublicCls.BoolMNLXNCRE = false; PublicCls.BoolScoreSS = false;
            StartWindowTests.Invoke(main, "PicOperation_Click");
        }

        static MainForm OpenPracticeItem(FrmPelteTiaMain main)
        {
            // The basic-operation list's item 1.
            ShowPracticeLists(main);
            main.LiViSpeciTrain.Items[0].Selected = true;
            StartWindowTests.Invoke(main, "LiViSpeciTrain_DoubleClick");
            return Application.OpenForms.OfType<MainForm>().Last();
        }

        [Fact]
        public void PracticeItemOpensWithTaskTextUnpackedDocumentsAndLogAndClosesToStartWindow()
        {
            FrmPelteTiaMain main = new FrmPelteTiaMain();
            MainForm window = OpenPracticeItem(main);
            string work = Drive + "S98562";
            // Each section's package is unpacked into its own folder of the work folder.
            Assert.True(File.Exists(work + "S99256/S109232"));
            Assert.True(File.Exists(work + "S99266/S109248"));
            Assert.True(File.Exists(work + "S99276/S109266"));
            Assert.True(File.Exists(work + "S99174/S99192"));
            Assert.True(File.Exists(work + "S99210/S109074"));
            Assert.True(File.Exists(work + "S99256/S987621S86784"));
            Assert.Contains("Basic operation 1", window.richTextBox1.Text);
            Assert.Equal(1, PublicCls.PubSubID);
            Assert.Equal(20, PublicCls.chooseList.Length);
            XElement record = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, "practice.dat")).Root.Element("PracticeRecord1");
            Assert.NotNull(record.Element("PracticeTitle"));
            window.exameTimer.Stop();
            window.tipForm.Close();
            window.Close();
            Assert.False(window.Visible);
            Assert.True(main.Visible);
            main.Dispose(); window.Dispose();
        }

        [Fact]
        public void MockExamDrawsAnItemForEachSectionAndUnpacksIt()
        {
            FrmPelteTiaMain main = new FrmPelteTiaMain();
            // As the start window's exam tile leaves it.
            PublicCls.NoteExeBoTwo = true; PublicCls.BoolMNLXNCRE = true; PublicCls.BoolScoreSS = false;
            MainForm window = new MainForm(main);
            window.Show();
            string work = Drive + "S98562";
            Assert.InRange(PublicCls.WordID, 1, 22);
            Assert.InRange(PublicCls.ExcelID, 1, 21);
            Assert.True(File.Exists(work + "S99256/S98762" + PublicCls.WordID + "S86784"));
            Assert.True(File.Exists(work + "S99266/S98814" + PublicCls.ExcelID + "S86784"));
            Assert.True(File.Exists(work + "S99276/S98870" + PublicCls.PPTID + "S86784"));
            Assert.True(File.Exists(work + "S99174/S98654" + PublicCls.BasicID + "S86784"));
            Assert.True(File.Exists(work + "S99210/S96992" + PublicCls.InternetID + "S86784"));
            Assert.True(window.tipForm.Visible);
            window.exameTimer.Stop();
            window.tipForm.Close();
            window.Close();
            main.Dispose(); window.Dispose();
        }

        [Fact]
        public void ChapterClickInTheTreeExpandsOnlyThatChapter()
        {
            MainForm window = new MainForm(new FrmPelteTiaMain());
            window.TreeVieChap.Nodes[0].Expand();
            TreeNode word = window.TreeVieChap.Nodes[2];
            window.TreeVieChap_NodeMouseClick(window.TreeVieChap, new TreeNodeMouseClickEventArgs(word, MouseButtons.Left, 1, 0, 0));
            Assert.True(word.IsExpanded);
            Assert.False(window.TreeVieChap.Nodes[0].IsExpanded);
            window.Dispose();
        }

        [Fact]
        public void TipBarCountsDownAndStopsAtZeroWithoutASecondSubmit()
        {
            MyTimer timer = new MyTimer();
            TipForm tip = new TipForm(null, null, timer);
            PublicCls.MinuteInt = 1; PublicCls.SecondInt = 0;
            timer.start();
            tip.exameTimer_Tick(timer, EventArgs.Empty);
            Assert.Equal("00:59", tip.labTime.Text);
            Assert.True(timer.Enabled);
            // Already submitted (BoolScoreSS): running out only stops the countdown.
            PublicCls.BoolScoreSS = true; PublicCls.MinuteInt = 0; PublicCls.SecondInt = 1;
            tip.exameTimer_Tick(timer, EventArgs.Empty);
            Assert.Equal("00:00", tip.labTime.Text);
            Assert.False(timer.Enabled);
            tip.Dispose();
        }

        [Fact]
        public void TrialGateRefusesAWordItemBeyondItsLimitAndOpensNoPracticeWindow()
        {
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                int open = Application.OpenForms.OfType<MainForm>().Count();
                ShowPracticeLists(main);
                StartWindowTests.Invoke(main, "LabW_Click");
                main.LiViSpeciTrain.Items[1].Selected = true;
                var said = StartWindowTests.AnswerMessage(DialogResult.OK);
                StartWindowTests.Invoke(main, "LiViSpeciTrain_DoubleClick");
                Assert.Equal(new[] { "S105808" }, said);
                Assert.Equal(open, Application.OpenForms.OfType<MainForm>().Count());
                Assert.True(main.Visible);
            }
        }

        [Fact]
        public void OperationSearchOpensTheFoundQuestionsPracticeWindow()
        {
            FrmPelteTiaMain main = new FrmPelteTiaMain();
            PublicCls.PublicTopicID = 0; PublicCls.NoteExeBoTwo = false; PublicCls.BoolMNLXNCRE = false; PublicCls.BoolScoreSS = false;
            // The search reads the base directory's path followed by Xml\OptQuestion.xml; the test host's has no closing separator.
            Copy(Path.Combine(Bin, "Xml"), Bin + "Xml");
            main.texSearch.Text = "basic operation";
            StartWindowTests.Invoke(main, "buttOP_Click");
            main.listViewOp.Items[0].Selected = true;
            StartWindowTests.AnswerMessage(DialogResult.Yes);
            StartWindowTests.Invoke(main, "listViewOp_DoubleClick");
            MainForm window = Application.OpenForms.OfType<MainForm>().Last();
            Assert.Equal(1, PublicCls.PublicTopicID);
            Assert.Contains("Basic operation 1", window.richTextBox1.Text);
            window.exameTimer.Stop();
            window.tipForm.Close();
            window.Close();
            main.Dispose(); window.Dispose();
            Directory.Delete(Bin + "Xml", true);
        }
    }
}
