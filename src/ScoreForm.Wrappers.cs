/*
 * A flat set of static one-line forwarders that take loosely typed object arguments, cast each to
 * its concrete type, and make a single framework or scoring-class call. They cover strings, list
 * views, file and folder work, processes, XML settings, form controls, the multiple-choice
 * question fields, and the document, spreadsheet, slide, web and e-mail checkers. None of them
 * keeps state or depends on call order. A wrong argument type throws InvalidCastException at the
 * cast, and a null argument reaches the wrapped member unchanged.
 */
using System;
using GalneRa.Model;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using Res = GalneRa.Properties.Resources;
using System.Xml.Linq;


namespace GalneRa
{
	public partial class ScoreForm : Form
	{
		/// <summary>
		/// Forwards directly to Initialization.InitializerStub.DoNothing with no arguments, so any exception
		/// it raises reaches the caller unhandled.
		/// </summary>
		internal static void RunStartup()
		{
			Initialization.InitializerStub.DoNothing();
		}

		internal static bool ReturnTrue()
		{
			return true;
		}

		internal static bool ReturnFalse()
		{
			return false;
		}

		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		/// <summary>
		/// Takes i characters starting at index e. For example, "ABCDE" with e=1 and i=3 gives
		/// "BCD". If e+i runs past the end, Substring throws ArgumentOutOfRangeException.
		/// </summary>
		internal static object SubstringObject(object c, int e, int i)
		{
			return ((string)c).Substring(e, i);
		}

		/// <summary>
		/// The + operator treats null strings as empty, so ("a", null, "b") gives "ab" rather than
		/// throwing.
		/// </summary>
		internal static object JoinThreeStrings(object c, object e, object i)
		{
			return (string)c + (string)e + (string)i;
		}

		internal static object GetListViewItems(object c)
		{
			return ((ListView)c).Items;
		}

		/// <summary>
		/// Returns the newly added ListViewItem, so the caller can go on to set its colour and add
		/// sub-items to it.
		/// </summary>
		internal static object AddListViewItem(object c, object e)
		{
			return ((ListView.ListViewItemCollection)c).Add((string)e);
		}

		/// <summary>
		/// Compares values ordinally and case-sensitively. Two nulls count as equal.
		/// </summary>
		internal static bool StringEquals(object c, object e)
		{
			return (string)c == (string)e;
		}

		/// <summary>
		/// An index outside the collection throws ArgumentOutOfRangeException.
		/// </summary>
		internal static object GetListViewItem(object c, int e)
		{
			return ((ListView.ListViewItemCollection)c)[e];
		}

		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		internal static void SetItemForeColor(object c, Color e)
		{
			((ListViewItem)c).ForeColor = e;
		}

		internal static Color GetRedColor()
		{
			return Color.Red;
		}

		internal static object GetSubItems(object c)
		{
			return ((ListViewItem)c).SubItems;
		}

		/// <summary>
		/// string.Concat(object) returns the empty string for null and the argument's ToString()
		/// otherwise.
		/// </summary>
		internal static object JoinObject(object c)
		{
			return string.Concat(c);
		}

		internal static object AddSubItem(object c, object e)
		{
			return ((ListViewItem.ListViewSubItemCollection)c).Add((string)e);
		}

		/// <summary>
		/// Each argument is turned into text with ToString in the current culture, and nulls become
		/// empty. For example, (1, "/", 2.5f) gives "1/2.5", or "1/2,5" under a comma-decimal
		/// culture.
		/// </summary>
		internal static object JoinThreeObjects(object c, object e, object i)
		{
			return string.Concat(c, e, i);
		}

		internal static object JoinTwoStrings(object c, object e)
		{
			return (string)c + (string)e;
		}

		internal static bool FileExists(object c)
		{
			return File.Exists((string)c);
		}

		internal static void DeleteFile(object c)
		{
			File.Delete((string)c);
		}

