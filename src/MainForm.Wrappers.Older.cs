/*
 * Gives the exam window one static entry point per framework call: message boxes, file and folder
 * work, XML reads and writes, tree and control state, timers, processes and video playback. Every
 * parameter arrives as object and is cast inside, so a wrong argument type fails at run time with
 * InvalidCastException instead of at compile time. The methods hold no state of their own and work
 * only on the objects passed in. XML progress data flows in a fixed chain: LoadXDocument,
 * GetXDocumentRoot, ToXName, GetXContainerElement or GetXElementAttribute, GetXAttributeValue,
 * ParseInt; writing goes AddXContainerNode or SetXElementValue, then SaveXDocument.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Xml.Linq;
using GalneRa.Properties;
namespace GalneRa
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// NoInlining, used on every helper here, stops the JIT from merging the body into its
		/// callers, so each call stays a real call into this method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStartup()
		{
			// The global:: prefix resolves Startup from the root namespace, so a Startup type
			// inside GalneRa cannot be picked up by mistake.
			global::Startup.Bootstrapper.Initialize();
		}

		/// <summary>
		/// Returns the folder of the running executable as a string, typed as object like every
		/// other value these helpers pass around.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// The explicit IntPtr-to-int conversion throws OverflowException in a 64-bit process when
		/// the handle value does not fit in 32 bits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int HandleToInt(IntPtr handle)
		{
			return (int)handle;
		}

		/// <summary>
		/// Converts screen coordinates to the control's client coordinates; with the client origin
		/// at screen (100,50), screen point (130,70) becomes (30,20).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point ControlPointToClient(object control, Point point)
		{
			return ((Control)control).PointToClient(point);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr IntToHandle(int value)
		{
			return (IntPtr)value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Size GetFormClientSize(object form)
		{
			return ((Form)form).ClientSize;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlCapture(object control, bool value)
		{
			((Control)control).Capture = value;
		}

		/// <summary>
		/// Reading Handle creates the native window if it does not exist yet, so calling this early
		/// forces handle creation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IntPtr GetControlHandle(object control)
		{
			return ((Control)control).Handle;
		}

		/// <summary>
		/// Only builds the Message value; nothing is sent or posted to the window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Message CreateWindowMessage(IntPtr handle, int msg, IntPtr wparam, IntPtr lparam)
		{
			return Message.Create(handle, msg, wparam, lparam);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBoxWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		/// <summary>
		/// Setting FileAttributes.Normal clears ReadOnly, which otherwise makes
		/// FileSystemInfo.Delete throw UnauthorizedAccessException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFileAttributes(object info, FileAttributes attributes)
		{
			((FileSystemInfo)info).Attributes = attributes;
		}

		/// <summary>
		/// Lists only the files directly in the folder, not those in subfolders.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryFiles(object directory)
		{
			return ((DirectoryInfo)directory).GetFiles();
		}

		/// <summary>
		/// On a DirectoryInfo this is the non-recursive Delete, which throws IOException when the
		/// folder is not empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteFileSystemInfo(object info)
		{
			((FileSystemInfo)info).Delete();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectories2(object directory)
		{
			return ((DirectoryInfo)directory).GetDirectories();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFullPath(object info)
		{
			return ((FileSystemInfo)info).FullName;
		}

		/// <summary>
		/// Takes the process name without the ".exe" extension and returns an empty array when
		/// nothing matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetProcessesByName(object name)
		{
			return Process.GetProcessesByName((string)name);
		}

		/// <summary>
		/// Throws InvalidOperationException if the process has already exited, so a process from
		/// GetProcessesByName can end between lookup and kill.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void KillProcess2(object process)
		{
			((Process)process).Kill();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPicID4Resource()
		{
			return Resources.PicID4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetLabelImage(object label, object image)
		{
			((Label)label).Image = (Image)image;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadChooseQuestions()
		{
			FunctionCollection.readChooseQuesFromFile();
		}

		/// <summary>
		/// The argument must be a MyTimer; any other timer type fails the cast.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object timer, int second)
		{
			((MyTimer)timer).setInterval(second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void StartTimer(object timer)
		{
			((MyTimer)timer).start();
		}

		/// <summary>
		/// The object overload of string.Concat treats null as empty, so ("a", null) gives "a".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			return string.Concat(first, second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		/// <summary>
		/// Path.Combine drops everything before a rooted argument: ("C:\a", "b", "C:\c", "d") gives
		/// "C:\c\d"; a null argument throws ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePaths(object first, object second, object third, object fourth)
		{
			return Path.Combine((string)first, (string)second, (string)third, (string)fourth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReadAllTextFile(object path)
		{
			return File.ReadAllText((string)path);
		}

		/// <summary>
		/// Convert.ToInt16 throws OverflowException for values above 32767; 100 gives 100, 40000
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static short UIntToShort(uint value)
		{
			return Convert.ToInt16(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Point GetControlLocation(object control)
		{
			return ((Control)control).Location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlTop(object control)
		{
			return ((Control)control).Top;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlTop(object control, int value)
		{
			((Control)control).Top = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlHeight(object control, int value)
		{
			((Control)control).Height = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemVisible(object item, bool value)
		{
			((ToolStripItem)item).Visible = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when start plus length passes the end; "abcdef" with
		/// 2 and 3 gives "cde".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// The object array is joined with null elements read as empty; a null array throws
		/// ArgumentNullException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object parts)
		{
			return string.Concat((object[])parts);
		}

		/// <summary>
		/// Returns the DirectoryInfo and succeeds without error if the folder already exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object path)
		{
			return Directory.CreateDirectory((string)path);
		}

		/// <summary>
		/// Convert.ToUInt16 throws OverflowException for negatives or values above 65535.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ushort IntToUShort(int value)
		{
			return Convert.ToUInt16(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DecompressTopic(object source, object target, uint OperID, bool QuestionFlag, object state)
		{
			GeneratorClass.DeCompressTopic(source, target, OperID, QuestionFlag, state);
		}

		/// <summary>
		/// Returns full path strings; the pattern matches names only, as in "*.xml".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFilesInDirectory(object path, object pattern)
		{
			return Directory.GetFiles((string)path, (string)pattern);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryInfoFiles(object directory, object pattern)
		{
			return ((DirectoryInfo)directory).GetFiles((string)pattern);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetFileSystemName(object info)
		{
			return ((FileSystemInfo)info).Name;
		}

		/// <summary>
		/// Ordinal, case-sensitive comparison; two nulls compare equal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool StringEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Throws IOException if the destination already exists or lies on another volume.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void MoveDirectory(object source, object destination)
		{
			Directory.Move((string)source, (string)destination);
		}

		/// <summary>
		/// With recursive false, a folder that still has contents throws IOException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void DeleteDirectory(object path, bool recursive)
		{
			Directory.Delete((string)path, recursive);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyDirectoryPath(object source, object destination)
		{
			CopyDirectory((string)source, (string)destination);
		}

		/// <summary>
		/// Text that is not valid RTF makes the setter throw ArgumentException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetRichTextRtf(object richTextBox, object rtf)
		{
			((RichTextBox)richTextBox).Rtf = (string)rtf;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetRichTextRtf(object richTextBox)
		{
			return ((RichTextBox)richTextBox).Rtf;
		}

		/// <summary>
		/// An empty oldValue throws ArgumentException; a null newValue removes every match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlEnabled(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		/// <summary>
		/// Returns files and subfolders of the top level together, so callers tell them apart by
		/// type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetDirectoryFileSystemInfos(object directory)
		{
			return ((DirectoryInfo)directory).GetFileSystemInfos();
		}

		/// <summary>
		/// With overwrite false, an existing destination throws IOException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyFile(object source, object destination, bool overwrite)
		{
			File.Copy((string)source, (string)destination, overwrite);
		}

		/// <summary>
		/// Returns the started Process, or null when no new process is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcessWithArguments(object fileName, object arguments)
		{
			return Process.Start((string)fileName, (string)arguments);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPicID3Resource()
		{
			return Resources.PicID3;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetPicID1Resource()
		{
			return Resources.PicID1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// Both times come back in local time, so SubtractDates on two of them gives the real
		/// elapsed span.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetCreationTime(object info)
		{
			return ((FileSystemInfo)info).CreationTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetLastWriteTime(object info)
		{
			return ((FileSystemInfo)info).LastWriteTime;
		}

		/// <summary>
		/// Negative when first is earlier; 10:05 minus 10:00 gives five minutes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TimeSpan SubtractDates(DateTime first, DateTime second)
		{
			return first - second;
		}

		/// <summary>
		/// Passes the value back unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int IntToInt(int value)
		{
			return Convert.ToInt32(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object StartProcessFile(object fileName)
		{
			return Process.Start((string)fileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ShowHelp(object parent, object url, HelpNavigator navigator, object parameter)
		{
			Help.ShowHelp((Control)parent, (string)url, navigator, parameter);
		}

		/// <summary>
		/// A negative length throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetSelectionLength(object textBox, int value)
		{
			((TextBoxBase)textBox).SelectionLength = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object args)
		{
			return ((KeyEventArgs)args).KeyCode;
		}

		/// <summary>
		/// A null object gives 0, a string is parsed, and a double is rounded to even, so 2.5 gives
		/// 2 and 3.5 gives 4.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ObjectToInt(object value)
		{
			return Convert.ToInt32(value);
		}

		/// <summary>
		/// Returns false when the control cannot take focus, such as when hidden or disabled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool GetKeyEventControl(object args)
		{
			return ((KeyEventArgs)args).Control;
		}

		/// <summary>
		/// Setting Handled to true stops the control from processing the key any further.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetKeyEventHandled(object args, bool value)
		{
			((KeyEventArgs)args).Handled = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object text, object caption)
		{
			return MessageBox.Show((string)text, (string)caption);
		}

		/// <summary>
		/// A rooted second path replaces the first instead of being appended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CombinePathTwo(object first, object second)
		{
			return Path.Combine((string)first, (string)second);
		}

		/// <summary>
		/// Throws FileNotFoundException for a missing file and XmlException for malformed content.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object LoadXDocument(object path)
		{
			return XDocument.Load((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXDocumentRoot(object document)
		{
			return ((XDocument)document).Root;
		}

		/// <summary>
		/// Uses the implicit string-to-XName conversion, so "{uri}name" yields a namespaced name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ToXName(object name)
		{
			return (XName)(string)name;
		}

		/// <summary>
		/// Returns null when the attribute is absent, and passing that null to GetXAttributeValue
		/// throws NullReferenceException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXElementAttribute(object element, object name)
		{
			return ((XElement)element).Attribute((XName)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXAttributeValue(object attribute)
		{
			return ((XAttribute)attribute).Value;
		}

		/// <summary>
		/// A null string gives 0, "12" gives 12 and "abc" throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		/// <summary>
		/// The instance returned here is what PlayVideo casts back to form_videoDownload, so the
		/// two are used as a pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetVideoPlayInstance()
		{
			return form_videoDownload.getInstanceofVideoPlay();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeViewNodes(object treeView)
		{
			return ((TreeView)treeView).Nodes;
		}

		/// <summary>
		/// An index outside the collection throws ArgumentOutOfRangeException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodeAt(object nodes, int index)
		{
			return ((TreeNodeCollection)nodes)[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodeChildren(object node)
		{
			return ((TreeNode)node).Nodes;
		}

		/// <summary>
		/// Changing the selection raises the tree's BeforeSelect and AfterSelect events.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTreeViewSelectedNode(object treeView, object node)
		{
			((TreeView)treeView).SelectedNode = (TreeNode)node;
		}

		/// <summary>
		/// Returns null when no node is selected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeViewSelectedNode(object treeView)
		{
			return ((TreeView)treeView).SelectedNode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetTreeNodeText(object node)
		{
			return ((TreeNode)node).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PlayVideo(object player, object path)
		{
			((form_videoDownload)player).playerVideo((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBoxButtons(object text, object caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show((string)text, (string)caption, buttons);
		}

		/// <summary>
		/// Passing an owner keeps the box in front of that window and modal to it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBoxOwned(object owner, object text, object caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConcatStringParts(object parts)
		{
			return string.Concat((string[])parts);
		}

		/// <summary>
		/// This CopyTo overload does not overwrite, so an existing destination throws IOException;
		/// it returns a FileInfo for the new copy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object CopyFileInfo(object file, object destination)
		{
			return ((FileInfo)file).CopyTo((string)destination);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetLavenderColor()
		{
			return Color.Lavender;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSteelBlueColor()
		{
			return Color.SteelBlue;
		}

		/// <summary>
		/// The practice record's number and time are set separately, each through its own call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPracticeNo(object practice, int value)
		{
			((Practice)practice).NO = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			return DateTime.Now;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPracticeTime(object practice, DateTime value)
		{
			((Practice)practice).Time = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static DateTime GetPracticeTime(object practice)
		{
			return ((Practice)practice).Time;
		}

		/// <summary>
		/// Placeholders index into the array: "{0}-{1}" with 3 and "a" gives "3-a"; a placeholder
		/// beyond the array throws FormatException.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object FormatString(object format, object args)
		{
			return string.Format((string)format, (object[])args);
		}

		/// <summary>
		/// Returns the first child element with that name, or null when there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXContainerElement(object container, object name)
		{
			return ((XContainer)container).Element((XName)name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetPracticeNo(object practice)
		{
			return ((Practice)practice).NO;
		}

		/// <summary>
		/// An XElement that already has a parent is cloned when added, so the original stays where
		/// it was.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddXContainerNode(object container, object content)
		{
			((XContainer)container).Add(content);
		}

		/// <summary>
		/// Replaces every child node of the element with a single text node.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetXElementValue(object element, object value)
		{
			((XElement)element).Value = (string)value;
		}

		/// <summary>
		/// Overwrites any existing file at the path.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SaveXDocument(object document, object path)
		{
			((XDocument)document).Save((string)path);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetSkyBlueColor()
		{
			return Color.SkyBlue;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static Color GetDeepSkyBlueColor()
		{
			return Color.DeepSkyBlue;
		}
	}
}
