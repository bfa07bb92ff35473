/*
 * Fills in a results form when it loads, from shared values held in PublicCls. When Booldkif is
 * set, it looks up files for the Word, Excel and PPT IDs and checks one file per kind: a file
 * passes if its last write came at least 10 seconds after its creation. It stores five outcomes in
 * boolWEP and shows OK or NG marks for them; when Booldkif is not set, those extra rows are
 * hidden. It then marks twenty options from SubOptions and shows their flags from BoolBJ. Finally
 * it totals passed items and flags into summary labels, out of 25 with the extra rows or out of 20
 * without them.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class FrmAnsPro : Form
	{
		/// <summary>
		/// Reads PublicCls.SubOptions as an object array indexed 1 to 20 and BoolBJ as a byte array
		/// indexed 0 to 19. When Booldkif is set, BoolDTBJ and boolWEP are read at indices 0 to 4.
		/// Item k's result is boolWEP[k] and its flag is BoolDTBJ[k]: item 0 comes from
		/// Bool_Folwer, 1 is Word, 2 is Excel, 3 is PPT and 4 is the IE or Outlook check.
		/// </summary>
		private void FrmAnsPro_Load(object sender, EventArgs e)
		{
			int checkedCount;
			int flagCount;
			int fileCount;
			string basePath;
			string wordIdText;
			string excelIdText;
			string pptIdText;
			string[] files;

			if (PublicCls.Booldkif)
			{
				// basePath is kept for building the Word check path; the Excel and PPT checks call
				// GetBasePath again instead.
				basePath = (string)GetBasePath();
				SetControlVisible(pictureBox3, true);
				SetControlVisible(label8, true);

				// The ID text takes a prefix chosen by range. An ID of 7, or any value at or below
				// 9 including negatives, gets message 61090 in front; 42 gets message 5320; and
				// 150 is written with no prefix. The Excel and PPT IDs below use the same scheme.
				if (PublicCls.WordID <= 9)
				{
					wordIdText = (string)ConcatValues(Localization.Messages.Get(61090), (object)PublicCls.WordID);
				}
				else if (PublicCls.WordID <= 99)
				{
					wordIdText = (string)ConcatValues(Localization.Messages.Get(5320), (object)PublicCls.WordID);
				}
				else
				{
					wordIdText = (string)IntToString(PublicCls.WordID);
				}
				// Files matching the pattern in message 61140 are searched for in the folder
				// joined from the base path, message 61098 and the ID text. The results are copied
				// into StrWordPath from index 0, so fileCount ends equal to files.Length.
				files = (string[])FindFiles(JoinPath(GetBasePath(), Localization.Messages.Get(61098), wordIdText), Localization.Messages.Get(61140));
				fileCount = 0;
				for (int index = 0; index < files.Length; index++)
				{
					StrWordPath[fileCount] = files[index];
					fileCount++;
				}
				// The number of found files sets how many tries are made, but the checked path
				// depends neither on attempt nor on the found files. The first try whose elapsed
				// time reaches 10 seconds sets the OK mark and stops the loop; otherwise each try
				// leaves NG. With no files found the loop never runs, and label18 and boolWEP[1]
				// keep whatever they held before.
				for (int attempt = 0; attempt < fileCount; attempt++)
				{
					string wordCheckPath;
					// With more than one file found, the path from message 61158 is used without
					// checking that it exists. With exactly one, that path is used only if it
					// exists, otherwise the path from message 61226. Both paths are prefixed with
					// the first two characters of basePath.
					if (fileCount != 1)
					{
						wordCheckPath = (string)ConcatStrings(SubstringOf(basePath, 0, 2), Localization.Messages.Get(61158));
					}
					else if (PathExists(ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61158))))
					{
						wordCheckPath = (string)ConcatStrings(SubstringOf(basePath, 0, 2), Localization.Messages.Get(61158));
					}
					else
					{
						wordCheckPath = (string)ConcatStrings(SubstringOf(basePath, 0, 2), Localization.Messages.Get(61226));
					}
					FileInfo wordInfo = new FileInfo(wordCheckPath);
					DateTime wordCreated = GetFileCreationTime(wordInfo);
					// Elapsed time is last write minus creation. For a file created at t and last
					// written at t plus 12 seconds, TotalSeconds is 12 and the check passes; at t
					// plus 5 seconds it fails. A last write recorded before creation gives a
					// negative span and fails.
					TimeSpan wordElapsed = SubtractDates(GetFileLastWriteTime(wordInfo), wordCreated);
					if (wordElapsed.TotalSeconds >= 10)
					{
						SetLabelMark(label18, GetOkMark());
						boolWEP[1] = true;
						break;
					}
					SetLabelMark(label18, GetNgMark());
					boolWEP[1] = false;
				}
				// A nonzero BoolDTBJ byte shows the flag label for its item, and zero hides it.
				if (((byte[])PublicCls.BoolDTBJ)[1] != 0)
				{
					SetControlVisible(label19, true);
				}
				else
				{
					SetControlVisible(label19, false);
				}

				if (PublicCls.ExcelID <= 9)
				{
					excelIdText = (string)ConcatValues(Localization.Messages.Get(61090), (object)PublicCls.ExcelID);
				}
				else if (PublicCls.ExcelID <= 99)
				{
					excelIdText = (string)ConcatValues(Localization.Messages.Get(5320), (object)PublicCls.ExcelID);
				}
				else
				{
					excelIdText = (string)IntToString(PublicCls.ExcelID);
				}
				// Excel files match the pattern in message 61296, in a folder built the same way
				// as for Word, and fill StrEXCELPath from index 0.
				files = (string[])FindFiles(JoinPath(GetBasePath(), Localization.Messages.Get(61098), excelIdText), Localization.Messages.Get(61296));
				fileCount = 0;
				for (int index = 0; index < files.Length; index++)
				{
					StrEXCELPath[fileCount] = files[index];
					fileCount++;
				}
				// Uses the same pass rule as the Word loop, writing label21 and boolWEP[2]. Here
				// the path does not depend on the file count: the path from message 61314 is used
				// when it exists, otherwise the path from message 61384.
				for (int attempt = 0; attempt < fileCount; attempt++)
				{
					string excelCheckPath;
					if (PathExists(ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61314))))
					{
						excelCheckPath = (string)ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61314));
					}
					else
					{
						excelCheckPath = (string)ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61384));
					}
					FileInfo excelInfo = new FileInfo(excelCheckPath);
					DateTime excelCreated = GetFileCreationTime(excelInfo);
					TimeSpan excelElapsed = SubtractDates(GetFileLastWriteTime(excelInfo), excelCreated);
					if (excelElapsed.TotalSeconds >= 10)
					{
						SetLabelMark(label21, GetOkMark());
						boolWEP[2] = true;
						break;
					}
					SetLabelMark(label21, GetNgMark());
					boolWEP[2] = false;
				}
				// The Excel row is shown after its mark is set, while the PPT row below is shown
				// before its loop runs.
				SetControlVisible(pictureBox4, true);
				SetControlVisible(label21, true);
				if (((byte[])PublicCls.BoolDTBJ)[2] != 0)
				{
					SetControlVisible(label20, true);
				}
				else
				{
					SetControlVisible(label20, false);
				}
				SetControlVisible(pictureBox5, true);
				SetControlVisible(label23, true);

				if (PublicCls.PPTID <= 9)
				{
					pptIdText = (string)ConcatValues(Localization.Messages.Get(61090), (object)PublicCls.PPTID);
				}
				else if (PublicCls.PPTID <= 99)
				{
					pptIdText = (string)ConcatValues(Localization.Messages.Get(5320), (object)PublicCls.PPTID);
				}
				else
				{
					pptIdText = (string)IntToString(PublicCls.PPTID);
				}
				// PPT files match the pattern in message 61448 and fill StrPPTPath from index 0.
				files = (string[])FindFiles(JoinPath(GetBasePath(), Localization.Messages.Get(61098), pptIdText), Localization.Messages.Get(61448));
				fileCount = 0;
				for (int index = 0; index < files.Length; index++)
				{
					StrPPTPath[fileCount] = files[index];
					fileCount++;
				}
				for (int attempt = 0; attempt < fileCount; attempt++)
				{
					string pptCheckPath;
					// Whether the path from message 61466 exists decides which path is checked:
					// the path from message 61600 when it exists, otherwise the path from message
					// 61532.
					if (PathExists(ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61466))))
					{
						pptCheckPath = (string)ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61600));
					}
					else
					{
						pptCheckPath = (string)ConcatStrings(SubstringOf(GetBasePath(), 0, 2), Localization.Messages.Get(61532));
					}
					FileInfo pptInfo = new FileInfo(pptCheckPath);
					DateTime pptCreated = GetFileCreationTime(pptInfo);
					TimeSpan pptElapsed = SubtractDates(GetFileLastWriteTime(pptInfo), pptCreated);
					// Passing sets label23 and boolWEP[3]. As with Word, finding no files leaves
					// both unchanged.
					if (pptElapsed.TotalSeconds >= 10)
					{
						SetLabelMark(label23, GetOkMark());
						boolWEP[3] = true;
						break;
					}
					SetLabelMark(label23, GetNgMark());
					boolWEP[3] = false;
				}
				if (((byte[])PublicCls.BoolDTBJ)[3] != 0)
				{
					SetControlVisible(label22, true);
				}
				else
				{
					SetControlVisible(label22, false);
				}

				SetControlVisible(label25, true);
				SetControlVisible(pictureBox1, true);
				// Item 0 needs no file; its result copies Bool_Folwer directly.
				if (PublicCls.Bool_Folwer)
				{
					SetLabelMark(label25, GetOkMark());
					boolWEP[0] = true;
				}
				else
				{
					SetLabelMark(label25, GetNgMark());
					boolWEP[0] = false;
				}
				if (((byte[])PublicCls.BoolDTBJ)[0] != 0)
				{
					SetControlVisible(label24, true);
				}
				else
				{
					SetControlVisible(label24, false);
				}

				SetControlVisible(label28, true);
				SetControlVisible(pictureBox6, true);
				// Item 4 passes when either Bool_IE or Bool_OutLook is set.
				if (PublicCls.Bool_IE || PublicCls.Bool_OutLook)
				{
					SetLabelMark(label28, GetOkMark());
					boolWEP[4] = true;
				}
				else
				{
					SetLabelMark(label28, GetNgMark());
					boolWEP[4] = false;
				}
				if (((byte[])PublicCls.BoolDTBJ)[4] != 0)
				{
					SetControlVisible(label27, true);
				}
				else
				{
					SetControlVisible(label27, false);
				}
			}
			else
			{
				// Without Booldkif all five extra rows are hidden and boolWEP is not written, so
				// the totals below leave those items out.
				SetControlVisible(pictureBox3, false);
				SetControlVisible(label18, false);
				SetControlVisible(label8, false);
				SetControlVisible(pictureBox4, false);
				SetControlVisible(label21, false);
				SetControlVisible(label20, false);
				SetControlVisible(pictureBox5, false);
				SetControlVisible(label23, false);
				SetControlVisible(label22, false);
				SetControlVisible(label24, false);
				SetControlVisible(label25, false);
				SetControlVisible(pictureBox1, false);
				SetControlVisible(label27, false);
				SetControlVisible(label28, false);
				SetControlVisible(pictureBox6, false);
			}

			// SubOptions is read from index 1 while BoolBJ is read from index 0, so option n pairs
			// SubOptions[n] with BoolBJ[n - 1], LabChooseN and LabBjN. An option counts as
			// answered when its entry is non-null, whatever its value.
			if (((object[])PublicCls.SubOptions)[1] != null)
			{
				SetLabelMark(LabChoose1, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose1, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[0] != 0)
			{
				SetControlVisible(LabBj1, true);
			}
			else
			{
				SetControlVisible(LabBj1, false);
			}
			if (((object[])PublicCls.SubOptions)[2] != null)
			{
				SetLabelMark(LabChoose2, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose2, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[1] != 0)
			{
				SetControlVisible(LabBj2, true);
			}
			else
			{
				SetControlVisible(LabBj2, false);
			}
			if (((object[])PublicCls.SubOptions)[3] != null)
			{
				SetLabelMark(LabChoose3, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose3, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[2] != 0)
			{
				SetControlVisible(LabBj3, true);
			}
			else
			{
				SetControlVisible(LabBj3, false);
			}
			if (((object[])PublicCls.SubOptions)[4] != null)
			{
				SetLabelMark(LabChoose4, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose4, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[3] != 0)
			{
				SetControlVisible(LabBj4, true);
			}
			else
			{
				SetControlVisible(LabBj4, false);
			}
			if (((object[])PublicCls.SubOptions)[5] != null)
			{
				SetLabelMark(LabChoose5, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose5, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[4] != 0)
			{
				SetControlVisible(LabBj5, true);
			}
			else
			{
				SetControlVisible(LabBj5, false);
			}
			if (((object[])PublicCls.SubOptions)[6] != null)
			{
				SetLabelMark(LabChoose6, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose6, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[5] != 0)
			{
				SetControlVisible(LabBj6, true);
			}
			else
			{
				SetControlVisible(LabBj6, false);
			}
			if (((object[])PublicCls.SubOptions)[7] != null)
			{
				SetLabelMark(LabChoose7, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose7, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[6] != 0)
			{
				SetControlVisible(LabBj7, true);
			}
			else
			{
				SetControlVisible(LabBj7, false);
			}
			if (((object[])PublicCls.SubOptions)[8] != null)
			{
				SetLabelMark(LabChoose8, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose8, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[7] != 0)
			{
				SetControlVisible(LabBj8, true);
			}
			else
			{
				SetControlVisible(LabBj8, false);
			}
			if (((object[])PublicCls.SubOptions)[9] != null)
			{
				SetLabelMark(LabChoose9, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose9, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[8] != 0)
			{
				SetControlVisible(LabBj9, true);
			}
			else
			{
				SetControlVisible(LabBj9, false);
			}
			if (((object[])PublicCls.SubOptions)[10] != null)
			{
				SetLabelMark(LabChoose10, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose10, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[9] != 0)
			{
				SetControlVisible(LabBj10, true);
			}
			else
			{
				SetControlVisible(LabBj10, false);
			}
			if (((object[])PublicCls.SubOptions)[11] != null)
			{
				SetLabelMark(LabChoose11, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose11, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[10] != 0)
			{
				SetControlVisible(LabBj11, true);
			}
			else
			{
				SetControlVisible(LabBj11, false);
			}
			if (((object[])PublicCls.SubOptions)[12] != null)
			{
				SetLabelMark(LabChoose12, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose12, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[11] != 0)
			{
				SetControlVisible(LabBj12, true);
			}
			else
			{
				SetControlVisible(LabBj12, false);
			}
			if (((object[])PublicCls.SubOptions)[13] != null)
			{
				SetLabelMark(LabChoose13, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose13, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[12] != 0)
			{
				SetControlVisible(LabBj13, true);
			}
			else
			{
				SetControlVisible(LabBj13, false);
			}
			if (((object[])PublicCls.SubOptions)[14] != null)
			{
				SetLabelMark(LabChoose14, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose14, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[13] != 0)
			{
				SetControlVisible(LabBj14, true);
			}
			else
			{
				SetControlVisible(LabBj14, false);
			}
			if (((object[])PublicCls.SubOptions)[15] != null)
			{
				SetLabelMark(LabChoose15, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose15, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[14] != 0)
			{
				SetControlVisible(LabBj15, true);
			}
			else
			{
				SetControlVisible(LabBj15, false);
			}
			if (((object[])PublicCls.SubOptions)[16] != null)
			{
				SetLabelMark(LabChoose16, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose16, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[15] != 0)
			{
				SetControlVisible(LabBj16, true);
			}
			else
			{
				SetControlVisible(LabBj16, false);
			}
			if (((object[])PublicCls.SubOptions)[17] != null)
			{
				SetLabelMark(LabChoose17, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose17, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[16] != 0)
			{
				SetControlVisible(LabBj17, true);
			}
			else
			{
				SetControlVisible(LabBj17, false);
			}
			if (((object[])PublicCls.SubOptions)[18] != null)
			{
				SetLabelMark(LabChoose18, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose18, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[17] != 0)
			{
				SetControlVisible(LabBj18, true);
			}
			else
			{
				SetControlVisible(LabBj18, false);
			}
			if (((object[])PublicCls.SubOptions)[19] != null)
			{
				SetLabelMark(LabChoose19, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose19, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[18] != 0)
			{
				SetControlVisible(LabBj19, true);
			}
			else
			{
				SetControlVisible(LabBj19, false);
			}
			// Option 20 is the last one; SubOptions[20] and BoolBJ[19] are the highest indices
			// read.
			if (((object[])PublicCls.SubOptions)[20] != null)
			{
				SetLabelMark(LabChoose20, GetOkMark());
			}
			else
			{
				SetLabelMark(LabChoose20, GetNgMark());
			}
			if (((byte[])PublicCls.BoolBJ)[19] != 0)
			{
				SetControlVisible(LabBj20, true);
			}
			else
			{
				SetControlVisible(LabBj20, false);
			}

			// checkedCount counts the non-null options from 1 to 20, using the same test as the
			// marks above. When Booldkif is set, it also adds each true boolWEP entry.
			checkedCount = 0;
			for (int option = 1; option <= 20; option++)
			{
				if (((object[])PublicCls.SubOptions)[option] != null)
				{
					checkedCount++;
				}
			}
			if (PublicCls.Booldkif)
			{
				for (int k = 0; k < 5; k++)
				{
					if (boolWEP[k])
					{
						checkedCount++;
					}
				}
				// label11 gets a different message depending on whether the extra rows are
				// counted.
				SetLabelText(label11, Localization.Messages.Get(61682));
				SetLabelText(label12, ConcatValues((object)checkedCount, Localization.Messages.Get(61676)));
				// The remainder is the total minus the passed count. With 17 options answered and
				// 3 extra items passed, label12 gets 20 and label13 gets 25 - 20 = 5. Without
				// Booldkif the total is 20, so 17 answered leaves 3.
				SetLabelText(label13, ConcatValues((object)(25 - checkedCount), Localization.Messages.Get(61676)));
			}
			else
			{
				SetLabelText(label11, Localization.Messages.Get(61666));
				SetLabelText(label12, ConcatValues((object)checkedCount, Localization.Messages.Get(61676)));
				SetLabelText(label13, ConcatValues((object)(20 - checkedCount), Localization.Messages.Get(61676)));
			}

			// flagCount counts nonzero BoolBJ bytes from 0 to 19. When Booldkif is set it also
			// counts nonzero BoolDTBJ bytes from 0 to 4, matching the flag labels made visible
			// above.
			flagCount = 0;
			for (int flag = 0; flag < 20; flag++)
			{
				if (((byte[])PublicCls.BoolBJ)[flag] != 0)
				{
					flagCount++;
				}
			}
			if (PublicCls.Booldkif)
			{
				for (int k = 0; k < 5; k++)
				{
					if (((byte[])PublicCls.BoolDTBJ)[k] != 0)
					{
						flagCount++;
					}
				}
				SetLabelText(label14, ConcatValues((object)flagCount, Localization.Messages.Get(61676)));
				// label9 repeats the unpassed count shown in label13, placed between messages
				// 61692 and 61708.
				SetLabelText(label9, ConcatValues(Localization.Messages.Get(61692), (object)(25 - checkedCount), Localization.Messages.Get(61708)));
			}
			else
			{
				SetLabelText(label14, ConcatValues((object)flagCount, Localization.Messages.Get(61676)));
				SetLabelText(label9, ConcatValues(Localization.Messages.Get(61692), (object)(20 - checkedCount), Localization.Messages.Get(61708)));
			}
		}
	}
}
