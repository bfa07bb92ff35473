/*
 * Shows one question in the exam panel when its button is clicked. Each handler stores a question
 * number in PublicCls.PubSubID and loads the matching questionTitle entry into richTextBox1 as
 * RTF. It then turns on the question labels and the navigation and answer buttons, and calls ff
 * both before and after setting label6. Next it shows or hides the flag labels from
 * PublicCls.BoolDTBJ and arranges the layout from the form width and the PublicCls side settings.
 * The three handlers run the same steps and differ only in the number, the array slot, the label6
 * message and which buttons are enabled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Text;
using System.Media;
using ZXing;
using ZXing.Common;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// Selects question 5, whose title and flag sit in slot 2 of questionTitle and BoolDTBJ, so
		/// the slot is the number minus 3.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			SetVisible(label7, true);
			SetVisible(label1, true);
			SetVisible(label4, true);
			SetVisible(label5, true);
			SetVisible(label9, true);
			SetVisible(checkBox1, true);
			// This is set before ff(PublicCls.PubSubID) further down, which is passed this value,
			// so the assignment must stay ahead of that call.
			PublicCls.PubSubID = 5;
			SetRichTextRtf(richTextBox1, questionTitle[2]);
			// The RTF is read back from the box and its ~n markers become newline characters
			// before it is written again, so the title must be loaded first.
			SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), "~n", "\n"), "~nn~n~r", ""), "~n", "\n"));
			SetVisible(label6, true);
			SetVisible(label7, true);
			SetVisible(LabBj1, true);
			SetVisible(label8, true);
			SetVisible(lb_startChoose, false);
			SetVisible(buttonSyt1, true);
			SetVisible(buttonXyt1, true);
			SetVisible(button10, true);
			SetVisible(button8, true);
			SetVisible(button11, true);
			SetVisible(buttonSyt2, true);
			SetVisible(buttonXyt2, true);
			SetEnabledState(buttonSyt1, true);
			SetEnabledState(buttonXyt1, true);
			SetEnabledState(buttonSyt2, true);
			SetEnabledState(buttonXyt2, true);
			SetVisible(button16, false);
			SetVisible(button17, false);
			SetVisible(button18, false);
			SetVisible(button3, false);
			SetVisible(button9, false);
			ff();
			if (PublicCls.BoolMNLXNCRE)
			{
				SetVisible(button19, false);
			}
			else
			{
				SetVisible(button19, true);
			}
			SetControlText(label6, Localization.Messages.GetString(28808));
			ff(PublicCls.PubSubID);
			// This overrides the visibility set earlier: LabBj1 and label8 stay shown only when
			// this question's BoolDTBJ entry is true.
			if (PublicCls.BoolDTBJ[2])
			{
				SetVisible(LabBj1, true);
				SetVisible(label8, true);
			}
			else
			{
				SetVisible(LabBj1, false);
				SetVisible(label8, false);
			}
			// The two width checks are independent. At width 700 Toward runs and, with
			// PublicCls.LeftRight set, rightToward or leftToward also runs. At 760 only the side
			// call can run, and at 819 or more neither does.
			if (GetWidth(this) <= 750)
			{
				Toward();
			}
			if (PublicCls.LeftRight && GetWidth(this) < 819)
			{
				if (PublicCls.LR)
				{
					rightToward();
				}
				else
				{
					leftToward();
				}
			}
		}

		/// <summary>
		/// Runs the same steps as question 5 for question 6, using slot 3 and a different label6
		/// message id.
		/// </summary>
		private void button6_Click(object sender, EventArgs e)
		{
			SetVisible(label7, true);
			SetVisible(label1, true);
			SetVisible(label4, true);
			SetVisible(label5, true);
			SetVisible(label9, true);
			SetVisible(checkBox1, true);
			PublicCls.PubSubID = 6;
			SetRichTextRtf(richTextBox1, questionTitle[3]);
			SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), "~n", "\n"), "~nn~n~r", ""), "~n", "\n"));
			SetVisible(label6, true);
			SetVisible(label7, true);
			SetVisible(LabBj1, true);
			SetVisible(label8, true);
			SetVisible(lb_startChoose, false);
			SetVisible(buttonSyt1, true);
			SetVisible(buttonXyt1, true);
			SetVisible(button10, true);
			SetVisible(button8, true);
			SetVisible(button11, true);
			SetVisible(buttonSyt2, true);
			SetVisible(buttonXyt2, true);
			SetEnabledState(buttonSyt1, true);
			SetEnabledState(buttonXyt1, true);
			SetEnabledState(buttonSyt2, true);
			SetEnabledState(buttonXyt2, true);
			SetVisible(button16, false);
			SetVisible(button17, false);
			SetVisible(button18, false);
			SetVisible(button3, false);
			SetVisible(button9, false);
			ff();
			if (PublicCls.BoolMNLXNCRE)
			{
				SetVisible(button19, false);
			}
			else
			{
				SetVisible(button19, true);
			}
			SetControlText(label6, Localization.Messages.GetString(55656));
			ff(PublicCls.PubSubID);
			if (PublicCls.BoolDTBJ[3])
			{
				SetVisible(LabBj1, true);
				SetVisible(label8, true);
			}
			else
			{
				SetVisible(LabBj1, false);
				SetVisible(label8, false);
			}
			if (GetWidth(this) <= 750)
			{
				Toward();
			}
			if (PublicCls.LeftRight && GetWidth(this) < 819)
			{
				if (PublicCls.LR)
				{
					rightToward();
				}
				else
				{
					leftToward();
				}
			}
		}

		/// <summary>
		/// Question 7 uses slot 4 and, unlike the other two handlers, leaves buttonXyt1 and
		/// buttonXyt2 disabled.
		/// </summary>
		private void button7_Click(object sender, EventArgs e)
		{
			SetVisible(label7, true);
			SetVisible(label1, true);
			SetVisible(label4, true);
			SetVisible(label5, true);
			SetVisible(label9, true);
			SetVisible(checkBox1, true);
			PublicCls.PubSubID = 7;
			SetRichTextRtf(richTextBox1, questionTitle[4]);
			SetRichTextRtf(richTextBox1, ReplaceText(ReplaceText(ReplaceText(GetRichTextRtf(richTextBox1), "~n", "\n"), "~nn~n~r", ""), "~n", "\n"));
			SetVisible(label6, true);
			SetVisible(label7, true);
			SetVisible(LabBj1, true);
			SetVisible(label8, true);
			SetVisible(lb_startChoose, false);
			SetVisible(buttonSyt1, true);
			SetVisible(buttonXyt1, true);
			SetVisible(button10, true);
			SetVisible(button8, true);
			SetVisible(button11, true);
			SetVisible(buttonSyt2, true);
			SetVisible(buttonXyt2, true);
			SetEnabledState(buttonSyt1, true);
			// These are disabled only in this handler, while buttonSyt1 and buttonSyt2 remain
			// enabled.
			SetEnabledState(buttonXyt1, false);
			SetEnabledState(buttonSyt2, true);
			SetEnabledState(buttonXyt2, false);
			SetVisible(button16, false);
			SetVisible(button17, false);
			SetVisible(button18, false);
			SetVisible(button3, false);
			SetVisible(button9, false);
			ff();
			if (PublicCls.BoolMNLXNCRE)
			{
				SetVisible(button19, false);
			}
			else
			{
				SetVisible(button19, true);
			}
			SetControlText(label6, Localization.Messages.GetString(28792));
			ff(PublicCls.PubSubID);
			// Slot 4 again, matching the questionTitle entry loaded above.
			if (PublicCls.BoolDTBJ[4])
			{
				SetVisible(LabBj1, true);
				SetVisible(label8, true);
			}
			else
			{
				SetVisible(LabBj1, false);
				SetVisible(label8, false);
			}
			if (GetWidth(this) <= 750)
			{
				Toward();
			}
			if (PublicCls.LeftRight && GetWidth(this) < 819)
			{
				if (PublicCls.LR)
				{
					rightToward();
				}
				else
				{
					leftToward();
				}
			}
		}
	}
}
