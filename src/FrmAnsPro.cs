/*
 * Fills in the exam results form when it loads. When PublicCls.Booldkif is set, it lists the
 * candidate's Word, Excel and PowerPoint files from a folder under the startup path. It rates each
 * file by its last-write time against its creation time and records the result as an icon and in
 * boolWEP. Flags from PublicCls decide two more items. It then sets icons for the 20 option
 * questions from PublicCls.SubOptions and PublicCls.BoolBJ. Last, it counts chosen and marked
 * items, adding the five operation items only in the Booldkif case, so totals are out of 25
 * instead of 20.
 */
using System;
using System.IO;

namespace GalneRa
{
	public partial class FrmAnsPro
	{
		private void FrmAnsPro_Load(object sender, System.EventArgs e)
		{
			int chosenCount;
			int answeredCount;
			string startupPath;
			int fileCount;
			string[] files;

			// When this flag is true the handler returns before touching any control, so every
			// label keeps its designer state.
			if (StringResources.Texts.GetFlag(144))
				return;

			if (PublicCls.Booldkif)
			{
				// Cached startup path; its first two characters start every answer file path built
				// below.
				startupPath = (string)GetStartupPath();
				SetControlVisible(pictureBox3, true);
				SetControlVisible(label8, true);

				// Word documents
				files = (string[])GetFilesInDirectory(ConcatStrings(GetStartupPath(), StringResources.Texts.GetString(49046)), StringResources.Texts.GetString(49062));
				// Copies every matched name into StrWordPath from index 0, so fileCount ends equal
				// to files.Length and StrWordPath needs at least that many slots.
				fileCount = 0;
				for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
				{
					string fileName = files[fileIndex];
					StrWordPath[fileCount] = fileName;
					fileCount++;
				}
				// Tries the files in turn. A file that fails the time test sets the unanswered
				// icon and moves on. The first file that passes sets the answered icon and ends
				// the loop. With no files found, label18 and boolWEP[1] are left as they were.
				for (int wordIndex = 0; wordIndex < fileCount; wordIndex++)
				{
					string wordFile;
					// With exactly one file found and a fixed-name file present under the first
					// two characters of the startup path, that fixed file is checked instead of a
					// name cut from the listed path.
					if (fileCount == 1 && FileExists(ConcatStrings(SubstringOf(GetStartupPath(), 0, 2), StringResources.Texts.GetString(49080))))
					{
						wordFile = (string)ConcatStrings(SubstringOf(startupPath, 0, 2), StringResources.Texts.GetString(49080));
					}
					else
					{
						// The name starts two characters past markerPos and drops the last four
						// characters. For a 30-character path with the marker at 20, the length is
						// 30 - 20 - 6 = 4, so characters 22 to 25 are kept.
						int markerPos = IndexOfText(ToUpperText(StrWordPath[wordIndex]), StringResources.Texts.GetString(49170));
						wordFile = (string)ConcatFourStrings(SubstringOf(GetStartupPath(), 0, 2), StringResources.Texts.GetString(49134), SubstringOf(StrWordPath[wordIndex], markerPos + 2, GetTextLength(StrWordPath[wordIndex]) - markerPos - 6), StringResources.Texts.GetString(49180));
					}
					FileInfo wordInfo = new FileInfo(wordFile);
					DateTime wordCreated = GetCreationTime(wordInfo);
					TimeSpan wordSpan = SubtractDates(GetLastWriteTime(wordInfo), wordCreated);
					// The whole span counts, in seconds, hours and days included. A span of 0 min
					// 7 s fails, 1 min 0 s passes, and 1 h 0 min 5 s passes.
					if (wordSpan.TotalSeconds < 10)
					{
						SetLabelImage(label18, GetPicId1Resource());
						boolWEP[1] = false;
						continue;
					}
					SetLabelImage(label18, GetPicId3Resource());
					boolWEP[1] = true;
					break;
				}
				// The edit mark beside the Word item follows PublicCls.BoolDTBJ[1], apart from the
				// time test above.
				SetControlVisible(label19, PublicCls.BoolDTBJ[1]);

				// Excel workbooks
				files = (string[])GetFilesInDirectory(ConcatStrings(GetStartupPath(), StringResources.Texts.GetString(49046)), StringResources.Texts.GetString(49194));
				fileCount = 0;
				for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
				{
					string fileName = files[fileIndex];
					StrEXCELPath[fileCount] = fileName;
					fileCount++;
				}
				for (int excelIndex = 0; excelIndex < fileCount; excelIndex++)
				{
					// Same cut as for Word files, but the length is total minus markerPos minus 7,
					// which drops the last five characters. The kept name is wrapped in fixed
					// prefix and suffix strings to form the answer file path.
					int markerPos = IndexOfText(ToUpperText(StrEXCELPath[excelIndex]), StringResources.Texts.GetString(49212));
					object excelName = SubstringOf(StrEXCELPath[excelIndex], markerPos + 2, GetTextLength(StrEXCELPath[excelIndex]) - markerPos - 7);
					// Both branches of the time test below set label21 again, so that test alone
					// decides the icon it finally shows.
					if (FileExists(ConcatFourStrings(SubstringOf(startupPath, 0, 2), StringResources.Texts.GetString(49134), excelName, StringResources.Texts.GetString(49222))))
						SetLabelImage(label21, GetPicId3Resource());
					else
						SetLabelImage(label21, GetPicId1Resource());
					FileInfo excelInfo = new FileInfo((string)ConcatFourStrings(SubstringOf(GetStartupPath(), 0, 2), StringResources.Texts.GetString(49134), excelName, StringResources.Texts.GetString(49222)));
					DateTime excelCreated = GetCreationTime(excelInfo);
					TimeSpan excelSpan = SubtractDates(GetLastWriteTime(excelInfo), excelCreated);
					if (excelSpan.TotalSeconds < 10)
					{
						SetLabelImage(label21, GetPicId1Resource());
						boolWEP[2] = false;
						continue;
					}
					SetLabelImage(label21, GetPicId3Resource());
					boolWEP[2] = true;
					break;
				}
				SetControlVisible(pictureBox4, true);
				SetControlVisible(label21, true);
				SetControlVisible(label20, PublicCls.BoolDTBJ[2]);
				SetControlVisible(pictureBox5, true);
				SetControlVisible(label23, true);

				// PowerPoint presentations
				files = (string[])GetFilesInDirectory(ConcatStrings(GetStartupPath(), StringResources.Texts.GetString(49046)), StringResources.Texts.GetString(49236));
				fileCount = 0;
				for (int fileIndex = 0; fileIndex < files.Length; fileIndex++)
				{
					string fileName = files[fileIndex];
					StrPPTPath[fileCount] = fileName;
					fileCount++;
				}
				// Every pass checks the same fixed-name file, so the file list only sets how many
				// times the check runs. With no files found, label23 and boolWEP[3] are untouched.
				for (int pptIndex = 0; pptIndex < fileCount; pptIndex++)
				{
					if (FileExists(ConcatStrings(SubstringOf(startupPath, 0, 2), StringResources.Texts.GetString(49254))))
						SetLabelImage(label23, GetPicId3Resource());
					else
						SetLabelImage(label23, GetPicId1Resource());
					FileInfo pptInfo = new FileInfo((string)ConcatStrings(SubstringOf(GetStartupPath(), 0, 2), StringResources.Texts.GetString(49254)));
					DateTime pptCreated = GetCreationTime(pptInfo);
					TimeSpan pptSpan = SubtractDates(GetLastWriteTime(pptInfo), pptCreated);
					if (pptSpan.TotalSeconds < 10)
					{
						SetLabelImage(label23, GetPicId1Resource());
						boolWEP[3] = false;
						continue;
					}
					SetLabelImage(label23, GetPicId3Resource());
					boolWEP[3] = true;
					break;
				}
				SetControlVisible(label22, PublicCls.BoolDTBJ[3]);

				SetControlVisible(label25, true);
				SetControlVisible(pictureBox1, true);
				// boolWEP[0] is assigned from PublicCls.Bool_Folwer, and the count below reads it
				// for index 0.
				if (PublicCls.Bool_Folwer)
				{
					SetLabelImage(label25, GetPicId3Resource());
					boolWEP[0] = true;
				}
				else
				{
					SetLabelImage(label25, GetPicId1Resource());
					boolWEP[0] = false;
				}

				SetControlVisible(label24, PublicCls.BoolDTBJ[0]);
				SetControlVisible(label28, true);
				SetControlVisible(pictureBox6, true);
				// Either of the two flags is enough to mark item 4 as done.
				if (PublicCls.Bool_IE || PublicCls.Bool_OutLook)
				{
					SetLabelImage(label28, GetPicId3Resource());
					boolWEP[4] = true;
				}
				else
				{
					SetLabelImage(label28, GetPicId1Resource());
					boolWEP[4] = false;
				}

				SetControlVisible(label27, PublicCls.BoolDTBJ[4]);
			}
			else
			{
				// Without Booldkif the whole operation section is hidden and boolWEP is not
				// written, so only the 20 option questions are counted.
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

			object[] chooseLabels =
			{
				LabChoose1, LabChoose2, LabChoose3, LabChoose4, LabChoose5,
				LabChoose6, LabChoose7, LabChoose8, LabChoose9, LabChoose10,
				LabChoose11, LabChoose12, LabChoose13, LabChoose14, LabChoose15,
				LabChoose16, LabChoose17, LabChoose18, LabChoose19, LabChoose20
			};
			object[] itemLabels =
			{
				LabBj1, LabBj2, LabBj3, LabBj4, LabBj5,
				LabBj6, LabBj7, LabBj8, LabBj9, LabBj10,
				LabBj11, LabBj12, LabBj13, LabBj14, LabBj15,
				LabBj16, LabBj17, LabBj18, LabBj19, LabBj20
			};
			// SubOptions is read from index 1 while the label arrays and BoolBJ start at 0, so
			// question n uses SubOptions[n] and BoolBJ[n-1]. A null entry means no choice and gets
			// the unanswered icon.
			for (int item = 0; item < 20; item++)
			{
				if (PublicCls.SubOptions[item + 1] == null)
					SetLabelImage(chooseLabels[item], GetPicId1Resource());
				else
					SetLabelImage(chooseLabels[item], GetPicId3Resource());
				SetControlVisible(itemLabels[item], PublicCls.BoolBJ[item]);
			}

			chosenCount = 0;
			for (int optionIndex = 1; optionIndex <= 20; optionIndex++)
			{
				if (PublicCls.SubOptions[optionIndex] != null)
					chosenCount++;
			}

			if (PublicCls.Booldkif)
			{
				// Example: 18 options chosen with boolWEP[1] and boolWEP[2] true gives chosenCount
				// 20, so label13 shows 25 - 20 = 5 remaining.
				for (int wepIndex = 0; wepIndex < 5; wepIndex++)
				{
					if (boolWEP[wepIndex])
						chosenCount++;
				}
				SetControlText(label11, StringResources.Texts.GetString(49324));
				SetControlText(label12, ConcatObjects(chosenCount, StringResources.Texts.GetString(49318)));
				SetControlText(label13, ConcatObjects(25 - chosenCount, StringResources.Texts.GetString(49318)));
			}
			else
			{
				SetControlText(label11, StringResources.Texts.GetString(49308));
				SetControlText(label12, ConcatObjects(chosenCount, StringResources.Texts.GetString(49318)));
				SetControlText(label13, ConcatObjects(20 - chosenCount, StringResources.Texts.GetString(49318)));
			}

			// answeredCount adds the BoolBJ marks and, in the Booldkif case, the five BoolDTBJ
			// marks. It only feeds label14, while label9's remaining figure still comes from
			// chosenCount.
			answeredCount = 0;
			for (int itemIndex = 0; itemIndex < 20; itemIndex++)
			{
				if (PublicCls.BoolBJ[itemIndex])
					answeredCount++;
			}

			if (PublicCls.Booldkif)
			{
				for (int docIndex = 0; docIndex < 5; docIndex++)
				{
					if (PublicCls.BoolDTBJ[docIndex])
						answeredCount++;
				}
				SetControlText(label14, ConcatObjects(answeredCount, StringResources.Texts.GetString(49318)));
				SetControlText(label9, ConcatObjectsThree(StringResources.Texts.GetString(49334), 25 - chosenCount, StringResources.Texts.GetString(49350)));
			}
			else
			{
				SetControlText(label14, ConcatObjects(answeredCount, StringResources.Texts.GetString(49318)));
				SetControlText(label9, ConcatObjectsThree(StringResources.Texts.GetString(49334), 20 - chosenCount, StringResources.Texts.GetString(49350)));
			}
		}
	}
}
