/*
 * Wraps single Windows Forms operations in static helpers that take their targets as plain
 * objects. Each helper casts the target to the expected control, form, button, text box, tool
 * strip, XML or resource type, then reads or sets one member. Window setup can chain them in
 * designer order: suspend layout on a container, set properties, fonts, images and sizes, attach
 * click, mouse, key and form lifecycle handlers, add children to a Controls collection, then
 * resume layout. The helpers share no state. A cast throws InvalidCastException when an object of
 * another type is passed, and a null target fails at the member access.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Collections;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Data;
using DataTable = System.Data.DataTable;
using System.Management;
using GalneRa.Properties;
namespace GalneRa
{
    public partial class MainForm : Form
    {

        internal static Color GetDodgerBlueColor()
        {
            return Color.DodgerBlue;
        }

        internal static void SetFormWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        internal static DialogResult ShowMessageBox(object text)
        {
            // The text is cast to string, so any other boxed type throws. The one-argument
            // overload shows a box with only an OK button.
            return MessageBox.Show((string)text);
        }

        /// <summary>
        /// A TopMost form stays above all non-topmost windows even when it is not active.
        /// </summary>
        internal static void SetFormTopMost(object form, bool value)
        {
            ((Form)form).TopMost = value;
        }

        internal static int GetControlHeight2(object control)
        {
            return ((Control)control).Height;
        }

        internal static object GetXElementValue(object element)
        {
            // XElement.Value joins the text of all descendant text nodes. For example,
            // <a>1<b>2</b></a> yields "12", not just the direct text.
            return ((XElement)element).Value;
        }

        internal static bool MoveEnumeratorNext(object enumerator)
        {
            // Returns false once the enumerator has moved past its last item; on an empty sequence
            // the very first call returns false.
            return ((IEnumerator)enumerator).MoveNext();
        }

        internal static void DisposeObject(object disposable)
        {
            ((IDisposable)disposable).Dispose();
        }

        /// <summary>
        /// Sets the same WindowState property as SetFormWindowState, with identical effect.
        /// </summary>
        internal static void RestoreFormWindowState(object form, FormWindowState state)
        {
            ((Form)form).WindowState = state;
        }

        /// <summary>
        /// StartPosition is read only when the form is first shown, so it must be set before
        /// showing.
        /// </summary>
        internal static void SetFormStartPosition(object form, FormStartPosition position)
        {
            ((Form)form).StartPosition = position;
        }

        /// <summary>
        /// In a FormClosing handler, setting Cancel to true keeps the form open; false lets the
        /// close go on.
        /// </summary>
        internal static void SetCancelEventCancel(object args, bool value)
        {
            ((CancelEventArgs)args).Cancel = value;
        }

        /// <summary>
        /// Dispose(bool) is protected, so it is reachable here only through a MainForm reference,
        /// and any other form type fails the cast. Passing true also releases managed resources
        /// such as child controls and components.
        /// </summary>
        internal static void DisposeForm(object form, bool disposing)
        {
            ((MainForm)form).Dispose(disposing);
        }

        internal static RuntimeTypeHandle GetTypeHandleFromToken(int token)
        {
            // Resolves a metadata token to a type handle via MetadataTokenResolver.
            // GetTypeFromHandle then turns that handle into a Type.
            return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
        }

        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Same call as SuspendControlLayout. Layout stays suspended until an equal number of
        /// ResumeLayout calls bring the suspend count back to zero, so every suspend needs a
        /// matching ResumeControlLayout or ResumeControlLayoutDeferred.
        /// </summary>
        internal static void BeginControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        internal static void SetControlAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetControlBackgroundImageLayout(object control, ImageLayout layout)
        {
            ((Control)control).BackgroundImageLayout = layout;
        }

        internal static object GetHandCursor()
        {
            // Cursors.Hand is typed as object here; SetControlCursor casts it back to Cursor.
            return Cursors.Hand;
        }

        internal static void SetControlCursor(object control, object cursor)
        {
            ((Control)control).Cursor = (Cursor)cursor;
        }

        internal static object GetFlatAppearance(object button)
        {
            // FlatAppearance values such as border color and size only show when
            // SetButtonFlatStyle sets the button to FlatStyle.Flat.
            return ((ButtonBase)button).FlatAppearance;
        }

        internal static Color GetInfoBackColor()
        {
            return SystemColors.Info;
        }

        internal static void SetFlatAppearanceBorderColor(object appearance, Color color)
        {
            ((FlatButtonAppearance)appearance).BorderColor = color;
        }

        /// <summary>
        /// A border size of 0 hides the border of a flat button entirely.
        /// </summary>
        internal static void SetFlatAppearanceBorderSize(object appearance, int size)
        {
            ((FlatButtonAppearance)appearance).BorderSize = size;
        }

        internal static void SetButtonFlatStyle(object button, FlatStyle style)
        {
            ((ButtonBase)button).FlatStyle = style;
        }

        internal static void SetControlFont(object control, object font)
        {
            ((Control)control).Font = (Font)font;
        }

        internal static Color GetWhiteColor()
        {
            return Color.White;
        }

        internal static void SetControlForeColor(object control, Color color)
        {
            ((Control)control).ForeColor = color;
        }

        /// <summary>
        /// SetButtonImage casts its argument to Image, so this resource must be an image if it is
        /// passed there.
        /// </summary>
        internal static object GetMSXZTResource()
        {
            return Resources.MSXZT;
        }

        internal static void SetButtonImage(object button, object image)
        {
            ((ButtonBase)button).Image = (Image)image;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlTabIndex(object control, int index)
        {
            ((Control)control).TabIndex = index;
        }

        internal static void SetButtonTextImageRelation(object button, TextImageRelation relation)
        {
            ((ButtonBase)button).TextImageRelation = relation;
        }

        /// <summary>
        /// When true, the button paints its visual-style background and ignores its BackColor.
        /// </summary>
        internal static void SetButtonUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// The handler is cast to EventHandler, so a delegate with any other signature throws
        /// InvalidCastException.
        /// </summary>
        internal static void AddControlClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        /// <summary>
        /// MouseDown needs a MouseEventHandler, whose handler signature takes MouseEventArgs
        /// instead of plain EventArgs.
        /// </summary>
        internal static void AddControlMouseDownHandler(object control, object handler)
        {
            ((Control)control).MouseDown += (MouseEventHandler)handler;
        }

        internal static object GetIEResource()
        {
            return Resources.IE;
        }

        internal static void SetControlMargin(object control, Padding margin)
        {
            ((Control)control).Margin = margin;
        }

        internal static object GetMSPPTResource()
        {
            return Resources.MSPPT;
        }

        internal static object GetMSExcelResource()
        {
            return Resources.MSExcel;
        }

        internal static object GetMSWordResource()
        {
            return Resources.MSword;
        }

        internal static object GetMSBaseResource()
        {
            return Resources.MSBase;
        }

        internal static void SetControlRightToLeft(object control, RightToLeft value)
        {
            ((Control)control).RightToLeft = value;
        }

        internal static object GetANwjjResource()
        {
            return Resources.ANwjj;
        }

        /// <summary>
        /// Anchoring ties control edges to the parent's edges. With both Left and Right set, the
        /// control widens by as much as the parent grows.
        /// </summary>
        internal static void SetControlAnchor(object control, AnchorStyles anchor)
        {
            ((Control)control).Anchor = anchor;
        }

        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void AddCheckBoxCheckedChangedHandler(object checkBox, object handler)
        {
            ((CheckBox)checkBox).CheckedChanged += (EventHandler)handler;
        }

        internal static Color GetMenuTextColor()
        {
            return SystemColors.MenuText;
        }

        internal static void SetLabelTextAlign(object label, ContentAlignment alignment)
        {
            ((Label)label).TextAlign = alignment;
        }

        internal static void SetTextBoxBorderStyle(object textBox, BorderStyle style)
        {
            ((TextBoxBase)textBox).BorderStyle = style;
        }

        /// <summary>
        /// When true, the RichTextBox formats URLs in its text as links by itself.
        /// </summary>
        internal static void SetRichTextDetectUrls(object richTextBox, bool value)
        {
            ((RichTextBox)richTextBox).DetectUrls = value;
        }

        /// <summary>
        /// A read-only text box still allows selecting and copying text unless shortcuts are also
        /// turned off.
        /// </summary>
        internal static void SetTextBoxReadOnly(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ReadOnly = value;
        }

        /// <summary>
        /// False turns off the box's keyboard shortcuts such as copy and paste, and its default
        /// context menu.
        /// </summary>
        internal static void SetTextBoxShortcutsEnabled(object textBox, bool value)
        {
            ((TextBoxBase)textBox).ShortcutsEnabled = value;
        }

        internal static object GetToolStripItems(object toolStrip)
        {
            return ((ToolStrip)toolStrip).Items;
        }

        /// <summary>
        /// The range must be a ToolStripItem array; a list or an array of another element type
        /// fails the cast. The items are appended after existing ones in array order.
        /// </summary>
        internal static void AddToolStripItemsRange(object items, object range)
        {
            ((ToolStripItemCollection)items).AddRange((ToolStripItem[])range);
        }

        internal static object GetDropDownItems(object item)
        {
            // Only drop-down items such as menu items have DropDownItems, so a plain ToolStripItem
            // fails the cast. The collection returned can be passed to AddToolStripItemsRange to
            // fill a submenu.
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        internal static void SetToolStripItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetToolStripItemSize(object item, Size size)
        {
            ((ToolStripItem)item).Size = size;
        }

        internal static void AddToolStripItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static void SetLabelBorderStyle(object label, BorderStyle style)
        {
            ((Label)label).BorderStyle = style;
        }

        internal static void AddControlMouseEnterHandler(object control, object handler)
        {
            ((Control)control).MouseEnter += (EventHandler)handler;
        }

        internal static void AddControlMouseLeaveHandler(object control, object handler)
        {
            ((Control)control).MouseLeave += (EventHandler)handler;
        }

        internal static object GetXhjtResource()
        {
            return Resources.xhjt;
        }

        internal static object GetXqjtResource()
        {
            return Resources.xqjt;
        }

        internal static object GetANgjxResource()
        {
            return Resources.ANgjx;
        }

        internal static object GetANwenjianResource()
        {
            return Resources.ANwenjian;
        }

        internal static object GetZZYResource()
        {
            return Resources.ZZY;
        }

        internal static object GetZZMinResource()
        {
            return Resources.ZZMin;
        }

        internal static object GetZZMaxResource()
        {
            return Resources.ZZMax;
        }

        internal static object GetZZCloseResource()
        {
            return Resources.ZZClose;
        }

        /// <summary>
        /// AutoScaleDimensions holds the font size or DPI the layout was designed at. Child bounds
        /// are scaled by the ratio of current to designed values: designed at 96 DPI and run at 120
        /// DPI, a 400-pixel-wide control becomes 500.
        /// </summary>
        internal static void SetContainerAutoScaleDimensions(object container, SizeF dimensions)
        {
            ((ContainerControl)container).AutoScaleDimensions = dimensions;
        }

        /// <summary>
        /// The mode decides whether the dimensions are compared as font size or as DPI; None turns
        /// scaling off.
        /// </summary>
        internal static void SetContainerAutoScaleMode(object container, AutoScaleMode mode)
        {
            ((ContainerControl)container).AutoScaleMode = mode;
        }

        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        /// <summary>
        /// ClientSize excludes the title bar and borders, so the form's outer Size comes out larger
        /// by the frame.
        /// </summary>
        internal static void SetFormClientSize(object form, Size size)
        {
            ((Form)form).ClientSize = size;
        }

        internal static object GetControlControls(object control)
        {
            return ((Control)control).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it here; it is removed from its old
        /// parent's collection first.
        /// </summary>
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        /// <summary>
        /// DoubleBuffered is protected, so it is reachable only through a MainForm reference and
        /// other controls fail the cast. When true, painting goes to an off-screen buffer first,
        /// which cuts flicker.
        /// </summary>
        internal static void SetControlDoubleBuffered(object control, bool value)
        {
            ((MainForm)control).DoubleBuffered = value;
        }

        internal static object GetResourceObject(object resourceManager, object name)
        {
            // GetObject returns null when no resource has the given name, so that null would reach
            // SetFormIcon unchanged.
            return ((ResourceManager)resourceManager).GetObject((string)name);
        }

        internal static void SetFormIcon(object form, object icon)
        {
            ((Form)form).Icon = (Icon)icon;
        }

        /// <summary>
        /// With KeyPreview true, the form's KeyDown handlers receive key presses before the focused
        /// control does.
        /// </summary>
        internal static void SetFormKeyPreview(object form, bool value)
        {
            ((Form)form).KeyPreview = value;
        }

        /// <summary>
        /// Hides or shows the maximize button; the window state can still be changed in code
        /// through WindowState.
        /// </summary>
        internal static void SetFormMaximizeBox(object form, bool value)
        {
            ((Form)form).MaximizeBox = value;
        }

        /// <summary>
        /// Sets Name exactly as SetControlName does.
        /// </summary>
        internal static void ApplyControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        /// <summary>
        /// The handler receives FormClosingEventArgs, whose Cancel can be set through
        /// SetCancelEventCancel to stop the close.
        /// </summary>
        internal static void AddFormClosingHandler(object form, object handler)
        {
            ((Form)form).FormClosing += (FormClosingEventHandler)handler;
        }

        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        /// <summary>
        /// ResizeEnd fires once after the user finishes dragging to resize or move. SizeChanged, by
        /// contrast, fires on every size change, including those set in code.
        /// </summary>
        internal static void AddFormResizeEndHandler(object form, object handler)
        {
            ((Form)form).ResizeEnd += (EventHandler)handler;
        }

        internal static void AddControlSizeChangedHandler(object control, object handler)
        {
            ((Control)control).SizeChanged += (EventHandler)handler;
        }

        internal static void AddControlKeyDownHandler(object control, object handler)
        {
            ((Control)control).KeyDown += (KeyEventHandler)handler;
        }

        /// <summary>
        /// Forces a layout pass now. While layout is suspended, the pass is held until layout
        /// resumes.
        /// </summary>
        internal static void RecalculateControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Same call as ResumeControlLayout, with the same pairing rule for suspend calls.
        /// </summary>
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Same call as RecalculateControlLayout; it forces an immediate layout pass of the
        /// control.
        /// </summary>
        internal static void RecalculateControlBounds(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
