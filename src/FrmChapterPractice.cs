/*
 * Chapter practice of the multiple-choice questions. Opened from the start window: after a search
 * (PublicCls.QuestBool set) on the chapter of the bank question PublicCls.SearQuestNumb, starting
 * with that question; from the chapter picker on chapter PublicCls.chapterChoose, starting with its
 * first question. It shows one question at a time with its four options; a click on an option
 * keeps the candidate's letter in PublicCls.SubOptions and the correct one in PublicCls.SubAnswess
 * (slot = the question's place in the chapter, from 1) and tells whether the answer was right.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GalneRa.Model;

namespace GalneRa
{
    public class FrmChapterPractice : Form
    {
        internal FrmPelteTiaMain pFrmPelteTiaMain;
        internal List<ChooseQuestion> questions;
        internal int current;
        internal Label labTitle;
        internal Label labResult;
        internal RadioButton[] options;
        internal Button butPrevious;
        internal Button butNext;

        public FrmChapterPractice(FrmPelteTiaMain owner)
        {
            pFrmPelteTiaMain = owner;
            InitializeComponent();
            List<ChooseQuestion> bank = FunctionCollection.readChooseBank();
            int chapter = PublicCls.QuestBool ? bank[PublicCls.SearQuestNumb].Chapter : PublicCls.chapterChoose;
            questions = bank.Where(q => q.Chapter == chapter).ToList();
            current = PublicCls.QuestBool ? questions.IndexOf(bank[PublicCls.SearQuestNumb]) : 0;
            ShowQuestion();
        }

        private void InitializeComponent()
        {
            labTitle = new Label();
            labTitle.Location = new Point(20, 15);
            labTitle.Size = new Size(640, 60);
            labTitle.Font = new Font("宋体", 12F, FontStyle.Bold);
            options = new RadioButton[4];
            for (int k = 0; k < 4; k++)
            {
                options[k] = new RadioButton();
                options[k].Location = new Point(40, 85 + k * 35);
                options[k].Size = new Size(600, 30);
                options[k].Font = new Font("宋体", 11F);
                options[k].Tag = ((char)('A' + k)).ToString();
                options[k].Click += option_Click;
            }
            labResult = new Label();
            labResult.Location = new Point(20, 230);
            labResult.Size = new Size(640, 60);
            labResult.Font = new Font("宋体", 11F);
            butPrevious = new Button();
            butPrevious.Location = new Point(440, 300);
            butPrevious.Size = new Size(100, 30);
            butPrevious.Text = "上一题";
            butNext = new Button();
            butNext.Location = new Point(560, 300);
            butNext.Size = new Size(100, 30);
            butNext.Text = "下一题";
            butPrevious.Click += butPrevious_Click;
            butNext.Click += butNext_Click;
            Controls.Add(labTitle);
            Controls.AddRange(options);
            Controls.AddRange(new Control[] { labResult, butPrevious, butNext });
            ClientSize = new Size(680, 345);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "章节练习";
        }

        internal void ShowQuestion()
        {
            ChooseQuestion q = questions[current];
            labTitle.Text = (current + 1) + "/" + questions.Count + "  " + q.QuestionTitle;
            string[] texts = { q.A_Option, q.B_Option, q.C_Option, q.D_Option };
            for (int k = 0; k < 4; k++)
            {
                options[k].Text = texts[k];
                options[k].Checked = false;
            }
            labResult.Text = "";
            butPrevious.Enabled = current > 0;
            butNext.Enabled = current < questions.Count - 1;
        }

        /// <summary>Keeps the answer to the shown question and tells whether it was right.</summary>
        internal bool CheckAnswer(string option)
        {
            ChooseQuestion q = questions[current];
            PublicCls.SubOptions[current + 1] = option;
            PublicCls.SubAnswess[current + 1] = q.Correct_option.ToString();
            bool right = PublicCls.SubOptions[current + 1] == PublicCls.SubAnswess[current + 1];
            labResult.ForeColor = right ? Color.Blue : Color.Red;
            labResult.Text = right ? "回答正确！" : "回答错误，正确答案是 " + q.Correct_option + "。" + q.Option_Description;
            return right;
        }

        private void option_Click(object sender, EventArgs e)
        {
            CheckAnswer((string)((RadioButton)sender).Tag);
        }

        private void butPrevious_Click(object sender, EventArgs e)
        {
            current--;
            ShowQuestion();
        }

        private void butNext_Click(object sender, EventArgs e)
        {
            current++;
            ShowQuestion();
        }
    }
}
