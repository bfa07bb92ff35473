/*
 * Layout of the exam's multiple-choice window: the numbers 1-20 down the left (labSubjectN, red
 * when answered or flagged) with their flag marks (LabBjN), the shown question's number
 * (label_QID) and flag mark (label7), the flag switch (label6), the question text, its four
 * options, and the previous/next arrows.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmPelteTiaOKSC
	{
		internal Label label_QID;
		internal Label label6;
		internal Label label7;
		internal Label labQuestion;
		internal Label LabBj1;
		internal Label LabBj2;
		internal Label LabBj3;
		internal Label LabBj4;
		internal Label LabBj5;
		internal Label LabBj6;
		internal Label LabBj7;
		internal Label LabBj8;
		internal Label LabBj9;
		internal Label LabBj10;
		internal Label LabBj11;
		internal Label LabBj12;
		internal Label LabBj13;
		internal Label LabBj14;
		internal Label LabBj15;
		internal Label LabBj16;
		internal Label LabBj17;
		internal Label LabBj18;
		internal Label LabBj19;
		internal Label LabBj20;
		internal Label labSubject1;
		internal Label labSubject2;
		internal Label labSubject3;
		internal Label labSubject4;
		internal Label labSubject5;
		internal Label labSubject6;
		internal Label labSubject7;
		internal Label labSubject8;
		internal Label labSubject9;
		internal Label labSubject10;
		internal Label labSubject11;
		internal Label labSubject12;
		internal Label labSubject13;
		internal Label labSubject14;
		internal Label labSubject15;
		internal Label labSubject16;
		internal Label labSubject17;
		internal Label labSubject18;
		internal Label labSubject19;
		internal Label labSubject20;
		private Label[] marks;
		private Label[] subjects;
		internal RadioButton[] options;
		internal Button buttonSyt;
		internal Button buttonXyt;

		private void InitializeComponent()
		{
			LabBj1 = new Label();
			LabBj2 = new Label();
			LabBj3 = new Label();
			LabBj4 = new Label();
			LabBj5 = new Label();
			LabBj6 = new Label();
			LabBj7 = new Label();
			LabBj8 = new Label();
			LabBj9 = new Label();
			LabBj10 = new Label();
			LabBj11 = new Label();
			LabBj12 = new Label();
			LabBj13 = new Label();
			LabBj14 = new Label();
			LabBj15 = new Label();
			LabBj16 = new Label();
			LabBj17 = new Label();
			LabBj18 = new Label();
			LabBj19 = new Label();
			LabBj20 = new Label();
			labSubject1 = new Label();
			labSubject2 = new Label();
			labSubject3 = new Label();
			labSubject4 = new Label();
			labSubject5 = new Label();
			labSubject6 = new Label();
			labSubject7 = new Label();
			labSubject8 = new Label();
			labSubject9 = new Label();
			labSubject10 = new Label();
			labSubject11 = new Label();
			labSubject12 = new Label();
			labSubject13 = new Label();
			labSubject14 = new Label();
			labSubject15 = new Label();
			labSubject16 = new Label();
			labSubject17 = new Label();
			labSubject18 = new Label();
			labSubject19 = new Label();
			labSubject20 = new Label();
			label_QID = new Label();
			label7 = new Label();
			label6 = new Label();
			labQuestion = new Label();
			buttonSyt = new Button();
			buttonXyt = new Button();
			SuspendLayout();
			marks = new Label[]
			{
				LabBj1, LabBj2, LabBj3, LabBj4, LabBj5,
				LabBj6, LabBj7, LabBj8, LabBj9, LabBj10,
				LabBj11, LabBj12, LabBj13, LabBj14, LabBj15,
				LabBj16, LabBj17, LabBj18, LabBj19, LabBj20
			};
			subjects = new Label[]
			{
				labSubject1, labSubject2, labSubject3, labSubject4, labSubject5,
				labSubject6, labSubject7, labSubject8, labSubject9, labSubject10,
				labSubject11, labSubject12, labSubject13, labSubject14, labSubject15,
				labSubject16, labSubject17, labSubject18, labSubject19, labSubject20
			};
			for (int i = 0; i < 20; i++)
			{
				subjects[i].Location = new Point(12, 12 + i * 26);
				subjects[i].Size = new Size(40, 22);
				subjects[i].Text = (i + 1).ToString();
				subjects[i].Tag = i + 1;
				subjects[i].Cursor = Cursors.Hand;
				subjects[i].Click += labSubject_Click;
				marks[i].Location = new Point(54, 12 + i * 26);
				marks[i].Size = new Size(10, 22);
				marks[i].BackColor = Color.Red;
				marks[i].Visible = false;
				Controls.Add(subjects[i]);
				Controls.Add(marks[i]);
			}
			label_QID.Location = new Point(90, 12);
			label_QID.Size = new Size(40, 24);
			label_QID.Font = new Font("宋体", 14.25F, FontStyle.Bold);
			label7.Location = new Point(132, 12);
			label7.Size = new Size(10, 24);
			label7.BackColor = Color.Red;
			label7.Visible = false;
			label6.Location = new Point(680, 12);
			label6.Size = new Size(90, 24);
			label6.Text = "标记此题";
			label6.Cursor = Cursors.Hand;
			label6.BorderStyle = BorderStyle.FixedSingle;
			label6.TextAlign = ContentAlignment.MiddleCenter;
			label6.Click += label6_Click;
			labQuestion.Location = new Point(90, 44);
			labQuestion.Size = new Size(680, 80);
			labQuestion.Font = new Font("宋体", 12F);
			options = new RadioButton[4];
			for (int k = 0; k < 4; k++)
			{
				options[k] = new RadioButton();
				options[k].Location = new Point(110, 130 + k * 40);
				options[k].Size = new Size(660, 34);
				options[k].Font = new Font("宋体", 11F);
				options[k].Tag = ((char)('A' + k)).ToString();
				options[k].Click += option_Click;
			}
			buttonSyt.Location = new Point(560, 470);
			buttonSyt.Size = new Size(90, 30);
			buttonSyt.Image = (Image)GetXqjtResource();
			buttonSyt.Text = "上一题";
			buttonSyt.TextImageRelation = TextImageRelation.ImageBeforeText;
			buttonXyt.Location = new Point(680, 470);
			buttonXyt.Size = new Size(90, 30);
			buttonXyt.Image = (Image)GetXhjtResource();
			buttonXyt.Text = "下一题";
			buttonXyt.TextImageRelation = TextImageRelation.TextBeforeImage;
			buttonSyt.Click += buttonSyt_Click;
			buttonXyt.Click += buttonXyt_Click;
			Controls.AddRange(new Control[] { label_QID, label7, label6, labQuestion, buttonSyt, buttonXyt });
			Controls.AddRange(options);
			ClientSize = new Size(790, 540);
			DoubleBuffered = true;
			MaximizeBox = false;
			FormBorderStyle = FormBorderStyle.FixedSingle;
			StartPosition = FormStartPosition.CenterScreen;
			Name = "FrmPelteTiaOKSC";
			Text = "选择题";
			Load += FrmPelteTiaOKSC_Load;
			ResumeLayout(false);
		}
	}
}
