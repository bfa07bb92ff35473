/*
 * Grades web-browsing and mail tasks for an exam attempt and shows the total. It adds a row to the
 * score list view and deletes result files left by an earlier run. Then, for each of two task
 * files under Inter_XMLPath that exists, it runs a check that is given a result path and reads
 * back a list of score points. The first field of each point picks which checker runs, and every
 * checker's return is added to the shared PublicCls.IntScore. The total is capped at 10, rounded
 * to two places, shown in the list view and in label5, and passed to writeScoreToFile.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class ScoreForm : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InternetTiop(string Inter_XMLPath)
		{
			AddListViewItem(GetListViewItems(this.ListViewScore), Localization.Messages.GetString(100536));
			// Sub-items of the item at index 0 get the topic text and a second resource string
			// here, and the rounded score at the end of the method.
			var subItems = GetSubItems(GetListViewItemAt(GetListViewItems(this.ListViewScore), 0));
			AddSubItem(subItems, ConcatObjects(Localization.Messages.GetString(45984), PublicCls.PublicTopicID, Localization.Messages.GetString(100556)));
			AddSubItem(subItems, Localization.Messages.GetString(27656));

			// Both result paths sit under the startup path and are handed to the checks below.
			// Deleting any existing file first means the checks start without old results at these
			// paths.
			object internetResultPath = ConcatTwo(GetStartupPath(), Localization.Messages.GetString(112152));
			object outlookResultPath = ConcatTwo(GetStartupPath(), Localization.Messages.GetString(112206));
			if (FileExists(internetResultPath))
			{
				DeleteFile(internetResultPath);
			}
			if (FileExists(outlookResultPath))
			{
				DeleteFile(outlookResultPath);
			}

			// If either task file is missing, its whole block is skipped and adds nothing to the
			// score.
			this.strTeacher = (string)ConcatTwo(Inter_XMLPath, Localization.Messages.GetString(112882));
			this.strTeacher2 = (string)ConcatTwo(Inter_XMLPath, Localization.Messages.GetString(112914));
			ClassInternet classInternet = new ClassInternet();
			ClassOutLook classOutLook = new ClassOutLook();
			// The first two characters of the startup path come before a resource string. For
			// example, "D:\App" gives "D:" followed by that string.
			string examFolder = (string)ConcatTwo(SubstringOf(GetStartupPath(), 0, 2), Localization.Messages.GetString(110150));

			if (FileExists(this.strTeacher))
			{
				// The check receives the task file and the result path before the score points are
				// read from the same task file.
				CheckInternetSite(classInternet, this.strTeacher, internetResultPath);
				this.ls_InternetScorePoint = this.deSerializeScorePoint(this.strTeacher);
				foreach (Internet_ScorePoint internet_ScorePoint in this.ls_InternetScorePoint)
				{
					// Field 0 of each point is the key that selects a checker. Empty keys are
					// skipped and score nothing.
					string keyWord = GetInternetScorePoint(internet_ScorePoint, 0).ToString();
					if (GetStringLength(keyWord) <= 0)
					{
						continue;
					}
					// Only the first matching branch runs, and a key that matches none adds
					// nothing. IntScore is never reset in this method, so its value before the
					// call counts toward the total.
					if (AreStringsEqual(keyWord, Localization.Messages.GetString(113250)))
					{
						PublicCls.IntScore += FindWebPageMain(classInternet, PublicCls.WebOpenName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(112944)))
					{
						PublicCls.IntScore += BrowseWebPage(classInternet, PublicCls.WebAddess, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113116)))
					{
						// Several branches overwrite the shared PublicCls.WebOpenName with
						// examFolder, and the change persists. Later points that read WebOpenName
						// without setting it, such as the ones handled at 47 and 79, therefore get
						// examFolder once any of these branches has run earlier in the list.
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += SaveWebPageContent(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113072)))
					{
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += SaveWebPageContent(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113160)))
					{
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += SaveWebPageSidePicture(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113202)))
					{
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += SaveWebPageContentPicture(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(112974)))
					{
						PublicCls.IntScore += FindWebPage(classInternet, PublicCls.WebFindName, PublicCls.WebFindKey, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113002)))
					{
						PublicCls.IntScore += SaveWebPage(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113286)))
					{
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += ProcessWebPageData(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113030)))
					{
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += SaveWebPageContent(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113314)))
					{
						PublicCls.WebOpenName = examFolder;
						PublicCls.IntScore += SaveWebPageFileSize(classInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, keyWord);
					}
				}
			}

			if (FileExists(this.strTeacher2))
			{
				CheckOutlookMail(classOutLook, this.strTeacher2, outlookResultPath);
				this.ls_outlookScorePoint = this.deSerializeScorePoint(this.strTeacher2);
				foreach (Outlook_ScorePoint outlook_ScorePoint in this.ls_outlookScorePoint)
				{
					// The mail points follow the same rule: field 0 is the key, empty keys are
					// skipped, and only the first matching branch adds to IntScore.
					string keyWord = GetOutlookScorePoint(outlook_ScorePoint, 0).ToString();
					if (GetStringLength(keyWord) <= 0)
					{
						continue;
					}
					if (AreStringsEqual(keyWord, Localization.Messages.GetString(113484)))
					{
						PublicCls.IntScore += SendEmailWithTheme(classOutLook, PublicCls.EmailRTheme, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113876)))
					{
						PublicCls.IntScore += ReceiveEmailFromAddressBookGroup(classOutLook, PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113706)))
					{
						// When EmailRAnName is not empty, EmailRAnName1 fills the first slot.
						// Otherwise EmailRAnName, which then equals the empty string, fills both
						// slots.
						if (!AreStringsEqual(PublicCls.EmailRAnName, ""))
						{
							PublicCls.IntScore += ReceiveEmailInstallAttachment(classOutLook, PublicCls.EmailRAnName1, PublicCls.EmailRAnName, keyWord);
						}
						else
						{
							PublicCls.IntScore += ReceiveEmailInstallAttachment(classOutLook, PublicCls.EmailRAnName, PublicCls.EmailRAnName, keyWord);
						}
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113358)))
					{
						// This checker takes examFolder directly and does not change any shared
						// field.
						PublicCls.IntScore += ReceiveEmailContentFile(classOutLook, examFolder, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113590)))
					{
						PublicCls.IntScore += ReceiveEmailSmtp(classOutLook, PublicCls.IntEmailSend, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113406)))
					{
						PublicCls.IntScore += SendEmailAddress(classOutLook, PublicCls.EmailSAde, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113556)))
					{
						PublicCls.IntScore += SendEmailAttachment(classOutLook, PublicCls.EmailRAnName, PublicCls.EmailRAnName2, PublicCls.EmailRAnName3, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113794)))
					{
						PublicCls.IntScore += FormatEmailCode(classOutLook, PublicCls.StrEmailCoding, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113624)))
					{
						PublicCls.IntScore += ReceiveEmailOpenRead(classOutLook, PublicCls.StrEmailRAde, PublicCls.StrEmailRTheme, PublicCls.EmailFRBoo, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113518)))
					{
						PublicCls.IntScore += SendEmailContent(classOutLook, PublicCls.EmailRCon, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113750)))
					{
						// A non-empty StrEmailAnnAde is passed as both the folder and the third
						// argument. When it is empty, examFolder takes the folder slot and the
						// empty value still fills the third.
						if (!AreStringsEqual(PublicCls.StrEmailAnnAde, ""))
						{
							PublicCls.IntScore += ReceiveEmailDownloadAttachment(classOutLook, PublicCls.StrEmailAnnBoo, PublicCls.StrEmailAnnAde, PublicCls.StrEmailAnnAde, keyWord);
						}
						else
						{
							PublicCls.IntScore += ReceiveEmailDownloadAttachment(classOutLook, PublicCls.StrEmailAnnBoo, examFolder, PublicCls.StrEmailAnnAde, keyWord);
						}
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113828)))
					{
						PublicCls.IntScore += ReceiveEmailFromAddressBook(classOutLook, PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113666)))
					{
						PublicCls.IntScore += ForwardReceivedEmail(classOutLook, PublicCls.StrEmailRTheme, PublicCls.EmailSAde, keyWord);
					}
					else if (AreStringsEqual(keyWord, Localization.Messages.GetString(113444)))
					{
						PublicCls.IntScore += SendEmailCopy(classOutLook, PublicCls.EmailCAde, keyWord);
					}
				}
			}

			// Only the upper end is limited. For example, 10.5 becomes 10, while negative totals
			// pass unchanged.
			if (PublicCls.IntScore > 10f)
			{
				PublicCls.IntScore = 10f;
			}
			// The same value, rounded to two places, is used in the list view, the label and the
			// file. For example, 7.456 becomes 7.46. If the text conversion returns null, the
			// sub-item gets an empty string.
			AddSubItem(GetSubItems(GetListViewItemAt(GetListViewItems(this.ListViewScore), 0)), FloatToText(DoubleToFloat(RoundValue(PublicCls.IntScore, 2))) ?? "");
			SetControlText(this.label5, ConcatThree(Localization.Messages.GetString(114422), FloatToText(DoubleToFloat(RoundValue(PublicCls.IntScore, 2))), Localization.Messages.GetString(113972)));
			// The file receives text from ScoreToText rather than FloatToText, so its format may
			// differ from what the UI shows.
			this.writeScoreToFile(ScoreToText(DoubleToFloat(RoundValue(PublicCls.IntScore, 2))));
		}
	}
}
