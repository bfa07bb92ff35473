/*
 * Excel grading through ClassExcelXML.CheckExcel with a workbook and a teacher file made in the test.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Xunit;

namespace GalneRa.Tests
{
    public class ExcelGradingTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ExcelGradingTests" + System.Guid.NewGuid().ToString("N"));

        // Sheet1!A1 holds "Sales" (shared string) in the Arial font.
        internal string MakeWorkbook()
        {
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "student.xlsx");
            using (SpreadsheetDocument sd = SpreadsheetDocument.Create(file, SpreadsheetDocumentType.Workbook))
            {
                WorkbookPart wb = sd.AddWorkbookPart();
                wb.Workbook = new Workbook(new Sheets());
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = new SharedStringTable(new SharedStringItem(new Text("Sales")));
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(new Fonts(new Font(new FontName { Val = "Arial" })), new CellFormats(new CellFormat { FontId = 0 }));
                WorksheetPart ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new Worksheet(new SheetData(new Row(new Cell { CellReference = "A1", DataType = CellValues.SharedString, CellValue = new CellValue("0") }) { RowIndex = 1 }));
                wb.Workbook.Sheets.Append(new Sheet { Name = "Sheet1", SheetId = 1, Id = wb.GetIdOfPart(ws) });
            }
            return file;
        }

        // Point slots: key, sheet, start, end, command, content 1-3, score, hint, description.
        internal static Excel_ScorePoint Point(params string[] slots)
        {
            Excel_ScorePoint p = new Excel_ScorePoint();
            for (int i = 0; i < 11; i++) p[i] = slots[i];
            return p;
        }

        private float Grade(params Excel_ScorePoint[] points)
        {
            return Grade(new ClassExcelXML(), points);
        }

        private float Grade(ClassExcelXML grader, params Excel_ScorePoint[] points) => GradeWorkbook(grader, MakeWorkbook(), points);

        // The workbook of MakeWorkbook with a blue font and the formula SUM(B1) in A1.
        private string MakeFormattedWorkbook()
        {
            string file = MakeWorkbook();
            using (SpreadsheetDocument sd = SpreadsheetDocument.Open(file, true))
            {
                sd.WorkbookPart.WorkbookStylesPart.Stylesheet.Fonts.GetFirstChild<Font>().PrependChild(new Color { Rgb = "FF0000FF" });
                sd.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Cell>().First().PrependChild(new CellFormula("SUM(B1)"));
            }
            return file;
        }

        private float GradeWorkbook(ClassExcelXML grader, string student, params Excel_ScorePoint[] points)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
            using (FileStream fs = File.Create(teacher))
                new XmlSerializer(typeof(List<ScorePoint>)).Serialize(fs, new List<ScorePoint>(points));
            return grader.CheckExcel(student, teacher, Path.Combine(dir, "error.txt"));
        }

        private string[] ErrorLines() => File.ReadAllLines(Path.Combine(dir, "error.txt"));

        [Fact]
        public void CheckExcel_CountsMetPointAndLogsFailedOne()
        {
            float score = Grade(
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Sales", "", "2", "E1", "Text"),
                Point("Danyuange_Zit", "Sheet1", "A1", "", "0", "Calibri", "", "", "3", "E2", "Font"));
            Assert.Equal(2f, score);
            Assert.Equal(new[] { "E2S608Font" }, ErrorLines());
        }

        [Fact]
        public void CheckExcel_FailedSystemDoubleGroupGivesBackItsPoints()
        {
            float score = Grade(
                Point("Danyuange_Zit", "Sheet1", "A1", "", "0", "Arial", "", "", "1", "E1", "Font"),
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Sales", "System.Double", "2", "E2", "Group 1"),
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Profit", "System.Double", "3", "E3", "Group 2"),
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "sal", "", "4", "E4", "Text"));
            Assert.Equal(5f, score);
            Assert.Equal(new[] { "E3S608Group 2" }, ErrorLines());
        }

        [Fact]
        public void CheckExcel_FailedSystemDoubleGroupAtEndGivesBackItsPointsAndNextCallStartsClean()
        {
            ClassExcelXML grader = new ClassExcelXML();
            float first = Grade(grader,
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Sales", "System.Double", "2", "E1", "Group 1"),
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Profit", "System.Double", "3", "E2", "Group 2"));
            float second = Grade(grader,
                Point("Biaoge_wenzi", "Sheet1", "False", "", "0", "A1", "Sales", "System.Double", "2", "E1", "Group 1"));
            Assert.Equal(0f, first);
            Assert.Equal(2f, second);
        }

        // Danyuange_diwenYans, precision 1: the font colour must differ from the one named.
        [Fact]
        public void CheckExcel_ColourRuleOfPrecisionOnePassesADifferentColour()
        {
            float score = GradeWorkbook(new ClassExcelXML(), MakeFormattedWorkbook(),
                Point("Danyuange_diwenYans", "Sheet1", "False", "", "1", "A1", "FFFF0000", "", "2", "E1", "Not red"));
            Assert.Equal(2f, score);
        }

        // danyuange_Zih, precision 0: a half-point font size is matched as given.
        [Fact]
        public void CheckExcel_FontSizeRuleMatchesAHalfPointSize()
        {
            string file = MakeWorkbook();
            using (SpreadsheetDocument sd = SpreadsheetDocument.Open(file, true))
                sd.WorkbookPart.WorkbookStylesPart.Stylesheet.Fonts.GetFirstChild<Font>().PrependChild(new FontSize { Val = 10.5 });
            float score = GradeWorkbook(new ClassExcelXML(), file,
                Point("danyuange_Zih", "Sheet1", "A1", "", "0", "10.5", "", "", "2", "E1", "Size"));
            Assert.Equal(2f, score);
        }

        // Biaoge_CondiFormatColor: a CellIs rule above 10 on A1:A5 whose format has a red font and a
        // yellow fill meets the font colour given before the separator and the fill colour after it.
        [Fact]
        public void CheckExcel_ConditionalFormatColourRuleMatchesTheFontColour()
        {
            string file = MakeWorkbook();
            using (SpreadsheetDocument sd = SpreadsheetDocument.Open(file, true))
            {
                sd.WorkbookPart.WorkbookStylesPart.Stylesheet.Append(new DifferentialFormats(new DifferentialFormat(new Font(new Color { Rgb = "FFFF0000" }), new Fill(new PatternFill(new BackgroundColor { Rgb = "FFFFFF00" })))) { Count = 1 });
                sd.WorkbookPart.WorksheetParts.First().Worksheet.InsertAfter(new ConditionalFormatting(new ConditionalFormattingRule(new Formula("10"))
                { Type = ConditionalFormatValues.CellIs, Operator = ConditionalFormattingOperatorValues.GreaterThan, FormatId = 0, Priority = 1 })
                { SequenceOfReferences = new ListValue<StringValue> { InnerText = "A1:A5" } }, sd.WorkbookPart.WorksheetParts.First().Worksheet.GetFirstChild<SheetData>());
            }
            float score = GradeWorkbook(new ClassExcelXML(), file,
                Point("Biaoge_CondiFormatColor", "Sheet1", "10", "A1:A5", "0", "CellIs", "GreaterThan", "FF0000S608FFFF00", "2", "E1", "Red"));
            Assert.Equal(2f, score);
        }

        // AssembleRule (Biaoge_Tongji): a formula that matches does not outweigh a wrong value, and a
        // value list shorter than the cell list fails the point.
        [Fact]
        public void CheckExcel_FormulaRuleFailsOnAWrongValueOrAShortValueList()
        {
            float score = GradeWorkbook(new ClassExcelXML(), MakeFormattedWorkbook(),
                Point("AssembleRule", "Sheet1", "False", "SUM", "0", "A1", "Profit", "", "3", "E1", "Profit"),
                Point("AssembleRule", "Sheet1", "False", "", "0", "A1|A1", "Sales", "", "4", "E2", "Sales"),
                Point("AssembleRule", "Sheet1", "False", "SUM", "0", "A1", "Sales", "", "1", "E3", "Sum"));
            Assert.Equal(1f, score);
            Assert.Equal(new[] { "E1S608Profit", "E2S608Sales" }, ErrorLines());
        }
    }
}
