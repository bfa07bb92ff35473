/*
 * Wraps single Windows Forms, string, conversion and file calls in static methods that take their
 * arguments as object, cast each one to the type the call needs, and return boxed results. A wrong
 * argument type always fails with InvalidCastException at the cast, and a null target fails with
 * NullReferenceException on the member access. No state is kept between calls, so they can run in
 * any order; each result depends only on its arguments or on static application data such as the
 * startup path, system colours and the project's Resources images. Every method carries
 * NoInlining, so the JIT keeps each one as a real call.
 */
using GalneRa.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmWriteMail : Form
    {

        /// <summary>
        /// Calls Startup.Bootstrapper.Initialize and returns nothing; any exception it throws
        /// reaches the caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void InvokeStartupTask() => Startup.Bootstrapper.Initialize();

        /// <summary>
        /// Returns the constant true; because of NoInlining the JIT cannot fold that constant into
        /// the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysTrue() => true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool AlwaysFalse() => false;

        /// <summary>
        /// The filter must hold description|pattern pairs separated by '|', such as
        /// "Text|*.txt|All|*.*"; an odd number of parts makes FileDialog throw ArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilter(object target, object value) => ((FileDialog)target).Filter = (string)value;

        /// <summary>
        /// Takes any CommonDialog, not only FileDialog, and blocks until the user closes it; the
        /// result is usually OK or Cancel.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DialogResult ShowDialogBox(object target) => ((CommonDialog)target).ShowDialog();

        /// <summary>
        /// FilterIndex counts from 1, so with the filter "Text|*.txt|All|*.*" the value 2
        /// preselects the All entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFilterIndex(object target, int value) => ((FileDialog)target).FilterIndex = value;

        /// <summary>
        /// Returns the directory that holds the running executable, boxed as object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetStartupPath() => Application.StartupPath;

        /// <summary>
        /// Substring starts at value and takes length characters: ("attachment.txt", 0, 10) gives
        /// "attachment"; if value plus length passes the end, ArgumentOutOfRangeException is
        /// thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSubstring(object target, int value, int length) => ((string)target).Substring(value, length);

        /// <summary>
        /// FileName is an empty string when no file has been chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDialogFileName(object target) => ((FileDialog)target).FileName;

        /// <summary>
        /// string.Concat treats null elements as empty strings, but a null array throws
        /// ArgumentNullException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatStringArray(object target) => string.Concat((string[])target);

        /// <summary>
        /// File.Exists returns false rather than throwing for a null, empty or malformed path or
        /// one the caller may not read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool FileExists(object target) => File.Exists((string)target);

        /// <summary>
        /// Takes a FileInfo, not a path; Length throws FileNotFoundException when the file is
        /// missing or the path names a directory.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static long GetFileLength(object target) => ((FileInfo)target).Length;

        /// <summary>
        /// Convert.ToInt32 returns 0 for null, reads "12" as 12, throws FormatException for "12.5"
        /// and OverflowException beyond the int range, using the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ParseInt(object target) => Convert.ToInt32((string)target);

        /// <summary>
        /// Convert.ToSingle returns 0 for null and reads decimal and group separators by the
        /// current culture, so the same text can give different values on different systems.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ParseFloat(object target) => Convert.ToSingle((string)target);

        /// <summary>
        /// Converting a float to float returns the same value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static float ToFloat(float target) => Convert.ToSingle(target);

        /// <summary>
        /// Convert.ToString on a string returns that same string, and null stays null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ToText(object target) => Convert.ToString((string)target);

        /// <summary>
        /// Null arguments count as empty, so ("a", null) gives "a".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object JoinTwoStrings(object target, object value) => string.Concat((string)target, (string)value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object target, bool value) => ((Control)target).Visible = value;

        /// <summary>
        /// Top and Height together give a control's bottom edge: Top 40 with Height 23 ends at 63,
        /// a value that can be passed to SetControlTop to place another control directly below.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlTop(object target) => ((Control)target).Top;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlHeight(object target) => ((Control)target).Height;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTop(object target, int value) => ((Control)target).Top = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int IndexOfText(object target, object value) => ((string)target).IndexOf((string)value);

        /// <summary>
        /// A null string throws NullReferenceException instead of giving 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetTextLength(object target) => ((string)target).Length;

        /// <summary>
        /// Null parts count as empty, as in JoinTwoStrings.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ConcatFourStrings(object target, object value, object third, object fourth) => string.Concat((string)target, (string)value, (string)third, (string)fourth);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value) => ((Control)target).Text = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlHeight(object target, int value) => ((Control)target).Height = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControlText(object target) => ((Control)target).Text;

        /// <summary>
        /// Replaces every ordinal match: ("a;b;c", ";", ",") gives "a,b,c"; a null or empty old
        /// value throws, while a null new value removes the matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object ReplaceText(object target, object value, object third) => ((string)target).Replace((string)value, (string)third);

        /// <summary>
        /// String inequality compares values ordinally and case-sensitively; null and "" count as
        /// different.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsNotEqualText(object target, object value) => (string)target != (string)value;

        /// <summary>
        /// Show has the same effect as setting Visible to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ShowControl(object target) => ((Control)target).Show();

        /// <summary>
        /// Close raises FormClosing, whose handlers can cancel it; a form shown modelessly is
        /// disposed after closing, one shown with ShowDialog is only hidden.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void CloseForm(object target) => ((Form)target).Close();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetTabPage(object target) => ((TabControlEventArgs)target).TabPage;

        /// <summary>
        /// Ordinal, case-sensitive comparison in which two nulls are equal.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsEqualText(object target, object value) => (string)target == (string)value;

        /// <summary>
        /// An empty title lets the dialog show its default title.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogTitle(object target, object value) => ((FileDialog)target).Title = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlWidth(object target) => ((Control)target).Width;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetControlLeft(object target) => ((Control)target).Left;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlWidth(object target, int value) => ((Control)target).Width = value;

        /// <summary>
        /// Reads the same property as GetControlHeight.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int GetHeightOfControl(object target) => ((Control)target).Height;

        /// <summary>
        /// Calls Dispose through IDisposable, so it accepts any disposable object, not only
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target) => ((IDisposable)target).Dispose();

        /// <summary>
        /// Calls the form's own Dispose(bool); true marks a call from the disposing path, in which
        /// managed components are released as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object target, bool value) => ((FrmWriteMail)target).Dispose(value);

        /// <summary>
        /// Passes the int token to MetadataAccess.MetadataResolver.GetRuntimeTypeHandle and returns
        /// its handle unchanged; GetTypeFromHandle below turns such a handle into a Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeFromToken(int token) => MetadataAccess.MetadataResolver.GetRuntimeTypeHandle(token);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Type GetTypeFromHandle(RuntimeTypeHandle target) => Type.GetTypeFromHandle(target);

        /// <summary>
        /// SuspendLayout calls nest and are counted, so layout stays off until the same number of
        /// ResumeLayout calls have run; BeginLayoutSuspend has the same effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target) => ((Control)target).SuspendLayout();

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void BeginLayoutSuspend(object target) => ((Control)target).SuspendLayout();

        /// <summary>
        /// Returns the drop-down collection of a menu or drop-down item; AddToolStripItems appends
        /// an array to such a collection in array order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetDropDownItems(object target) => ((ToolStripDropDownItem)target).DropDownItems;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddToolStripItems(object target, object value) => ((ToolStripItemCollection)target).AddRange((ToolStripItem[])value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemName(object target, object value) => ((ToolStripItem)target).Name = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemSize(object target, Size value) => ((ToolStripItem)target).Size = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemText(object target, object value) => ((ToolStripItem)target).Text = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemEnabled(object target, bool value) => ((ToolStripItem)target).Enabled = value;

        /// <summary>
        /// ShortcutKeys accepts only valid shortcuts such as Keys.Control | Keys.S; an invalid
        /// combination throws InvalidEnumArgumentException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMenuItemShortcutKeys(object target, Keys value) => ((ToolStripMenuItem)target).ShortcutKeys = value;

        /// <summary>
        /// With AutoSize true the control can resize itself to its content, overriding a size set
        /// through SetControlSize.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAutoSize(object target, bool value) => ((Control)target).AutoSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object value) => ((Control)target).Font = (Font)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object target, Point value) => ((Control)target).Location = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value) => ((Control)target).Name = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object target, Size value) => ((Control)target).Size = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value) => ((Control)target).TabIndex = value;

        /// <summary>
        /// Anchored edges keep their distance to the parent's matching edges when the parent is
        /// resized; Top | Left keeps the control in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlAnchor(object target, AnchorStyles value) => ((Control)target).Anchor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDialogFileName(object target, object value) => ((FileDialog)target).FileName = (string)value;

        /// <summary>
        /// FileOk fires when the user accepts a valid file name; a handler can set Cancel to true
        /// to keep the dialog open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFileOkHandler(object target, object value) => ((FileDialog)target).FileOk += ((CancelEventHandler)value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetToolStripItems(object target) => ((ToolStrip)target).Items;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object target, object value) => ((ToolStripItem)target).Click += ((EventHandler)value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextImageRelation(object target, TextImageRelation value) => ((ToolStripItem)target).TextImageRelation = value;

        /// <summary>
        /// SystemColors values follow the current Windows colour scheme instead of a fixed RGB
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetDefaultControlColor() => SystemColors.Control;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripBackColor(object target, Color value) => ((ToolStrip)target).BackColor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripTextDirection(object target, ToolStripTextDirection value) => ((ToolStrip)target).TextDirection = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemDisplayStyle(object target, ToolStripItemDisplayStyle value) => ((ToolStripItem)target).DisplayStyle = value;

        /// <summary>
        /// Returns a project image as object; SetToolStripItemImage and SetButtonImage cast it back
        /// to Image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailSendImage() => Resources.NewEmailSend;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImage(object target, object value) => ((ToolStripItem)target).Image = (Image)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageAlign(object target, ContentAlignment value) => ((ToolStripItem)target).ImageAlign = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemImageScaling(object target, ToolStripItemImageScaling value) => ((ToolStripItem)target).ImageScaling = value;

        /// <summary>
        /// Passed to SetToolStripItemTransparentColor, it makes the image's magenta pixels draw as
        /// transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetMagentaColor() => Color.Magenta;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTransparentColor(object target, Color value) => ((ToolStripItem)target).ImageTransparentColor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextAlign(object target, ContentAlignment value) => ((ToolStripItem)target).TextAlign = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemTextDirectionValue(object target, ToolStripTextDirection value) => ((ToolStripItem)target).TextDirection = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemToolTip(object target, object value) => ((ToolStripItem)target).ToolTipText = (string)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAutoSize(object target, bool value) => ((ToolStripItem)target).AutoSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailXImage() => Resources.NewEmailX;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailCopyImage() => Resources.NewEmailCopy;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailVImage() => Resources.NewEmailV;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailUndoImage() => Resources.NewEmailUndo;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailCheckImage() => Resources.NewEmailCheck;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemAccessibleRole(object target, AccessibleRole value) => ((ToolStripItem)target).AccessibleRole = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailSpellcheckImage() => Resources.NewEmailSpellcheck;

        /// <summary>
        /// When true, the item's image is mirrored while the item is laid out right to left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemMirrorImage(object target, bool value) => ((ToolStripItem)target).RightToLeftAutoMirrorImage = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripItemBackgroundLayout(object target, ImageLayout value) => ((ToolStripItem)target).BackgroundImageLayout = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailAttachmentImage() => Resources.NewEmailAttachment;

        /// <summary>
        /// With AutoToolTip true, a button whose ToolTipText is empty shows its Text as the
        /// tooltip.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetToolStripButtonAutoToolTip(object target, bool value) => ((ToolStripButton)target).AutoToolTip = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailPriorityImage() => Resources.NewEmailPriority;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailSignatureImage() => Resources.NewEmailSignature;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailEncryptionImage() => Resources.NewEmailEncryption;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailOfflineImage() => Resources.NewEmailOffline;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetNewEmailFanyeImage() => Resources.NewEmailFANYE;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonImage(object target, object value) => ((ButtonBase)target).Image = (Image)value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextAlign(object target, ContentAlignment value) => ((ButtonBase)target).TextAlign = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonTextImageRelation(object target, TextImageRelation value) => ((ButtonBase)target).TextImageRelation = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetButtonUseVisualStyleBackColor(object target, bool value) => ((ButtonBase)target).UseVisualStyleBackColor = value;

        /// <summary>
        /// AutoScaleDimensions records the dimensions the layout was designed for; at run time they
        /// are compared with the current ones, using the kind chosen by AutoScaleMode, to scale the
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleDimensions(object target, SizeF value) => ((ContainerControl)target).AutoScaleDimensions = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetContainerAutoScaleMode(object target, AutoScaleMode value) => ((ContainerControl)target).AutoScaleMode = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlLightColor() => SystemColors.ControlLight;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackColor(object target, Color value) => ((Control)target).BackColor = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBackgroundImageLayout(object target, ImageLayout value) => ((Control)target).BackgroundImageLayout = value;

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer form ends up larger than this
        /// size.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormClientSize(object target, Size value) => ((Form)target).ClientSize = value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetControls(object target) => ((Control)target).Controls;

        /// <summary>
        /// Adding a control sets its parent to the owner of the collection; a control that already
        /// has a parent is moved, not copied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddControlToCollection(object target, object value) => ((Control.ControlCollection)target).Add((Control)value);

        /// <summary>
        /// ResourceManager.GetObject returns null when no resource has the given name, and
        /// SetFormIcon then sets a null icon.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object target, object value) => ((ResourceManager)target).GetObject((string)value);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object target, object value) => ((Form)target).Icon = (Icon)value;

        /// <summary>
        /// With MaximizeBox false the maximize button on the title bar is disabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormMaximizeBox(object target, bool value) => ((Form)target).MaximizeBox = value;

        /// <summary>
        /// Sets Control.Name, the same property SetControlName sets.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlObjectName(object target, object value) => ((Control)target).Name = (string)value;

        /// <summary>
        /// StartPosition takes effect only when it is set before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormStartPosition(object target, FormStartPosition value) => ((Form)target).StartPosition = value;
    }
}
