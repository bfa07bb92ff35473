/*
 * Supplies static helpers on the main form, each taking its arguments as object or simple values,
 * casting them to the concrete type and forwarding to one Windows Forms, file system, process, XML
 * or application call. The helpers hold no fields and share no state, so each one can be called on
 * its own in any order. The only ordering rule comes from the static constructor, which runs
 * InitializeRuntime once before the type's first use. Every helper is marked NoInlining, so the
 * JIT keeps each as a real call instead of folding it into its caller. A cast to the wrong type
 * throws InvalidCastException. A null control, form or file-system object throws
 * NullReferenceException when it is used.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using System.Windows.Forms;

namespace GalneRa
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs once per application domain, before any static member of this class is used or the
		/// first form instance is created.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static MainForm()
		{
			InitializeRuntime();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void InitializeRuntime()
		{
			// Calls DoNothing as named. It takes no arguments and returns nothing, so this line
			// hands nothing on to the rest of the class.
			Initialization.InitializerStub.DoNothing();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetStartupPath()
		{
			// Returns the directory of the running executable, without a trailing separator, typed
			// as object so callers must cast it back to string.
			return Application.StartupPath;
		}

		/// <summary>
		/// Because inlining is turned off, a caller branching on this result still makes a real
		/// call at run time, and the JIT never sees a constant in its place.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysTrue()
		{
			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool AlwaysFalse()
		{
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int HandleToInt32(IntPtr handle)
		{
			// IntPtr.ToInt32 throws OverflowException in a 64-bit process when the handle value
			// does not fit in 32 bits.
			return handle.ToInt32();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Point ToClientPoint(object control, Point point)
		{
			// Converts screen coordinates to the control's client coordinates. If the client
			// origin sits at screen point (100,50), then screen point (130,70) becomes (30,20).
			return ((Control)control).PointToClient(point);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static IntPtr Int32ToIntPtr(int value)
		{
			// Widens the int to a pointer-sized value. This never fails, on 32-bit or 64-bit.
			return (IntPtr)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Size GetClientSize(object form)
		{
			// ClientSize leaves out the borders and title bar, so it is smaller than the form's
			// Size whenever the form has a border.
			return ((Form)form).ClientSize;
		}

		/// <summary>
		/// Setting capture to true sends mouse messages to this control even while the pointer is
		/// outside it, until capture is set false or taken elsewhere.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetCapture(object control, bool value)
		{
			((Control)control).Capture = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static IntPtr GetControlHandle(object control)
		{
			// Reading Handle creates the native window if it does not exist yet, so calling this
			// early can force handle creation.
			return ((Control)control).Handle;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Message CreateMessage(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
		{
			// Only builds the Message value. Nothing is sent or posted until the caller passes it
			// on.
			return Message.Create(hWnd, msg, wparam, lparam);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Blocks until the user closes the box, then returns the button they chose.
			return MessageBox.Show((string)text, (string)caption, buttons, icon);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		/// <summary>
		/// Replaces the whole attribute set rather than adding to it. Passing Normal clears
		/// ReadOnly, which FileInfo.Delete needs, because deleting a read-only file throws
		/// UnauthorizedAccessException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFileAttributes(object info, FileAttributes attributes)
		{
			((FileSystemInfo)info).Attributes = attributes;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDirectoryFiles(object directory)
		{
			// Returns an array captured at call time, so files created or removed later are not
			// reflected in it.
			return ((DirectoryInfo)directory).GetFiles();
		}

		/// <summary>
		/// On a DirectoryInfo this is a non-recursive delete, which throws IOException if the
		/// directory still holds entries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteFileSystemInfo(object info)
		{
			((FileSystemInfo)info).Delete();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetSubdirectories(object directory)
		{
			// Lists only the immediate subdirectories, not deeper levels.
			return ((DirectoryInfo)directory).GetDirectories();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFullPath(object info)
		{
			// Returns the absolute path, including the file name for files.
			return ((FileSystemInfo)info).FullName;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithButtons(object text, object caption, MessageBoxButtons buttons)
		{
			return MessageBox.Show((string)text, (string)caption, buttons);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetProcessesByName(object processName)
		{
			// Takes the process name without the .exe extension and returns an empty array when
			// nothing matches, so callers can loop over the result without a null check.
			return Process.GetProcessesByName((string)processName);
		}

		/// <summary>
		/// Kill ends the process without waiting for it to exit. It throws if the process has
		/// already ended or access is denied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void KillProcess(object process)
		{
			((Process)process).Kill();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPicture4Resource()
		{
			// Returns whatever the PicID4 resource property yields, as object, for SetLabelImage
			// to cast back to Image.
			return Properties.Resources.PicID4;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLabelImage(object label, object image)
		{
			((Label)label).Image = (Image)image;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void LoadChooseQuestions()
		{
			// Takes no arguments and returns nothing, so whatever readChooseQuesFromFile loads
			// stays with that callee rather than coming back through here.
			FunctionCollection.readChooseQuesFromFile();
		}

		/// <summary>
		/// Forwards the value unchanged to MyTimer.setInterval. Any unit or range rule belongs to
		/// that method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTimerInterval(object timer, int second)
		{
			((MyTimer)timer).setInterval(second);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void StartTimer(object timer)
		{
			((MyTimer)timer).start();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Guid NewGuid()
		{
			return Guid.NewGuid();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int NextRandom(object random, int minValue, int maxValue)
		{
			// The upper bound is exclusive: Next(1, 4) yields 1, 2 or 3. When minValue is greater
			// than maxValue, Next throws ArgumentOutOfRangeException.
			return ((Random)random).Next(minValue, maxValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatTwo(object first, object second)
		{
			// The object overload of string.Concat treats null as empty and calls ToString on
			// other values, so a number such as 5 joined with "a" gives "5a".
			return string.Concat(first, second);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThree(object first, object second, object third)
		{
			return string.Concat(first, second, third);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CombinePaths4(object path1, object path2, object path3, object path4)
		{
			// Joins four segments with the platform separator, so "a","b","c","d.txt" gives
			// a\b\c\d.txt on Windows. A rooted later segment discards every segment before it.
			return Path.Combine((string)path1, (string)path2, (string)path3, (string)path4);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReadAllTextFile(object path)
		{
			// Reads the whole file into memory. It throws FileNotFoundException or
			// DirectoryNotFoundException when the path is missing.
			return File.ReadAllText((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static short UInt32ToInt16(uint value)
		{
			// Throws OverflowException above 32767: 300 gives 300, while 40000 fails instead of
			// wrapping.
			return Convert.ToInt16(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetVisible(object control, bool value)
		{
			((Control)control).Visible = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Point GetLocation(object control)
		{
			// Location is in the parent's client coordinates, not screen coordinates.
			return ((Control)control).Location;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetTop(object control)
		{
			// Top is the same value as Location.Y, so setting it moves the control vertically
			// without changing its height.
			return ((Control)control).Top;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTop(object control, int value)
		{
			((Control)control).Top = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetControlHeight(object control)
		{
			// Height includes borders. Setting it below the control's minimum size is clamped by
			// Windows Forms.
			return ((Control)control).Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetHeight(object control, int value)
		{
			((Control)control).Height = value;
		}

		/// <summary>
		/// A ToolStripItem is not a Control, which is why it gets its own helper rather than
		/// SetVisible.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetToolItemVisible(object item, bool value)
		{
			((ToolStripItem)item).Visible = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object form, FormBorderStyle style)
		{
			((Form)form).FormBorderStyle = style;
		}

		/// <summary>
		/// ControlBox false hides the system menu together with the minimise, maximise and close
		/// buttons in the title bar.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetControlBox(object form, bool value)
		{
			((Form)form).ControlBox = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object SubstringOf(object text, int startIndex, int length)
		{
			// Throws ArgumentOutOfRangeException when startIndex plus length passes the end of the
			// string. For "abcdef" with 1 and 3 it returns "bcd".
			return ((string)text).Substring(startIndex, length);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStrings(object first, object second)
		{
			// The + operator treats a null operand as empty, so null plus "x" gives "x".
			return (string)first + (string)second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool DirectoryExists(object path)
		{
			// Returns false, rather than throwing, for a null, invalid or inaccessible path.
			return Directory.Exists((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CreateDirectory(object path)
		{
			// Creates every missing parent folder as well and does nothing if the folder already
			// exists. Either way it returns a DirectoryInfo.
			return Directory.CreateDirectory((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatFour(object first, object second, object third, object fourth)
		{
			return (string)first + (string)second + (string)third + (string)fourth;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static ushort Int32ToUInt16(int value)
		{
			// Throws OverflowException outside 0 to 65535, so -1 fails rather than becoming 65535.
			return Convert.ToUInt16(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DecompressTopic(object source, object target, uint operId, bool questionFlag, object extra)
		{
			// Passes all five arguments through unchanged, still typed as object, to
			// GeneratorClass.DeCompressTopic.
			GeneratorClass.DeCompressTopic(source, target, operId, questionFlag, extra);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFilesInDirectory(object path, object searchPattern)
		{
			// A pattern with a three-letter extension such as *.xml also matches longer extensions
			// that start with those letters, such as .xmlx.
			return Directory.GetFiles((string)path, (string)searchPattern);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void DeleteDirectory(object path, bool recursive)
		{
			// With recursive false, a directory that still has entries makes Delete throw
			// IOException. With true, everything below it is removed as well.
			Directory.Delete((string)path, recursive);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetDirectoryFilesByPattern(object directory, object searchPattern)
		{
			// Returns a snapshot array filtered by the wildcard pattern, searching the top level
			// only.
			return ((DirectoryInfo)directory).GetFiles((string)searchPattern);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileSystemName(object info)
		{
			// Returns only the last path component: the file name with its extension, or the
			// folder name.
			return ((FileSystemInfo)info).Name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool StringsEqual(object first, object second)
		{
			// Compares ordinally and case-sensitively. Two nulls compare equal.
			return (string)first == (string)second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return (string)first + (string)second + (string)third;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void MoveDirectory(object sourcePath, object destinationPath)
		{
			// Throws IOException if the destination already exists or lies on a different volume.
			Directory.Move((string)sourcePath, (string)destinationPath);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CopyDirectoryTo(object sourcePath, object destinationPath)
		{
			// Casts both paths to string and hands them to this class's CopyDirectory.
			CopyDirectory((string)sourcePath, (string)destinationPath);
		}

		/// <summary>
		/// The text must be valid RTF. Plain text assigned here makes the RichTextBox throw
		/// ArgumentException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetRichTextRtf(object richTextBox, object rtf)
		{
			((RichTextBox)richTextBox).Rtf = (string)rtf;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetRichTextRtf(object richTextBox)
		{
			// Returns the full RTF markup, header and formatting included, not the visible text.
			return ((RichTextBox)richTextBox).Rtf;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ReplaceText(object text, object oldValue, object newValue)
		{
			// Replaces every occurrence, matching ordinally. A null newValue removes the matches,
			// and an empty oldValue throws ArgumentException.
			return ((string)text).Replace((string)oldValue, (string)newValue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetEnabledState(object control, bool value)
		{
			((Control)control).Enabled = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetFileSystemInfos3(object directory)
		{
			// Returns files and subdirectories together in one array, typed as FileSystemInfo.
			return ((DirectoryInfo)directory).GetFileSystemInfos();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void CopyFile(object sourceFileName, object destFileName, bool overwrite)
		{
			// With overwrite false, an existing destination file makes Copy throw IOException.
			File.Copy((string)sourceFileName, (string)destFileName, overwrite);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object StartProcessWithArguments(object fileName, object arguments)
		{
			// Process.Start can return null when no new process is started, for example when an
			// existing one handles the request.
			return Process.Start((string)fileName, (string)arguments);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPicture3Resource()
		{
			return Properties.Resources.PicID3;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetPicture1Resource()
		{
			return Properties.Resources.PicID1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetWidth(object control)
		{
			// Width includes borders, like the Height helpers.
			return ((Control)control).Width;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FileExists(object path)
		{
			// Returns false for directories, null, invalid paths and paths the caller cannot
			// access, and does not throw.
			return File.Exists((string)path);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime GetCreationTime(object info)
		{
			return ((FileSystemInfo)info).CreationTime;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime GetLastWriteTime(object info)
		{
			return ((FileSystemInfo)info).LastWriteTime;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static TimeSpan SubtractDates(DateTime first, DateTime second)
		{
			// Gives a negative TimeSpan when first is earlier than second. A difference of 90
			// seconds shows as 00:01:30.
			return first - second;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ToInt32Value(int value)
		{
			// Converting an int to int returns the same value unchanged.
			return Convert.ToInt32(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetChecked(object checkBox, bool value)
		{
			((CheckBox)checkBox).Checked = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetHeightOfControl(object control)
		{
			// Reads the same Height property as GetControlHeight.
			return ((Control)control).Height;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object StartProcessByPath(object fileName)
		{
			return Process.Start((string)fileName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ShowHelpTopic(object parent, object url, HelpNavigator command, object parameter)
		{
			// How the parameter is read depends on the HelpNavigator: a keyword, a topic id or
			// ignored.
			Help.ShowHelp((Control)parent, (string)url, command, parameter);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetSelectionLength(object textBox, int value)
		{
			((TextBoxBase)textBox).SelectionLength = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Keys GetKeyCode(object keyEventArgs)
		{
			// KeyCode leaves out modifier flags, so Ctrl+S reports only Keys.S, and
			// IsControlKeyPressed reports the Ctrl part.
			return ((KeyEventArgs)keyEventArgs).KeyCode;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ToInt32Object(object value)
		{
			return Convert.ToInt32(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool FocusControl(object control)
		{
			return ((Control)control).Focus();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsControlKeyPressed(object keyEventArgs)
		{
			return ((KeyEventArgs)keyEventArgs).Control;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetKeyHandled(object keyEventArgs, bool value)
		{
			((KeyEventArgs)keyEventArgs).Handled = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageWithOwner(object owner, object text, object caption, MessageBoxButtons buttons)
		{
			// The owner makes the box modal to that window and keeps it above it.
			return MessageBox.Show((IWin32Window)owner, (string)text, (string)caption, buttons);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ConcatStringArray(object values)
		{
			// Null elements count as empty, but a null array throws ArgumentNullException.
			return string.Concat((string[])values);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CopyFileInfoTo(object file, object destFileName)
		{
			// Never overwrites: an existing destination throws IOException. It returns a FileInfo
			// for the new copy.
			return ((FileInfo)file).CopyTo((string)destFileName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color ColorFromArgb(int red, int green, int blue)
		{
			// Alpha is always 255. Each channel must be between 0 and 255, or FromArgb throws
			// ArgumentException.
			return Color.FromArgb(red, green, blue);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetSteelBlue()
		{
			return Color.SteelBlue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPracticeNo(object practice, int value)
		{
			((Practice)practice).NO = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime GetNow()
		{
			// Local time, the same basis as GetCreationTime and GetLastWriteTime, so differences
			// taken with SubtractDates stay consistent.
			return DateTime.Now;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetPracticeTime(object practice, DateTime value)
		{
			((Practice)practice).Time = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DateTime GetPracticeTime(object practice)
		{
			return ((Practice)practice).Time;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object FormatString(object format, object args)
		{
			// The args object must be an object array. With "{0} of {1}" and {3, 10} the result is
			// "3 of 10", and a placeholder index past the array throws FormatException.
			return string.Format((string)format, (object[])args);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object CombinePath(object path1, object path2)
		{
			return Path.Combine((string)path1, (string)path2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object LoadXDocument(object uri)
		{
			// Throws if the file is missing or the XML is malformed.
			return XDocument.Load((string)uri);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object ToXName(object name)
		{
			// Uses the implicit string-to-XName conversion, which also accepts the
			// "{namespace}local" form.
			return (XName)(string)name;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetXElement(object container, object name)
		{
			// Returns the first direct child with that name, or null when there is none, so
			// callers must check before use.
			return ((XContainer)container).Element((XName)name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int GetPracticeNo(object practice)
		{
			return ((Practice)practice).NO;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void AddXNode(object container, object content)
		{
			((XContainer)container).Add(content);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetXElementValue(object element, object value)
		{
			((XElement)element).Value = (string)value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SaveXDocument(object document, object fileName)
		{
			((XDocument)document).Save((string)fileName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static Color GetSkyBlue()
		{
			return Color.SkyBlue;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetUserNoteForm()
		{
			// Returns whatever getUserNoteFormInstance yields, as object, so callers cast it back
			// before showing it.
			return FrmUserNote.getUserNoteFormInstance();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void BringControlToFront(object control)
		{
			((Control)control).BringToFront();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void HideControl(object control)
		{
			((Control)control).Hide();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static object GetActiveForm()
		{
			// Returns null when no form of this application is active, for example while another
			// program has focus.
			return Form.ActiveForm;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetWindowState(object form, FormWindowState state)
		{
			((Form)form).WindowState = state;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessage(object text)
		{
			// The one-argument overload shows no caption and only an OK button.
			return MessageBox.Show((string)text);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool IsCheckBoxChecked(object checkBox)
		{
			return ((CheckBox)checkBox).Checked;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void SetTopMost(object form, bool value)
		{
			((Form)form).TopMost = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static DialogResult ShowMessageBox(object text, object caption)
		{
			// Blocks until closed and shows only an OK button with the given caption.
			return MessageBox.Show((string)text, (string)caption);
		}
	}
}
