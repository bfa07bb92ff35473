/*
 * Gives the window's setup code one static entry point for each control setting, child or column
 * addition, event subscription, resource lookup and layout step. Each helper takes its target as
 * object and casts it to the Windows Forms type it expects. A target of the wrong type throws
 * InvalidCastException, and a null target throws NullReferenceException when the member is used.
 * The collection getters return object so their result can go straight to the matching add helper.
 * The init and layout helpers close the setup sequence.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Net.NetworkInformation;
using System.Resources;
using System.Security.Principal;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        /// <summary>
        /// Uses +=, so attaching the same handler twice makes it run twice per click; every Attach
        /// helper below behaves the same way.
        /// </summary>
        internal static void AttachClick(object target, object value)
        {
            ((Control)target).Click += (EventHandler)value;
        }

        internal static void AttachMouseEnter(object target, object value)
        {
            ((Control)target).MouseEnter += (EventHandler)value;
        }

        internal static void AttachMouseLeave(object target, object value)
        {
            ((Control)target).MouseLeave += (EventHandler)value;
        }

        internal static void SetTabIndex(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }

        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }

        internal static void SetMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }

        /// <summary>
        /// Returns the control's own collection, not a copy, so AddControl on the result changes
        /// its children at once; GetChildControls below returns the same collection.
        /// </summary>
        internal static object GetControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Adding a control that already has a parent moves it out of that parent into this
        /// collection.
        /// </summary>
        internal static void AddControl(object target, object value)
        {
            ((Control.ControlCollection)target).Add((Control)value);
        }

        internal static void SetBorderStyle(object target, BorderStyle value)
        {
            ((ListView)target).BorderStyle = value;
        }

        internal static object GetColumns(object target)
        {
            return ((ListView)target).Columns;
        }

        /// <summary>
        /// Columns appear in array order after any columns already present; a null array throws
        /// ArgumentNullException.
        /// </summary>
        internal static void AddColumnHeaders(object target, object value)
        {
            ((ListView.ColumnHeaderCollection)target).AddRange((ColumnHeader[])value);
        }

        internal static void SetFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }

        /// <summary>
        /// Follows the user's system color scheme, unlike the fixed Color.Black returned by
        /// GetBlackColor.
        /// </summary>
        internal static Color GetWindowTextColor()
        {
            return SystemColors.WindowText;
        }

        internal static void SetFullRowSelect(object target, bool value)
        {
            ((ListView)target).FullRowSelect = value;
        }

        internal static void SetHeaderStyle(object target, ColumnHeaderStyle value)
        {
            ((ListView)target).HeaderStyle = value;
        }

        /// <summary>
        /// Passing false keeps selected rows highlighted while the list does not have focus.
        /// </summary>
        internal static void SetHideSelection(object target, bool value)
        {
            ((ListView)target).HideSelection = value;
        }

        internal static void SetRightToLeft(object target, RightToLeft value)
        {
            ((Control)target).RightToLeft = value;
        }

        internal static void SetUseCompatibleStateImageBehavior(object target, bool value)
        {
            ((ListView)target).UseCompatibleStateImageBehavior = value;
        }

        internal static void SetView(object target, View value)
        {
            ((ListView)target).View = value;
        }

        internal static void AttachDoubleClick(object target, object value)
        {
            ((Control)target).DoubleClick += (EventHandler)value;
        }

        internal static void SetColumnText(object target, object value)
        {
            ((ColumnHeader)target).Text = (string)value;
        }

        /// <summary>
        /// A width of -1 sizes the column to its longest item, and -2 sizes it to its header text.
        /// </summary>
        internal static void SetColumnWidth(object target, int value)
        {
            ((ColumnHeader)target).Width = value;
        }

        internal static void SetColumnTextAlign(object target, HorizontalAlignment value)
        {
            ((ColumnHeader)target).TextAlign = value;
        }

        internal static void SetImageLocation(object target, object value)
        {
            ((PictureBox)target).ImageLocation = (string)value;
        }

        internal static void SetLabelTextAlign(object target, ContentAlignment value)
        {
            ((Label)target).TextAlign = value;
        }

        internal static void SetAlignment(object target, ListViewAlignment value)
        {
            ((ListView)target).Alignment = value;
        }

        internal static void SetAutoSize(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }

        /// <summary>
        /// Pass the result to SetBorderSize; these settings only show when the button's FlatStyle
        /// is Flat, and a negative border size throws ArgumentOutOfRangeException.
        /// </summary>
        internal static object GetFlatAppearance(object target)
        {
            return ((ButtonBase)target).FlatAppearance;
        }

        internal static void SetBorderSize(object target, int value)
        {
            ((FlatButtonAppearance)target).BorderSize = value;
        }

        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        internal static Color GetBlackColor()
        {
            return Color.Black;
        }

        internal static void SetTextImageRelation(object target, TextImageRelation value)
        {
            ((ButtonBase)target).TextImageRelation = value;
        }

        internal static void SetTag(object target, object value)
        {
            ((Control)target).Tag = value;
        }

        internal static void SetMinimumSize(object target, Size value)
        {
            ((Control)target).MinimumSize = value;
        }

        internal static void SetScrollBarsEnabled(object target, bool value)
        {
            ((WebBrowser)target).ScrollBarsEnabled = value;
        }

        /// <summary>
        /// Records the font or DPI size the layout was designed at; with the mode set by
        /// SetAutoScaleMode, the form scales its controls by the ratio of the current size to this
        /// one.
        /// </summary>
        internal static void SetAutoScaleDimensions(object target, SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }

        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        internal static Color GetHoneydewColor()
        {
            return Color.Honeydew;
        }

        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        /// <summary>
        /// False removes the caption's minimize, maximize and close buttons and the system menu.
        /// </summary>
        internal static void SetControlBox(object target, bool value)
        {
            ((Form)target).ControlBox = value;
        }

        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }

        /// <summary>
        /// Casts to FrmPelteTiaMain because DoubleBuffered is protected and can only be reached here
        /// through an instance of this class.
        /// </summary>
        internal static void SetDoubleBuffered(object target, bool value)
        {
            ((FrmPelteTiaMain)target).DoubleBuffered = value;
        }

        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form)target).FormBorderStyle = value;
        }

        /// <summary>
        /// Returns null when no resource has that name, and SetIcon would then pass on a null icon.
        /// </summary>
        internal static object GetResourceObject(object target, object value)
        {
            return ((ResourceManager)target).GetObject((string)value);
        }

        internal static void SetIcon(object target, object value)
        {
            ((Form)target).Icon = (Icon)value;
        }

        internal static void SetName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        /// <summary>
        /// The position is read when the form is first shown, so it has to be set before Show.
        /// </summary>
        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        /// <summary>
        /// Activated runs each time the form regains focus, while Load runs once before the first
        /// display, so handlers attached here must allow for repeated calls.
        /// </summary>
        internal static void AttachActivated(object target, object value)
        {
            ((Form)target).Activated += (EventHandler)value;
        }

        internal static void AttachLoad(object target, object value)
        {
            ((Form)target).Load += (EventHandler)value;
        }

        internal static void AttachSizeChanged(object target, object value)
        {
            ((Control)target).SizeChanged += (EventHandler)value;
        }

        /// <summary>
        /// Ends a batch begun with BeginInit on the same object, letting it apply the property
        /// values it held back during setup.
        /// </summary>
        internal static void CompleteInitialization(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// With false, the queued layout is not run yet; RunLayoutPass then applies it in a single
        /// pass.
        /// </summary>
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        /// <summary>
        /// Makes the same call as ResumeControlLayout; passing true would lay out at once instead
        /// of waiting for RunLayoutPass.
        /// </summary>
        internal static void ResumeContainerLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        internal static void RunLayoutPass(object target)
        {
            ((Control)target).PerformLayout();
        }
    }
}
