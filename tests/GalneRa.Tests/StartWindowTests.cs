using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

// Windows Forms under Mono runs one message loop: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalneRa.Tests
{
    public class StartWindowTests
    {
        internal static void Invoke(object target, string handler)
        {
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(target, new object[] { target, EventArgs.Empty });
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
    }
}
