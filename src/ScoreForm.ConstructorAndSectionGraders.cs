/*
 * The score window's constructor and fields, the single-section graders that have no other copy
 * (ChociseTiop, BaseTiop, EntryTiop) with the PPT and Internet detail views, and the score window's
 * file work: reading a teacher file, recording a score, clearing and unpacking folders.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        internal FrmPelteTiaMain pFrmPelteTiaMain;
        internal string operationFilePath, strStudent, strTeacher, strTeacher2, strTeacher3, strTeacher4;
        internal int Count, Rows, ChoicScoreTemp;
        internal List<ScorePoint> ls_InternetScorePoint, ls_outlookScorePoint;
        internal PictureBox QuestionPicture;

        public ScoreForm(MainForm owner)
        {
            InitializeComponent();
            pFrmPelteTiaMain = owner.pFrmPelteTiaMain;
            operationFilePath = owner.operationFilePath;
        }

        /// <summary>
        /// Choice section on its own: the same 21 rows as the full run (a header, then questions 1 to
        /// 20 at their own index, which ChociseScore reads), one point per answer equal to the key.
        /// </summary>
        private void ChociseTiop()
        {
            PublicCls.LisChoicScore = 0;
            ListViewScore.Items.Add(StringResources.Texts.e8Z2cyNK3(94262));
            for (Rows = 1; Rows <= 20; Rows++)
            {
                ChoicScoreTemp = PublicCls.SubAnswess[Rows] == PublicCls.SubOptions[Rows] ? 1 : 0;
                PublicCls.LisChoicScore += ChoicScoreTemp;
                ListViewItem item = ListViewScore.Items.Add(StringResources.Texts.e8Z2cyNK3(ChoicScoreTemp == 1 ? 97110 : 97116));
                item.ForeColor = ChoicScoreTemp == 1 ? Color.Blue : Color.Red;
                item.SubItems.AddRange(new[] { Rows.ToString(), StringResources.Texts.e8Z2cyNK3(8796), ChoicScoreTemp.ToString(), PublicCls.SubAnswess[Rows] ?? "", PublicCls.SubOptions[Rows] ?? "" });
            }
            label5.Text = StringResources.Texts.e8Z2cyNK3(99134) + PublicCls.LisChoicScore + StringResources.Texts.e8Z2cyNK3(99128);
            writeScoreToFile(PublicCls.LisChoicScore);
        }

        /// <summary>
        /// Basic-operation section on its own, with the full run's teacher and result files and its cap of 10.
        /// </summary>
        private void BaseTiop()
        {
            ListViewScore.Items.Add("操作领域得分");
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(94034) + PublicCls.PublicTopicID + StringResources.Texts.e8Z2cyNK3(94040));
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(20498));
            if (File.Exists(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97122)))
            {
                File.Delete(Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97122));
            }
            strTeacher = Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97514);
            PublicCls.BaseScore = new ClassBase().CheckBase(strStudent, strTeacher, Application.StartupPath + StringResources.Texts.e8Z2cyNK3(97122));
            if (PublicCls.BaseScore > 10f)
            {
                PublicCls.BaseScore = 10f;
            }
            ListViewScore.Items[0].SubItems.Add(Convert.ToSingle(Math.Round(PublicCls.BaseScore, 1)).ToString());
            label5.Text = "操作领域得分：" + Convert.ToSingle(Math.Round(PublicCls.BaseScore, 1)).ToString() + "分";
            writeScoreToFile(PublicCls.BaseScore.ToString());
        }

        /// <summary>
        /// Entry section on its own: no grader for it stands in this code, so only the section row is
        /// added; EntryScore shows the candidate's stored entry.
        /// </summary>
        private void EntryTiop()
        {
            ListViewScore.Items.Add("操作领域得分");
            ListViewScore.Items[0].SubItems.Add(StringResources.Texts.e8Z2cyNK3(94034) + PublicCls.PublicTopicID + StringResources.Texts.e8Z2cyNK3(94040));
        }

        /// <summary>
        /// PPT detail view: the task text and the error lines of the result file PPTTiop writes.
        /// </summary>
        private void PPTScore()
        {
            LoadTopicText(91858);
            SetControlText(richTextBox3, "");
            ClearTreeNodes(GetTreeNodes(TrViewErr));
            if (File.Exists(Application.StartupPath + @"\NCREONE\Student\Exam\Result.xml"))
            {
                string[] lines = File.ReadAllLines(Application.StartupPath + @"\NCREONE\Student\Exam\Result.xml");
                for (int j = 0; j < lines.Length; j++)
                {
                    AppendRuleLine(lines[j]);
                    InsertRuleNode(j + 1, j, lines[j]);
                }
            }
            ShowErrorTree();
        }

        /// <summary>
        /// Internet/e-mail detail view: the task text, then the web and the e-mail error lines.
        /// </summary>
        private void InternetScore()
        {
            int c = 0;
            LoadTopicText(84656);
            SetControlText(richTextBox3, "");
            ClearTreeNodes(GetTreeNodes(TrViewErr));
            string[] lines = ReadRuleLines(97408);
            for (int j = 0; lines != null && j < lines.Length; j++)
            {
                AppendRuleLine(lines[j]);
                InsertRuleNode(j + 1, j, lines[j]);
                c = j;
            }
            string[] extraLines = ReadRuleLines(97462);
            for (int k = 0; extraLines != null && k < extraLines.Length; k++)
            {
                AppendRuleLine(extraLines[k]);
                InsertFollowingRuleNode(c, k, extraLines[k]);
            }
            ShowErrorTree();
        }

        private void ShowErrorTree()
        {
            richTextBox3.Visible = false;
            richTextBox2.Visible = true;
            RicTBAnlsis.Visible = false;
            TrViewErr.Visible = true;
        }

        /// <summary>Reads a teacher file: the XML of a List&lt;ScorePoint&gt;.</summary>
        internal List<ScorePoint> deSerializeScorePoint(string strFile)
        {
            using (FileStream fileStream = new FileStream(strFile, FileMode.Open, FileAccess.Read))
            {
                return (List<ScorePoint>)new XmlSerializer(typeof(List<ScorePoint>)).Deserialize(fileStream);
            }
        }

        /// <summary>
        /// Records the score of the item in the practice record (the file wrtieExerciseTimeToFile
        /// stamps): under the root, the element for the topic id holds the score, as the start
        /// window's lists read it.
        /// </summary>
        internal void writeScoreToFile(object score)
        {
            string path = PublicCls.practiceFilePath + @"\" + PublicCls.practiceFileName;
            XDocument document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement(StringResources.Texts.e8Z2cyNK3(98466)));
            XName name = StringResources.Texts.e8Z2cyNK3(100324) + PublicCls.PublicTopicID;
            if (document.Root.Element(name) == null)
            {
                document.Root.Add(new XElement(name));
            }
            document.Root.Element(name).SetElementValue(StringResources.Texts.e8Z2cyNK3(105154), Convert.ToString(score));
            document.Save(path);
        }

        /// <summary>
        /// Adds a mock exam's total to the exam record (ExamFileName beside the practice
        /// records) that the start window's exam list shows: one numbered element per exam with its
        /// time and score.
        /// </summary>
        internal void saveExamPracticeScore(double score)
        {
            string path = PublicCls.practiceFilePath + @"\" + PublicCls.ExamFileName;
            XDocument document = File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement(StringResources.Texts.e8Z2cyNK3(98466)));
            document.Root.Add(new XElement(StringResources.Texts.e8Z2cyNK3(100324) + (document.Root.Elements().Count() + 1),
                new XElement(StringResources.Texts.e8Z2cyNK3(59796), DateTime.Now.ToString()), new XElement(StringResources.Texts.e8Z2cyNK3(105154), score)));
            document.Save(path);
        }

        /// <summary>Unpacks an item's package (source, key, id) into the target folder.</summary>
        internal static void CopyFiles(object source, object key, object id, bool questionFlag, object target)
        {
            DecompressTopicData(source, key, Convert.ToUInt32(id), questionFlag, target);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object IntToString(int c) { return c.ToString(); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFour(object c, object e, object i, object m) { return string.Concat(c, e, i, m); }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ScoreToText(float c) { return Convert.ToString(c); }
    }
}