		/// <summary>
		/// Returns whatever float the base checker computes from the three strings. The Word, Excel
		/// and PowerPoint forwarders below follow the same pattern, but give 0 when their grader
		/// throws (a student file that is missing or can't be opened), so the later sections are
		/// still graded.
		/// </summary>
		internal static float CheckBaseScore(object c, object e, object i, object m)
		{
			return ((ClassBase)c).CheckBase((string)e, (string)i, (string)m);
		}

		/// <summary>
		/// Converting a float to float returns the same value unchanged.
		/// </summary>
		internal static float ToSingle(float c)
		{
			return Convert.ToSingle(c);
		}

		/// <summary>
		/// Narrowing from double to float can lose precision beyond about seven significant digits.
		/// </summary>
		internal static float DoubleToSingle(double c)
		{
			return Convert.ToSingle(c);
		}

		/// <summary>
		/// The text depends on the current culture, so 2.5f can come out as "2.5" or "2,5".
		/// </summary>
		internal static object FloatToString(float c)
		{
			return Convert.ToString(c);
		}

		internal static float CheckWordScore(object c, object e, object i, object m)
		{
			try
			{
				return ((ClassWordXML)c).ClassWord((string)e, (string)i, (string)m);
			}
			catch
			{
				return 0f;
			}
		}

		/// <summary>
		/// Also rounds half to even. For example, 1.25 rounded to 1 digit gives 1.2.
		/// </summary>
		internal static double RoundDoubleDigits(double c, int e)
		{
			return Math.Round(c, e);
		}

		internal static float CheckExcelScore(object c, object e, object i, object m)
		{
			try
			{
				return ((ClassExcelXML)c).CheckExcel((string)e, (string)i, (string)m);
			}
			catch
			{
				return 0f;
			}
		}

		internal static float CheckPptScore(object c, object e, object i, object m)
		{
			try
			{
				return ((ClassPPTXML)c).CheckPPT((string)e, (string)i, (string)m);
			}
			catch
			{
				return 0f;
			}
		}

		internal static void CheckInternet2(object c, object e, object i)
		{
			((ClassInternet)c).CheckInternet((string)e, (string)i);
		}

		internal static object GetInternetScorePoint(object c, int index)
		{
			return ((Internet_ScorePoint)c)[index];
		}

		/// <summary>
		/// A null argument throws NullReferenceException.
		/// </summary>
		internal static int GetStringLength(object c)
		{
			return ((string)c).Length;
		}

		internal static uint ComputeStringHash(object c)
		{
			return StringHasher.ComputeStringHash((string)c);
		}

		internal static float WebPageBrowse(object c, object e, object i)
		{
			return ((ClassInternet)c).WebPage_Brows((string)e, (string)i);
		}

		internal static float WebPageFind(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_Find((string)e, (string)i, (string)m, (string)o);
		}

		internal static float WebPageSave(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_Save((string)e, (string)i, (string)m, (string)o);
		}

		internal static float WebPageSaveContent(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_SaveContent((string)e, (string)i, (string)m, (string)o);
		}

		internal static float WebPageSaveCotePic(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_SaveCotePic((string)e, (string)i, (string)m, (string)o);
		}

		internal static float WebPageSaveContentPic(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_SaveContentPic((string)e, (string)i, (string)m, (string)o);
		}

		internal static float WebPageMainFind(object c, object e, object i, object m)
		{
			return ((ClassInternet)c).WebPage_MainFind((string)e, (string)i, (string)m);
		}

		internal static float WebPageSecondaryCheck(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_KJFS((string)e, (string)i, (string)m, (string)o);
		}

		internal static float WebPageSaveFileSize(object c, object e, object i, object m, object o)
		{
			return ((ClassInternet)c).WebPage_SaveFileSize((string)e, (string)i, (string)m, (string)o);
		}

