using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GalneRa.Model;
using Xunit;

namespace GalneRa.Tests
{
    public class ChoiceTests
    {
        static void Invoke(object target, string handler) =>
            target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(target, new object[] { target, EventArgs.Empty });

        [Fact]
        public void SearchListsTheMatchingBankQuestionsAndPracticeStartsOnTheChosenOne()
        {
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                main.texSearch.Text = "excel";
                Invoke(main, "butChoose_Click");
                Assert.Equal(3, main.listViewChoose.Items.Count);
                ListViewItem row = main.listViewChoose.Items[0];
                Assert.Equal(new[] { "16", "在Excel中，求一组数的平均值应使用的函数是", "B" },
                    new[] { row.SubItems[0].Text, row.SubItems[1].Text, row.SubItems[2].Text });

                PublicCls.QuestBool = true;
                PublicCls.SearQuestNumb = Convert.ToInt32(main.listViewChoose.Items[1].Text) - 1;
                using (FrmChapterPractice practice = new FrmChapterPractice(main))
                {
                    Assert.Equal(3, practice.questions.Count);
                    Assert.Equal("2/3  Excel中单元格地址$A$1属于", practice.labTitle.Text);
                    Assert.Equal("B.绝对引用", practice.options[1].Text);
                }
            }
        }

        [Fact]
        public void ChapterPickerOpensThePracticeOnThePickedChapter()
        {
            using (FrmPelteTiaMain main = new FrmPelteTiaMain())
            {
                StartWindowTests.WhenShown("FrmChapterChoose", picker => Invoke(picker, "pb_excel_Click"));
                Invoke(main, "pb_chapterPractice_Click");
                FrmChapterPractice practice = Application.OpenForms.OfType<FrmChapterPractice>().Last();
                Assert.Equal("1/3  在Excel中，求一组数的平均值应使用的函数是", practice.labTitle.Text);
                practice.Dispose();
            }
        }

        [Fact]
        public void ChapterPracticeKeepsTheAnswerAndTellsRightFromWrong()
        {
            PublicCls.QuestBool = false;
            PublicCls.chapterChoose = 7;
            using (FrmChapterPractice practice = new FrmChapterPractice(null))
            {
                practice.Show();
                practice.options[1].PerformClick();
                Assert.Equal(new[] { "B", "B" }, new[] { PublicCls.SubOptions[1], PublicCls.SubAnswess[1] });
                Assert.Equal(Color.Blue, practice.labResult.ForeColor);

                practice.options[0].PerformClick();
                Assert.Equal("A", PublicCls.SubOptions[1]);
                Assert.Equal(Color.Red, practice.labResult.ForeColor);
                Assert.Contains("正确答案是 B", practice.labResult.Text);
            }
        }

        [Fact]
        public void ExamChoiceAnswerAndFlagAreKeptAndCountedByTheProgressWindow()
        {
            FunctionCollection.readChooseQuesFromFile();
            for (int n = 1; n <= 20; n++) PublicCls.SubOptions[n] = null;
            for (int n = 0; n < 20; n++) PublicCls.BoolBJ[n] = false;
            PublicCls.Booldkif = false;
            Assert.Equal(((ChooseQuestion)PublicCls.chooseList[19]).Correct_option.ToString(), PublicCls.SubAnswess[20]);
            using (FrmPelteTiaOKSC choice = new FrmPelteTiaOKSC())
            {
                choice.Show();
                Assert.Equal(((ChooseQuestion)PublicCls.chooseList[0]).QuestionTitle, choice.labQuestion.Text);
                choice.options[2].PerformClick();
                choice.buttonXyt.PerformClick();
                Assert.Equal("2", choice.label_QID.Text);
                Invoke(choice, "label6_Click");
                Assert.Equal("C", PublicCls.SubOptions[1]);
                Assert.True(PublicCls.BoolBJ[1]);
                Assert.True(choice.label7.Visible);
            }
            using (FrmAnsPro progress = new FrmAnsPro(null))
            {
                progress.Show();
                Assert.Equal(new[] { "1S49318", "19S49318", "1S49318" }, new[] { progress.label12.Text, progress.label13.Text, progress.label14.Text });
                Assert.True(progress.LabBj2.Visible);
                Assert.False(progress.LabBj1.Visible);
            }
        }
    }
}
