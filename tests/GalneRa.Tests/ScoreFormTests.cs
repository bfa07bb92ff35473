// Tests of the score window: choice scoring, the full run's caps and total with its saved records and
// a row's task text (shipped in Data/Operation) with its failed points, a fractional base row and the
// failed points of two Word listings, PowerPoint from the practice window's section menu, the submit
// from the answer progress window, and the basic-operation grader.
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Linq;
using GalneRa;
using GalneRa.Model;
using Xunit;

namespace GalneRa.Tests
{
    public class ScoreFormTests
    {
        const string Xsi = "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"";

        static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory, Start = Application.StartupPath;

        // The practice window as the score window reads it: only its task-text folder, the shipped one.
        static MainForm Owner()
        {
            var owner = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(owner);
            owner.operationFilePath = Path.Combine(Bin, "Operation");
            return owner;
        }

        internal static ScoreForm NewForm() => new ScoreForm(Owner());

        static void Handler(object form, string name) =>
            form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

        // Load ends by listing every running process after all grading and the detail view: a process
        // that exits between the listing and the reading of its name makes that line throw, so only
        // that exception is let through here (for a window opened with Show, StartWindowTests'
        // handler of Load's exceptions does the same).
        internal static void Load(ScoreForm form)
        {
            try
            {
                Handler(form, "FrmPelteTiaSO_Load");
            }
            catch (TargetInvocationException e) when (e.InnerException is InvalidOperationException && e.InnerException.StackTrace.Contains("System.Diagnostics.Process.ToString"))
            {
            }
        }

        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "score" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static string Point(string key, string path, string value, string marks, string hint) =>
            $"<ScorePoint xsi:type=\"Internet_ScorePoint\"><WebAddress>{key}</WebAddress><Content_1>{path}</Content_1><Content_2>{value}</Content_2><ScoreValue>{marks}</ScoreValue><ErrorHint>{hint}</ErrorHint></ScorePoint>";

        static void Answers(int right)
        {
            PublicCls.TestID = "T";
            PublicCls.chooseList = Enumerable.Range(0, 20).Select(i => (object)new ChooseQuestion { QuestionTitle = "Q" + i, A_Option = "a", B_Option = "b", C_Option = "c", D_Option = "d", Correct_option = 'A', Option_Description = "why" }).ToArray();
            for (int i = 1; i <= 20; i++)
            {
                PublicCls.SubOptions[i] = "A";
                PublicCls.SubAnswess[i] = i <= right ? "A" : (i == 20 ? null : "B");
            }
        }

        [Fact]
        public void ChoiceSection_CountsMatchingAnswersAndUpdatesTheItemRecord()
        {
            Answers(13);
            PublicCls.PELTETIATemp = true;
            PublicCls.PubSubID = 1;
            PublicCls.PublicTopicID = 7;
            PublicCls.practiceFilePath = TempDir();
            PublicCls.practiceFileName = "p.dat";
            string record = Path.Combine(PublicCls.practiceFilePath, "p.dat");
            File.WriteAllText(record, "<S98466><S1003247><S59796>t</S59796><S105154>2</S105154></S1003247></S98466>");
            using (ScoreForm form = NewForm())
            {
                Load(form);
                Assert.Equal(13, PublicCls.LisChoicScore);
                Assert.Equal(21, form.ListViewScore.Items.Count);
                Assert.Equal("1", form.ListViewScore.Items[13].SubItems[3].Text);
                Assert.Equal("0", form.ListViewScore.Items[20].SubItems[3].Text);
                Assert.StartsWith("Q0", form.richTextBox1.Text);
            }
            XElement item = XDocument.Load(record).Root.Element("S1003247");
            Assert.Equal("13", item.Element("S105154").Value);
            Assert.Equal("t", item.Element("S59796").Value);
        }

        // The score window's run of item 3: 5 right choice answers, no Word or Excel file, fresh records.
        static void FullRunOfItem3()
        {
            Answers(5);
            PublicCls.PELTETIATemp = false;
            PublicCls.PublicTopicID = 3;
            PublicCls.StrWordPathCount = PublicCls.StrExcelPathCount = 0;
            PublicCls.WordScore = PublicCls.ExcelScore = PublicCls.PPTScore = PublicCls.IntScore = 0f;
            PublicCls.practiceFilePath = TempDir();
            PublicCls.ExamFileName = "ExamRecords.xml";
            PublicCls.practiceFileName = "p.dat";
        }