		internal static void CheckOutlook(object c, object e, object i)
		{
			((ClassOutLook)c).CheckOutLook((string)e, (string)i);
		}

		internal static object GetOutlookScorePoint(object c, int index)
		{
			return ((Outlook_ScorePoint)c)[index];
		}

		internal static float ReceiveEmailContentFile(object c, object e, object i)
		{
			return ((ClassOutLook)c).RecepEmail_ContentFile((string)e, (string)i);
		}

		internal static float SendEmailAddress(object c, object e, object i)
		{
			return ((ClassOutLook)c).SendEmail_Address((string)e, (string)i);
		}

		internal static float SendEmailCopy(object c, object e, object i)
		{
			return ((ClassOutLook)c).SendEmail_Copysend((string)e, (string)i);
		}

		internal static float SendEmailTheme(object c, object e, object i)
		{
			return ((ClassOutLook)c).SendEmail_Theme((string)e, (string)i);
		}

		internal static float SendEmailContent(object c, object e, object i)
		{
			return ((ClassOutLook)c).SendEmail_Content((string)e, (string)i);
		}

		internal static float SendEmailAnnex(object c, object e, object i, object m, object o)
		{
			return ((ClassOutLook)c).SendEmail_Annex((string)e, (string)i, (string)m, (string)o);
		}

		/// <summary>
		/// The bool is passed through to the checker unchanged. The other e-mail forwarders with a
		/// bool flag do the same.
		/// </summary>
		internal static float ReceiveEmailSmtp(object c, bool boolsmtp, object e)
		{
			return ((ClassOutLook)c).RecepEmail_SMTP(boolsmtp, (string)e);
		}

		internal static float ReceiveEmailOpenRead(object c, object e, object i, bool BooFR, object m)
		{
			return ((ClassOutLook)c).RecepEmail_Openread((string)e, (string)i, BooFR, (string)m);
		}

		internal static float ReceiveEmailForward(object c, object e, object i, object m)
		{
			return ((ClassOutLook)c).RecepEmail_Forward((string)e, (string)i, (string)m);
		}

		internal static float ReceiveEmailInstAnnex(object c, object e, object i, object m)
		{
			return ((ClassOutLook)c).RecepEmail_InstAnnex((string)e, (string)i, (string)m);
		}

		internal static float ReceiveEmailDownAnnex(object c, bool boolDown, object e, object i, object m)
		{
			return ((ClassOutLook)c).RecepEmail_DownAnnex(boolDown, (string)e, (string)i, (string)m);
		}

		internal static float EmailFormatCode(object c, bool boolsmtp, object e)
		{
			return ((ClassOutLook)c).Email_FormatCod(boolsmtp, (string)e);
		}

		internal static float ReceiveEmailAddressBook(object c, object e, object i, object m, object o)
		{
			return ((ClassOutLook)c).RecepEmail_AddressBook((string)e, (string)i, (string)m, (string)o);
		}

		internal static float ReceiveEmailAddressBookGroup(object c, object e, object i, object m, object o)
		{
			return ((ClassOutLook)c).RecepEmail_AddressBookGroup((string)e, (string)i, (string)m, (string)o);
		}

		internal static void SetControlText(object c, object e)
		{
			((Control)c).Text = (string)e;
		}

		/// <summary>
		/// Parses in the current culture. A null string gives 0, and non-numeric text throws
		/// FormatException.
		/// </summary>
		internal static double ParseDouble(object c)
		{
			return Convert.ToDouble((string)c);
		}

		internal static object GetAllProcesses()
		{
			return Process.GetProcesses();
		}

		internal static void WriteConsoleLine(object c)
		{
			Console.WriteLine((string)c);
		}

		internal static object GetProcessesByName(object c)
		{
			return Process.GetProcessesByName((string)c);
		}

		/// <summary>
		/// Throws Win32Exception if the process cannot be terminated, and InvalidOperationException
		/// if it has already exited.
		/// </summary>
		internal static void KillProcess(object c)
		{
			((Process)c).Kill();
		}

