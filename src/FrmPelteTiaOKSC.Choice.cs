/*
 * The exam's multiple-choice window: shows one of the 20 questions in PublicCls.chooseList at a
 * time, keeps the candidate's letter for question n in PublicCls.SubOptions[n], and moves to the
 * previous/next question or to the one whose number is clicked. Answered or flagged numbers are
 * red, the others black; flagged ones show their mark (PublicCls.BoolBJ[n-1]).
 */
using System;
using System.Drawing;
using GalneRa.Model;

namespace GalneRa
{
	public partial class FrmPelteTiaOKSC
	{
		public FrmPelteTiaOKSC()
		{
			InitializeComponent();
		}

		private void FrmPelteTiaOKSC_Load(object sender, EventArgs e)
		{
			ShowQuestion(1);
		}

		internal void ShowQuestion(int n)
		{
			ChooseQuestion q = (ChooseQuestion)PublicCls.chooseList[n - 1];
			label_QID.Text = n.ToString();
			labQuestion.Text = q.QuestionTitle;
			string[] texts = { q.A_Option, q.B_Option, q.C_Option, q.D_Option };
			for (int k = 0; k < 4; k++)
			{
				options[k].Text = texts[k];
				options[k].Checked = PublicCls.SubOptions[n] == (string)options[k].Tag;
			}
			for (int i = 0; i < 20; i++)
			{
				marks[i].Visible = PublicCls.BoolBJ[i];
				subjects[i].ForeColor = PublicCls.BoolBJ[i] || PublicCls.SubOptions[i + 1] != null ? Color.Red : Color.Black;
			}
			label7.Visible = PublicCls.BoolBJ[n - 1];
			label_QID.ForeColor = subjects[n - 1].ForeColor;
			buttonSyt.Enabled = n > 1;
			buttonXyt.Enabled = n < 20;
		}

		private void option_Click(object sender, EventArgs e)
		{
			int n = Convert.ToInt32(label_QID.Text);
			PublicCls.SubOptions[n] = (string)((System.Windows.Forms.Control)sender).Tag;
			label_QID.ForeColor = Color.Red;
			subjects[n - 1].ForeColor = Color.Red;
		}

		private void labSubject_Click(object sender, EventArgs e)
		{
			ShowQuestion((int)((System.Windows.Forms.Control)sender).Tag);
		}

		private void buttonSyt_Click(object sender, EventArgs e)
		{
			ShowQuestion(Convert.ToInt32(label_QID.Text) - 1);
		}

		private void buttonXyt_Click(object sender, EventArgs e)
		{
			ShowQuestion(Convert.ToInt32(label_QID.Text) + 1);
		}
	}
}
