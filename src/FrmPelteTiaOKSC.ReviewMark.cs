/*
 * Toggles a review mark on the question currently shown in label_QID. The question number is read
 * from that label and used to flip the shared PublicCls.BoolBJ flag, which also chooses the label
 * colour. The label text is then matched against twenty localized strings to find which paired
 * mark and subject labels to show, hide or recolour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa {
public partial class FrmPelteTiaOKSC : Form
{
	private void label6_Click(object sender, EventArgs e)
	{
		this.label7.Visible = !this.label7.Visible;
		// label_QID.Text must parse as an integer of at least 1, because BoolBJ is indexed
		// zero-based: question 3 uses BoolBJ[2]. SubOptions is indexed with the raw number.
		int index = Convert.ToInt32(this.label_QID.Text);
		bool markVisible;
		Color subjectColor;
		if (!PublicCls.BoolBJ[index - 1])
		{
			this.label_QID.ForeColor = Color.Red;
			PublicCls.BoolBJ[index - 1] = true;
			markVisible = true;
			subjectColor = Color.Red;
		}
		else
		{
			PublicCls.BoolBJ[index - 1] = false;
			// When the mark is removed, the colour stays red if SubOptions holds an entry for this
			// question, and turns black otherwise.
			if (PublicCls.SubOptions[index] == null)
			{
				this.label_QID.ForeColor = Color.Black;
				subjectColor = Color.Black;
			}
			else
			{
				this.label_QID.ForeColor = Color.Red;
				subjectColor = Color.Red;
			}
			markVisible = false;
		}
		string text = this.label_QID.Text;
		Control[] marks = new Control[]
		{
			this.LabBj1, this.LabBj2, this.LabBj3, this.LabBj4, this.LabBj5,
			this.LabBj6, this.LabBj7, this.LabBj8, this.LabBj9, this.LabBj10,
			this.LabBj11, this.LabBj12, this.LabBj13, this.LabBj14, this.LabBj15,
			this.LabBj16, this.LabBj17, this.LabBj18, this.LabBj19, this.LabBj20
		};
		Control[] subjects = new Control[]
		{
			this.labSubject1, this.labSubject2, this.labSubject3, this.labSubject4, this.labSubject5,
			this.labSubject6, this.labSubject7, this.labSubject8, this.labSubject9, this.labSubject10,
			this.labSubject11, this.labSubject12, this.labSubject13, this.labSubject14, this.labSubject15,
			this.labSubject16, this.labSubject17, this.labSubject18, this.labSubject19, this.labSubject20
		};
		// Each key is resolved through Localization.Messages.Get, and position i pairs with
		// marks[i] and subjects[i].
		int[] questionKeys = new int[]
		{
			5708, 10866, 22524, 10812, 10818,
			6004, 22570, 22576, 5326, 27656,
			27664, 27672, 55624, 40500, 55632,
			30276, 28554, 28562, 55640, 28784
		};
		for (int i = 0; i < questionKeys.Length; i++)
		{
			// Only the first matching text is updated. If nothing matches, only the flag and
			// label_QID change.
			if (text == Localization.Messages.Get(questionKeys[i]))
			{
				marks[i].Visible = markVisible;
				subjects[i].ForeColor = subjectColor;
				break;
			}
		}
	}
}
}
