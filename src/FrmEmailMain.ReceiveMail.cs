/*
 * Builds a message in response to a toolbar click, choosing its texts from the value of
 * PublicCls.InternetID. It stores these texts in shared static fields on PublicCls, adds a row for
 * the message to ListViewScore, and then fills the detail labels and richTextBox1 from those same
 * fields. When an attachment name is set and the file exists under the startup path, its size is
 * shown beside the name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmEmailMain : Form
	{
		private void toolStripButton54_Click(object sender, EventArgs e)
		{
			string str = "";
			string text = "";
			// There is no default branch. Any InternetID not listed, such as 0, 5 or 15, leaves
			// every PublicCls field as it was, but the row and the labels below are still filled
			// from those old values.
			switch (PublicCls.InternetID)
			{
			case 1:
			case 11:
			case 13:
				PublicCls.StrEmailRAde = Localization.Messages.Get(73758);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(73844);
				PublicCls.StrEmailRCon = Localization.Messages.Get(73856);
				PublicCls.StrEmailRAnName = Localization.Messages.Get(73914);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			// This group, and the groups for 3, 8/18, 9 and 10, never assigns StrEmailRAnName. The
			// attachment check further down therefore sees whatever value that field already held.
			case 2:
			case 12:
				PublicCls.StrEmailRAde = Localization.Messages.Get(73758);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(73940);
				PublicCls.StrEmailRCon = Localization.Messages.Get(73952);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 3:
				PublicCls.StrEmailRAde = Localization.Messages.Get(74012);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74068);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74080);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 4:
			case 14:
				PublicCls.StrEmailRAde = Localization.Messages.Get(74116);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74160);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74172);
				PublicCls.StrEmailRAnName = Localization.Messages.Get(74200);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 6:
			case 16:
				PublicCls.StrEmailRAde = Localization.Messages.Get(74216);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74250);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74262);
				PublicCls.StrEmailRAnName = Localization.Messages.Get(74280);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 7:
			case 17:
				PublicCls.StrEmailRAde = Localization.Messages.Get(74300);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74342);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74352);
				PublicCls.StrEmailRAnName = Localization.Messages.Get(74384);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 8:
			case 18:
				PublicCls.StrEmailRAde = Localization.Messages.Get(74404);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74438);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74460);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 9:
				PublicCls.StrEmailRAde = Localization.Messages.Get(73758);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74480);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74498);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			case 10:
				PublicCls.StrEmailRAde = Localization.Messages.Get(74534);
				PublicCls.StrEmailSAde = Localization.Messages.Get(73806);
				PublicCls.StrEmailRTheme = Localization.Messages.Get(74576);
				PublicCls.StrEmailRCon = Localization.Messages.Get(74588);
				PublicCls.StrEmailSTime = DateTime.Now.ToString();
				PublicCls.IntEmailSend = true;
				break;
			}
			// The row has an empty item text and two empty subitems, so StrEmailRAde, the subject
			// and the time fall in columns 3, 4 and 5. The time comes from a fresh DateTime.Now,
			// not from StrEmailSTime.
			ListViewItem newItem = this.ListViewScore.Items.Add("");
			newItem.SubItems.Add("");
			newItem.SubItems.Add("");
			newItem.SubItems.Add(PublicCls.StrEmailRAde);
			newItem.SubItems.Add(PublicCls.StrEmailRTheme);
			DateTime now = DateTime.Now;
			newItem.SubItems.Add(now.ToString());
			PublicCls.EmailReadBoo = true;
			this.LabTheme.Text = PublicCls.StrEmailRTheme;
			this.LabSend.Text = PublicCls.StrEmailRAde;
			this.LabReception.Text = PublicCls.StrEmailSAde;
			if (PublicCls.StrEmailRAnName != "")
			{
				// Only a non-empty name is combined into a path under Application.StartupPath. If
				// that file does not exist, both annex labels keep their previous text.
				str = Application.StartupPath + Localization.Messages.Get(72956) + PublicCls.StrEmailRAnName;
				if (File.Exists(str))
				{
					long length = new FileInfo(str).Length;
					// Sizes below 1024 are shown as the raw byte count. Larger sizes are divided
					// by 1000 as a float and formatted with a localized format string. For
					// example, 1500 bytes becomes 1.5f before formatting.
					if (length < 1024)
					{
						text = length.ToString() + Localization.Messages.Get(72992);
					}
					else
					{
						float num = length / 1000f;
						text = num.ToString(Localization.Messages.Get(72970)) + Localization.Messages.Get(72992);
					}
					this.LabAnnex.Text = PublicCls.StrEmailRAnName + Localization.Messages.Get(74632) + text + Localization.Messages.Get(5558);
					this.LabAnnex2.Text = PublicCls.StrEmailRAnName + Localization.Messages.Get(74632) + text + Localization.Messages.Get(5558);
				}
				this.richTextBox1.Width = 369;
				this.richTextBox1.Height = 194;
				this.label62.Visible = true;
				this.label7.Visible = true;
			}
			else
			{
				this.richTextBox1.Width = 369;
				this.richTextBox1.Height = 194;
				this.LabAnnex.Text = "";
				this.LabAnnex2.Text = "";
			}
			// Lines.Length is read here, before richTextBox1.Text is replaced a few lines below.
			// The width therefore follows the text that was shown before this message. For
			// example, 3 old lines gives 369 + 3 × 20 = 429.
			this.LabAnnex2.Width = this.richTextBox1.Width + this.richTextBox1.Lines.Length * 20;
			this.label61.Text = PublicCls.StrEmailSTime;
			// The body is a localized prefix followed by StrEmailRCon.
			this.richTextBox1.Text = Localization.Messages.Get(74640) + PublicCls.StrEmailRCon;
			if (this.XSYCBool)
			{
				this.XSYCBool = false;
			}
			// From here on the visibility settings run on every call, whether or not an attachment
			// is present, so label62 and label7 always end up visible.
			this.label2.Visible = false;
			this.LabTheme.Visible = true;
			this.LabSend.Visible = true;
			this.LabReception.Visible = true;
			this.label61.Visible = true;
			this.label62.Visible = true;
			this.label7.Visible = true;
			this.linkLabel1.Visible = true;
			this.linkLabel2.Visible = false;
			this.LabAnnex.ForeColor = Color.Blue;
			this.LabTheme.Text = PublicCls.StrEmailRTheme;
		}
	}
}
