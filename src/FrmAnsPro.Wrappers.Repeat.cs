/*
 * Wraps single Windows Forms, file system, process, string and resource operations as internal
 * static methods whose arguments arrive as object and are cast to the concrete type just before
 * the library call. The rest of FrmAnsPro calls these instead of the library members. Layout setup
 * brackets the setters between BeginInitialization/PauseLayout and
 * EndInitialization/ResumeControlLayout/ApplyControlLayout, while runtime code uses the message,
 * dialog, file, text and time helpers. No state is kept here: each method touches only the object
 * passed in or a static library value. A wrong argument type surfaces at run time as
 * InvalidCastException instead of a compile error.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

namespace GalneRa
{
    public partial class FrmAnsPro : Form
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is whatever
        /// InitializerStub.DoNothing does. NoInlining, as on every method here, keeps the JIT from
        /// folding the body into callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunStartupSequence()
        {
            Initialization.InitializerStub.DoNothing();
        }
        /// <summary>
        /// Returns the constant true, so any caller branching on it always takes the true path.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsAlwaysAllowed()
        {
            return true;
        }
        /// <summary>
        /// Returns the constant false, so a branch guarded by it never runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsNeverAllowed()
        {
            return false;
        }
        /// <summary>
        /// The cast means a non-Form argument throws InvalidCastException, and null passes the cast
        /// but fails on Close with NullReferenceException. Behaves exactly like CloseWindow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseForm(object target)
        {
            ((Form)target).Close();
        }
        /// <summary>
        /// Same effect as SetControlVisible(target, false); the control stays in its parent's
        /// collection and can be shown again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void HideControl(object target)
        {
            ((Control)target).Hide();
        }
        /// <summary>
        /// Blocks until the user presses a button and reports which one. Casting to String makes a
        /// non-string argument throw before any box appears.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessage(object text, object caption, MessageBoxButtons buttons)
        {
            return MessageBox.Show((String)text, (String)caption, buttons);
        }
        /// <summary>
        /// Blocks the caller until the target form closes. A form shown this way is not disposed on
        /// close, so its owner still has to dispose it, for example through DisposeObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowModalDialog(object target)
        {
            return ((Form)target).ShowDialog();
        }
        /// <summary>
        /// The name is matched without the ".exe" extension. No match gives an empty array, not
        /// null. The result is a Process[] typed as object, so callers must cast it back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object FindProcessesByName(object name)
        {
            return Process.GetProcessesByName((String)name);
        }
        /// <summary>
        /// Same as ShowMessage, but with an icon in the box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DialogResult ShowMessageWithIcon(object text, object caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show((String)text, (String)caption, buttons, icon);
        }
        /// <summary>
        /// Same effect as SetControlVisible(target, true).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControl(object target)
        {
            ((Control)target).Show();
        }
        /// <summary>
        /// Identical to CloseForm; both cast to Form and call Close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void CloseWindow(object target)
        {
            ((Form)target).Close();
        }
        /// <summary>
        /// Visible also governs child controls, which are not drawn while their parent is hidden.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlVisible(object target, bool value)
        {
            ((Control)target).Visible = value;
        }
        /// <summary>
        /// The folder holding the running executable, without a trailing separator. A file name
        /// must therefore be joined with a leading backslash, e.g. JoinTwoStrings(path, "\\a.txt").
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetStartupPath()
        {
            return Application.StartupPath;
        }
        /// <summary>
        /// Uses the object overload of string.Concat, so null becomes an empty string and other
        /// values go through ToString. ConcatValues("Count ", 5) gives "Count 5".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatValues(object first, object second)
        {
            return string.Concat(first, second);
        }
        /// <summary>
        /// 42 becomes "42" and -7 becomes "-7"; the text comes back typed as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object IntToText(int value)
        {
            return Convert.ToString(value);
        }
        /// <summary>
        /// Unlike ConcatThreeValues, each argument must really be a string or the cast throws. A
        /// null string counts as empty, so ("a", null, "c") gives "ac".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinThreeStrings(object first, object second, object third)
        {
            return (String)first + (String)second + (String)third;
        }
        /// <summary>
        /// Returns full paths from the top folder only, as a string[] typed as object. A missing
        /// folder throws DirectoryNotFoundException rather than giving an empty result.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ListFilesInFolder(object path, object pattern)
        {
            return Directory.GetFiles((String)path, (String)pattern);
        }
        /// <summary>
        /// Zero-based start. ("ABCDEF", 2, 3) gives "CDE". If start plus length runs past the end
        /// of the text, it throws ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ExtractSubstring(object text, int start, int length)
        {
            return ((String)text).Substring(start, length);
        }
        /// <summary>
        /// Same casting rule as JoinThreeStrings: non-strings throw and null counts as empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object JoinTwoStrings(object first, object second)
        {
            return (String)first + (String)second;
        }
        /// <summary>
        /// Never throws; it answers false for null, an empty or malformed path, a directory, or a
        /// file the process may not see.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool CheckFileExists(object path)
        {
            return File.Exists((String)path);
        }
        /// <summary>
        /// Accepts a FileInfo or DirectoryInfo and returns local time, which matches
        /// GetLastWriteTime for use with GetTimeDifference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetCreationTime(object info)
        {
            return ((FileSystemInfo)info).CreationTime;
        }
        /// <summary>
        /// Local time, like GetCreationTime.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DateTime GetLastWriteTime(object info)
        {
            return ((FileSystemInfo)info).LastWriteTime;
        }
        /// <summary>
        /// Subtracts the second argument from the first. If they are swapped the result is
        /// negative: 10:30 minus 10:00 is 00:30:00, while 10:00 minus 10:30 is -00:30:00. DateTime
        /// subtraction ignores Kind, so both values should be in the same zone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static TimeSpan GetTimeDifference(DateTime later, DateTime earlier)
        {
            return later - earlier;
        }
        /// <summary>
        /// Convert.ToInt32 of an int returns it unchanged, so 7 gives 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int ConvertToInt(int value)
        {
            return Convert.ToInt32(value);
        }
        /// <summary>
        /// Returns the PicID3 image resource as object; callers cast it back to Image, as
        /// SetLabelImage does.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetThirdPicture()
        {
            return Properties.Resources.PicID3;
        }
        /// <summary>
        /// Casting null to Image is allowed and clears the label's image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLabelImage(object target, object value)
        {
            ((Label)target).Image = (Image)value;
        }
        /// <summary>
        /// Returns the PicID1 image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFirstPicture()
        {
            return Properties.Resources.PicID1;
        }
        /// <summary>
        /// Cast to String: a non-string value throws, and null is accepted.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((Control)target).Text = (String)value;
        }
        /// <summary>
        /// Object overload of string.Concat: nulls become empty and numbers become text, so ("A",
        /// 1, null) gives "A1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object ConcatThreeValues(object first, object second, object third)
        {
            return string.Concat(first, second, third);
        }
        /// <summary>
        /// Works for any IDisposable, including forms shown with ShowModalDialog and the image
        /// resources above.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeObject(object target)
        {
            ((IDisposable)target).Dispose();
        }
        /// <summary>
        /// Dispose(bool) is protected, so only code inside FrmAnsPro, like this static method, can
        /// call it on another instance. The flag is passed through unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object target, bool disposing)
        {
            ((FrmAnsPro)target).Dispose(disposing);
        }
        /// <summary>
        /// Passes the integer token unchanged to MetadataTokenResolver and returns its handle,
        /// which ResolveType turns into a Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token);
        }
        /// <summary>
        /// Converts a handle, such as one from ResolveTypeHandle, into its Type object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Type ResolveType(RuntimeTypeHandle handle)
        {
            return Type.GetTypeFromHandle(handle);
        }
        /// <summary>
        /// Opens an ISupportInitialize batch, for example on a PictureBox. EndInitialization must
        /// follow on the same object after its properties are set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginInitialization(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }
        /// <summary>
        /// Suspensions are counted, so every call needs a matching ResumeControlLayout. Otherwise
        /// layout stays off and docked or anchored children stop repositioning.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PauseLayout(object target)
        {
            ((Control)target).SuspendLayout();
        }
        /// <summary>
        /// The point is relative to the parent's client area, not the screen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlLocation(object target, Point value)
        {
            ((Control)target).Location = value;
        }
        /// <summary>
        /// Same effect as SetControlIdentifier. Name is the key used by lookups in a Controls
        /// collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (String)value;
        }
        /// <summary>
        /// For a Label with AutoSize on, a set width is recalculated from the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlSize(object target, Size value)
        {
            ((Control)target).Size = value;
        }
        /// <summary>
        /// Lower values receive focus first when the user presses Tab within the same parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTabOrder(object target, int value)
        {
            ((Control)target).TabIndex = value;
        }
        /// <summary>
        /// Returns the PicBJ image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetBJPicture()
        {
            return Properties.Resources.PicBJ;
        }
        /// <summary>
        /// Child controls that have not set their own font inherit this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlFont(object target, object value)
        {
            ((Control)target).Font = (Font)value;
        }
        /// <summary>
        /// Returns Color.Yellow, used with SetBackColor or SetForeColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetYellowColor()
        {
            return Color.Yellow;
        }
        /// <summary>
        /// A control that does not support transparent backgrounds throws ArgumentException when
        /// given Color.Transparent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, Color value)
        {
            ((Control)target).BackColor = value;
        }
        /// <summary>
        /// Returns Color.DeepSkyBlue for the colour setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetDeepSkyBlueColor()
        {
            return Color.DeepSkyBlue;
        }
        /// <summary>
        /// ButtonBase covers Button, CheckBox and RadioButton, so the cast accepts any of them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetButtonFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }
        /// <summary>
        /// Returns Color.White for the colour setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetWhiteColor()
        {
            return Color.White;
        }
        /// <summary>
        /// Child controls that keep the default fore colour inherit this one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, Color value)
        {
            ((Control)target).ForeColor = value;
        }
        /// <summary>
        /// While this is true a themed button draws the system background and ignores BackColor. It
        /// has to be false for colours set through SetBackColor to show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyle(object target, bool value)
        {
            ((ButtonBase)target).UseVisualStyleBackColor = value;
        }
        /// <summary>
        /// Adds to the event rather than replacing handlers, so attaching the same handler twice
        /// runs it twice per click. A handler of another delegate type fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachClickHandler(object target, object handler)
        {
            ((Control)target).Click += (EventHandler)handler;
        }
        /// <summary>
        /// With AutoSize on, the control sizes itself to its content, overriding sizes set earlier.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeEnabled(object target, bool value)
        {
            ((Control)target).AutoSize = value;
        }
        /// <summary>
        /// Returns Color.Red for the colour setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetRedColor()
        {
            return Color.Red;
        }
        /// <summary>
        /// Follows the user's current Windows theme, so its actual value differs between machines.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            return SystemColors.Control;
        }
        /// <summary>
        /// Label only. Any other control type throws at the cast even though it may have a
        /// TextAlign property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextAlignment(object target, ContentAlignment value)
        {
            ((Label)target).TextAlign = value;
        }
        /// <summary>
        /// Returns null when the resource manager has no entry of that name. The object is typed
        /// loosely, so callers cast it themselves, e.g. to Icon for SetFormIcon or to Image for the
        /// picture setters.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object manager, object name)
        {
            return ((System.Resources.ResourceManager)manager).GetObject((String)name);
        }
        /// <summary>
        /// Only valid as a BackColor on controls that support transparency; see SetBackColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetTransparentColor()
        {
            return Color.Transparent;
        }
        /// <summary>
        /// A system colour that follows the Windows theme, like GetControlColor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Color GetMenuTextColor()
        {
            return SystemColors.MenuText;
        }
        /// <summary>
        /// Margin is the spacing a layout container such as a FlowLayoutPanel keeps around the
        /// control; plain absolute positioning ignores it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlMargin(object target, Padding value)
        {
            ((Control)target).Margin = value;
        }
        /// <summary>
        /// Controls how the BackgroundImage from SetBackgroundPicture is tiled, centred, stretched
        /// or zoomed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object target, ImageLayout value)
        {
            ((Control)target).BackgroundImageLayout = value;
        }
        /// <summary>
        /// Returns the shared "not allowed" system cursor for SetControlCursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetNoCursor()
        {
            return Cursors.No;
        }
        /// <summary>
        /// Child controls without their own cursor show this one while the mouse is over them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlCursor(object target, object value)
        {
            ((Control)target).Cursor = (Cursor)value;
        }
        /// <summary>
        /// Returns the AnsProMainOne image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainOnePicture()
        {
            return Properties.Resources.AnsProMainOne;
        }
        /// <summary>
        /// PictureBox only; null clears the image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureImage(object target, object value)
        {
            ((PictureBox)target).Image = (Image)value;
        }
        /// <summary>
        /// Chooses how the image fits the box, e.g. Zoom keeps the aspect ratio while StretchImage
        /// fills both dimensions.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object target, PictureBoxSizeMode value)
        {
            ((PictureBox)target).SizeMode = value;
        }
        /// <summary>
        /// Same as SetTabOrder but typed for PictureBox, so a non-PictureBox throws here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabOrder(object target, int value)
        {
            ((PictureBox)target).TabIndex = value;
        }
        /// <summary>
        /// Decides whether the picture box can take focus through the Tab key.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object target, bool value)
        {
            ((PictureBox)target).TabStop = value;
        }
        /// <summary>
        /// Returns the shared hand cursor for SetControlCursor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return Cursors.Hand;
        }
        /// <summary>
        /// Returns the AnsProMainTwo image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainTwoPicture()
        {
            return Properties.Resources.AnsProMainTwo;
        }
        /// <summary>
        /// Returns the AnsProMainThr image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainThreePicture()
        {
            return Properties.Resources.AnsProMainThr;
        }
        /// <summary>
        /// Returns the AnsProMainZro image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainZeroPicture()
        {
            return Properties.Resources.AnsProMainZro;
        }
        /// <summary>
        /// Returns the AnsProMainFou image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainFourPicture()
        {
            return Properties.Resources.AnsProMainFou;
        }
        /// <summary>
        /// Returns the AnsProMainFav image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainFavoritePicture()
        {
            return Properties.Resources.AnsProMainFav;
        }
        /// <summary>
        /// Returns the Article image resource as object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetArticlePicture()
        {
            return Properties.Resources.Article;
        }
        /// <summary>
        /// Works on any control, and its placement follows SetBackgroundImageLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundPicture(object target, object value)
        {
            ((Control)target).BackgroundImage = (Image)value;
        }
        /// <summary>
        /// The size the layout was designed at. With font scaling, a design size of 6x12 on a
        /// machine whose font measures 7x15 stretches controls by 7/6 across and 15/12 down. It is
        /// set before SetAutoScaleMode.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((ContainerControl)target).AutoScaleDimensions = value;
        }
        /// <summary>
        /// Chooses whether the scale from SetAutoScaleDimensions is measured against font size, DPI
        /// or nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }
        /// <summary>
        /// Sets the inner area only; the window's outer size grows by the border and title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientAreaSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }
        /// <summary>
        /// False removes the title bar's system menu, and with it the minimize, maximize and close
        /// buttons.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBoxVisible(object target, bool value)
        {
            ((Form)target).ControlBox = value;
        }
        /// <summary>
        /// Returns the form's live collection, not a copy, so AddChildControl on it changes the
        /// form immediately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object target)
        {
            return ((Control)target).Controls;
        }
        /// <summary>
        /// Adding a control that already has a parent moves it out of the old parent's collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }
        /// <summary>
        /// DoubleBuffered is protected, so this works only through the FrmAnsPro cast inside the
        /// class. It makes painting go through an off-screen buffer to cut flicker.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffering(object target, bool value)
        {
            ((FrmAnsPro)target).DoubleBuffered = value;
        }
        /// <summary>
        /// Casting null to Icon is allowed. The value usually comes from GetResourceObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormIcon(object target, object value)
        {
            ((Form)target).Icon = (Icon)value;
        }
        /// <summary>
        /// Disables the maximize button; it disappears only when SetMinimizeEnabled is also false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMaximizeEnabled(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }
        /// <summary>
        /// Mirrors SetMaximizeEnabled for the minimize button.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMinimizeEnabled(object target, bool value)
        {
            ((Form)target).MinimizeBox = value;
        }
        /// <summary>
        /// Identical in effect to SetControlName.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlIdentifier(object target, object value)
        {
            ((Control)target).Name = (String)value;
        }
        /// <summary>
        /// False hides the icon in the title bar.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIconVisible(object target, bool value)
        {
            ((Form)target).ShowIcon = value;
        }
        /// <summary>
        /// Decides whether the resize grip appears in the bottom-right corner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSizeGripStyle(object target, SizeGripStyle value)
        {
            ((Form)target).SizeGripStyle = value;
        }
        /// <summary>
        /// Read only when the form is first shown, so it has to be set before Show or ShowDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }
        /// <summary>
        /// FormClosed fires after the form has closed, and a handler of another delegate type
        /// throws at the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachFormClosedHandler(object target, object handler)
        {
            ((Form)target).FormClosed += (FormClosedEventHandler)handler;
        }
        /// <summary>
        /// Load fires once, before the form is first shown, so setup placed there runs after
        /// construction but before anything is visible.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachLoadHandler(object target, object handler)
        {
            ((Form)target).Load += (EventHandler)handler;
        }
        /// <summary>
        /// Fires whenever the control's Size changes, including changes from maximizing or from
        /// layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AttachSizeChangedHandler(object target, object handler)
        {
            ((Control)target).SizeChanged += (EventHandler)handler;
        }
        /// <summary>
        /// Closes the batch opened by BeginInitialization on the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndInitialization(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }
        /// <summary>
        /// Balances one PauseLayout. With performLayout true, pending layout runs at once when the
        /// count reaches zero; with false it waits for ApplyControlLayout or the next layout event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((Control)target).ResumeLayout(performLayout);
        }
        /// <summary>
        /// Forces a layout pass right away, usually after ResumeControlLayout(target, false) so
        /// that suspended changes take effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }
    }
}
