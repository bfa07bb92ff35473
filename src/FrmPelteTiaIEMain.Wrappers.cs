/*
 * Static pass-through helpers that take loosely typed object arguments, cast each to the expected
 * Windows Forms, IO, regex or string type, and forward to a single framework member. Calls compose
 * by passing one helper's result into another: a browser's Document goes to GetActiveElement and
 * then GetElementInnerText, and a Match from MatchPattern goes to GetGroupSuccess or
 * GetCaptureIndex. A wrong argument type fails at the cast with InvalidCastException rather than
 * at compile time. The layout helpers follow the designer order: suspend layout, set properties,
 * add children, then resume and perform layout.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Media;
using System.Resources;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text.RegularExpressions;

using Microsoft.Win32;

using ZXing;
using System.ComponentModel;


namespace GalneRa
{
    public partial class FrmPelteTiaIEMain : Form
    {
        #region Application members
        /// <summary>
        /// Every helper below uses explicit casts, so a null argument passes the cast and then
        /// fails with NullReferenceException on the member access, except where the member itself
        /// accepts null.
        /// </summary>
        internal static object GetToolItemText(object c){return ((ToolStripItem)c).Text;}
        /// <summary>
        /// ToLower uses the current culture, so results can differ between machines with different
        /// regional settings.
        /// </summary>
        internal static object ToLowerText(object c){return ((string)c).ToLower();}
        /// <summary>
        /// Returns -1 when the text is absent; for "C:\a\b.txt" and "\" it returns 4, which
        /// SubstringOf(c, 0, 4) turns into "C:\a".
        /// </summary>
        internal static int LastIndexOfText(object c,object e){return ((string)c).LastIndexOf((string)e);}
        internal static int GetStringLength(object c){return ((string)c).Length;}
        /// <summary>
        /// The second and third arguments are start and length, not start and end; a range past the
        /// string's end throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object SubstringOf(object c,int e,int i){return ((string)c).Substring(e,i);}
        internal static object GetStartupPath(){return Application.StartupPath;}
        /// <summary>
        /// string.Concat treats a null part as empty, so a null argument does not throw here.
        /// </summary>
        internal static object ConcatThreeStrings(object c,object e,object i){return string.Concat((string)c,(string)e,(string)i);}
        /// <summary>
        /// Navigate returns before the page loads; the result arrives later through the Navigated
        /// and DocumentCompleted handlers attached below.
        /// </summary>
        internal static void NavigateBrowser(object c,object e){((WebBrowser)c).Navigate((string)e);}
        internal static Keys GetPressedKey(object c){return ((KeyEventArgs)c).KeyCode;}
        internal static void SetToolItemText(object c,object e){((ToolStripItem)c).Text=(string)e;}
        /// <summary>
        /// Returns a Uri, not a string; ToStringValue turns it into text.
        /// </summary>
        internal static object GetBrowserUrl(object c){return((WebBrowser)c).Url;}
        internal static object ToStringValue(object c){return Convert.ToString(c);}
        /// <summary>
        /// The string == operator compares values ordinally and case-sensitively, and two nulls
        /// compare equal.
        /// </summary>
        internal static bool AreStringsEqual(object c,object e){return (string)c==(string)e;}
        /// <summary>
        /// In .NET Framework IndexOf(string) is culture-sensitive; like LastIndexOfText, it returns
        /// -1 when there is no match.
        /// </summary>
        internal static int IndexOfText(object c,object e){return ((string)c).IndexOf((string)e);}
        internal static object GetDocumentText(object c){return ((WebBrowser)c).DocumentText;}
        internal static object ConcatTwoStrings(object c,object e){return string.Concat((string)c,(string)e);}
        internal static object GetDocumentTitle(object c){return ((WebBrowser)c).DocumentTitle;}
        internal static object ToStringText(object c){return Convert.ToString((string)c);}
        /// <summary>
        /// The returned Match derives from Group and Capture, so it can go straight into
        /// GetGroupSuccess and GetCaptureIndex.
        /// </summary>
        internal static object MatchPattern(object c,object e){return ((Regex)c).Match((string)e);}
        internal static int GetCaptureIndex(object c){return ((Capture)c).Index;}
        internal static void SetDialogFilter(object c,object e){((FileDialog)c).Filter=(string)e;}
        /// <summary>
        /// FilterIndex is one-based: 1 selects the first description and pattern pair in the Filter
        /// string.
        /// </summary>
        internal static void SetDialogFilterIndex(object c,int e){((FileDialog)c).FilterIndex=e;}
        /// <summary>
        /// Blocks until the user closes the dialog; only DialogResult.OK means a file name was
        /// chosen.
        /// </summary>
        internal static DialogResult ShowCommonDialog(object c){return ((CommonDialog)c).ShowDialog();}
        internal static object ConcatFourStrings(object c,object e,object i,object m){return string.Concat((string)c,(string)e,(string)i,(string)m);}
        internal static void SetDialogInitialDirectory(object c,object e){((FileDialog)c).InitialDirectory=(string)e;}
        internal static bool DirectoryExists(object c){return Directory.Exists((string)c);}
        /// <summary>
        /// Creates any missing parent folders as well and does nothing if the folder already
        /// exists.
        /// </summary>
        internal static object CreateDirectoryAt(object c){return Directory.CreateDirectory((string)c);}
        internal static object GetDialogFileName(object c){return ((FileDialog)c).FileName;}
        internal static bool FileExists(object c){return File.Exists((string)c);}
        internal static void DeleteFile(object c){File.Delete((string)c);}
        internal static object GetBrowserDocument(object c){return ((WebBrowser)c).Document;}
        internal static object GetActiveElement(object c){return ((HtmlDocument)c).ActiveElement;}
        internal static object GetElementInnerText(object c){return ((HtmlElement)c).InnerText;}
        /// <summary>
        /// Creates the file if it does not exist, otherwise adds to its end.
        /// </summary>
        internal static void AppendTextToFile(object c,object e){File.AppendAllText((string)c,(string)e);}
        /// <summary>
        /// This overload does not overwrite: if the destination exists it throws IOException, which
        /// FileExists and DeleteFile can be used to avoid.
        /// </summary>
        internal static void CopyFile(object c,object e){File.Copy((string)c,(string)e);}
        internal static bool GetGroupSuccess(object c){return ((Group)c).Success;}
        internal static void SetToolItemEnabled(object c,bool e){((ToolStripItem)c).Enabled=e;}
        internal static void DisposeObject(object c){((IDisposable)c).Dispose();}
        internal static void DisposeForm(object c,bool e){((FrmPelteTiaIEMain)c).Dispose(e);}
        /// <summary>
        /// Must be balanced by a later ResumeControlLayout or ResumeLayoutOfControl call on the
        /// same control, or that control keeps deferring its layout.
        /// </summary>
        internal static void SuspendLayoutForControl(object c){((Control)c).SuspendLayout();}
        internal static void SuspendLayoutOfControl(object c){((Control)c).SuspendLayout();}
        internal static object GetToolStripItems(object c){return ((ToolStrip)c).Items;}
        /// <summary>
        /// The argument must be a real ToolStripItem[] array; a list or other sequence fails the
        /// cast.
        /// </summary>
        internal static void AddToolStripItems(object c,object e){((ToolStripItemCollection)c).AddRange((ToolStripItem[])e);}
        internal static void SetControlLocation(object c,Point e){((Control)c).Location=e;}
        internal static void SetControlName(object c,object e){((Control)c).Name=(string)e;}
        internal static void SetControlSize(object c,Size e){((Control)c).Size=e;}
        internal static void SetControlTabIndex(object c,int e){((Control)c).TabIndex=e;}
        internal static void SetControlText(object c,object e){((Control)c).Text=(string)e;}
        internal static object GetDropDownItems(object c){return ((ToolStripDropDownItem)c).DropDownItems;}
        internal static void SetToolItemName(object c,object e){((ToolStripItem)c).Name=(string)e;}
        internal static void SetToolItemSize(object c,Size e){((ToolStripItem)c).Size=e;}
        /// <summary>
        /// Uses +=, so attaching the same handler twice makes it run twice per click; the other
        /// Add…Handler helpers behave the same way.
        /// </summary>
        internal static void AddToolItemClickHandler(object c,object e){((ToolStripItem)c).Click+=(EventHandler)e;}
        internal static void SetMenuShortcutKeys(object c,Keys e){((ToolStripMenuItem)c).ShortcutKeys=e;}
        /// <summary>
        /// Only changes the text shown next to the item; the keys that trigger it still come from
        /// SetMenuShortcutKeys.
        /// </summary>
        internal static void SetMenuShortcutDisplayText(object c,object e){((ToolStripMenuItem)c).ShortcutKeyDisplayString=(string)e;}
        /// <summary>
        /// ResourceManager.GetObject returns null when the name is not found, and SetToolItemImage
        /// then sets no image.
        /// </summary>
        internal static object GetResourceObject(object c,object e){return ((ResourceManager)c).GetObject((string)e);}
        internal static void SetToolItemImage(object c,object e){((ToolStripItem)c).Image=(Image)e;}
        internal static void SetToolItemDisplayStyle(object c,ToolStripItemDisplayStyle e){((ToolStripItem)c).DisplayStyle=e;}
        internal static Color GetMagentaColor(){return Color.Magenta;}
        /// <summary>
        /// Pixels of this color in the item image are drawn transparent, which is why
        /// GetMagentaColor exists to supply it.
        /// </summary>
        internal static void SetToolItemTransparentColor(object c,Color e){((ToolStripItem)c).ImageTransparentColor=e;}
        internal static void SetComboBoxFlatStyle(object c,FlatStyle e){((ToolStripComboBox)c).FlatStyle=e;}
        internal static void AddControlHostKeyDownHandler(object c,object e){((ToolStripControlHost)c).KeyDown+=(KeyEventHandler)e;}
        internal static void SetControlDock(object c,DockStyle e){((Control)c).Dock=e;}
        internal static void SetControlMinimumSize(object c,Size e){((Control)c).MinimumSize=e;}
        internal static void AddBrowserDocumentCompletedHandler(object c,object e){((WebBrowser)c).DocumentCompleted+=(WebBrowserDocumentCompletedEventHandler)e;}
        internal static void AddBrowserNavigatedHandler(object c,object e){((WebBrowser)c).Navigated+=(WebBrowserNavigatedEventHandler)e;}
        internal static void SetControlImeMode(object c,ImeMode e){((Control)c).ImeMode=e;}
        internal static void SetStatusLabelBorderSides(object c,ToolStripStatusLabelBorderSides e){((ToolStripStatusLabel)c).BorderSides=e;}
        internal static void SetLabelIsLink(object c,bool e){((ToolStripLabel)c).IsLink=e;}
        internal static void SetToolItemAutoSize(object c,bool e){((ToolStripItem)c).AutoSize=e;}
        internal static void AddFileDialogOkHandler(object c,object e){((FileDialog)c).FileOk+=(CancelEventHandler)e;}
        internal static void SetToolItemDoubleClickEnabled(object c,bool e){((ToolStripItem)c).DoubleClickEnabled=e;}
        /// <summary>
        /// Forms scale their controls from the ratio between these dimensions and the current font
        /// or DPI, so this value must match the one the layout was designed at.
        /// </summary>
        internal static void SetAutoScaleDimensions(object c,SizeF e){((ContainerControl)c).AutoScaleDimensions=e;}
        internal static void SetAutoScaleMode(object c,AutoScaleMode e){((ContainerControl)c).AutoScaleMode=e;}
        internal static void SetFormAutoSizeMode(object c,AutoSizeMode e){((Form)c).AutoSizeMode=e;}
        internal static void SetControlBackgroundImageLayout(object c,ImageLayout e){((Control)c).BackgroundImageLayout=e;}
        internal static void SetFormClientSize(object c,Size e){((Form)c).ClientSize=e;}
        internal static object GetControlCollection(object c){return ((Control)c).Controls;}
        internal static void AddControlToCollection(object c,object e){((Control.ControlCollection)c).Add((Control)e);}
        internal static void SetFormIcon(object c,object e){((Form)c).Icon=(Icon)e;}
        internal static void SetFormMainMenuStrip(object c,object e){((Form)c).MainMenuStrip=(MenuStrip)e;}
        internal static void SetFormName(object c,object e){((Control)c).Name=(string)e;}
        internal static void SetFormStartPosition(object c,FormStartPosition e){((Form)c).StartPosition=e;}
        internal static void AddFormLoadHandler(object c,object e){((Form)c).Load+=(EventHandler)e;}
        /// <summary>
        /// Passing false resumes without an immediate layout; PerformControlLayout then applies the
        /// pending layout once, after all children are added.
        /// </summary>
        internal static void ResumeControlLayout(object c,bool e){((Control)c).ResumeLayout(e);}
        internal static void PerformControlLayout(object c){((Control)c).PerformLayout();}
        internal static void ResumeLayoutOfControl(object c,bool e){((Control)c).ResumeLayout(e);}
        internal static void PerformLayoutOfControl(object c){((Control)c).PerformLayout();}
        #endregion
    }
}
