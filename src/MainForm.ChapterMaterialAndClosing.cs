/*
 * Opens the practice material for the chapter named in ChapetName and keeps this window alive
 * between uses. On a click, button19_Click builds one .dat file path for each of the five topic
 * IDs held in PublicCls. It then rebuilds a temporary folder on the drive the program runs from,
 * unpacks the one file that matches the chapter, starts a process and hides two buttons. Closing
 * the window is always cancelled: it hides this form and shows pFrmPelteTiaMain instead.
 */
using System;
using System.Windows.Forms;
using System.Xml.Linq;

namespace GalneRa
{
	public partial class MainForm : Form
	{
		private void button19_Click(object sender, EventArgs e)
		{
			string startupPath = (string)GetStartupPath();
			// The first two characters of the startup path are its drive, so "C:\App" gives "C:".
			// The temporary folder therefore always sits on the program's own drive.
			string tempDirectory = (string)ConcatStrings(SubstringOf(startupPath, 0, 2), Localization.Messages.e8Z2cyNK3(100664));
			int basicId = PublicCls.BasicID;
			int wordId = PublicCls.WordID;
			int excelId = PublicCls.ExcelID;
			int pptId = PublicCls.PPTID;
			int internetId = PublicCls.InternetID;
			string wordName;
			string excelName;
			string pptName;
			string basicName;
			string internetName;
			// Each ID chooses one of three prefixes by range before the ID is appended: 9 or less,
			// 10 to 99, or over 100. For example, a wordId of 7 takes the first branch, 42 takes
			// the third and 120 takes the second. A negative ID also falls into the first branch.
			if (wordId <= 9)
			{
				wordName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(98992), wordId);
			}
			else if (wordId > 99)
			{
				wordName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(67818), wordId);
			}
			else
			{
				wordName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99102), wordId);
			}
			if (excelId <= 9)
			{
				excelName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99006), excelId);
			}
			else if (excelId > 99)
			{
				excelName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(67828), excelId);
			}
			else
			{
				excelName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99114), excelId);
			}
			if (pptId <= 9)
			{
				pptName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99020), pptId);
			}
			else if (pptId > 99)
			{
				pptName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(67838), pptId);
			}
			else
			{
				pptName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99126), pptId);
			}
			if (basicId <= 9)
			{
				basicName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(98918), basicId);
			}
			else if (basicId > 99)
			{
				basicName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(67808), basicId);
			}
			else
			{
				basicName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99034), basicId);
			}
			if (internetId <= 9)
			{
				internetName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(98978), internetId);
			}
			else if (internetId > 99)
			{
				internetName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(67848), internetId);
			}
			else
			{
				internetName = (string)ConcatTwo(Localization.Messages.e8Z2cyNK3(99090), internetId);
			}
			// The whole temporary folder is deleted and recreated on every click. This clears
			// anything unpacked for an earlier chapter before the new one is unpacked.
			if (DirectoryExists(tempDirectory))
			{
				DelDirectory(tempDirectory);
			}
			CreateDirectory(tempDirectory);
			// All five paths follow the pattern startupPath\file\<name>.dat. They are built on
			// every click, even though at most one is read below.
			string wordFile = (string)ConcatFour(GetStartupPath(), "\\file\\", wordName, ".dat");
			string excelFile = (string)ConcatFour(GetStartupPath(), "\\file\\", excelName, ".dat");
			string pptFile = (string)ConcatFour(GetStartupPath(), "\\file\\", pptName, ".dat");
			string basicFile = (string)ConcatFour(GetStartupPath(), "\\file\\", basicName, ".dat");
			string internetFile = (string)ConcatFour(GetStartupPath(), "\\file\\", internetName, ".dat");
			string chapterName = ChapetName;
			// The chapter is chosen by an exact string match on ChapetName. If no branch matches,
			// nothing is unpacked or started, but the two buttons are still hidden.
			if (StringsEqual(chapterName, Localization.Messages.e8Z2cyNK3(98118)))
			{
				string chapterDirectory = (string)ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(99378));
				if (DirectoryExists(chapterDirectory))
				{
					DelDirectory(chapterDirectory);
				}
				// The chapter folder was just emptied along with the parent folder.
				// DecompressTopic gets the chapter's ID through Convert.ToUInt16, which throws
				// an OverflowException for an ID below 0 or above 65535.
				CreateDirectory(chapterDirectory);
				DecompressTopic(basicFile, "BasDrpFile", Convert.ToUInt16(PublicCls.BasicID), true, ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(100714)));
				// The process argument is built on the same drive prefix as the temporary folder,
				// so it points into the files that were just unpacked.
				StartProcessWithArguments(Localization.Messages.e8Z2cyNK3(66910), ConcatStrings(SubstringOf(startupPath, 0, 2), Localization.Messages.e8Z2cyNK3(100726)));
			}
			else if (StringsEqual(chapterName, Localization.Messages.e8Z2cyNK3(98504)))
			{
				string chapterDirectory = (string)ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(73298));
				if (DirectoryExists(chapterDirectory))
				{
					DelDirectory(chapterDirectory);
				}
				CreateDirectory(chapterDirectory);
				DecompressTopic(internetFile, "BasDrpFile", Convert.ToUInt16(PublicCls.InternetID), true, ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(100782)));
				StartProcessWithArguments(Localization.Messages.e8Z2cyNK3(66910), ConcatStrings(SubstringOf(startupPath, 0, 2), Localization.Messages.e8Z2cyNK3(100794)));
			}
			else if (StringsEqual(chapterName, Localization.Messages.e8Z2cyNK3(98514)))
			{
				string chapterDirectory = (string)ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(100850));
				if (DirectoryExists(chapterDirectory))
				{
					DelDirectory(chapterDirectory);
				}
				CreateDirectory(chapterDirectory);
				DecompressTopic(wordFile, "BasDrpFile", Convert.ToUInt16(PublicCls.WordID), true, ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(100860)));
				StartProcessWithArguments(Localization.Messages.e8Z2cyNK3(66910), ConcatStrings(SubstringOf(startupPath, 0, 2), Localization.Messages.e8Z2cyNK3(100872)));
			}
			else if (StringsEqual(chapterName, Localization.Messages.e8Z2cyNK3(98530)))
			{
				string chapterDirectory = (string)ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(100928));
				if (DirectoryExists(chapterDirectory))
				{
					DelDirectory(chapterDirectory);
				}
				CreateDirectory(chapterDirectory);
				DecompressTopic(excelFile, "BasDrpFile", Convert.ToUInt16(PublicCls.ExcelID), true, ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(100938)));
				StartProcessWithArguments(Localization.Messages.e8Z2cyNK3(66910), ConcatStrings(SubstringOf(startupPath, 0, 2), Localization.Messages.e8Z2cyNK3(100950)));
			}
			else if (StringsEqual(chapterName, Localization.Messages.e8Z2cyNK3(98546)))
			{
				string chapterDirectory = (string)ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(101006));
				if (DirectoryExists(chapterDirectory))
				{
					DelDirectory(chapterDirectory);
				}
				CreateDirectory(chapterDirectory);
				DecompressTopic(pptFile, "BasDrpFile", Convert.ToUInt16(PublicCls.PPTID), true, ConcatStrings(tempDirectory, Localization.Messages.e8Z2cyNK3(101016)));
				StartProcessWithArguments(Localization.Messages.e8Z2cyNK3(66910), ConcatStrings(SubstringOf(startupPath, 0, 2), Localization.Messages.e8Z2cyNK3(101028)));
			}
			// These lines run after whichever branch was taken, including when no branch matched.
			SetVisible(button3, false);
			SetVisible(button9, false);
		}

		/// <summary>
		/// Each resize forces the form back to the Normal state. The start position only takes
		/// effect the next time the form is shown.
		/// </summary>
		private void FrmPelteTiaSBKS_ResizeEnd(object sender, EventArgs e)
		{
			SetWindowState(this, FormWindowState.Normal);
			SetFormStartPosition(this, FormStartPosition.CenterParent);
		}

		private void FrmPelteTiaSBKS_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The practice file name is reset to its default before the form is hidden. This means
			// the next practice run does not reuse a name set elsewhere.
			PublicCls.practiceFileName = "practice.dat";
			HideControl(this);
			ShowControl(pFrmPelteTiaMain);
			// Cancelling the close keeps the form object alive, so it can be shown again without
			// being rebuilt.
			SetCancelEventCancel(e, true);
		}
	}
}
