/*
 * Toggles the current question's review flag when the flag control is clicked. The question number
 * shown in label_QID indexes two shared arrays: PublicCls.BoolBJ, whose bytes hold 0 for unflagged
 * and 1 for flagged, and PublicCls.SubOptions, where a non-null entry marks an answered question.
 * The handler flips the stored flag, then chooses a marker visibility and a colour for that
 * question. It then finds which of twenty list rows holds the question and applies both to that
 * row.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmPelteTiaOKSC : System.Windows.Forms.Form
	{

		private void label6_Click(object sender, System.EventArgs e)
		{
			// label7 is flipped on every click, whatever the stored flag value is.
			label7.Visible = !label7.Visible;

			bool markVisible;
			Color questionColor;
			// The flag array is zero-based, so question 1 reads element 0. Convert.ToInt32 throws
			// if the label text is not a whole number.
			if (((byte[])PublicCls.BoolBJ)[Convert.ToInt32(label_QID.Text) - 1] == 0)
			{
				// Flag the current question.
				label_QID.ForeColor = HighlightColor();
				((byte[])PublicCls.BoolBJ)[Convert.ToInt32(label_QID.Text) - 1] = 1;
				markVisible = true;
				questionColor = HighlightColor();
			}
			else
			{
				// Remove the flag; an answered question keeps its highlight.
				((byte[])PublicCls.BoolBJ)[Convert.ToInt32(label_QID.Text) - 1] = 0;
				// The answers array is indexed by the question number itself, not the number minus
				// one. For example, question 3 checks SubOptions[3], while its flag is stored in
				// BoolBJ[2].
				if (((object[])PublicCls.SubOptions)[Convert.ToInt32(label_QID.Text)] == null)
				{
					label_QID.ForeColor = DefaultColor();
					questionColor = DefaultColor();
				}
				else
				{
					label_QID.ForeColor = HighlightColor();
					questionColor = HighlightColor();
				}
				markVisible = false;
			}

			// Each branch compares the label text with a resource string. The matching row gets
			// its flag marker (LabBj) shown or hidden and its subject label recoloured, so the row
			// matches label_QID.
			string questionText = label_QID.Text;
			if (questionText == StringResources.Texts.Get(8796))
			{
				LabBj1.Visible = markVisible;
				labSubject1.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(8884))
			{
				LabBj2.Visible = markVisible;
				labSubject2.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(44486))
			{
				LabBj3.Visible = markVisible;
				labSubject3.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(8830))
			{
				LabBj4.Visible = markVisible;
				labSubject4.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(8836))
			{
				LabBj5.Visible = markVisible;
				labSubject5.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(4084))
			{
				LabBj6.Visible = markVisible;
				labSubject6.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(20486))
			{
				LabBj7.Visible = markVisible;
				labSubject7.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(20492))
			{
				LabBj8.Visible = markVisible;
				labSubject8.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(3596))
			{
				LabBj9.Visible = markVisible;
				labSubject9.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(20498))
			{
				LabBj10.Visible = markVisible;
				labSubject10.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(20506))
			{
				LabBj11.Visible = markVisible;
				labSubject11.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(29710))
			{
				LabBj12.Visible = markVisible;
				labSubject12.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(44492))
			{
				LabBj13.Visible = markVisible;
				labSubject13.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(29718))
			{
				LabBj14.Visible = markVisible;
				labSubject14.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(44500))
			{
				LabBj15.Visible = markVisible;
				labSubject15.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(21466))
			{
				LabBj16.Visible = markVisible;
				labSubject16.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(44508))
			{
				LabBj17.Visible = markVisible;
				labSubject17.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(21694))
			{
				LabBj18.Visible = markVisible;
				labSubject18.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(44516))
			{
				LabBj19.Visible = markVisible;
				labSubject19.ForeColor = questionColor;
			}
			else if (questionText == StringResources.Texts.Get(21916))
			{
				// This is the twentieth and last row. If the text matches none of the strings,
				// only label7, label_QID and the stored flag change.
				LabBj20.Visible = markVisible;
				labSubject20.ForeColor = questionColor;
			}
		}
	}
}
