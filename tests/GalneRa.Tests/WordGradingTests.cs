/*
 * Word grading through ClassWordXML.ClassWord with a document and a teacher file made in the test.
 * Keys are the stand-in texts of ClassWord.CheckPoint's ids: S45112 Wenben_tihuan, S45142
 * Wenben_NeiRong, S49514 Yemian_BianKuan, S45230 Wenben_Cuti, S49024
 * Biaoge_CellMargins.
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

        // Two paragraphs, "电脑" twice, "计算机" nowhere.
        internal string MakeDocument() => MakeDocument(new Body(
            new Paragraph(new Run(new Text("第一章 电脑基础"))),
            new Paragraph(new Run(new Text("电脑的发展")))));

        // A document with this body and, when given, this style.
        private string MakeDocument(Body body, Style style = null) => MakeDocument(main =>
        {
            main.Document = new Document(body);
            if (style != null) main.AddNewPart<StyleDefinitionsPart>().Styles = new Styles(style);
        });

        // A document whose main part is filled by fill.
        private string MakeDocument(System.Action<MainDocumentPart> fill)
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "student.docx");
            using (WordprocessingDocument wd = WordprocessingDocument.Create(file, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
                fill(wd.AddMainDocumentPart());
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

        private float Grade(string error, params Word_ScorePoint[] points) => GradeDocument(MakeDocument(), error, points);

        private float GradeDocument(string student, string error, params Word_ScorePoint[] points)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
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

        // Yemian_BianKuan (S49514), rule S30096 "no shadow": a single page border without a shadow attribute passes.
        [Fact]
        public void ClassWord_PageBorderWithoutShadowPassesNoShadowRule()
        {
            Body body = new Body(new Paragraph(new Run(new Text("正文"))),
                new SectionProperties(new PageBorders(new TopBorder { Val = BorderValues.Single, Size = 4U })));
            Assert.Equal(2f, GradeDocument(MakeDocument(body), ErrorFile, Point("S49514", "", "", "S30096", "", "", "", "2", "E1", "无阴影")));
        }

        // Wenben_Cuti (S45230), absent mode S11272: marker S57874 in the paragraph's named style fails it.
        [Fact]
        public void ClassWord_AbsentFormattingFailsWhenTheStyleCarriesIt()
        {
            Style style = new Style(new StyleName { Val = "Body" }, new StyleRunProperties(new RunFonts { Ascii = "S57874" })) { Type = StyleValues.Paragraph, StyleId = "Body" };
            string student = MakeDocument(new Body(new Paragraph(new Run(new Text("电脑")))), style);
            Assert.Equal(0f, GradeDocument(student, ErrorFile, Point("S45230", "Paragraph", "Body", "0", "S11272", "电脑", "1", "2", "E1", "不加粗")));
        }

        // Biaoge_CellMargins (S49024), top margin: defaults without a top entry leave it to the cell's own 0.5 cm.
        [Fact]
        public void ClassWord_CellMarginFallsBackToTheCellWhenTheDefaultLacksTheSide()
        {
            Table table = new Table(new TableProperties(new TableCellMarginDefault(new TableCellLeftMargin { Width = 108, Type = TableWidthValues.Dxa })),
                new TableRow(new TableCell(new TableCellProperties(new TableCellMargin(new TopMargin { Width = "284", Type = TableWidthUnitValues.Dxa })), new Paragraph())));
            Assert.Equal(2f, GradeDocument(MakeDocument(new Body(table)), ErrorFile, Point("S49024", "0-1-1", "0-1-1", "$空$", "0.5", "", "", "2", "E1", "上边距0.5厘米")));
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
            string student = MakeDocument(new Body(new Paragraph(new ParagraphProperties(new Indentation { Hanging = "560" }), new Run(new Text("电脑的发展")))));
            Assert.Equal(2f, GradeDocument(student, ErrorFile, Point("S46266", "", "0", "电脑的发展", "S41008", "2S40338", "1", "2", "E1", "悬挂缩进2字符")));
        }

        [Fact]
        public void ClassWord_UnwritableErrorFileIsIgnored()
        {
            Assert.Equal(3f, Grade(Path.Combine(dir, "missing", "error.txt"), Replace("2", "", "3", "E1"), Replace("5", "", "1", "E2")));
        }

        // Yemian_BanShiymyj (S47014): the default header of section 1 must hold strNew3.
        [Fact]
        public void ClassWord_HeaderPointScoresOnlyWhenTheHeaderHoldsTheText()
        {
            string student = MakeDocument(main =>
            {
                main.AddNewPart<DocumentSettingsPart>().Settings = new Settings();
                HeaderPart header = main.AddNewPart<HeaderPart>();
                header.Header = new Header(new Paragraph(new Run(new Text("公司简介"))));
                main.Document = new Document(new Body(new Paragraph(new Run(new Text("正文"))),
                    new SectionProperties(new HeaderReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(header) })));
            });
            float score = GradeDocument(student, ErrorFile,
                Point("S47014", "", "", "", "1", "default", "公司", "2", "E1", "公司"),
                Point("S47014", "", "", "", "1", "default", "学校", "1", "E2", "学校"));
            Assert.Equal(2f, score);
            Assert.Equal(new[] { "E2S608应改为：学校" }, File.ReadAllLines(ErrorFile));
        }

        // Wenben_Zhiti (S45202), both kinds (S29938): the run sets an East Asian font and no ASCII font.
        [Fact]
        public void ClassWord_FontPointOnRunWithoutAsciiFontIsGraded()
        {
            string student = MakeDocument(new Body(new Paragraph(
                new Run(new RunProperties(new RunFonts { EastAsia = "楷体" }), new Text("电脑")))));
            float score = GradeDocument(student, ErrorFile,
                Point("S45202", "", "S29938", "0", "楷体", "电脑", "1", "2", "E1", "楷体"),
                Point("S45202", "Arial", "S29938", "5", "宋体", "电脑", "1", "1", "E2", "宋体"));
            Assert.Equal(3f, score);
        }

        // Biaoge_diwen (S46178) on paragraph marks (S29476): a paragraph without properties is skipped.
        [Fact]
        public void ClassWord_CellShadingPointSkipsParagraphWithoutProperties()
        {
            string student = MakeDocument(new Body(new Table(new TableRow(new TableCell(
                new TableCellProperties(),
                new Paragraph(new Run(new Text("甲"))),
                new Paragraph(new ParagraphProperties(new ParagraphMarkRunProperties(
                    new Shading { Val = ShadingPatternValues.Clear, Fill = "FF0000", ThemeFill = ThemeColorValues.Accent1 })),
                    new Run(new Text("乙"))))))));
            float score = GradeDocument(student, ErrorFile,
                Point("S46178", "1-1-1", "1-1-1", "S29476", "", "FF0000", "", "2", "E1", "红色"));
            Assert.Equal(2f, score);
        }

        // Biaoge_diwen (S46178) on paragraph marks (S29476): a plain fill without a theme fill is compared.
        [Fact]
        public void ClassWord_CellShadingPointAcceptsFillWithoutThemeFill()
        {
            string student = MakeDocument(new Body(new Table(new TableRow(new TableCell(
                new TableCellProperties(),
                new Paragraph(new ParagraphProperties(new ParagraphMarkRunProperties(
                    new Shading { Val = ShadingPatternValues.Clear, Fill = "FF0000" })),
                    new Run(new Text("乙"))))))));
            Assert.Equal(2f, GradeDocument(student, ErrorFile, Point("S46178", "1-1-1", "1-1-1", "S29476", "", "FF0000", "", "2", "E1", "红色")));
        }

        // Biaoge_DuiQifs (S47980), left (S29976): a table justified left scores.
        [Fact]
        public void ClassWord_TableJustifiedLeftPassesLeftAlignmentPoint()
        {
            string student = MakeDocument(new Body(new Table(new TableProperties(new TableJustification { Val = TableRowAlignmentValues.Left }),
                new TableRow(new TableCell(new Paragraph(new Run(new Text("甲"))))))));
            Assert.Equal(2f, GradeDocument(student, ErrorFile, Point("S47980", "1", "", "", "S29976", "", "", "2", "E1", "左对齐")));
        }

        // Wenben_GStihuan (S49064): text found in no run leaves no emphasis mark checked, so it fails.
        [Fact]
        public void ClassWord_EmphasisMarkPointFailsWhenTheTextIsMissing()
        {
            Assert.Equal(0f, Grade(ErrorFile, Point("S49064", "1", "0", "计算机", "", "", "", "2", "E1", "着重号")));
        }

        // Biaoge_Neixianxx (S47734), top border (S32780): the line style is graded with no width given.
        [Fact]
        public void ClassWord_TopBorderStyleIsGradedWithoutAWidth()
        {
            string student = MakeDocument(new Body(new Table(new TableRow(new TableCell(
                new TableCellProperties(new TableCellBorders(new TopBorder { Val = BorderValues.Single, Color = "FF0000" })),
                new Paragraph(new Run(new Text("甲"))))))));
            float score = GradeDocument(student, ErrorFile,
                Point("S47734", "1-1-1", "1-1-1", "S32780", "Single", "", "", "2", "E1", "单线"),
                Point("S47734", "1-1-1", "1-1-1", "S32780", "Double", "", "FF0000", "1", "E2", "双线"));
            Assert.Equal(2f, score);
            Assert.Equal(new[] { "E2S608应改为：双线" }, File.ReadAllLines(ErrorFile));
        }
    }
}
