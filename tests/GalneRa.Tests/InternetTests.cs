// Tests of the simulated browser (FrmPelteTiaIEMain) on the shipped task page (Data/Beside/S99158S109136),
// graded by the score window that the practice window's 大千点评分 item opens, with the shipped teacher
// file (Data/Beside/S98018, read at the program folder + S98018).
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneRa;
using Xunit;

namespace GalneRa.Tests
{
    public class InternetTests : IDisposable
    {
        private static readonly string Start = Application.StartupPath, Exam = Start.Substring(0, 2) + "S54192";
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ie" + Guid.NewGuid().ToString("N"));

        public InternetTests()
        {
            Directory.CreateDirectory(this.dir);
            foreach (string name in new[] { "S99158S109136", "S98018" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Beside", name), Start + name, true);
            }
        }

        public void Dispose()
        {
            foreach (string file in new[] { Start + "S99158S109136", Start + "S98018", Start + "S97408", Path.Combine(Exam, "example.htm"), Path.Combine(Exam, "other.htm"), Path.Combine(Exam, "example.url") })
            {
                File.Delete(file);
            }
            Directory.Delete(this.dir, true);
        }

        private static void FileOk(FrmPelteTiaIEMain form, string dialog, string fileName)
        {
            ((SaveFileDialog)form.GetType().GetField(dialog, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).FileName = Path.Combine(Exam, fileName);
            form.GetType().GetMethod(dialog + "_FileOk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new CancelEventArgs() });
        }

        // Opens the address, saves the page and adds it to favourites in the exam folder, then scores
        // the Internet section from the practice window's menu; returns the score window's total.
        private string BrowseAndScore(string saveAs)
        {
            Directory.CreateDirectory(Exam);
            FrmPelteTiaIEMain form = new FrmPelteTiaIEMain(null);
            form.toolStripComboBox1.Text = "www.example.com";
            form.toolStripLabel2.PerformClick();
            FileOk(form, "saveFileDialog1", saveAs);
            FileOk(form, "saveFileDialog2", "example.url");
            PublicCls.PubSubID = 7;
            PublicCls.BoolScoreSS = false;
            PublicCls.practiceFilePath = this.dir;
            PublicCls.PublicTopicID = 1;
            using (MainForm window = new MainForm(new FrmPelteTiaMain()))
            {
                window.operationFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Operation");
                typeof(MainForm).GetMethod("DQTPFToolMenu_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, new object[] { null, EventArgs.Empty });
                using (ScoreForm score = Application.OpenForms.OfType<ScoreForm>().Last())
                {
                    return score.ListViewScore.Items[0].SubItems[3].Text;
                }
            }
        }

        [Fact]
        public void SavedPageAndFavouriteScoreFullMarks()
        {
            Assert.Equal("10", this.BrowseAndScore("example.htm"));
            Assert.Equal(File.ReadAllText(Start + "S99158S109136"), File.ReadAllText(Path.Combine(Exam, "example.htm")));
            Assert.False(File.Exists(Start + "S97408"));
        }

        [Fact]
        public void PageSavedUnderWrongNameLosesThatPoint()
        {
            Assert.Equal("6", this.BrowseAndScore("other.htm"));
            Assert.EndsWith("S608example.htm", File.ReadAllText(Start + "S97408").Trim());
        }
    }
}
