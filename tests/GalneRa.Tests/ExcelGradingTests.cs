/*
 * Excel grading through ClassExcelXML.CheckExcel with a workbook and a teacher file made in the test.
 */
using System.Collections.Generic;
using System.IO;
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

        private float Grade(ClassExcelXML grader, params Excel_ScorePoint[] points)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
            string student = MakeWorkbook();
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
    }
}
