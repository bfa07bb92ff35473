using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// Windows Forms under Mono runs one message loop: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method)]
    sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace GalneRa.Tests
{
    public class StartWindowTests
    {
        /// <summary>
        /// Windows Forms hands an exception of a shown window's Load to this handler. The score
        /// window's Load ends by listing every running process, and a process that exits between the
        /// listing and the reading of its name makes that line throw: only that is let through; any
        /// other exception goes on to the code that showed the window.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void ReportLoadExceptions()
        {
            Application.ThreadException += (sender, e) =>
            {
                if (!(e.Exception is InvalidOperationException && e.Exception.StackTrace.Contains("System.Diagnostics.Process.ToString")))
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.Exception).Throw();
            };
        }

        internal static void Invoke(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { target, EventArgs.Empty });
        }

        /// <summary>Hands the next open window of the named type (e.g. a modal one) to answer, once.</summary>
        internal static void WhenShown(string typeName, Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == typeName);
                if (form == null) return;
                timer.Dispose();
                answer(form);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box with the given button; the returned list gets its text.</summary>
        internal static List<string> AnswerMessage(DialogResult answer)
        {
            List<string> texts = new List<string>();
            WhenShown("MessageBoxForm", box =>
            {
                texts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box));
                box.DialogResult = answer;
            });
            return texts;
        }

        [Fact]
        public void LoadAndActivationListTheExamRecordsWithTheirRanking()
        {
            string records = Path.Combine(Application.StartupPath, "practice", "ExamRecords.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(records));
            new XDocument(new XElement("S98466", new XElement("S1003241",
                new XElement("S59796", "2026-12-18"), new XElement("S105154", "35")))).Save(records);
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                main.Show();
                Invoke(main, "FrmPelteTiaMain_Activated");
                Assert.Single(main.lv_examChoose.Items);
                ListViewItem row = main.lv_examChoose.Items[0];
                Assert.Equal("35", row.SubItems[2].Text);
                Assert.Equal("恭喜您，您的排名已经超过中职90%以上！", row.SubItems[3].Text);
                Assert.False(main.webServiceHall.Visible);
            }
            Directory.Delete(Path.GetDirectoryName(records), true);
        }

        [Fact]
        public void ScoreAnalysisCountsAndAveragesEachCategorysRecordedScores()
        {
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                main.Show();
                string dir = Path.Combine(Path.GetTempPath(), "analysis" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                PublicCls.practiceFilePath = dir;
                foreach (string name in new[] { PublicCls.BasicFileName, PublicCls.InternetFileName, PublicCls.ExcelFileName, PublicCls.PPTFileName })
                    File.WriteAllText(Path.Combine(dir, "S98418" + name), "<S98466 />");
                File.WriteAllText(Path.Combine(dir, "S98418" + PublicCls.BasicFileName), "<S98466><S1003241><S105154>6</S105154></S1003241><S1003242><S105154>9</S105154></S1003242><S1003243 /></S98466>");
                File.WriteAllText(Path.Combine(dir, PublicCls.WordFileName), "<practice><practiceID1><routeSelect>20</routeSelect></practiceID1></practice>");
                string[] lines = main.GetScoreAnalysis().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                Assert.Equal(main.BasicLabel.Text + ": 2, 7.5", lines[0]);
                Assert.Equal(main.WordLabel.Text + ": 1, 20", lines[2]);
                Assert.Equal(main.PowerPointLabel.Text + ": 0, 0", lines[4]);
            }
        }

        [Fact]
        public void UserNoteTileReopensTheNotesAsTheyWereLeft()
        {
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                Invoke(main, "pb_userNote_Click");
                FrmUserNote note = Application.OpenForms.OfType<FrmUserNote>().Single();
                note.txtNote.Text = "remember";
                note.Close();
                Invoke(main, "pb_userNote_Click");
                Assert.Equal("remember", Application.OpenForms.OfType<FrmUserNote>().Single(f => f.Visible).txtNote.Text);
            }
        }
    }
}
