/*
 * Thin static forwarding methods for the score form, with no fields or shared state. Each method
 * takes its arguments mostly as object, casts them to the type the target expects (string, a
 * ListView item collection, XDocument, or one of the checker classes), makes one call, and returns
 * the result unchanged. The grading wrappers hand three or four strings to a checker's method and
 * return its float result. A wrong runtime type fails at the cast with InvalidCastException, while
 * a null passes through a string cast and reaches the target as null. NoInlining keeps every
 * wrapper a real call that the JIT will not fold into its caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using GalneRa.Properties;

namespace GalneRa
{
	public partial class ScoreForm : Form
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RunStartupTasks()
		{
			// Takes no arguments and returns nothing; any effect comes from the stub it calls.
			Initialization.InitializerStub.DoNothing();
		}
		/// <summary>
		/// Returns a constant, but because of NoInlining a caller only gets the value through a
		/// call and never as a folded literal.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetTrueFlag()
		{
			return true;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool GetFalseFlag()
		{
			return false;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FindProcessesByName(object processName)
		{
			// The result is the Process[] boxed as object, and it is empty when no process has
			// that name. The name is given without the ".exe" extension.
			return Process.GetProcessesByName((string)processName);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int startIndex, int length)
		{
			// The substring must lie inside the text, or an ArgumentOutOfRangeException is thrown:
			// "abcdef" with start 2 and length 3 gives "cde", while start 4 and length 3 throws.
			return ((string)text).Substring(startIndex, length);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			// Uses the string overload, so a null part counts as empty: "a", null, "c" gives "ac".
			return string.Concat((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatObjects(object first, object second, object third)
		{
			// Uses the object overload, which calls ToString on each argument and treats null as
			// empty: 3, "/", 4 gives "3/4".
			return string.Concat(first, second, third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AreStringsEqual(object left, object right)
		{
			// Both values are cast to string first, so == compares text by ordinal and is
			// case-sensitive rather than comparing references. Two nulls are equal, and "Abc" does
			// not equal "abc".
			return (string)left == (string)right;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetListViewItemAt(object items, int index)
		{
			// The index must be in 0..Count-1, or the collection indexer throws.
			return ((ListView.ListViewItemCollection)items)[index];
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatSingle(object value)
		{
			// Gives the value's ToString text, or an empty string for null.
			return string.Concat(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float CheckBaseRule(object checker, object first, object second, object third)
		{
			// Returns whatever score the ClassBase checker computes from the three strings, with
			// no rounding or range check here.
			return ((ClassBase)checker).CheckBase((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ToSingleFloat(float value)
		{
			// Converting a float to float returns the same value, so this is an identity call.
			return Convert.ToSingle(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static double RoundValue(double value, int decimals)
		{
			// Uses the default midpoint rule, which rounds half to even: 0.125 with 2 decimals
			// gives 0.12, not 0.13. The decimals argument must be 0..15, or the call throws.
			return Math.Round(value, decimals);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float DoubleToFloat(double value)
		{
			// Narrows double to float, so precision past about seven significant digits is lost,
			// and values beyond the float range become infinity.
			return Convert.ToSingle(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FloatToText(float value)
		{
			// Formats with the current culture, so 1.5f becomes "1.5" or "1,5" depending on the
			// machine's decimal separator.
			return Convert.ToString(value);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float CheckWordDocument(object checker, object first, object second, object third)
		{
			// The Word, Excel and PowerPoint wrappers share one shape: three strings go to the
			// matching checker, and its float comes back unchanged.
			return ((ClassWordXML)checker).ClassWord((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float CheckExcelDocument(object checker, object first, object second, object third)
		{
			return ((ClassExcelXML)checker).CheckExcel((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float CheckPowerPointDocument(object checker, object first, object second, object third)
		{
			return ((ClassPPTXML)checker).CheckPPT((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CheckInternetSite(object checker, object first, object second)
		{
			((ClassInternet)checker).CheckInternet((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static uint ComputeHash(object text)
		{
			// Returns the uint that StringHasher produces for the text, unchanged.
			return StringHasher.ComputeStringHash((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float BrowseWebPage(object checker, object first, object second)
		{
			return ((ClassInternet)checker).WebPage_Brows((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float FindWebPage(object checker, object first, object second, object third, object fourth)
		{
			// The WebPage_ wrappers pass their strings to ClassInternet in the order received.
			// Swapping arguments at a call site is not caught here, because every argument is a
			// string.
			return ((ClassInternet)checker).WebPage_Find((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SaveWebPage(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassInternet)checker).WebPage_Save((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SaveWebPageContent(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassInternet)checker).WebPage_SaveContent((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SaveWebPageSidePicture(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassInternet)checker).WebPage_SaveCotePic((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SaveWebPageContentPicture(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassInternet)checker).WebPage_SaveContentPic((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float FindWebPageMain(object checker, object first, object second, object third)
		{
			return ((ClassInternet)checker).WebPage_MainFind((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ProcessWebPageData(object checker, object first, object second, object third, object fourth)
		{
			// Forwards to WebPage_KJFS as it stands, with the four strings in order.
			return ((ClassInternet)checker).WebPage_KJFS((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SaveWebPageFileSize(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassInternet)checker).WebPage_SaveFileSize((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CheckOutlookMail(object checker, object first, object second)
		{
			((ClassOutLook)checker).CheckOutLook((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SendEmailWithTheme(object checker, object first, object second)
		{
			return ((ClassOutLook)checker).SendEmail_Theme((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float SendEmailAttachment(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassOutLook)checker).SendEmail_Annex((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ForwardReceivedEmail(object checker, object first, object second, object third)
		{
			return ((ClassOutLook)checker).RecepEmail_Forward((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ReceiveEmailInstallAttachment(object checker, object first, object second, object third)
		{
			return ((ClassOutLook)checker).RecepEmail_InstAnnex((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ReceiveEmailDownloadAttachment(object checker, bool boolDown, object first, object second, object third)
		{
			// The flag is passed through untouched as the first argument, ahead of the three
			// strings.
			return ((ClassOutLook)checker).RecepEmail_DownAnnex(boolDown, (string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float FormatEmailCode(object checker, bool boolsmtp, object text)
		{
			// The flag goes through unchanged with a single text argument, and the checker's float
			// is returned.
			return ((ClassOutLook)checker).Email_FormatCod(boolsmtp, (string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ReceiveEmailFromAddressBook(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassOutLook)checker).RecepEmail_AddressBook((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static float ReceiveEmailFromAddressBookGroup(object checker, object first, object second, object third, object fourth)
		{
			return ((ClassOutLook)checker).RecepEmail_AddressBookGroup((string)first, (string)second, (string)third, (string)fourth);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CombineThreePaths(object first, object second, object third)
		{
			// A later rooted segment discards the ones before it: on Windows, "C:\a", "b", "c.txt"
			// gives "C:\a\b\c.txt", but "C:\a", "D:\b", "c.txt" gives "D:\b\c.txt". A null segment
			// throws ArgumentNullException.
			return Path.Combine((string)first, (string)second, (string)third);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CombineTwoPaths(object first, object second)
		{
			return Path.Combine((string)first, (string)second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadXmlDocument(object path)
		{
			// Reads and parses the whole file at once, and throws if the file is missing or the
			// XML is malformed.
			return XDocument.Load((string)path);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime GetCurrentDateTime()
		{
			// Local time, not UTC.
			return DateTime.Now;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool MoveToNextItem(object enumerator)
		{
			// The caller owns the enumerator and must get true here before reading Current. False
			// means the end has been passed.
			return ((System.Collections.IEnumerator)enumerator).MoveNext();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatObjectPair(object first, object second)
		{
			// Same null-as-empty, ToString-based joining as ConcatObjects, for two values.
			return string.Concat(first, second);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SaveXmlDocument(object document, object path)
		{
			((XDocument)document).Save((string)path);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetMaxImageResource()
		{
			// Returns the Max1 resource boxed as object, so callers must cast it back.
			return Resources.Max1;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubDirectories(object directory)
		{
			// Lists only the immediate subdirectories, not nested ones. It throws if the directory
			// does not exist.
			return ((DirectoryInfo)directory).GetDirectories();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AppendTextToBox(object textBox, object text)
		{
			((TextBoxBase)textBox).AppendText((string)text);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPictureImageLocation(object pictureBox, object location)
		{
			((PictureBox)pictureBox).ImageLocation = (string)location;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CombineFourPaths(object first, object second, object third, object fourth)
		{
			// Joins four segments under the same rooted-segment rule as CombineThreePaths.
			return Path.Combine((string)first, (string)second, (string)third, (string)fourth);
		}
	}
}
