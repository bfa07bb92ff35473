/*
 * Static helpers for the e-mail screen that each take loosely typed object arguments, cast them to
 * one concrete Windows Forms, IO or string type, and make a single property access or call. They
 * keep no state of their own, so the only effects are on the controls, dialogs, files and
 * collections passed in. A wrong argument type throws InvalidCastException at the cast, before
 * anything changes. Order still matters where the framework needs it: configure a file dialog
 * before showing it and read its file name afterwards, and pair layout suspension and BeginInit
 * with their matching resume and end calls.
 */
namespace GalneRa
{
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

	public partial class FrmEmailMain : Form
	{
		/// <summary>
		/// Delegates to InitializerStub.DoNothing, with no arguments and nothing returned.
		/// </summary>
		internal static void RunStartupTask()
		{
			Initialization.InitializerStub.DoNothing();
		}

		/// <summary>
		/// Always returns true and IsDisabled always returns false, so any branch tested on them
		/// takes the same path on every run.
		/// </summary>
		internal static bool IsReady()
		{
			return true;
		}

		internal static bool IsDisabled()
		{
			return false;
		}

		internal static object GetMailIcon1()
		{
			return GalneRa.Properties.Resources.youjian1;
		}

		/// <summary>
		/// A null value casts to a null Image and clears the picture; a target that is not a
		/// PictureBox throws InvalidCastException.
		/// </summary>
		internal static void SetPictureImage(object target, object value)
		{
			((PictureBox)target).Image = (Image)value;
		}

		internal static void SetControlVisible(object target, bool value)
		{
			((Control)target).Visible = value;
		}

		internal static int GetControlTop(object target)
		{
			return ((Control)target).Top;
		}

		internal static int GetControlHeight(object target)
		{
			return ((Control)target).Height;
		}

		internal static void SetControlTop(object target, int value)
		{
			((Control)target).Top = value;
		}

		internal static void SetControlHeight(object target, int value)
		{
			((Control)target).Height = value;
		}

