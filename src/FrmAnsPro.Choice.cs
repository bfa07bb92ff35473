/*
 * The answer-progress window's constructor, controls and buttons: it is opened from the exam window
 * (MainForm); button1 closes it and goes back to the exam, button2 closes it and submits the exam
 * through the exam window's submit (XTCSToolMenu_Click). The banner and the bottom bar follow the
 * window's width.
 */
using System;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmAnsPro
	{
		internal MainForm pMainForm;
		private bool[] boolWEP = new bool[5];
		private string[] StrWordPath = new string[10], StrEXCELPath = new string[10], StrPPTPath = new string[10];
		internal Label label2, label3, label4, label5, label6, label7, label8, label9, label11, label12, label13, label14, label18, label19, label20, label21, label22, label23, label24, label25, label27, label28;
		internal Label LabChoose1, LabChoose2, LabChoose3, LabChoose4, LabChoose5, LabChoose6, LabChoose7, LabChoose8, LabChoose9, LabChoose10, LabChoose11, LabChoose12, LabChoose13, LabChoose14, LabChoose15, LabChoose16, LabChoose17, LabChoose18, LabChoose19, LabChoose20;
		internal Label LabBj1, LabBj2, LabBj3, LabBj4, LabBj5, LabBj6, LabBj7, LabBj8, LabBj9, LabBj10, LabBj11, LabBj12, LabBj13, LabBj14, LabBj15, LabBj16, LabBj17, LabBj18, LabBj19, LabBj20;
		internal Button button1, button2;
		internal PictureBox pictureBox1, pictureBox2, pictureBox3, pictureBox4, pictureBox5, pictureBox6, pictureBox7;

		public FrmAnsPro(MainForm owner)
		{
			pMainForm = owner;
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			CloseForm(this);
		}

		private void button2_Click(object sender, EventArgs e)
		{
			CloseFormWindow(this);
			pMainForm.XTCSToolMenu_Click(sender, e);
		}

		private void FrmAnsPro_FormClosed(object sender, FormClosedEventArgs e)
		{
			ShowControl(pMainForm);
		}

		private void FrmAnsPro_SizeChanged(object sender, EventArgs e)
		{
			pictureBox2.Width = ClientSize.Width;
			label8.Width = ClientSize.Width;
		}
	}
}
