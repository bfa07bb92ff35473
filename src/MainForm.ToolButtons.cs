/*
 * Event handlers and layout code for the practice form. Most buttons hide button3 and button9,
 * then open something: the browser or e-mail practice window, a working folder on the program's
 * drive, or a document through the shell. button10 shows those two buttons again. LayoutControls
 * stacks the text area and buttons below buttonSyt1. The video menu item builds two keys from the
 * shared subject and topic IDs, finds the matching entry in an XML index and starts its value.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GalneRa
{
	public partial class MainForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button3_Click(object sender, EventArgs e)
		{
			// The new window gets this form as a constructor argument and is kept in
			// pFrmPelteTiaIEMain.
			this.pFrmPelteTiaIEMain = new FrmPelteTiaIEMain(this);
			this.pFrmPelteTiaIEMain.Show();
			this.button3.Visible = false;
			this.button9.Visible = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button9_Click(object sender, EventArgs e)
		{
			this.button3.Visible = false;
			this.button9.Visible = false;
			// The shared flag is set before FrmEmailMain is built, so it is already true while the
			// window is being constructed.
			PublicCls.Bool_OutLook = true;
			this.pFrmEmailMain = new FrmEmailMain();
			this.pFrmEmailMain.Show();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button11_Click(object sender, EventArgs e)
		{
			string startupPath = Application.StartupPath;
			// Substring(0, 2) keeps the drive letter and colon, so "D:\App" gives "D:", and the
			// folder path is appended to it on that drive.
			string folderPath = startupPath.Substring(0, 2) + Localization.Messages.GetString(100374);
			if (!Directory.Exists(folderPath))
			{
				// The folder is created first so the program started next always receives an
				// existing path.
				Directory.CreateDirectory(folderPath);
			}
			// The folder path is passed as the argument to the program named by the first string.
			Process.Start(Localization.Messages.GetString(66910), folderPath);
			this.button3.Visible = false;
			this.button9.Visible = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button15_Click(object sender, EventArgs e)
		{
			base.Hide();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button13_Click(object sender, EventArgs e)
		{
			// This minimises whichever form is active, which need not be this one.
			Form.ActiveForm.WindowState = FormWindowState.Minimized;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button10_Click(object sender, EventArgs e)
		{
			// The other handlers hide these two buttons after acting, so they appear only until
			// one action is chosen.
			this.button3.Visible = true;
			this.button9.Visible = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button16_Click(object sender, EventArgs e)
		{
			this.button3.Visible = false;
			this.button9.Visible = false;
			try
			{
				Process.Start(Localization.Messages.GetString(100356));
			}
			catch (Win32Exception)
			{
				MessageBox.Show(Localization.Messages.GetString(100410));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button17_Click(object sender, EventArgs e)
		{
			this.button3.Visible = false;
			this.button9.Visible = false;
			try
			{
				Process.Start(Localization.Messages.GetString(100356));
			}
			catch (Exception)
			{
				MessageBox.Show(Localization.Messages.GetString(100410));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void button18_Click(object sender, EventArgs e)
		{
			this.button3.Visible = false;
			this.button9.Visible = false;
			try
			{
				Process.Start(Localization.Messages.GetString(100356));
			}
			catch (Exception)
			{
				MessageBox.Show(Localization.Messages.GetString(100410));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LayoutControls()
		{
			// When this flag is set, layout is skipped and the controls keep their designer
			// positions.
			if (Localization.Messages.GetFlag(388))
			{
				return;
			}
			this.label3.Top = this.buttonSyt1.Height + 6;
			if (PublicCls.BoolMNLXNCRE)
			{
				// For example, with a form height of 600 and buttonSyt1 at 40, label3 gets 600 -
				// 40 - 15 = 545, or 521 in the branch below when the menu strip is 24 high.
				this.label3.Height = base.Height - this.buttonSyt1.Height - 15;
			}
			else
			{
				this.label3.Height = base.Height - this.menuStrip1.Height - this.buttonSyt1.Height - 15;
			}
			// The rich text box sits inside label3, 2 pixels lower and 6 pixels shorter.
			this.richTextBox1.Top = this.label3.Top + 2;
			this.richTextBox1.Height = this.label3.Height - 6;
			this.button10.Top = (this.button8.Top = (this.button19.Top = this.buttonSyt1.Top));
			// button3 and button9 are stacked directly under buttonSyt1.
			this.button3.Top = this.buttonSyt1.Top + this.buttonSyt1.Height;
			this.button9.Top = this.button3.Top + this.button3.Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FrmPelteTiaSBKS_SizeChanged(object sender, EventArgs e)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void 在线视频ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (Localization.Messages.GetFlag(392))
			{
				try
				{
					string str = "";
					string str2 = "";
					string str3 = "";
					int pubSubID = PublicCls.PubSubID;
					// Any other PubSubID leaves str empty, so str3 then has nothing between its
					// surrounding strings.
					switch (pubSubID)
					{
					case 2:
						str = Localization.Messages.GetString(100482);
						break;
					case 4:
						str = Localization.Messages.GetString(100494);
						break;
					case 5:
						str = Localization.Messages.GetString(100508);
						break;
					case 6:
						str = Localization.Messages.GetString(100522);
						break;
					case 7:
						str = Localization.Messages.GetString(100536);
						break;
					}
					str2 = Localization.Messages.GetString(100544) + PublicCls.PublicTopicID;
					str3 = string.Concat(new object[]
					{
						Localization.Messages.GetString(45984),
						PublicCls.PublicTopicID,
						Localization.Messages.GetString(100556),
						str,
						Localization.Messages.GetString(100562)
					});
					// The index is read again on every click. Any failure, such as a missing file
					// or attribute, ends in the catch below, which shows the error message.
					XDocument document = XDocument.Load(Path.Combine(PublicCls.practiceFilePath, Localization.Messages.GetString(100576)));
					string attributeName = Localization.Messages.GetString(100652);
					foreach (XElement xelement in document.Element(Localization.Messages.GetString(100622)).Elements())
					{
						// Only the first outer match is searched. The break after the inner loop
						// stops the outer loop even when no child matched.
						if (xelement.Attribute(attributeName).Value.ToString() == str2)
						{
							foreach (XElement xelement2 in xelement.Elements())
							{
								if (xelement2.Attribute(attributeName).Value.ToString() == str3)
								{
									Process.Start(xelement2.Value);
									break;
								}
							}
							break;
						}
					}
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message);
				}
			}
		}
	}
}
