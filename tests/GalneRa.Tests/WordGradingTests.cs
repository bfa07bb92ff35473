/*
 * Word grading through ClassWordXML.ClassWord with a document and a teacher file made in the test.
 * Keys are the stand-in texts of ClassWord.CheckPoint's ids: S45112 Wenben_tihuan, S45142 Wenben_NeiRong.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

namespace GalneRa.Tests
{
    public class WordGradingTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "WordGradingTests" + System.Guid.NewGuid().ToString("N"));

        // Properties given to the second paragraph when set.
        private ParagraphProperties secondProperties;

        // Two paragraphs, "电脑" twice, "计算机" nowhere.
        internal string MakeDocument()
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "student.docx");
            using (WordprocessingDocument wd = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                Paragraph second = new Paragraph(new Run(new Text("电脑的发展")));
                if (secondProperties != null) second.PrependChild(secondProperties);
                wd.AddMainDocumentPart().Document = new Document(new Body(
                    new Paragraph(new Run(new Text("第一章 电脑基础"))),
                    second));
            }
            return file;
        }

        // Slots: key, start, end, command, content 1-3 (3 = "星" for a starred group), score, hint, description.
        internal static Word_ScorePoint Point(params string[] slots)
        {
            Word_ScorePoint p = new Word_ScorePoint();
            for (int i = 0; i < 10; i++) p[i] = slots[i];
            return p;
        }

        // Wenben_tihuan: no "计算机" left and "电脑" found `count` times.
        internal static Word_ScorePoint Replace(string count, string star, string score, string hint) => Point("S45112", "1", "0", "计算机", "电脑", count, star, score, hint, "电脑");

        private float Grade(string error, params Word_ScorePoint[] points)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
            string student = MakeDocument();
            using (FileStream fs = File.Create(teacher))
                new XmlSerializer(typeof(List<ScorePoint>)).Serialize(fs, new List<ScorePoint>(points));
            return new ClassWordXML().ClassWord(student, teacher, error);
        }

        private string ErrorFile => Path.Combine(dir, "error.txt");

        [Fact]
        public void ClassWord_CountsMetPointAndLogsFailedOne()
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(ErrorFile, "old line\r\n");
            float score = Grade(ErrorFile,
                Replace("2", "", "3", "E1"),
                Point("S45142", "0", "0", "S43234", "第二章", "", "1", "2", "E2", "第二章"),
                Point("unknown", "", "", "", "", "", "", "5", "E3", ""));
            Assert.Equal(3f, score);
            Assert.Equal(new[] { "E2S608应改为：第二章" }, File.ReadAllLines(ErrorFile));
        }

        [Fact]
        public void ClassWord_FailedStarredGroupGivesBackItsMarksAndSkipsTheRest()
        {
            float score = Grade(ErrorFile,
                Replace("2", "星", "2", "G1"),
                Replace("5", "星", "1", "G2"),
                Replace("2", "星", "4", "G3"),
                Replace("2", "", "1", "E4"));
            Assert.Equal(1f, score);
            Assert.Equal(new[] { "G2S608应改为：电脑" }, File.ReadAllLines(ErrorFile));
        }

        [Fact]
        public void ClassWord_FailedStarredGroupAtTheEndGivesBackItsMarks()
        {
            Assert.Equal(1f, Grade(ErrorFile, Replace("2", "", "1", "E1"), Replace("2", "星", "2", "G1"), Replace("5", "星", "1", "G2")));
        }

        [Fact]
        public void ClassWord_PassingStarredGroupKeepsItsMarks()
        {
            Assert.Equal(4f, Grade(ErrorFile, Replace("2", "星", "2", "G1"), Replace("2", "星", "1", "G2"), Replace("2", "", "1", "E3")));
        }

        [Fact]
        public void ClassWord_EmptyScoreSlotScoresZero()
        {
            Assert.Equal(0f, Grade(ErrorFile, Replace("2", "", "", "E1")));
            Assert.False(File.Exists(ErrorFile));
        }

        [Fact]
        public void ClassWord_NonNumericTableRangeScoresZeroAndGradingGoesOn()
        {
            Assert.Equal(3f, Grade(ErrorFile, Point("S1182", "1-a-1", "1-1-1", "0", "电脑", "", "", "2", "E1", "电脑"), Replace("2", "", "3", "E2")));
            Assert.Equal(new[] { "E1S608应改为：电脑" }, File.ReadAllLines(ErrorFile));
        }

        [Fact]
        public void ClassWord_AbsentParagraphCheckPassesWhenTheParagraphIsMissing()
        {
            Assert.Equal(2f, Grade(ErrorFile, Point("S45142", "0", "0", "S16636", "第三章", "", "1", "2", "E1", "第三章")));
        }

        [Fact]
        public void ClassWord_HangingIndentStoredInTwipsIsMeasured()
        {
            secondProperties = new ParagraphProperties(new Indentation { Hanging = "560" });
            Assert.Equal(2f, Grade(ErrorFile, Point("S46266", "", "0", "电脑的发展", "S41008", "2S40338", "1", "2", "E1", "悬挂缩进2字符")));
        }

        [Fact]
        public void ClassWord_UnwritableErrorFileIsIgnored()
        {
            Assert.Equal(3f, Grade(Path.Combine(dir, "missing", "error.txt"), Replace("2", "", "3", "E1"), Replace("5", "", "1", "E2")));
        }
    }
}