		/// <summary>
		/// If a later part is rooted, the parts before it are dropped. For example, ("C:\\a", "b",
		/// "c.xml") gives "C:\\a\\b\\c.xml".
		/// </summary>
		internal static object CombinePathThree(object c, object e, object i)
		{
			return Path.Combine((string)c, (string)e, (string)i);
		}

		internal static bool DirectoryExists(object c)
		{
			return Directory.Exists((string)c);
		}

		/// <summary>
		/// Creates any missing parent folders too, and succeeds without error if the folder already
		/// exists.
		/// </summary>
		internal static object CreateDirectory(object c)
		{
			return Directory.CreateDirectory((string)c);
		}

		internal static object CombinePath(object c, object e)
		{
			return Path.Combine((string)c, (string)e);
		}

		internal static object LoadXDocument(object c)
		{
			return XDocument.Load((string)c);
		}

		internal static object ToXName(object c)
		{
			return (XName)(string)c;
		}

		internal static object GetXmlRoot(object c)
		{
			return ((XDocument)c).Root;
		}

		/// <summary>
		/// Returns the first child with that name, or null if there is none. Passing that null on
		/// to GetXmlElementValue then throws NullReferenceException.
		/// </summary>
		internal static object GetXmlElement(object c, object e)
		{
			return ((XContainer)c).Element((XName)e);
		}

		/// <summary>
		/// Returns the concatenated text of the element and all of its descendants.
		/// </summary>
		internal static object GetXmlElementValue(object c)
		{
			return ((XElement)c).Value;
		}

		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// The comparison is culture-sensitive, and null sorts before any string. It returns a
		/// negative number, zero or a positive number.
		/// </summary>
		internal static int CompareStrings(object c, object e)
		{
			return string.Compare((string)c, (string)e);
		}

		/// <summary>
		/// Together with DisposeObject, this lets a caller step through an enumerator by hand. The
		/// enumerator should be disposed once the loop ends, as foreach would do.
		/// </summary>
		internal static bool MoveNextEnumerator(object c)
		{
			return ((global::System.Collections.IEnumerator)c).MoveNext();
		}

		internal static void DisposeObject(object c)
		{
			((global::System.IDisposable)c).Dispose();
		}

		internal static object JoinTwoObjects(object c, object e)
		{
			return string.Concat(c, e);
		}

		internal static void AddXmlNode(object c, object e)
		{
			((XContainer)c).Add(e);
		}

		/// <summary>
		/// Setting Value replaces all child nodes with a single text node.
		/// </summary>
		internal static void SetXmlElementValue(object c, object e)
		{
			((XElement)c).Value = (string)e;
		}

		/// <summary>
		/// Writes the document to the path, overwriting any existing file.
		/// </summary>
		internal static void SaveXDocument(object c, object e)
		{
			((XDocument)c).Save((string)e);
		}

		/// <summary>
		/// On a 64-bit process, the explicit conversion throws OverflowException when the pointer
		/// value does not fit in an int.
		/// </summary>
		internal static int IntPtrToInt(IntPtr c)
		{
			return (int)c;
		}

		internal static IntPtr IntToIntPtr(int c)
		{
			return (IntPtr)c;
		}

		internal static object GetMaxImage()
		{
			return Res.Max1;
		}

		internal static void SetPictureImage(object c, object e)
		{
			((PictureBox)c).Image = (Image)e;
		}

		internal static void ShowControl(object c)
		{
			((Control)c).Show();
		}

		internal static void CloseForm(object c)
		{
			((Form)c).Close();
		}

		/// <summary>
		/// Assigning FileAttributes.Normal clears ReadOnly, which would otherwise make a later
		/// Delete throw UnauthorizedAccessException.
		/// </summary>
		internal static void SetFileAttributes(object c, FileAttributes e)
		{
			((FileSystemInfo)c).Attributes = e;
		}

