namespace GalneRa {
	partial class FrmPelteTiaIEMain {
        #pragma warning disable 1591
        internal static void InitializeRuntime()
        {
            Startup.Bootstrapper.Initialize();
        }
        internal static bool AlwaysTrue()
        {
            return (bool)true;
        }
        internal static bool AlwaysFalse()
        {
            return (bool)false;
        }
        internal static object GetItemText(object item)
        {
            return ((System.Windows.Forms.ToolStripItem)item).Text;
        }
        internal static object ToLowerText(object text)
        {
            return ((string)text).ToLower();
        }
        internal static int LastIndexOfText(object text, object value)
        {
            return ((string)text).LastIndexOf((string)value);
        }
        internal static int GetTextLength(object text)
        {
            return ((string)text).Length;
        }
        internal static object SubstringOf(object text, int startIndex, int length)
        {
            return ((string)text).Substring(startIndex, length);
        }
        internal static object GetStartupPath()
        {
            return System.Windows.Forms.Application.StartupPath;
        }
        internal static object ConcatThree(object first, object second, object third)
        {
            return string.Concat((string)first, (string)second, (string)third);
        }
        internal static void NavigateBrowser(object browser, object url)
        {
            ((System.Windows.Forms.WebBrowser)browser).Navigate((string)url);
        }
        internal static bool AreStringsEqual(object left, object right)
        {
            return (string)left == (string)right;
        }
        internal static object ConcatAll(object values)
        {
            return string.Concat((object[])values);
        }
        internal static object ConcatTwo(object first, object second)
        {
            return string.Concat((string)first, (string)second);
        }
        internal static System.Windows.Forms.Keys GetKeyCode(object args)
        {
            return ((System.Windows.Forms.KeyEventArgs)args).KeyCode;
        }
        internal static void SetItemText(object item, object text)
        {
            ((System.Windows.Forms.ToolStripItem)item).Text = (string)text;
        }
        internal static object GetBrowserUrl(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).Url;
        }
        internal static object ToStringValue(object value)
        {
            return System.Convert.ToString(value);
        }
        internal static int IndexOfText(object text, object value)
        {
            return ((string)text).IndexOf((string)value);
        }
        internal static object GetDocumentText(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).DocumentText;
        }
        internal static object GetDocumentTitle(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).DocumentTitle;
        }
        internal static object ToStringText(object value)
        {
            return System.Convert.ToString((string)value);
        }
        internal static object MatchPattern(object regex, object input)
        {
            return ((System.Text.RegularExpressions.Regex)regex).Match((string)input);
        }
        internal static int GetCaptureIndex(object capture)
        {
            return ((System.Text.RegularExpressions.Capture)capture).Index;
        }
        internal static bool IsGroupSuccess(object group)
        {
            return ((System.Text.RegularExpressions.Group)group).Success;
        }
        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((System.Windows.Forms.FileDialog)dialog).Filter = (string)filter;
        }
        internal static void SetDialogFilterIndex(object dialog, int index)
        {
            ((System.Windows.Forms.FileDialog)dialog).FilterIndex = (int)index;
        }
        internal static System.Windows.Forms.DialogResult ShowCommonDialog(object dialog)
        {
            return ((System.Windows.Forms.CommonDialog)dialog).ShowDialog();
        }
        internal static void SetDialogInitialDirectory(object dialog, object directory)
        {
            ((System.Windows.Forms.FileDialog)dialog).InitialDirectory = (string)directory;
        }
        internal static bool DirectoryExists(object path)
        {
            return System.IO.Directory.Exists((string)path);
        }
        internal static object CreateDirectoryAt(object path)
        {
            return System.IO.Directory.CreateDirectory((string)path);
        }
        internal static object GetDialogFileName(object dialog)
        {
            return ((System.Windows.Forms.FileDialog)dialog).FileName;
        }
        internal static bool FileExists(object path)
        {
            return System.IO.File.Exists((string)path);
        }
        internal static void DeleteFile(object path)
        {
            System.IO.File.Delete((string)path);
        }
        internal static object GetBrowserDocument(object browser)
        {
            return ((System.Windows.Forms.WebBrowser)browser).Document;
        }
        internal static object GetActiveElement(object document)
        {
            return ((System.Windows.Forms.HtmlDocument)document).ActiveElement;
        }
        internal static object GetElementInnerText(object element)
        {
            return ((System.Windows.Forms.HtmlElement)element).InnerText;
        }
        internal static void AppendText(object path, object contents)
        {
            System.IO.File.AppendAllText((string)path, (string)contents);
        }
        internal static void CopyFile(object source, object destination)
        {
            System.IO.File.Copy((string)source, (string)destination);
        }
        internal static uint ComputeHash(object text)
        {
            return StringHasher.ComputeStringHash((string)text);
        }
        internal static void SetItemEnabled(object item, bool enabled)
        {
            ((System.Windows.Forms.ToolStripItem)item).Enabled = (bool)enabled;
        }
        internal static void DisposeObject(object target)
        {
            ((System.IDisposable)target).Dispose();
        }
        internal static void DisposeForm(object form, bool disposing)
        {
            ((System.Windows.Forms.Form)form).Dispose((bool)disposing);
        }
        internal static System.RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            return MetadataAccess.MetadataResolver.GetRuntimeTypeHandle(token);
        }
        internal static System.Type GetTypeFromHandle(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }
        internal static void SuspendControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        internal static void BeginControlUpdate(object control)
        {
            ((System.Windows.Forms.Control)control).SuspendLayout();
        }
        internal static object GetToolStripItems(object toolStrip)
        {
            return ((System.Windows.Forms.ToolStrip)toolStrip).Items;
        }
        internal static void AddToolStripItems(object collection, object items)
        {
            ((System.Windows.Forms.ToolStripItemCollection)collection).AddRange((System.Windows.Forms.ToolStripItem[])items);
        }
        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = (System.Drawing.Point)location;
        }
        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }
        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = (System.Drawing.Size)size;
        }
        internal static void SetControlTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = (int)tabIndex;
        }
        internal static void SetControlText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }
        internal static object GetDropDownItems(object item)
        {
            return ((System.Windows.Forms.ToolStripDropDownItem)item).DropDownItems;
        }
        internal static void SetItemName(object item, object name)
        {
            ((System.Windows.Forms.ToolStripItem)item).Name = (string)name;
        }
        internal static void SetItemSize(object item, System.Drawing.Size size)
        {
            ((System.Windows.Forms.ToolStripItem)item).Size = (System.Drawing.Size)size;
        }
        internal static void AddItemClickHandler(object item, object handler)
        {
            ((System.Windows.Forms.ToolStripItem)item).Click += (System.EventHandler)handler;
        }
        internal static void SetShortcutKeys(object item, System.Windows.Forms.Keys keys)
        {
            ((System.Windows.Forms.ToolStripMenuItem)item).ShortcutKeys = (System.Windows.Forms.Keys)keys;
        }
        internal static void SetShortcutKeyDisplayString(object item, object text)
        {
            ((System.Windows.Forms.ToolStripMenuItem)item).ShortcutKeyDisplayString = (string)text;
        }
        internal static object GetResourceObject(object resources, object name)
        {
            return ((System.Resources.ResourceManager)resources).GetObject((string)name);
        }
        internal static void SetItemImage(object item, object image)
        {
            ((System.Windows.Forms.ToolStripItem)item).Image = (System.Drawing.Image)image;
        }
        internal static void SetItemDisplayStyle(object item, System.Windows.Forms.ToolStripItemDisplayStyle style)
        {
            ((System.Windows.Forms.ToolStripItem)item).DisplayStyle = (System.Windows.Forms.ToolStripItemDisplayStyle)style;
        }
        internal static System.Drawing.Color GetMagentaColor()
        {
            return System.Drawing.Color.Magenta;
        }
        internal static void SetItemTransparentColor(object item, System.Drawing.Color color)
        {
            ((System.Windows.Forms.ToolStripItem)item).ImageTransparentColor = (System.Drawing.Color)color;
        }
        internal static void SetComboBoxFlatStyle(object comboBox, System.Windows.Forms.FlatStyle style)
        {
            ((System.Windows.Forms.ToolStripComboBox)comboBox).FlatStyle = (System.Windows.Forms.FlatStyle)style;
        }
        internal static void AddControlHostKeyDownHandler(object host, object handler)
        {
            ((System.Windows.Forms.ToolStripControlHost)host).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
        }
        internal static void SetControlDock(object control, System.Windows.Forms.DockStyle dock)
        {
            ((System.Windows.Forms.Control)control).Dock = (System.Windows.Forms.DockStyle)dock;
        }
        internal static void SetControlMinimumSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).MinimumSize = (System.Drawing.Size)size;
        }
        internal static void AddBrowserDocumentCompletedHandler(object browser, object handler)
        {
            ((System.Windows.Forms.WebBrowser)browser).DocumentCompleted += (System.Windows.Forms.WebBrowserDocumentCompletedEventHandler)handler;
        }
        internal static void AddBrowserNavigatedHandler(object browser, object handler)
        {
            ((System.Windows.Forms.WebBrowser)browser).Navigated += (System.Windows.Forms.WebBrowserNavigatedEventHandler)handler;
        }
        internal static void SetControlImeMode(object control, System.Windows.Forms.ImeMode mode)
        {
            ((System.Windows.Forms.Control)control).ImeMode = (System.Windows.Forms.ImeMode)mode;
        }
        internal static void SetStatusLabelBorderSides(object label, System.Windows.Forms.ToolStripStatusLabelBorderSides sides)
        {
            ((System.Windows.Forms.ToolStripStatusLabel)label).BorderSides = (System.Windows.Forms.ToolStripStatusLabelBorderSides)sides;
        }
        internal static void SetLabelIsLink(object label, bool isLink)
        {
            ((System.Windows.Forms.ToolStripLabel)label).IsLink = (bool)isLink;
        }
        internal static void SetItemAutoSize(object item, bool autoSize)
        {
            ((System.Windows.Forms.ToolStripItem)item).AutoSize = (bool)autoSize;
        }
        internal static void AddFileOkHandler(object dialog, object handler)
        {
            ((System.Windows.Forms.FileDialog)dialog).FileOk += (System.ComponentModel.CancelEventHandler)handler;
        }
        internal static void SetItemDoubleClickEnabled(object item, bool enabled)
        {
            ((System.Windows.Forms.ToolStripItem)item).DoubleClickEnabled = (bool)enabled;
        }
        internal static void SetAutoScaleDimensions(object container, System.Drawing.SizeF dimensions)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleDimensions = (System.Drawing.SizeF)dimensions;
        }
        internal static void SetContainerAutoScaleMode(object container, System.Windows.Forms.AutoScaleMode mode)
        {
            ((System.Windows.Forms.ContainerControl)container).AutoScaleMode = (System.Windows.Forms.AutoScaleMode)mode;
        }
        internal static void SetFormAutoSizeMode(object form, System.Windows.Forms.AutoSizeMode mode)
        {
            ((System.Windows.Forms.Form)form).AutoSizeMode = (System.Windows.Forms.AutoSizeMode)mode;
        }
        internal static void SetControlBackgroundImageLayout(object control, System.Windows.Forms.ImageLayout layout)
        {
            ((System.Windows.Forms.Control)control).BackgroundImageLayout = (System.Windows.Forms.ImageLayout)layout;
        }
        internal static void SetFormClientSize(object form, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Form)form).ClientSize = (System.Drawing.Size)size;
        }
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }
        internal static void AddControl(object collection, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)control);
        }
        internal static void SetFormIcon(object form, object icon)
        {
            ((System.Windows.Forms.Form)form).Icon = (System.Drawing.Icon)icon;
        }
        internal static void SetFormMainMenuStrip(object form, object menuStrip)
        {
            ((System.Windows.Forms.Form)form).MainMenuStrip = (System.Windows.Forms.MenuStrip)menuStrip;
        }
        internal static void SetFormControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }
        internal static void SetFormStartPosition(object form, System.Windows.Forms.FormStartPosition position)
        {
            ((System.Windows.Forms.Form)form).StartPosition = (System.Windows.Forms.FormStartPosition)position;
        }
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((System.Windows.Forms.Form)form).Load += (System.EventHandler)handler;
        }
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout((bool)performLayout);
        }
        internal static void PerformControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout((bool)performLayout);
        }
        internal static void PerformControlLayoutPass(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
        #pragma warning restore 1591
    }
}
