using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmEmailMain : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddColumnHeaders(object control, object value)
        {
            ((ListView.ColumnHeaderCollection)control).AddRange((ColumnHeader[])value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDefaultCursor()
        {
            return Cursors.Default;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object control, object value)
        {
            ((Control)control).Cursor = (Cursor)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewFullRowSelect(object control, bool value)
        {
            ((ListView)control).FullRowSelect = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewHideSelection(object control, bool value)
        {
            ((ListView)control).HideSelection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewCompatibleStateImageBehavior(object control, bool value)
        {
            ((ListView)control).UseCompatibleStateImageBehavior = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetListViewMode(object control, View value)
        {
            ((ListView)control).View = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddListViewSelectionChangedHandler(object control, object handler)
        {
            ((ListView)control).SelectedIndexChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderText(object column, object value)
        {
            ((ColumnHeader)column).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetColumnHeaderWidth(object column, int value)
        {
            ((ColumnHeader)column).Width = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object item)
        {
            return ((ToolStripDropDownItem)item).DropDownItems;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextAlign(object item, ContentAlignment value)
        {
            ((ToolStripItem)item).TextAlign = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object strip, Color value)
        {
            ((ToolStrip)strip).BackColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTextDirection(object strip, ToolStripTextDirection value)
        {
            ((ToolStrip)strip).TextDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemDisplayStyle(object item, ToolStripItemDisplayStyle value)
        {
            ((ToolStripItem)item).DisplayStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetCreateEmailResource()
        {
            return Properties.Resources.CreaEmail;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageAlign(object item, ContentAlignment value)
        {
            ((ToolStripItem)item).ImageAlign = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageScaling(object item, ToolStripItemImageScaling value)
        {
            ((ToolStripItem)item).ImageScaling = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor()
        {
            return Color.Magenta;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageTransparentColor(object item, Color value)
        {
            ((ToolStripItem)item).ImageTransparentColor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextDirection(object item, ToolStripTextDirection value)
        {
            ((ToolStripItem)item).TextDirection = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextImageRelation(object item, TextImageRelation value)
        {
            ((ToolStripItem)item).TextImageRelation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemToolTipText(object item, object value)
        {
            ((ToolStripItem)item).ToolTipText = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetReplyEmailResource()
        {
            return Properties.Resources.EmailDaFu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetEmailQbdfResource()
        {
            return Properties.Resources.EmailQBDF;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetForwardEmailResource()
        {
            return Properties.Resources.EmailZhuanFa;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object item, bool value)
        {
            ((ToolStripItem)item).AutoSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetPrintEmailResource()
        {
            return Properties.Resources.EmailPrint;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDeleteEmailResource()
        {
            return Properties.Resources.EmailDelect1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAccessibleRole(object item, AccessibleRole value)
        {
            ((ToolStripItem)item).AccessibleRole = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSendEmailResource()
        {
            return Properties.Resources.EmailSend;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemRightToLeftAutoMirrorImage(object item, bool value)
        {
            ((ToolStripItem)item).RightToLeftAutoMirrorImage = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBackgroundImageLayout(object item, ImageLayout value)
        {
            ((ToolStripItem)item).BackgroundImageLayout = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetAddressEmailResource()
        {
            return Properties.Resources.EmailAdess;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripButtonAutoToolTip(object button, bool value)
        {
            ((ToolStripButton)button).AutoToolTip = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFindEmailResource()
        {
            return Properties.Resources.EmailFind;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetInboxResource()
        {
            return Properties.Resources.收件箱1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetActiveBorderColor()
        {
            return SystemColors.ActiveBorder;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object collection, object control)
        {
            ((Control.ControlCollection)collection).Add((Control)control);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailAttachmentIcon()
        {
            return Properties.Resources.NewEmailAttachment图标;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewBorderStyle(object treeView, BorderStyle value)
        {
            ((TreeView)treeView).BorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewImageIndex(object treeView, int value)
        {
            ((TreeView)treeView).ImageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewImageList(object treeView, object value)
        {
            ((TreeView)treeView).ImageList = (ImageList)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlImeMode(object control, ImeMode value)
        {
            ((Control)control).ImeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeImageIndex(object node, int value)
        {
            ((TreeNode)node).ImageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeName(object node, object value)
        {
            ((TreeNode)node).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeSelectedImageIndex(object node, int value)
        {
            ((TreeNode)node).SelectedImageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeNodeText(object node, object value)
        {
            ((TreeNode)node).Text = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTreeViewNodes(object treeView)
        {
            return ((TreeView)treeView).Nodes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddTreeNodes(object collection, object nodes)
        {
            ((TreeNodeCollection)collection).AddRange((TreeNode[])nodes);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTreeViewSelectedImageIndex(object treeView, int value)
        {
            ((TreeView)treeView).SelectedImageIndex = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object container, AutoScaleMode value)
        {
            ((ContainerControl)container).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlDarkColor()
        {
            return SystemColors.ControlDark;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object form, Size value)
        {
            ((Form)form).ClientSize = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlCollection(object control)
        {
            return ((Control)control).Controls;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlDoubleBuffered(object control, bool value)
        {
            ((FrmEmailMain)control).DoubleBuffered = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object form, object value)
        {
            ((Form)form).Icon = (Icon)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName2(object control, object value)
        {
            ((Control)control).Name = (string)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object form, FormStartPosition value)
        {
            ((Form)form).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormActivatedHandler(object form, object handler)
        {
            ((Form)form).Activated += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormLoadHandler(object form, object handler)
        {
            ((Form)form).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlSizeChangedHandler(object control, object handler)
        {
            ((Control)control).SizeChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object component)
        {
            ((ISupportInitialize)component).EndInit();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutDeferred(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayoutDeferred(object control)
        {
            ((Control)control).PerformLayout();
        }
    }
}