		/// <summary>
		/// Returns the list view's live item collection, so adding or removing through it changes
		/// the control at once.
		/// </summary>
		internal static object GetListViewItems(object target)
		{
			return ((ListView)target).Items;
		}

		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// string.Concat turns null elements into empty text, so {"a", null, "b"} gives "ab"; a
		/// null array throws ArgumentNullException.
		/// </summary>
		internal static object JoinStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		internal static object AddListViewItem(object target, object text)
		{
			return ((ListView.ListViewItemCollection)target).Add((string)text);
		}

		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		internal static object JoinThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// Length is in bytes and throws FileNotFoundException if the file no longer exists, so
		/// check FileExists first.
		/// </summary>
		internal static long GetFileLength(object file)
		{
			return ((FileInfo)file).Length;
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for null, gives 42 for "42", and throws FormatException for
		/// text like "4x" and OverflowException beyond the Int32 range.
		/// </summary>
		internal static int ParseInt(object text)
		{
			return Convert.ToInt32((string)text);
		}

		/// <summary>
		/// Parsing uses the current culture, so "1.5" reads as 1.5 only where '.' is the decimal
		/// separator; null returns 0.
		/// </summary>
		internal static float ParseFloat(object text)
		{
			return Convert.ToSingle((string)text);
		}

		/// <summary>
		/// Returns the same float unchanged.
		/// </summary>
		internal static float ToSingleValue(float value)
		{
			return Convert.ToSingle(value);
		}

		/// <summary>
		/// Passes a string through Convert.ToString, which returns it as is; null stays null.
		/// </summary>
		internal static object ToStringValue(object text)
		{
			return Convert.ToString((string)text);
		}

		internal static object JoinTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static void SetControlText(object target, object value)
		{
			((Control)target).Text = (string)value;
		}

		/// <summary>
		/// Lines is built from Text split at line breaks, so editing the returned array does not
		/// change the box.
		/// </summary>
		internal static object GetTextBoxLines(object target)
		{
			return ((TextBoxBase)target).Lines;
		}

		internal static Color GetLightSkyBlueColor()
		{
			return Color.LightSkyBlue;
		}

		internal static void SetBackColor(object target, Color value)
		{
			((Control)target).BackColor = value;
		}

		internal static object GetMailIcon3()
		{
			return GalneRa.Properties.Resources.youjian3;
		}

		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		internal static void SetForeColor(object target, Color value)
		{
			((Control)target).ForeColor = value;
		}

		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		internal static object GetDialogFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		/// <summary>
		/// Returns -1 when value is absent and 0 when value is empty; for "report.doc" and "." it
		/// returns 6.
		/// </summary>
		internal static int IndexOfText(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static int GetTextLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when start plus length passes the end. Combined with
		/// IndexOfText and GetTextLength: for "report.doc", SubstringOf(text, 0, 6) gives "report"
		/// and SubstringOf(text, 7, 10 - 7) gives "doc".
		/// </summary>
		internal static object SubstringOf(object text, int start, int length)
		{
			return ((string)text).Substring(start, length);
		}

		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// File.Copy is called without overwrite, so an existing destination throws IOException,
		/// and a missing target folder throws DirectoryNotFoundException.
		/// </summary>
		internal static void CopyFile(object source, object destination)
		{
			File.Copy((string)source, (string)destination);
		}

		internal static void ShowControl(object target)
		{
			((Control)target).Show();
		}

		internal static object GetControlText(object target)
		{
			return ((Control)target).Text;
		}

		internal static MouseButtons GetMouseButton(object args)
		{
			return ((MouseEventArgs)args).Button;
		}

		/// <summary>
		/// Compares ordinally and case-sensitively; two nulls count as equal.
		/// </summary>
		internal static bool AreStringsEqual(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static void ShowDropDown(object target)
		{
			((ToolStripDropDown)target).Show();
		}

		internal static Color GetWhiteSmokeColor()
		{
			return Color.WhiteSmoke;
		}

		internal static object GetMailIcon2()
		{
			return GalneRa.Properties.Resources.youjian2;
		}

		internal static void SetDialogTitle(object dialog, object value)
		{
			((FileDialog)dialog).Title = (string)value;
		}

		internal static void SetDialogFileName(object dialog, object value)
		{
			((FileDialog)dialog).FileName = (string)value;
		}

		/// <summary>
		/// The filter is label and pattern pairs joined by '|', such as "Text|*.txt|All|*.*"; a
		/// malformed string throws ArgumentException.
		/// </summary>
		internal static void SetDialogFilter(object dialog, object value)
		{
			((FileDialog)dialog).Filter = (string)value;
		}

		/// <summary>
		/// Blocks until the user closes the dialog and returns OK or Cancel; the chosen path can be
		/// read with GetDialogFileName only after OK.
		/// </summary>
		internal static DialogResult ShowFileDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		/// <summary>
		/// FilterIndex counts from 1, so 2 selects the second label and pattern pair of the filter.
		/// </summary>
		internal static void SetDialogFilterIndex(object dialog, int value)
		{
			((FileDialog)dialog).FilterIndex = value;
		}

		internal static void SetDialogInitialDirectory(object dialog, object value)
		{
			((FileDialog)dialog).InitialDirectory = (string)value;
		}

		/// <summary>
		/// Opens the path through the shell with its associated program; the result can be null
		/// when no new process starts, and a missing file or association throws Win32Exception.
		/// </summary>
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		internal static object GetListViewItemAt(object items, int index)
		{
			// An index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
			return ((ListView.ListViewItemCollection)items)[index];
		}

		internal static object GetSubItems(object item)
		{
			return ((ListViewItem)item).SubItems;
		}

		internal static object AddSubItem(object subItems, object text)
		{
			// An item's first sub-item is the item's own text, so the first added sub-item fills
			// the second column.
			return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
		}

		internal static bool AreStringsNotEqual(object first, object second)
		{
			return (string)first != (string)second;
		}

		internal static object JoinFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static object GetSelectedItems(object target)
		{
			return ((ListView)target).SelectedItems;
		}

		internal static int GetSelectedItemCount(object items)
		{
			return ((ListView.SelectedListViewItemCollection)items).Count;
		}

		internal static object GetSelectedItemAt(object items, int index)
		{
			return ((ListView.SelectedListViewItemCollection)items)[index];
		}

		internal static int GetItemIndex(object item)
		{
			return ((ListViewItem)item).Index;
		}

		/// <summary>
		/// Removing an item lowers the Index of every later item by one, so a forward loop over
		/// indexes skips the entry after each removal.
		/// </summary>
		internal static void RemoveListViewItem(object item)
		{
			((ListViewItem)item).Remove();
		}

		internal static int GetListViewItemCount(object items)
		{
			return ((ListView.ListViewItemCollection)items).Count;
		}

		internal static int GetControlWidth(object target)
		{
			return ((Control)target).Width;
		}

		internal static int GetControlLeft(object target)
		{
			return ((Control)target).Left;
		}

		internal static void SetControlWidth(object target, int value)
		{
			((Control)target).Width = value;
		}

		/// <summary>
		/// Reads the same property as GetControlHeight; ReadControlWidth likewise duplicates
		/// GetControlWidth.
		/// </summary>
		internal static int ReadControlHeight(object target)
		{
			return ((Control)target).Height;
		}

		internal static int ReadControlWidth(object target)
		{
			return ((Control)target).Width;
		}

		internal static void SetControlLeft(object target, int value)
		{
			((Control)target).Left = value;
		}

		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		/// <summary>
		/// Reaches the form's protected Dispose(bool) from inside the class; true also releases
		/// managed components.
		/// </summary>
		internal static void DisposeFormResources(object target, bool disposing)
		{
			((FrmEmailMain)target).Dispose(disposing);
		}

		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
		}

		internal static Type ConvertHandleToType(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Layout stays suspended until ResumeLayout is called on the same control, so settings
		/// made in between are applied together.
		/// </summary>
		internal static void SuspendControlLayout(object target)
		{
			((Control)target).SuspendLayout();
		}

		/// <summary>
		/// Each BeginInit needs a matching EndInit before the component is used.
		/// </summary>
		internal static void BeginComponentInit(object target)
		{
			((ISupportInitialize)target).BeginInit();
		}

		internal static void SuspendLayoutOfControl(object target)
		{
			((Control)target).SuspendLayout();
		}

		/// <summary>
		/// FileOk fires when the user confirms a file; a handler that sets Cancel to true keeps the
		/// dialog open.
		/// </summary>
		internal static void AddFileOkHandler(object dialog, object handler)
		{
			((FileDialog)dialog).FileOk += (CancelEventHandler)handler;
		}

		/// <summary>
		/// GetObject returns null when the resource manager has no entry with that name.
		/// </summary>
		internal static object GetResourceObject(object manager, object name)
		{
			return ((global::System.Resources.ResourceManager)manager).GetObject((string)name);
		}

		/// <summary>
		/// Assigning ImageStream replaces every image already in the list.
		/// </summary>
		internal static void SetImageListStreamer(object imageList, object stream)
		{
			((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetImageListTransparentColor(object imageList, Color value)
		{
			((ImageList)imageList).TransparentColor = value;
		}

		internal static object GetImageListImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		/// <summary>
		/// The index must already exist in the collection, so key names are set after the image
		/// stream is loaded.
		/// </summary>
		internal static void SetImageKeyName(object images, int index, object name)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		internal static void AddToolStripItems(object items, object newItems)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])newItems);
		}

		internal static void SetControlSize(object target, Size value)
		{
			((Control)target).Size = value;
		}

		internal static void SetToolStripItemName(object item, object value)
		{
			((ToolStripItem)item).Name = (string)value;
		}

		internal static void SetToolStripItemSize(object item, Size value)
		{
			((ToolStripItem)item).Size = value;
		}

		internal static void SetToolStripItemText(object item, object value)
		{
			((ToolStripItem)item).Text = (string)value;
		}

		internal static object GetDkIcon()
		{
			return GalneRa.Properties.Resources.dk;
		}

		internal static void SetToolStripItemImage(object item, object value)
		{
			((ToolStripItem)item).Image = (Image)value;
		}

		internal static object GetKsdyIcon()
		{
			return GalneRa.Properties.Resources.ksdy;
		}

		internal static object GetLcwIcon()
		{
			return GalneRa.Properties.Resources.lcw;
		}

		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		internal static object GetBcsyfjIcon()
		{
			return GalneRa.Properties.Resources.bcsyfj;
		}

		internal static object GetScfjIcon()
		{
			return GalneRa.Properties.Resources.scfj;
		}

		internal static object GetFzIcon()
		{
			return GalneRa.Properties.Resources.fz;
		}

		internal static object GetQxIcon()
		{
			return GalneRa.Properties.Resources.qx;
		}

		internal static void SetControlAutoSize(object target, bool value)
		{
			((Control)target).AutoSize = value;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetControlLocation(object target, Point value)
		{
			((Control)target).Location = value;
		}

		internal static void SetControlTabIndex(object target, int value)
		{
			((Control)target).TabIndex = value;
		}

		internal static void SetControlFont(object target, object value)
		{
			((Control)target).Font = (Font)value;
		}

		internal static Color GetDodgerBlueColor()
		{
			return Color.DodgerBlue;
		}

		internal static void SetLinkLabelColor(object target, Color value)
		{
			((LinkLabel)target).LinkColor = value;
		}

		internal static void SetLinkLabelTabStop(object target, bool value)
		{
			((LinkLabel)target).TabStop = value;
		}

		/// <summary>
		/// A click handler attached here runs in addition to any handlers already subscribed.
		/// </summary>
		internal static void AddControlClickHandler(object target, object handler)
		{
			((Control)target).Click += (EventHandler)handler;
		}

		internal static void SetControlBackgroundImageLayout(object target, ImageLayout value)
		{
			((Control)target).BackgroundImageLayout = value;
		}

		internal static void SetPictureBoxSizeMode(object target, PictureBoxSizeMode value)
		{
			((PictureBox)target).SizeMode = value;
		}

		internal static void SetPictureBoxTabIndex(object target, int value)
		{
			((PictureBox)target).TabIndex = value;
		}

		internal static void SetPictureBoxTabStop(object target, bool value)
		{
			((PictureBox)target).TabStop = value;
		}

		internal static void SetLabelTextAlign(object target, ContentAlignment value)
		{
			((Label)target).TextAlign = value;
		}

		/// <summary>
		/// The handler receives MouseEventArgs, so GetMouseButton can tell a right click apart
		/// before ShowDropDown opens a menu.
		/// </summary>
		internal static void AddControlMouseClickHandler(object target, object handler)
		{
			((Control)target).MouseClick += (MouseEventHandler)handler;
		}

		internal static object GetListViewColumns(object target)
		{
			// Returns the list view's live column collection.
			return ((ListView)target).Columns;
		}
	}
}
