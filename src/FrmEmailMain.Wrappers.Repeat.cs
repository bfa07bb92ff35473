/*
 * Each helper takes its controls, dialogs, collections and strings as object, casts them to the
 * needed Windows Forms or base-library type and does one thing: reads or writes a property,
 * subscribes a handler, or makes one library call. The helpers share no state, so any call order
 * works, but some results feed other helpers. Examples are the ListViewItem from AddListViewItem,
 * the collections from GetListViewItems or GetSelectedListViewItems, and the dialog whose Filter
 * and FilterIndex are set before ShowCommonDialog. A wrong argument type throws
 * InvalidCastException at the cast. A null argument passes the cast and then throws
 * NullReferenceException on member access.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Windows.Forms;
namespace GalneRa
{
	public partial class FrmEmailMain : Form
	{
		/// <summary>
		/// Has no effect of its own; whatever happens comes from
		/// Initialization.InitializerStub.DoNothing.
		/// </summary>
		internal static void RunStartupInitializer()
		{
			Initialization.InitializerStub.DoNothing();
		}

		/// <summary>
		/// Constant result, so a branch on it always takes the same path; AlwaysFalse below is its
		/// counterpart.
		/// </summary>
		internal static bool AlwaysTrue()
		{
			return true;
		}

		internal static bool AlwaysFalse()
		{
			return false;
		}

		/// <summary>
		/// Returns the youjian1 resource boxed as object, so the caller must cast it back, for
		/// example through SetPictureBoxImage, which casts it to Image.
		/// </summary>
		internal static object GetYoujian1Resource()
		{
			return Properties.Resources.youjian1;
		}

		/// <summary>
		/// A null image passes the cast and clears the picture; a non-Image object throws
		/// InvalidCastException before anything is assigned.
		/// </summary>
		internal static void SetPictureBoxImage(object pictureBox, object image)
		{
			((PictureBox)pictureBox).Image = (Image)image;
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((Control)control).Visible = visible;
		}

		/// <summary>
		/// Together with GetControlHeight this gives a control's bottom edge, for example Top 10
		/// plus Height 20 gives 30 for a control placed directly below.
		/// </summary>
		internal static int GetControlTop(object control)
		{
			return ((Control)control).Top;
		}

		internal static int GetControlHeight(object control)
		{
			return ((Control)control).Height;
		}

		internal static void SetControlTop(object control, int top)
		{
			((Control)control).Top = top;
		}

		internal static void SetControlHeight(object control, int height)
		{
			((Control)control).Height = height;
		}

		/// <summary>
		/// Returns the list view's own item collection, not a copy, so items added or removed
		/// through it show in the control at once.
		/// </summary>
		internal static object GetListViewItems(object listView)
		{
			return ((ListView)listView).Items;
		}

		/// <summary>
		/// Local time, not UTC.
		/// </summary>
		internal static DateTime GetCurrentTime()
		{
			return DateTime.Now;
		}

		/// <summary>
		/// string.Concat treats null elements as empty; a null array throws ArgumentNullException,
		/// and an array of another element type fails the cast.
		/// </summary>
		internal static object ConcatStrings(object parts)
		{
			return string.Concat((string[])parts);
		}

		/// <summary>
		/// Returns the new ListViewItem, which GetListViewItemSubItems and AddListViewSubItem can
		/// then use to fill the remaining columns.
		/// </summary>
		internal static object AddListViewItem(object items, object text)
		{
			return ((ListView.ListViewItemCollection)items).Add((string)text);
		}

		internal static object GetStartupPath()
		{
			return Application.StartupPath;
		}

		internal static object ConcatThreeStrings(object first, object second, object third)
		{
			return string.Concat((string)first, (string)second, (string)third);
		}

		/// <summary>
		/// Returns false instead of throwing for a null, empty or invalid path, or when access is
		/// denied.
		/// </summary>
		internal static bool FileExists(object path)
		{
			return File.Exists((string)path);
		}

		/// <summary>
		/// Length is in bytes and throws FileNotFoundException if the file behind the FileInfo does
		/// not exist.
		/// </summary>
		internal static long GetFileLength(object fileInfo)
		{
			return ((FileInfo)fileInfo).Length;
		}

		/// <summary>
		/// Convert.ToInt32 returns 0 for a null string, throws FormatException for text such as
		/// "12a" and OverflowException outside the Int32 range; "12" gives 12.
		/// </summary>
		internal static int ParseInt32(object text)
		{
			return Convert.ToInt32((string)text);
		}

		/// <summary>
		/// Parses with the current culture, so "1.5" reads as 1.5 only where the decimal separator
		/// is a period.
		/// </summary>
		internal static float ParseSingle(object text)
		{
			return Convert.ToSingle((string)text);
		}

		/// <summary>
		/// Converting a float to float returns the same value.
		/// </summary>
		internal static float ConvertToSingle(float value)
		{
			return Convert.ToSingle(value);
		}

		/// <summary>
		/// Returns the same string, null included.
		/// </summary>
		internal static object ConvertToString(object text)
		{
			return Convert.ToString((string)text);
		}

		internal static object ConcatTwoStrings(object first, object second)
		{
			return string.Concat((string)first, (string)second);
		}

		internal static void SetControlText(object control, object text)
		{
			((Control)control).Text = (string)text;
		}

		/// <summary>
		/// Lines builds a new array split at line breaks; changing the array does not change the
		/// box's text.
		/// </summary>
		internal static object GetTextBoxLines(object textBox)
		{
			return ((TextBoxBase)textBox).Lines;
		}

		internal static Color GetLightSkyBlueColor()
		{
			return Color.LightSkyBlue;
		}

		internal static void SetControlBackColor(object control, Color color)
		{
			((Control)control).BackColor = color;
		}

		internal static object GetYoujian3Resource()
		{
			return Properties.Resources.youjian3;
		}

		internal static Color GetBlueColor()
		{
			return Color.Blue;
		}

		internal static void SetControlForeColor(object control, Color color)
		{
			((Control)control).ForeColor = color;
		}

		internal static Color GetBlackColor()
		{
			return Color.Black;
		}

		internal static object GetFileDialogFileName(object dialog)
		{
			return ((FileDialog)dialog).FileName;
		}

		/// <summary>
		/// Returns -1 when value is absent. As a worked case, "a.txt" with "." gives 1, and
		/// GetSubstring("a.txt", 0, 1) then gives "a".
		/// </summary>
		internal static int GetStringIndexOf(object text, object value)
		{
			return ((string)text).IndexOf((string)value);
		}

		internal static int GetStringLength(object text)
		{
			return ((string)text).Length;
		}

		/// <summary>
		/// Throws ArgumentOutOfRangeException when startIndex plus length exceeds the string
		/// length, or when either is negative, such as a -1 from GetStringIndexOf passed in as
		/// length.
		/// </summary>
		internal static object GetSubstring(object text, int startIndex, int length)
		{
			return ((string)text).Substring(startIndex, length);
		}

		internal static bool DirectoryExists(object path)
		{
			return Directory.Exists((string)path);
		}

		/// <summary>
		/// This overload never overwrites: it throws IOException if the destination already exists,
		/// so a FileExists check on the destination comes first.
		/// </summary>
		internal static void CopyFile(object sourceFileName, object destFileName)
		{
			File.Copy((string)sourceFileName, (string)destFileName);
		}

		internal static void ShowControl(object control)
		{
			((Control)control).Show();
		}

		internal static object GetControlText(object control)
		{
			return ((Control)control).Text;
		}

		/// <summary>
		/// Meant for handlers attached through AddControlMouseClickHandler, whose event argument is
		/// a MouseEventArgs.
		/// </summary>
		internal static MouseButtons GetMouseButton(object mouseEventArgs)
		{
			return ((MouseEventArgs)mouseEventArgs).Button;
		}

		/// <summary>
		/// Compares strings by ordinal value, and two nulls are equal; StringNotEquals is its exact
		/// negation.
		/// </summary>
		internal static bool StringEquals(object first, object second)
		{
			return (string)first == (string)second;
		}

		internal static void ShowToolStripDropDown(object dropDown)
		{
			((ToolStripDropDown)dropDown).Show();
		}

		internal static Color GetWhiteSmokeColor()
		{
			return Color.WhiteSmoke;
		}

		internal static object GetYoujian2Resource()
		{
			return Properties.Resources.youjian2;
		}

		internal static void SetFileDialogTitle(object dialog, object title)
		{
			((FileDialog)dialog).Title = (string)title;
		}

		internal static void SetFileDialogFileName(object dialog, object fileName)
		{
			((FileDialog)dialog).FileName = (string)fileName;
		}

		/// <summary>
		/// The filter must be "description|pattern" pairs joined by "|"; an odd number of parts
		/// throws ArgumentException.
		/// </summary>
		internal static void SetFileDialogFilter(object dialog, object filter)
		{
			((FileDialog)dialog).Filter = (string)filter;
		}

		/// <summary>
		/// Blocks until the user closes the dialog and returns OK on confirm. A FileOk handler
		/// added through AddFileOkHandler can set Cancel to keep the dialog open.
		/// </summary>
		internal static DialogResult ShowCommonDialog(object dialog)
		{
			return ((CommonDialog)dialog).ShowDialog();
		}

		/// <summary>
		/// FilterIndex is one-based, so 1 selects the first description and pattern pair of the
		/// filter.
		/// </summary>
		internal static void SetFileDialogFilterIndex(object dialog, int filterIndex)
		{
			((FileDialog)dialog).FilterIndex = filterIndex;
		}

		internal static object ConcatFourStrings(object first, object second, object third, object fourth)
		{
			return string.Concat((string)first, (string)second, (string)third, (string)fourth);
		}

		internal static void SetFileDialogInitialDirectory(object dialog, object directory)
		{
			((FileDialog)dialog).InitialDirectory = (string)directory;
		}

		/// <summary>
		/// With the .NET Framework default of shell execution, a document path opens in its
		/// associated program. The returned Process can be null when no new process is started.
		/// </summary>
		internal static object StartProcess(object fileName)
		{
			return Process.Start((string)fileName);
		}

		/// <summary>
		/// The index must lie from 0 to Count minus 1, or ArgumentOutOfRangeException is thrown.
		/// </summary>
		internal static object GetListViewItemAt(object items, int index)
		{
			return ((ListView.ListViewItemCollection)items)[index];
		}

		internal static object GetListViewItemSubItems(object item)
		{
			// Sub-item 0 holds the item's own text, so sub-items added later fill columns 1
			// onward.
			return ((ListViewItem)item).SubItems;
		}

		internal static object AddListViewSubItem(object subItems, object text)
		{
			return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
		}

		internal static bool StringNotEquals(object first, object second)
		{
			return (string)first != (string)second;
		}

		internal static object GetSelectedListViewItems(object listView)
		{
			return ((ListView)listView).SelectedItems;
		}

		/// <summary>
		/// The count is 0 when nothing is selected, and GetSelectedListViewItemAt with index 0
		/// would then throw.
		/// </summary>
		internal static int GetSelectedListViewItemCount(object selectedItems)
		{
			return ((ListView.SelectedListViewItemCollection)selectedItems).Count;
		}

		internal static object GetSelectedListViewItemAt(object selectedItems, int index)
		{
			return ((ListView.SelectedListViewItemCollection)selectedItems)[index];
		}

		/// <summary>
		/// The index is -1 once the item no longer belongs to a list view.
		/// </summary>
		internal static int GetListViewItemIndex(object item)
		{
			return ((ListViewItem)item).Index;
		}

		/// <summary>
		/// Later items shift down by one index. Removing items at indices 0 and 1 in a forward loop
		/// therefore removes the first and third original items.
		/// </summary>
		internal static void RemoveListViewItem(object item)
		{
			((ListViewItem)item).Remove();
		}

		internal static int GetListViewItemCount(object items)
		{
			return ((ListView.ListViewItemCollection)items).Count;
		}

		internal static int GetControlWidth(object control)
		{
			return ((Control)control).Width;
		}

		internal static int GetControlLeft(object control)
		{
			return ((Control)control).Left;
		}

		internal static void SetControlWidth(object control, int width)
		{
			((Control)control).Width = width;
		}

		/// <summary>
		/// Same result as GetControlHeight; GetControlWidthSecondary likewise matches
		/// GetControlWidth.
		/// </summary>
		internal static int GetControlHeightSecondary(object control)
		{
			return ((Control)control).Height;
		}

		internal static int GetControlWidthSecondary(object control)
		{
			return ((Control)control).Width;
		}

		internal static void SetControlLeft(object control, int left)
		{
			((Control)control).Left = left;
		}

		internal static void DisposeObject(object disposable)
		{
			((IDisposable)disposable).Dispose();
		}

		/// <summary>
		/// Calls the protected Dispose(bool), which is reachable because this code is inside the
		/// form class; true also releases managed components.
		/// </summary>
		internal static void DisposeForm(object form, bool disposing)
		{
			((FrmEmailMain)form).Dispose(disposing);
		}

		/// <summary>
		/// The token is passed straight to MetadataTokenResolver, and the returned handle can go to
		/// GetTypeFromHandle to obtain a Type.
		/// </summary>
		internal static RuntimeTypeHandle ResolveTypeHandle(int token)
		{
			return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
		}

		internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
		{
			return Type.GetTypeFromHandle(handle);
		}

		/// <summary>
		/// Layout stays suspended until a matching ResumeLayout on the same control, and nested
		/// suspends need as many resumes.
		/// </summary>
		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Initialization stays open until a matching EndInit on the same component.
		/// </summary>
		internal static void BeginInitialize(object component)
		{
			((ISupportInitialize)component).BeginInit();
		}

		internal static void SuspendControlLayoutAlt(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static void AddFileOkHandler(object dialog, object handler)
		{
			((FileDialog)dialog).FileOk += (CancelEventHandler)handler;
		}

		/// <summary>
		/// GetObject returns null when no resource has that name, so a later cast would give null,
		/// not an error.
		/// </summary>
		internal static object GetResourceObject(object resourceManager, object name)
		{
			return ((ResourceManager)resourceManager).GetObject((string)name);
		}

		/// <summary>
		/// Replaces the list's images with those stored in the streamer; keys are then attached by
		/// index through SetImageKeyName.
		/// </summary>
		internal static void SetImageListStream(object imageList, object stream)
		{
			((ImageList)imageList).ImageStream = (ImageListStreamer)stream;
		}

		internal static Color GetTransparentColor()
		{
			return Color.Transparent;
		}

		internal static void SetImageListTransparentColor(object imageList, Color color)
		{
			((ImageList)imageList).TransparentColor = color;
		}

		internal static object GetImageListImages(object imageList)
		{
			return ((ImageList)imageList).Images;
		}

		/// <summary>
		/// The index must refer to an image already in the collection.
		/// </summary>
		internal static void SetImageKeyName(object images, int index, object name)
		{
			((ImageList.ImageCollection)images).SetKeyName(index, (string)name);
		}

		internal static object GetToolStripItems(object toolStrip)
		{
			return ((ToolStrip)toolStrip).Items;
		}

		/// <summary>
		/// Items are appended in array order, which sets their order on the tool strip.
		/// </summary>
		internal static void AddToolStripItems(object items, object toolStripItems)
		{
			((ToolStripItemCollection)items).AddRange((ToolStripItem[])toolStripItems);
		}

		internal static void SetControlName(object control, object name)
		{
			((Control)control).Name = (string)name;
		}

		internal static void SetControlSize(object control, Size size)
		{
			((Control)control).Size = size;
		}

		internal static void SetToolStripItemName(object item, object name)
		{
			((ToolStripItem)item).Name = (string)name;
		}

		internal static void SetToolStripItemSize(object item, Size size)
		{
			((ToolStripItem)item).Size = size;
		}

		internal static void SetToolStripItemText(object item, object text)
		{
			((ToolStripItem)item).Text = (string)text;
		}

		internal static object GetDkResource()
		{
			return Properties.Resources.dk;
		}

		internal static void SetToolStripItemImage(object item, object image)
		{
			((ToolStripItem)item).Image = (Image)image;
		}

		internal static object GetKsdyResource()
		{
			return Properties.Resources.ksdy;
		}

		internal static object GetLcwResource()
		{
			return Properties.Resources.lcw;
		}

		/// <summary>
		/// Each call adds another subscription, so attaching the same handler twice runs it twice
		/// per click.
		/// </summary>
		internal static void AddToolStripItemClickHandler(object item, object handler)
		{
			((ToolStripItem)item).Click += (EventHandler)handler;
		}

		internal static object GetBcsyfjResource()
		{
			return Properties.Resources.bcsyfj;
		}

		internal static object GetScfjResource()
		{
			return Properties.Resources.scfj;
		}

		internal static object GetFzResource()
		{
			return Properties.Resources.fz;
		}

		internal static object GetQxResource()
		{
			return Properties.Resources.qx;
		}

		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((Control)control).AutoSize = autoSize;
		}

		internal static Color GetWhiteColor()
		{
			return Color.White;
		}

		internal static void SetControlLocation(object control, Point location)
		{
			((Control)control).Location = location;
		}

		/// <summary>
		/// Tab order follows ascending TabIndex among sibling controls.
		/// </summary>
		internal static void SetControlTabIndex(object control, int tabIndex)
		{
			((Control)control).TabIndex = tabIndex;
		}

		internal static void SetControlFont(object control, object font)
		{
			((Control)control).Font = (Font)font;
		}

		internal static Color GetDodgerBlueColor()
		{
			return Color.DodgerBlue;
		}

		internal static void SetLinkLabelLinkColor(object linkLabel, Color color)
		{
			((LinkLabel)linkLabel).LinkColor = color;
		}

		internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
		{
			((LinkLabel)linkLabel).TabStop = tabStop;
		}

		internal static void AddControlClickHandler(object control, object handler)
		{
			((Control)control).Click += (EventHandler)handler;
		}

		internal static void SetControlBackgroundImageLayout(object control, ImageLayout layout)
		{
			((Control)control).BackgroundImageLayout = layout;
		}

		internal static void SetPictureBoxSizeMode(object pictureBox, PictureBoxSizeMode sizeMode)
		{
			((PictureBox)pictureBox).SizeMode = sizeMode;
		}

		internal static void SetPictureBoxTabIndex(object pictureBox, int tabIndex)
		{
			((PictureBox)pictureBox).TabIndex = tabIndex;
		}

		internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
		{
			((PictureBox)pictureBox).TabStop = tabStop;
		}

		internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
		{
			((Label)label).TextAlign = alignment;
		}

		/// <summary>
		/// The handler receives a MouseEventArgs, whose button GetMouseButton reads.
		/// </summary>
		internal static void AddControlMouseClickHandler(object control, object handler)
		{
			((Control)control).MouseClick += (MouseEventHandler)handler;
		}

		internal static object GetListViewColumns(object listView)
		{
			return ((ListView)listView).Columns;
		}
	}
}
