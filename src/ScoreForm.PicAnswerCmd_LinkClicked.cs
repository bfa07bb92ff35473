/*
 * Exports answer files when the score form's link is clicked. It picks a file-name prefix for each
 * of five modules from the size of that module's ID. It then clears and recreates an export folder
 * on the same drive as the startup path, copies each module's files into a fresh subfolder, and
 * starts a process pointed at a path on that drive. Settings shared on PublicCls decide whether
 * all five modules are exported or only the one chosen by PubSubID.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class ScoreForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void PicAnswerCmd_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// A set flag ends the handler before any folder is touched or any file is copied.
			if (Localization.Messages.GetFlag(816))
			{
				return;
			}
			string startupPath = (string)GetStartupPath();
			// The export root is the first two characters of the startup path followed by a
			// looked-up string. For a startup path of D:\App\ the prefix is D:, so the export
			// lands on the same drive.
			string exportDir = (string)ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(110510));

			// The IDs are read once here to build names, but the copy calls below read them again
			// from PublicCls when they pass them as text.
			int basicId = PublicCls.BasicID;
			int wordId = PublicCls.WordID;
			int excelId = PublicCls.ExcelID;
			int pptId = PublicCls.PPTID;
			int internetId = PublicCls.InternetID;

			string wordName;
			// Each module name uses one of three prefixes chosen by ID size: an ID of 7 takes the
			// first, 42 the second and 150 the third. Zero and negative IDs fall into the first
			// branch. The four blocks below follow the same pattern.
			if (wordId <= 9)
			{
				wordName = (string)ConcatObjectPair(Localization.Messages.GetString(98992), wordId);
			}
			else if (wordId <= 99)
			{
				wordName = (string)ConcatObjectPair(Localization.Messages.GetString(99102), wordId);
			}
			else
			{
				wordName = (string)ConcatObjectPair(Localization.Messages.GetString(67818), wordId);
			}

			string excelName;
			if (excelId <= 9)
			{
				excelName = (string)ConcatObjectPair(Localization.Messages.GetString(99006), excelId);
			}
			else if (excelId <= 99)
			{
				excelName = (string)ConcatObjectPair(Localization.Messages.GetString(99114), excelId);
			}
			else
			{
				excelName = (string)ConcatObjectPair(Localization.Messages.GetString(67828), excelId);
			}

			string pptName;
			if (pptId <= 9)
			{
				pptName = (string)ConcatObjectPair(Localization.Messages.GetString(99020), pptId);
			}
			else if (pptId <= 99)
			{
				pptName = (string)ConcatObjectPair(Localization.Messages.GetString(99126), pptId);
			}
			else
			{
				pptName = (string)ConcatObjectPair(Localization.Messages.GetString(67838), pptId);
			}

			string basicName;
			if (basicId <= 9)
			{
				basicName = (string)ConcatObjectPair(Localization.Messages.GetString(98918), basicId);
			}
			else if (basicId <= 99)
			{
				basicName = (string)ConcatObjectPair(Localization.Messages.GetString(99034), basicId);
			}
			else
			{
				basicName = (string)ConcatObjectPair(Localization.Messages.GetString(67808), basicId);
			}

			string internetName;
			if (internetId <= 9)
			{
				internetName = (string)ConcatObjectPair(Localization.Messages.GetString(98978), internetId);
			}
			else if (internetId <= 99)
			{
				internetName = (string)ConcatObjectPair(Localization.Messages.GetString(99090), internetId);
			}
			else
			{
				internetName = (string)ConcatObjectPair(Localization.Messages.GetString(67848), internetId);
			}

			// Deleting an existing root first removes files left by an earlier click, and
			// CreateDirectory then rebuilds it empty, so this order must stay.
			if (DirectoryExists(exportDir))
			{
				MainForm.DelDirectory(exportDir);
			}
			CreateDirectory(exportDir);

			// These subfolder paths are only computed here, and only the full-export branch
			// creates them.
			string basicDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(99174));
			string internetDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(99210));
			string wordDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(99256));
			string excelDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(99266));
			string pptDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(99276));

			// Without individual training, all five subfolders are rebuilt and filled, one process
			// is started, and the method returns before reaching the PubSubID switch.
			if (!PublicCls.IndividualTraining)
			{
				if (DirectoryExists(basicDir))
				{
					MainForm.DelDirectory(basicDir);
				}
				CreateDirectory(basicDir);
				if (DirectoryExists(internetDir))
				{
					MainForm.DelDirectory(internetDir);
				}
				CreateDirectory(internetDir);
				if (DirectoryExists(wordDir))
				{
					MainForm.DelDirectory(wordDir);
				}
				CreateDirectory(wordDir);
				if (DirectoryExists(excelDir))
				{
					MainForm.DelDirectory(excelDir);
				}
				CreateDirectory(excelDir);
				if (DirectoryExists(pptDir))
				{
					MainForm.DelDirectory(pptDir);
				}
				CreateDirectory(pptDir);

				// Every source path shares the startup path, a middle segment and a suffix, and
				// differs only in the module name built above.
				object wordSource = ConcatFour(startupPath, Localization.Messages.GetString(99138), wordName, Localization.Messages.GetString(67774));
				object excelSource = ConcatFour(startupPath, Localization.Messages.GetString(99138), excelName, Localization.Messages.GetString(67774));
				object pptSource = ConcatFour(startupPath, Localization.Messages.GetString(99138), pptName, Localization.Messages.GetString(67774));
				object basicSource = ConcatFour(startupPath, Localization.Messages.GetString(99138), basicName, Localization.Messages.GetString(67774));
				object internetSource = ConcatFour(startupPath, Localization.Messages.GetString(99138), internetName, Localization.Messages.GetString(67774));

				// Each copy passes the same second argument, the module's ID as text, and false,
				// with its own subfolder as the destination.
				CopyFiles(basicSource, Localization.Messages.GetString(99184), IntToString(PublicCls.BasicID), false, basicDir);
				CopyFiles(wordSource, Localization.Messages.GetString(99184), IntToString(PublicCls.WordID), false, wordDir);
				CopyFiles(excelSource, Localization.Messages.GetString(99184), IntToString(PublicCls.ExcelID), false, excelDir);
				CopyFiles(pptSource, Localization.Messages.GetString(99184), IntToString(PublicCls.PPTID), false, pptDir);
				CopyFiles(internetSource, Localization.Messages.GetString(99184), IntToString(PublicCls.InternetID), false, internetDir);
				// The started process receives a path under the same drive prefix as the export
				// root.
				StartProcess(Localization.Messages.GetString(66910), ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(100664)));
				return;
			}

			string partDir;
			// In individual training only one module is exported, into a single folder whose name
			// depends on the case. Judged by the name and ID each case uses, 2 handles basic, 4
			// Word, 5 Excel, 6 PPT and 7 Internet. Any other value leaves only the empty export
			// root.
			switch (PublicCls.PubSubID)
			{
			case 2:
				partDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(99378));
				if (DirectoryExists(partDir))
				{
					MainForm.DelDirectory(partDir);
				}
				CreateDirectory(partDir);
				CopyFiles(ConcatFour(startupPath, Localization.Messages.GetString(99138), basicName, Localization.Messages.GetString(67774)), Localization.Messages.GetString(99184), IntToString(PublicCls.BasicID), false, partDir);
				// Each case starts the same program with its own drive-prefixed path, so the
				// launched target also depends on PubSubID.
				StartProcess(Localization.Messages.GetString(66910), ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(100726)));
				break;
			case 4:
				partDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(100850));
				if (DirectoryExists(partDir))
				{
					MainForm.DelDirectory(partDir);
				}
				CreateDirectory(partDir);
				CopyFiles(ConcatFour(startupPath, Localization.Messages.GetString(99138), wordName, Localization.Messages.GetString(67774)), Localization.Messages.GetString(99184), IntToString(PublicCls.WordID), false, partDir);
				StartProcess(Localization.Messages.GetString(66910), ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(100872)));
				break;
			case 5:
				partDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(100928));
				if (DirectoryExists(partDir))
				{
					MainForm.DelDirectory(partDir);
				}
				CreateDirectory(partDir);
				CopyFiles(ConcatFour(startupPath, Localization.Messages.GetString(99138), excelName, Localization.Messages.GetString(67774)), Localization.Messages.GetString(99184), IntToString(PublicCls.ExcelID), false, partDir);
				StartProcess(Localization.Messages.GetString(66910), ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(100950)));
				break;
			case 6:
				partDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(101006));
				if (DirectoryExists(partDir))
				{
					MainForm.DelDirectory(partDir);
				}
				CreateDirectory(partDir);
				CopyFiles(ConcatFour(startupPath, Localization.Messages.GetString(99138), pptName, Localization.Messages.GetString(67774)), Localization.Messages.GetString(99184), IntToString(PublicCls.PPTID), false, partDir);
				StartProcess(Localization.Messages.GetString(66910), ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(101028)));
				break;
			case 7:
				partDir = (string)ConcatTwo(exportDir, Localization.Messages.GetString(73298));
				if (DirectoryExists(partDir))
				{
					MainForm.DelDirectory(partDir);
				}
				CreateDirectory(partDir);
				CopyFiles(ConcatFour(startupPath, Localization.Messages.GetString(99138), internetName, Localization.Messages.GetString(67774)), Localization.Messages.GetString(99184), IntToString(PublicCls.InternetID), false, partDir);
				StartProcess(Localization.Messages.GetString(66910), ConcatTwo(SubstringOf(startupPath, 0, 2), Localization.Messages.GetString(100794)));
				break;
			}
		}
	}
}
