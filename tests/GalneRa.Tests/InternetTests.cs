// Tests of the simulated browser (FrmPelteTiaIEMain) and the Internet grader (ClassInternet).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using GalneRa;
using Xunit;

namespace GalneRa.Tests
{
    public class InternetTests
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ie" + Guid.NewGuid().ToString("N"));

        private static void FileOk(FrmPelteTiaIEMain form, string dialog, string fileName)
        {
            ((SaveFileDialog)form.GetType().GetField(dialog, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).FileName = fileName;
            form.GetType().GetMethod(dialog + "_FileOk", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, new CancelEventArgs() });
        }

        private ClassInternet Grader(string key, string expected)
        {
            string teacher = Path.Combine(dir, "teacher.xml");
            using (StreamWriter writer = new StreamWriter(teacher))
            {
                new XmlSerializer(typeof(List<ScorePoint>)).Serialize(writer, new List<ScorePoint> {
                    new Internet_ScorePoint { WebAddress = "S98100", Content_1 = "www.example.com", ScoreValue = "3", ErrorHint = "address" },
                    new Internet_ScorePoint { WebAddress = key, Content_1 = expected, ScoreValue = "4", ErrorHint = "saved" },
                    new Internet_ScorePoint { WebAddress = "S98442", Content_1 = "example.url", ScoreValue = "3", ErrorHint = "favourite" } });
            }
            ClassInternet grader = new ClassInternet();
            grader.CheckInternet(teacher, Path.Combine(dir, "result.txt"));
            return grader;
        }

        // Opens the task's page, saves it and adds it to favourites through the window, then scores.
        private FrmPelteTiaIEMain Browse(string saveAs)
        {
            Directory.CreateDirectory(dir);
            File.WriteAllText(Application.StartupPath + "S99158S109136", "<html><title>T</title><body>page</body></html>");
            FrmPelteTiaIEMain form = new FrmPelteTiaIEMain(null);
            form.toolStripComboBox1.Text = "www.example.com";
            form.toolStripLabel2.PerformClick();
            FileOk(form, "saveFileDialog1", Path.Combine(dir, saveAs));
            FileOk(form, "saveFileDialog2", Path.Combine(dir, "example.url"));
            return form;
        }

        [Fact]
        public void SavedPageAndFavouriteScore()
        {
            Browse("example.htm");
            ClassInternet grader = Grader("S98158", "example.htm");
            float score = grader.WebPage_Brows(PublicCls.WebAddess, "S98100")
                + grader.WebPage_Save(PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, "S98158")
                + grader.WebPage_KJFS(dir, PublicCls.WebSaveName, PublicCls.WebKeyword, "S98442");
            Assert.Equal(10f, score);
            Assert.Contains("URL=www.example.com", File.ReadAllText(Path.Combine(dir, "example.url")));
            Assert.False(File.Exists(Path.Combine(dir, "result.txt")));
        }

        [Fact]
        public void PageSavedUnderWrongNameScoresNothing()
        {
            Browse("other.htm");
            ClassInternet grader = Grader("S98186", "example.htm");
            Assert.Equal(0f, grader.WebPage_SaveContent(dir, PublicCls.WebSaveName, PublicCls.WebKeyword, "S98186"));
            Assert.StartsWith("savedS608example.htm", File.ReadAllText(Path.Combine(dir, "result.txt")));
        }
    }
}