		/// <summary>
		/// Lists only the files directly in this folder, not those in subfolders. GetDirectories3
		/// likewise returns only the immediate subfolders.
		/// </summary>
		internal static object GetDirectoryFiles(object c)
		{
			return ((DirectoryInfo)c).GetFiles();
		}

		/// <summary>
		/// For a DirectoryInfo, the parameterless Delete is non-recursive and throws IOException if
		/// the folder still holds files or subfolders.
		/// </summary>
		internal static void DeleteFileSystemInfo(object c)
		{
			((FileSystemInfo)c).Delete();
		}

		internal static object GetDirectories3(object c)
		{
			return ((DirectoryInfo)c).GetDirectories();
		}

		internal static object GetFullName(object c)
		{
			return ((FileSystemInfo)c).FullName;
		}

		internal static bool IsItemSelected(object c)
		{
			return ((ListViewItem)c).Selected;
		}

		internal static void SetControlVisible(object c, bool e)
		{
			((Control)c).Visible = e;
		}

		internal static int GetControlLeft(object c)
		{
			return ((Control)c).Left;
		}

		/// <summary>
		/// The value is in pixels, relative to the control's container.
		/// </summary>
		internal static void SetControlLeft(object c, int e)
		{
			((Control)c).Left = e;
		}

		internal static void ClearTextBox(object c)
		{
			((TextBoxBase)c).Clear();
		}

		internal static object GetQuestionTitle(object c)
		{
			return ((ChooseQuestion)c).QuestionTitle;
		}

		/// <summary>
		/// Adds text at the end without clearing existing content, and scrolls to show it.
		/// </summary>
		internal static void AppendTextBox(object c, object e)
		{
			((TextBoxBase)c).AppendText((string)e);
		}

		internal static object GetOptionA(object c)
		{
			return ((ChooseQuestion)c).A_Option;
		}

		internal static object GetOptionB(object c)
		{
			return ((ChooseQuestion)c).B_Option;
		}

		internal static object GetOptionC(object c)
		{
			return ((ChooseQuestion)c).C_Option;
		}

		internal static object GetOptionD(object c)
		{
			return ((ChooseQuestion)c).D_Option;
		}

		/// <summary>
		/// Returned as a single char, unlike the option texts, which are returned as objects.
		/// </summary>
		internal static char GetCorrectOption(object c)
		{
			return ((ChooseQuestion)c).Correct_option;
		}

		internal static object GetOptionDescription(object c)
		{
			return ((ChooseQuestion)c).Option_Description;
		}

		/// <summary>
		/// The picture box loads the image from this path or URL when it displays. If the load
		/// fails, it shows its error image instead of throwing.
		/// </summary>
		internal static void SetPictureLocation(object c, object e)
		{
			((PictureBox)c).ImageLocation = (string)e;
		}

		internal static object GetControls(object c)
		{
			return ((Control)c).Controls;
		}

		/// <summary>
		/// Adding a control to another container's collection moves it out of its previous parent.
		/// </summary>
		internal static void AddControl(object c, object e)
		{
			((Control.ControlCollection)c).Add((Control)e);
		}

		internal static int GetControlWidth(object c)
		{
			return ((Control)c).Width;
		}

		internal static void SetControlWidth(object c, int e)
		{
			((Control)c).Width = e;
		}

		internal static void SetPictureSizeMode(object c, PictureBoxSizeMode e)
		{
			((PictureBox)c).SizeMode = e;
		}

		/// <summary>
		/// Moves the control to the top of the z-order among its siblings, so it draws over any
		/// overlapping controls.
		/// </summary>
		internal static void BringControlToFront(object c)
		{
			((Control)c).BringToFront();
		}

		internal static void DisposeComponent2(object c)
		{
			((global::System.ComponentModel.Component)c).Dispose();
		}
	}

}
