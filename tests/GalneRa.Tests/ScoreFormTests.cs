// Tests of the score window: choice scoring, the full run's caps and total with its saved records,
// the error tree, teacher files of mixed point types, and the basic-operation grader.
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

        static ScoreForm NewForm()
        {
            var owner = (MainForm)FormatterServices.GetUninitializedObject(typeof(MainForm));
            GC.SuppressFinalize(owner);
            return new ScoreForm(owner) { operationFilePath = "op" };
        }

        static void Handler(ScoreForm form, string name) =>
            typeof(ScoreForm).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });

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
                Handler(form, "FrmPelteTiaSO_Load");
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

        [Fact]
        public void FullRun_CapsBaseAtTenSavesTheTotalAndShowsBaseErrorsInTheTree()
        {
            Answers(5);
            PublicCls.PELTETIATemp = false;
            PublicCls.PublicTopicID = 3;
            PublicCls.StrWordPathCount = PublicCls.StrExcelPathCount = 0;
            PublicCls.WordScore = PublicCls.ExcelScore = PublicCls.PPTScore = PublicCls.IntScore = 0f;
            PublicCls.practiceFilePath = TempDir();
            PublicCls.ExamFileName = "ExamRecords.xml";
            PublicCls.practiceFileName = "p.dat";
            string startup = Application.StartupPath;
            File.WriteAllText(startup + "S97514", $"<ArrayOfScorePoint {Xsi}>{Point("Shanchu", "old1", "", "6", "H0")}{Point("Shanchu", "old2", "", "6", "H0")}{Point("Cunzai", "need.txt", "", "1", "H1")}</ArrayOfScorePoint>");
            Directory.CreateDirectory(Path.Combine(startup, "op", "S751103"));
            File.WriteAllText(Path.Combine(startup, "op", "S751103", "S918143S75122"), @"{\rtf1\ansi task}");
            using (ScoreForm form = NewForm())
            {
                Handler(form, "FrmPelteTiaSO_Load");
                Assert.Equal("10", form.ListViewScore.Items[21].SubItems[3].Text);
                Assert.Equal("15", form.ListViewScore.Items[26].SubItems[3].Text);
                Assert.Equal("S9913415S99128", form.label5.Text);

                form.ListViewScore.Items[21].Selected = true;
                Handler(form, "ListViewScore_SelectedIndexChanged");
                Assert.StartsWith("task", form.richTextBox1.Text);
                Assert.Equal("H1", form.TrViewErr.Nodes[0].Text);
                Assert.EndsWith("need.txt", form.TrViewErr.Nodes[0].Nodes[0].Text);
            }
            Assert.Equal("15", XDocument.Load(Path.Combine(PublicCls.practiceFilePath, "p.dat")).Root.Element("S1003243").Element("S105154").Value);
            XElement exam = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, PublicCls.ExamFileName)).Root.Elements().Single();
            Assert.Equal("S1003241", exam.Name.LocalName);
            Assert.Equal("15", exam.Element("S105154").Value);
        }

        static void Teacher(string file, params ScorePoint[] points)
        {
            using (FileStream fs = File.Create(file))
                new System.Xml.Serialization.XmlSerializer(typeof(System.Collections.Generic.List<ScorePoint>)).Serialize(fs, points.ToList());
        }

        [Fact]
        public void FullRun_GradesWordExcelAndPptDocumentsAndShowsTheirErrorLines()
        {
            Answers(0);
            PublicCls.PELTETIATemp = false;
            PublicCls.PublicTopicID = 4;
            PublicCls.StrWordPathCount = PublicCls.StrExcelPathCount = 1;
            PublicCls.WordScore = PublicCls.ExcelScore = PublicCls.PPTScore = PublicCls.IntScore = 0f;
            PublicCls.practiceFilePath = TempDir();
            PublicCls.ExamFileName = "ExamRecords.xml";
            string startup = Application.StartupPath, student = startup.Substring(0, 2) + "S91920" + PublicCls.TestID;
            Teacher(startup + "S97514");
            File.Copy(new WordGradingTests().MakeDocument(), student + "S97550", true);
            Teacher(startup + "S92898", WordGradingTests.Replace("2", "", "3", "E1"), WordGradingTests.Replace("5", "", "4", "E2"));
            File.Copy(new ExcelGradingTests().MakeWorkbook(), student + "S97908", true);
            Teacher(startup + "S93076", ExcelGradingTests.Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Sales", "", "2", "X1", "Text"),
                ExcelGradingTests.Point("Danyuange_Zit", "Sheet1", "A1", "", "0", "Calibri", "", "", "3", "X2", "Font"));
            File.Copy(PptGradingTests.MakePresentation(TempDir()), student + "S97994", true);
            Teacher(startup + "S93114", PptGradingTests.Point("x", "2", "5", "left"), PptGradingTests.Point("", "4", "30", "topS608"));
            Directory.CreateDirectory(Path.Combine(startup, "op", "S751104"));
            File.WriteAllText(Path.Combine(startup, "op", "S751104", "S918324S75122"), @"{\rtf1\ansi word task}");
            try
            {
                using (ScoreForm form = NewForm())
                {
                    Handler(form, "FrmPelteTiaSO_Load");
                    Assert.Equal(new[] { "3", "2", "5" }, new[] { 22, 23, 24 }.Select(i => form.ListViewScore.Items[i].SubItems[3].Text));
                    Assert.Equal(new[] { "E2S608应改为：电脑" }, File.ReadAllLines(startup + "S97168"));
                    Assert.Equal(new[] { "X2S608Font" }, File.ReadAllLines(startup + "S97264"));
                    form.ListViewScore.Items[22].Selected = true;
                    Handler(form, "ListViewScore_SelectedIndexChanged");
                    Assert.Equal("E2", form.TrViewErr.Nodes[0].Text);
                    Assert.EndsWith("应改为：电脑", form.TrViewErr.Nodes[0].Nodes[0].Text);
                }
            }
            finally
            {
                foreach (string file in new[] { "S97550", "S97908", "S97994" }) File.Delete(student + file);
                foreach (string file in new[] { "S97514", "S92898", "S93076", "S93114", "S97168", "S97264", "S97364" }) File.Delete(startup + file);
            }
        }

        [Fact]
        public void TeacherFile_ReadsPointsOfEveryKind()
        {
            string file = Path.Combine(TempDir(), "t.xml");
            File.WriteAllText(file, $"<ArrayOfScorePoint {Xsi}>"
                + "<ScorePoint xsi:type=\"Word_ScorePoint\"><Name>S1</Name><ScoreValue>2</ScoreValue></ScorePoint>"
                + Point("S98100", "x", "", "1", "h")
                + "<ScorePoint xsi:type=\"Outlook_ScorePoint\"><WebAddress>S98640</WebAddress></ScorePoint></ArrayOfScorePoint>");
            using (ScoreForm form = NewForm())
            {
                var points = form.deSerializeScorePoint(file);
                Assert.IsType<Word_ScorePoint>(points[0]);
                Assert.Equal("2", points[0][7]);
                Assert.Equal("S98100", ((Internet_ScorePoint)points[1]).WebAddress);
                Assert.Equal("S98640", ((Outlook_ScorePoint)points[2])[0]);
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