        [Fact]
        public void FullRun_CapsBaseAtTenSavesTheTotalAndShowsARowsTaskTextAndFailedPoints()
        {
            FullRunOfItem3();
            File.WriteAllText(Start + "S97514", $"<ArrayOfScorePoint {Xsi}>{Point("Shanchu", "old1", "", "6", "H0")}{Point("Shanchu", "old2", "", "6", "H0")}{Point("Cunzai", "need.txt", "", "1", "H1")}</ArrayOfScorePoint>");
            using (ScoreForm form = NewForm())
            {
                Load(form);
                Assert.Equal("10", form.ListViewScore.Items[21].SubItems[3].Text);
                // No presentation was handed in: PowerPoint scores 0 and the internet row after it is graded.
                Assert.Equal("0", form.ListViewScore.Items[24].SubItems[3].Text);
                Assert.Equal("0", form.ListViewScore.Items[25].SubItems[3].Text);
                Assert.Equal("15", form.ListViewScore.Items[26].SubItems[3].Text);
                Assert.Equal("S9913415S99128", form.label5.Text);

                form.ListViewScore.Items[21].Selected = true;
                Handler(form, "ListViewScore_SelectedIndexChanged");
                Assert.StartsWith("Basic operation 3: in the practice folder", form.richTextBox1.Text);
                Assert.Equal("H1", form.TrViewErr.Nodes[0].Text);
                Assert.Equal("need.txt", form.TrViewErr.Nodes[0].Nodes[0].Text);
                form.ListViewScore.Items[21].Selected = false;
                form.ListViewScore.Items[25].Selected = true;
                Handler(form, "ListViewScore_SelectedIndexChanged");
                Assert.StartsWith("Internet 3:", form.richTextBox1.Text);
            }
            File.Delete(Start + "S97514");
            Assert.Equal("15", XDocument.Load(Path.Combine(PublicCls.practiceFilePath, "p.dat")).Root.Element("S1003243").Element("S105154").Value);
            XElement exam = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, PublicCls.ExamFileName)).Root.Elements().Single();
            Assert.Equal("S1003241", exam.Name.LocalName);
            Assert.Equal("15", exam.Element("S105154").Value);
        }

        [Fact]
        public void FullRun_ShowsAFractionalBaseAsTotalledAndPutsEachSecondListingDetailUnderItsOwnHeading()
        {
            FullRunOfItem3();
            File.WriteAllText(Start + "S97514", $"<ArrayOfScorePoint {Xsi}>{Point("Shanchu", "old1", "", "2.5", "H0")}</ArrayOfScorePoint>");
            using (ScoreForm form = NewForm())
            {
                Load(form);
                Assert.Equal("2.5", form.ListViewScore.Items[21].SubItems[3].Text);
                Assert.Equal("7.5", form.ListViewScore.Items[26].SubItems[3].Text);

                // A one-line first listing, then two lines in the second: the Word row of the score
                // window and the section view of the practice window build the same tree.
                File.WriteAllLines(Start + "S97168", new[] { "AS608a" });
                File.WriteAllLines(Start + "S97216", new[] { "BS608b", "CS608c" });
                form.ListViewScore.Items[22].Selected = true;
                foreach (bool section in new[] { false, true })
                {
                    PublicCls.PELTETIATemp = section;
                    PublicCls.PubSubID = 4;
                    Handler(form, "ListViewScore_SelectedIndexChanged");
                    Assert.Equal(new[] { "A:a", "B:b", "C:c" }, form.TrViewErr.Nodes.Cast<TreeNode>().Select(n => n.Text + ":" + string.Join(",", n.Nodes.Cast<TreeNode>().Select(d => d.Text))));
                }
                PublicCls.PELTETIATemp = false;
            }
            File.Delete(Start + "S97514");
            File.Delete(Start + "S97168");
            File.Delete(Start + "S97216");
        }

        [Fact]
        public void SectionMenu_ScoresAPowerPointDocumentAndShowsItsTaskAndFailedPoints()
        {
            // Where the section menu's PowerPoint grading reads: the candidate's document beside the
            // student folder, the shipped teacher rules under NCREONE in the program's folder.
            PublicCls.TestID = "ppt" + Guid.NewGuid().ToString("N");
            string student = Start.Substring(0, 2) + "S91920" + PublicCls.TestID + ".xml", ncreone = Path.Combine(Start, "NCREONE");
            File.Copy(PptGradingTests.MakePresentation(TempDir()), student);
            Directory.CreateDirectory(Path.Combine(ncreone, "Teacher", "Exam"));
            Directory.CreateDirectory(Path.Combine(ncreone, "Student", "Exam"));
            File.Copy(Path.Combine(Bin, "NCREONE", "Teacher", "Exam", "Teacher.xml"), Path.Combine(ncreone, "Teacher", "Exam", "Teacher.xml"), true);
            PublicCls.PubSubID = 6;
            PublicCls.PublicTopicID = 5;
            PublicCls.BoolScoreSS = false;
            PublicCls.practiceFilePath = TempDir();
            PublicCls.practiceFileName = "p.dat";
            try
            {
                Handler(Owner(), "DQTPFToolMenu_Click");
                using (ScoreForm form = Application.OpenForms.OfType<ScoreForm>().Last())
                {
                    Assert.Equal("5", form.ListViewScore.Items[0].SubItems[3].Text);
                    Assert.StartsWith("PowerPoint 5:", form.richTextBox1.Text);
                    Assert.Equal("Notes box left", form.TrViewErr.Nodes[0].Text);
                    Assert.Equal("1.5 cm", form.TrViewErr.Nodes[0].Nodes[0].Text);
                }
                Assert.Equal("5", XDocument.Load(Path.Combine(PublicCls.practiceFilePath, "p.dat")).Root.Element("S1003245").Element("S105154").Value);
            }
            finally
            {
                File.Delete(student);
                Directory.Delete(ncreone, true);
            }
        }

        [Fact]
        public void AnswerProgressSubmitScoresTheMockExamUnderItsTopic()
        {
            Answers(4);
            PublicCls.NoteExeBoTwo = true;
            PublicCls.BoolScoreSS = false;
            PublicCls.TempOperID = 2;
            PublicCls.TempSubID = 1;
            PublicCls.StrWordPathCount = PublicCls.StrExcelPathCount = 0;
            PublicCls.BaseScore = PublicCls.WordScore = PublicCls.ExcelScore = PublicCls.PPTScore = 0f;
            PublicCls.practiceFilePath = TempDir();
            PublicCls.ExamFileName = "ExamRecords.xml";
            PublicCls.practiceFileName = "p.dat";
            // Answers yes to the confirmation that the submit asks for.
            using (Timer yes = new Timer { Interval = 100 })
            {
                yes.Tick += (sender, e) => Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList().ForEach(f => f.DialogResult = DialogResult.Yes);
                yes.Start();
                Handler(new FrmAnsPro(Owner()), "button2_Click");
            }
            PublicCls.NoteExeBoTwo = false;
            Assert.True(PublicCls.BoolScoreSS);
            Assert.Equal(4, PublicCls.LisChoicScore);
            using (ScoreForm form = Application.OpenForms.OfType<ScoreForm>().Last())
            {
                Assert.Equal("S940342S94040", form.ListViewScore.Items[21].SubItems[1].Text);
                string total = form.ListViewScore.Items[26].SubItems[3].Text;
                Assert.Equal(total, XDocument.Load(Path.Combine(PublicCls.practiceFilePath, PublicCls.ExamFileName)).Root.Elements().Single().Element("S105154").Value);
            }
        }

        [Fact]
        public void CheckBase_ScoresEachCheckAndLogsFailures()
        {
            string dir = TempDir(), student = Path.Combine(dir, "stu"), teacher = Path.Combine(dir, "t.xml"), result = Path.Combine(dir, "r.txt");
            Directory.CreateDirectory(Path.Combine(student, "A"));
            File.WriteAllText(Path.Combine(student, "A", "f.txt"), "");
            File.SetAttributes(Path.Combine(student, "A", "f.txt"), FileAttributes.ReadOnly);
            File.WriteAllText(result, "old" + Environment.NewLine);
            File.WriteAllText(teacher, $"<ArrayOfScorePoint {Xsi}>" + Point("Cunzai", "A", "", "1", "h1") + Point("Shuxing", @"\A\f.txt", "ReadOnly", "2", "h2")
                + Point("Shanchu", "A", "", "4", "h3") + Point("Cunzai", "B", "", "8", "h4") + Point("Other", "A", "", "16", "h5") + "</ArrayOfScorePoint>");
            Assert.Equal(3f, new ClassBase().CheckBase(student, teacher, result));
            Assert.Equal(new[] { "h3S608A", "h4S608B" }, File.ReadAllLines(result));
        }
    }
}
