/*
 * Collects thin static helpers for ScoreForm, each of which takes loosely typed object arguments,
 * casts them to the real framework type and makes a single framework call. The calls cover file
 * and path access, string work, rich text, tree and list views, OLE DB readers, embedded
 * resources, topic decompression, process launch and the property settings used to build the
 * form's controls. Every helper is marked NoInlining, so each stays a separate call, and a wrongly
 * typed argument fails at run time with an InvalidCastException from the cast. The database
 * helpers work as a sequence: execute for a reader, advance with ReadNextRecord before each
 * GetReaderValue, then CloseReader. The layout helpers follow the usual Windows Forms order: begin
 * init and suspend layout, set properties and handlers, then end init and resume layout.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object CombinePaths(object first, object second, object third, object fourth)
        {
            // If a later part is rooted, Path.Combine drops every part before it, so ("a", "b",
            // "C:\\x", "y") yields "C:\\x\\y". A null part throws ArgumentNullException.
            return System.IO.Path.Combine((string)first, (string)second, (string)third, (string)fourth);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileText(object path)
        {
            // Reads the whole file at once. The encoding is taken from a byte order mark when one
            // is present and is otherwise UTF-8.
            return System.IO.File.ReadAllText((string)path);
        }

        /// <summary>
        /// Assigning Rtf replaces the entire contents of the box. Markup that is not valid RTF
        /// makes the setter throw an ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetRichText(object box, object rtf)
        {
            ((RichTextBox)box).Rtf = (string)rtf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetRichText(object box)
        {
            // Returns the full RTF markup, including formatting codes, not just the visible text.
            // Edits made with ReplaceText on this value can therefore change formatting, and
            // SetRichText writes the result back.
            return ((RichTextBox)box).Rtf;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replaces every occurrence with an ordinal match, so "a-b-c" with "-" and "+" gives
            // "a+b+c". An empty oldValue throws ArgumentException, and a null newValue removes the
            // matches.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodes(object tree)
        {
            // Returns the tree's live root collection, so ClearTreeNodes and InsertTreeNode on it
            // change the displayed tree directly.
            return ((TreeView)tree).Nodes;
        }

        /// <summary>
        /// Removes every node, children included, from a collection obtained through GetTreeNodes
        /// or GetChildNodes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ClearTreeNodes(object nodes)
        {
            ((TreeNodeCollection)nodes).Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReadFileLines(object path)
        {
            // Each element is one line with its terminator stripped. An empty file gives an empty
            // array.
            return System.IO.File.ReadAllLines((string)path);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayLowerBound(object array, int dimension)
        {
            // Pairs with GetArrayUpperBound for inclusive loops. A zero-based array of length 3
            // gives bounds 0 and 2. A dimension beyond the array's rank throws
            // IndexOutOfRangeException.
            return ((Array)array).GetLowerBound(dimension);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewLine()
        {
            // On Windows this is "\r\n". Comparing or splitting against it misses bare "\n" line
            // breaks.
            return Environment.NewLine;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int FindTextIndex(object text, object value)
        {
            // IndexOf(string) is culture-sensitive and returns -1 when the value is absent and 0
            // for an empty value. For example, "abcabc" searched for "ca" gives 2.
            return ((string)text).IndexOf((string)value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertToText(object text)
        {
            // Convert.ToString on a string returns that same string, and null stays null.
            return Convert.ToString((string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object InsertTreeNode(object nodes, int index, object text)
        {
            // Inserts a new node at index and shifts later nodes down one place. An index at or
            // beyond Count appends (the callers insert line j at j+1 and a detail at 1 into an
            // empty list). The new TreeNode is returned so children can be added through GetChildNodes.
            return ((TreeNodeCollection)nodes).Insert(Math.Min(index, ((TreeNodeCollection)nodes).Count), (string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeNodeAt(object nodes, int index)
        {
            // The indexer throws ArgumentOutOfRangeException for an index outside 0 to Count - 1.
            return ((TreeNodeCollection)nodes)[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildNodes(object node)
        {
            // The node's own child collection. Passing it to InsertTreeNode builds the next level
            // of the tree.
            return ((TreeNode)node).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetArrayUpperBound(object array, int dimension)
        {
            // For an empty array the upper bound is -1, so a loop from the lower bound up to it
            // inclusively never runs.
            return ((Array)array).GetUpperBound(dimension);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinStrings(object parts)
        {
            // Null elements count as empty strings, so {"a", null, "b"} gives "ab". A null array
            // throws ArgumentNullException.
            return string.Concat((string[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendFileText(object path, object text)
        {
            // Creates the file when it does not exist and otherwise adds the text at its end,
            // without inserting any line break.
            System.IO.File.AppendAllText((string)path, (string)text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FocusControl(object control)
        {
            // Returns false when the control cannot take focus, for example while it is hidden or
            // disabled.
            return ((Control)control).Focus();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsControlKeyDown(object args)
        {
            return ((KeyEventArgs)args).Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Keys GetKeyCode(object args)
        {
            // KeyCode carries no modifier flags, so Ctrl+C reports Keys.C. Callers check
            // IsControlKeyDown separately to detect the shortcut.
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Setting Handled to true keeps the key from being passed on to the control's default
        /// handling, such as typing into a text box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetKeyHandled(object args, bool handled)
        {
            ((KeyEventArgs)args).Handled = handled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ToFloat(int value)
        {
            // A float holds integers exactly only up to 16,777,216. Larger values round, so
            // 16,777,217 becomes 16,777,216.
            return Convert.ToSingle(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ConvertFloatToDouble(float value)
        {
            // Widening keeps the float's rounding, so 0.1f becomes about 0.100000001490116 rather
            // than 0.1.
            return Convert.ToDouble(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Point GetControlLocation(object control)
        {
            // Point is a struct, so changing the returned value does not move the control. The new
            // position must be written back with SetControlLocation.
            return ((Control)control).Location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object control, int height)
        {
            ((Control)control).Height = height;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinObjects(object parts)
        {
            // Each element is turned into text with ToString, and nulls count as empty. For
            // example, {"Score: ", 85} gives "Score: 85".
            return string.Concat((object[])parts);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ExecuteOleReader(object command)
        {
            // The command's connection must already be open. The returned reader keeps that
            // connection busy until CloseReader is called.
            return ((System.Data.OleDb.OleDbCommand)command).ExecuteReader();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReaderValue(object reader, object column)
        {
            // Looks the column up by name, and an unknown name throws IndexOutOfRangeException. A
            // database null comes back as DBNull.Value, not as null.
            return ((System.Data.Common.DbDataReader)reader)[(string)column];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConvertObjectToText(object value)
        {
            // Both null and DBNull.Value become an empty string. This lets values from
            // GetReaderValue be shown without a null check.
            return Convert.ToString(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool ReadNextRecord(object reader)
        {
            // A new reader sits before the first row, so this must be called before the first
            // GetReaderValue. It returns false once no rows remain.
            return ((System.Data.Common.DbDataReader)reader).Read();
        }

        /// <summary>
        /// Closing the reader frees its connection for the next command. Values can no longer be
        /// read after this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseReader(object reader)
        {
            ((System.Data.Common.DbDataReader)reader).Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMax2Resource()
        {
            return GalneRa.Properties.Resources.Max2;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeComponent(object component)
        {
            ((System.ComponentModel.Component)component).Dispose();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ushort ToUnsignedShort(int value)
        {
            // Convert.ToUInt16 throws OverflowException outside 0 to 65535, for example for -1 or
            // 70000.
            return Convert.ToUInt16(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DecompressTopicData(object source, object target, uint OperID, bool QuestionFlag, object extra)
        {
            // Passes all five arguments through unchanged, so its behaviour and failures are
            // exactly those of GeneratorClass.DeCompressTopic.
            GeneratorClass.DeCompressTopic(source, target, OperID, QuestionFlag, extra);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object StartProcess(object fileName, object arguments)
        {
            // Launches the file with the given argument string and returns the Process, or null
            // when no new process was started. A file that cannot be found throws Win32Exception.
            return System.Diagnostics.Process.Start((string)fileName, (string)arguments);
        }

        /// <summary>
        /// Dispose(bool) is protected, and this helper can reach it only because it is declared
        /// inside ScoreForm. Passing true also releases the managed components the form owns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object form, bool disposing)
        {
            ((ScoreForm)form).Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            // Turns a metadata token into a runtime type handle through
            // MetadataResolution.MetadataTokenResolver. ConvertHandleToType then makes it a usable Type.
            return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type ConvertHandleToType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// Must be matched by EndComponentInit on the same component once its properties are set,
        /// so that the component applies them together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Suspensions nest, so each one needs a matching ResumeControlLayout before layout runs
        /// again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        /// <summary>
        /// With detection off, text that looks like a URL stays plain and is not turned into a
        /// clickable link.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDetectUrls(object box, bool detect)
        {
            ((RichTextBox)box).DetectUrls = detect;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// TextBoxBase covers both TextBox and RichTextBox, so one helper serves either kind of
        /// box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetReadOnly(object box, bool readOnly)
        {
            ((TextBoxBase)box).ReadOnly = readOnly;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object picture, int index)
        {
            ((PictureBox)picture).TabIndex = index;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object picture, bool tabStop)
        {
            ((PictureBox)picture).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetListColumns(object list)
        {
            return ((ListView)list).Columns;
        }

        /// <summary>
        /// Headers are appended in array order, and that order sets each column's index. The
        /// headers are visible only when the list is in Details view, set through SetListViewMode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaders(object columns, object headers)
        {
            ((ListView.ColumnHeaderCollection)columns).AddRange((ColumnHeader[])headers);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFullRowSelect(object list, bool value)
        {
            ((ListView)list).FullRowSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetGridLines(object list, bool value)
        {
            ((ListView)list).GridLines = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetHideSelection(object list, bool value)
        {
            ((ListView)list).HideSelection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetCompatibleStateImageBehavior(object list, bool value)
        {
            ((ListView)list).UseCompatibleStateImageBehavior = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewMode(object list, View view)
        {
            ((ListView)list).View = view;
        }

        /// <summary>
        /// The event also fires when items are deselected, so a handler may run while nothing is
        /// selected and should check the selection count first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSelectedIndexChangedHandler(object list, object handler)
        {
            ((ListView)list).SelectedIndexChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object header, object text)
        {
            ((ColumnHeader)header).Text = (string)text;
        }

        /// <summary>
        /// Width is in pixels. The special value -1 sizes the column to its longest item, and -2
        /// sizes it to fit its header.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderWidth(object header, int width)
        {
            ((ColumnHeader)header).Width = width;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetLinkLabelTabStop(object label, bool tabStop)
        {
            ((LinkLabel)label).TabStop = tabStop;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLinkClickedHandler(object label, object handler)
        {
            ((LinkLabel)label).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object button)
        {
            // The returned settings, such as SetBorderSize, take effect only while the button's
            // FlatStyle is Flat.
            return ((ButtonBase)button).FlatAppearance;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBorderSize(object appearance, int size)
        {
            ((FlatButtonAppearance)appearance).BorderSize = size;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetMSqsResource()
        {
            return GalneRa.Properties.Resources.MSqs;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// AutoScaleDimensions records the scale the layout was designed at. With
        /// AutoScaleMode.Dpi, a layout recorded at 96 by 96 and shown at 144 DPI scales every
        /// control by 1.5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer window ends up larger than
        /// this size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        /// <summary>
        /// With false, the title bar shows no control menu and no minimize, maximize or close
        /// buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBox(object form, bool value)
        {
            ((Form)form).ControlBox = value;
        }

        /// <summary>
        /// The cast is to ScoreForm because DoubleBuffered is protected on Control and can be set
        /// only from code inside this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object control, bool value)
        {
            ((ScoreForm)control).DoubleBuffered = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name)
        {
            // Looks the name up in the manager's resources and returns null when no resource has
            // that name.
            return ((System.Resources.ResourceManager)manager).GetObject((string)name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// A FormClosing handler can set Cancel on its arguments to keep the form open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        /// <summary>
        /// Load fires once, before the form is shown for the first time, so setup placed in its
        /// handler runs after the controls exist.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// With false, layouts that were pending stay deferred until PerformControlLayout runs one
        /// pass for the whole form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
