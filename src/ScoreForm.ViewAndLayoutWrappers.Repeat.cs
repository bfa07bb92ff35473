/*
 * Collects small static helpers on the form's partial class that load text and RTF from files,
 * fill tree and list views with rows from an OleDb data reader, unpack question content, start
 * external programs and set up the window's controls. Each helper takes its operands as object,
 * casts them to the expected Windows Forms, file, database or string type, and forwards to a
 * single framework member. The casts are checked only at run time, so a value of the wrong type
 * throws InvalidCastException. The helpers keep no state; any required order comes from the calls
 * they wrap, such as reading a data reader before closing it or pairing BeginInit with EndInit and
 * SuspendLayout with ResumeLayout.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Management;
using System.Data.Common;
using System.Data.OleDb;
using System.Diagnostics;
using System.Resources;
using System.ComponentModel;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;




namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        internal static object ReadFileText(object path)
        {
            // ReadAllText picks the encoding from a byte order mark and otherwise reads UTF-8. It
            // throws if the file is missing, and a null path throws ArgumentNullException after
            // the cast.
            return File.ReadAllText((string)path);
        }

        /// <summary>
        /// The RichTextBox parses the assigned string as RTF and throws ArgumentException when the
        /// text is not valid RTF, so plain file text has to go through the Text property instead.
        /// </summary>
        internal static void SetRichText(object richTextBox, object rtf)
        {
            ((RichTextBox)richTextBox).Rtf = (string)rtf;
        }

        internal static object GetRichText(object richTextBox)
        {
            return ((RichTextBox)richTextBox).Rtf;
        }

        internal static object ReplaceText(object text, object oldValue, object newValue)
        {
            // Replace swaps every occurrence, so "a-b-c" with "-" and "+" gives "a+b+c". An empty
            // oldValue throws ArgumentException, and a null newValue removes the matches.
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }

        internal static object GetTreeViewNodes(object treeView)
        {
            // The collection is live, so nodes inserted through it appear in the tree immediately.
            return ((TreeView)treeView).Nodes;
        }

        /// <summary>
        /// Clear also drops every child node, because children belong to the nodes being removed.
        /// </summary>
        internal static void ClearTreeNodes(object nodes)
        {
            ((TreeNodeCollection)nodes).Clear();
        }

        internal static object ReadFileLines(object path)
        {
            // ReadAllLines splits on CR, LF or CRLF, and a trailing newline adds no empty last
            // entry.
            return File.ReadAllLines((string)path);
        }

        internal static int GetArrayLowerBound(object array, int dimension)
        {
            // This pairs with GetArrayUpperBound. For a string array the lower bound is 0 and the
            // upper bound is Length - 1, so an empty file gives 0 and -1 and a loop from lower to
            // upper runs zero times.
            return ((Array)array).GetLowerBound(dimension);
        }

        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static object GetNewLine()
        {
            return Environment.NewLine;
        }

        internal static int IndexOfText(object text, object value)
        {
            // Returns -1 when value is absent and 0 when value is empty. In .NET Framework this
            // overload compares with the current culture.
            return ((string)text).IndexOf((string)value);
        }

        internal static object ConvertStringToText(object value)
        {
            // Converting a string to a string returns the same reference, so null stays null here
            // rather than becoming empty.
            return Convert.ToString((string)value);
        }

        internal static object InsertTreeNode(object nodes, int index, object text)
        {
            // Index must lie in 0..Count, otherwise ArgumentOutOfRangeException is thrown. The new
            // node is returned so that children can be added through GetChildNodes.
            return ((TreeNodeCollection)nodes).Insert(index, (string)text);
        }

        internal static object GetTreeNodeAt(object nodes, int index)
        {
            return ((TreeNodeCollection)nodes)[index];
        }

        internal static object GetChildNodes(object node)
        {
            return ((TreeNode)node).Nodes;
        }

        internal static int GetArrayUpperBound(object array, int dimension)
        {
            return ((Array)array).GetUpperBound(dimension);
        }

        internal static object ConcatStrings(object values)
        {
            // Null elements count as empty strings, but a null array throws ArgumentNullException.
            return string.Concat((string[])values);
        }

        internal static void AppendFileText(object path, object contents)
        {
            // AppendAllText creates the file when it is absent and otherwise adds to its end
            // without rewriting it.
            File.AppendAllText((string)path, (string)contents);
        }

        internal static bool FocusControl(object control)
        {
            // Focus returns false when the control cannot take focus, for example while it is
            // hidden or disabled.
            return ((Control)control).Focus();
        }

        internal static bool IsControlKeyDown(object args)
        {
            return ((KeyEventArgs)args).Control;
        }

        internal static Keys GetKeyCode(object args)
        {
            return ((KeyEventArgs)args).KeyCode;
        }

        /// <summary>
        /// Setting Handled to true tells the framework that the handler has dealt with the key.
        /// </summary>
        internal static void SetKeyHandled(object args, bool handled)
        {
            ((KeyEventArgs)args).Handled = handled;
        }

        internal static float ToFloat(int value)
        {
            return Convert.ToSingle(value);
        }

        internal static double ToDoubleFromFloat(float value)
        {
            return Convert.ToDouble(value);
        }

        internal static object ConcatObjects(object values)
        {
            // Each element's ToString is concatenated, and null elements add nothing.
            return string.Concat((object[])values);
        }

        internal static object ExecuteOleDbReader(object command)
        {
            // The command's connection must already be open. The returned reader holds the
            // connection until CloseReader is called.
            return ((OleDbCommand)command).ExecuteReader();
        }

        internal static object GetReaderValue(object reader, object columnName)
        {
            // A missing column name throws IndexOutOfRangeException. A database null comes back as
            // DBNull.Value, not as null.
            return ((DbDataReader)reader)[(string)columnName];
        }

        internal static object ConvertObjectToText(object value)
        {
            // Both null and DBNull.Value convert to an empty string, so empty database fields show
            // as blank text.
            return Convert.ToString(value);
        }

        internal static bool ReadNextRecord(object reader)
        {
            // Read must succeed once before the first value is read. It returns false after the
            // last row, and also at once for an empty result.
            return ((DbDataReader)reader).Read();
        }

        internal static void CloseReader(object reader)
        {
            ((DbDataReader)reader).Close();
        }

        internal static object GetMax2Resource()
        {
            return GalneRa.Properties.Resources.Max2;
        }

        internal static void DisposeComponent2(object component)
        {
            ((Component)component).Dispose();
        }

        internal static int GetControlHeight(object control)
        {
            return ((Control)control).Height;
        }

        internal static double ToDoubleFromInt(int value)
        {
            return Convert.ToDouble(value);
        }

        internal static int GetControlWidth2(object control)
        {
            return ((Control)control).Width;
        }

        internal static object GetListColumns(object listView)
        {
            return ((ListView)listView).Columns;
        }

        internal static object GetColumnHeaderAt(object columns, int index)
        {
            // An index outside 0..Count-1 throws ArgumentOutOfRangeException.
            return ((ListView.ColumnHeaderCollection)columns)[index];
        }

        internal static void SetColumnWidth(object column, int width)
        {
            ((ColumnHeader)column).Width = width;
        }

        internal static object ConcatFourStrings(object first, object second, object third, object fourth)
        {
            // Null parts are treated as empty strings.
            return string.Concat((string)first, (string)second, (string)third, (string)fourth);
        }

        internal static ushort ToUShort(int value)
        {
            // Values outside 0..65535, such as -1 or 70000, throw OverflowException instead of
            // wrapping.
            return Convert.ToUInt16(value);
        }

        internal static void DecompressTopic(object source, object target, uint OperID, bool QuestionFlag, object extra)
        {
            // The arguments pass through without casts, so checking their types is left to
            // GeneratorClass.
            GeneratorClass.DeCompressTopic(source, target, OperID, QuestionFlag, extra);
        }

        internal static object StartProcess(object fileName, object arguments)
        {
            // Process.Start throws Win32Exception when the file cannot be found. It can return
            // null when no new process is started.
            return Process.Start((string)fileName, (string)arguments);
        }

        internal static void DisposeForm(object form, bool disposing)
        {
            ((ScoreForm)form).Dispose(disposing);
        }

        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            // Turns a runtime handle into its Type object.
            return Type.GetTypeFromHandle(handle);
        }

        internal static void BeginInitialize(object component)
        {
            ((ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetBackColor(object control, Color color)
        {
            ((Control)control).BackColor = color;
        }

        internal static void SetDetectUrls(object richTextBox, bool detect)
        {
            ((RichTextBox)richTextBox).DetectUrls = detect;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetReadOnly(object textBox, bool readOnly)
        {
            ((TextBoxBase)textBox).ReadOnly = readOnly;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void AddKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        internal static void SetAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static Color GetTransparentColor()
        {
            // Assigning Transparent as a back color throws ArgumentException unless the control
            // supports transparent backgrounds.
            return Color.Transparent;
        }

        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static void SetPictureBoxTabIndex(object pictureBox, int index)
        {
            ((PictureBox)pictureBox).TabIndex = index;
        }

        internal static void SetPictureBoxTabStop(object pictureBox, bool tabStop)
        {
            ((PictureBox)pictureBox).TabStop = tabStop;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void AddMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        internal static void AddMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        internal static void AddColumnHeaders(object columns, object headers)
        {
            ((ListView.ColumnHeaderCollection)columns).AddRange((ColumnHeader[])headers);
        }

        internal static void SetFullRowSelect(object listView, bool fullRowSelect)
        {
            ((ListView)listView).FullRowSelect = fullRowSelect;
        }

        internal static void SetGridLines(object listView, bool gridLines)
        {
            ((ListView)listView).GridLines = gridLines;
        }

        internal static void SetHideSelection(object listView, bool hideSelection)
        {
            ((ListView)listView).HideSelection = hideSelection;
        }

        internal static void SetUseCompatibleStateImageBehavior(object listView, bool value)
        {
            ((ListView)listView).UseCompatibleStateImageBehavior = value;
        }

        internal static void SetListView(object listView, View view)
        {
            ((ListView)listView).View = view;
        }

        internal static void AddSelectedIndexChangedHandler(object listView, object handler)
        {
            ((ListView)listView).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetColumnHeaderText(object column, object text)
        {
            ((ColumnHeader)column).Text = (string)text;
        }

        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetLinkLabelTabStop(object linkLabel, bool tabStop)
        {
            ((LinkLabel)linkLabel).TabStop = tabStop;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        internal static object GetFlatAppearance(object button)
        {
            // These settings take effect only while FlatStyle is Flat.
            return ((ButtonBase)button).FlatAppearance;
        }

        internal static void SetFlatBorderSize(object appearance, int size)
        {
            ((FlatButtonAppearance)appearance).BorderSize = size;
        }

        internal static void SetFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static object GetMSqsResource()
        {
            return GalneRa.Properties.Resources.MSqs;
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetImageAlign(object button, ContentAlignment alignment)
        {
            ((ButtonBase)button).ImageAlign = alignment;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static void SetTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        internal static void SetAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static void SetClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static void SetControlBox(object form, bool controlBox)
        {
            ((Form)form).ControlBox = controlBox;
        }

        internal static void SetFormBorderStyle(object form, FormBorderStyle style)
        {
            ((Form)form).FormBorderStyle = style;
        }

        internal static object GetResourceObject(object resources, object name)
        {
            // GetObject returns null for an unknown name, and that null passes through
            // SetFormIcon's cast.
            return ((ResourceManager)resources).GetObject((string)name);
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        internal static void SetMaximizeBox(object form, bool maximizeBox)
        {
            ((Form)form).MaximizeBox = maximizeBox;
        }

        internal static void SetMinimizeBox(object form, bool minimizeBox)
        {
            ((Form)form).MinimizeBox = minimizeBox;
        }

        internal static void SetFormName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        internal static void AddSizeChangedHandler(object control, object handler)
        {
            ((Control)control).SizeChanged += (EventHandler)handler;
        }

        internal static void EndInitialize(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
