/*
 * Thin static wrappers let the window's other code drive Windows Forms, file, string and resource
 * operations through untyped object arguments. Each wrapper casts its arguments to the real type
 * and makes one call, so a wrong type throws InvalidCastException, and a null target throws when
 * its member is used. The layout helpers mirror designer-style setup: begin initialisation,
 * suspend layout, set properties and handlers, add children, then end initialisation and resume
 * layout. The comparison helpers return fixed results, and the date helpers let callers measure
 * file ages.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace GalneRa {
  public partial class FrmAnsPro : Form {

    internal static void RunStartupSequence(){ Initialization.InitializerStub.DoNothing(); }
    internal static bool AlwaysTrue(){ return true; }
    internal static bool AlwaysFalse(){ return false; }
    /// <summary>
    /// CloseForm and CloseFormWindow make the same Close call, so either may be used.
    /// </summary>
    internal static void CloseForm(object c){ ((System.Windows.Forms.Form)c).Close(); }
    internal static void HideControl(object c){ ((Control)c).Hide(); }
    /// <summary>
    /// The first two arguments become the text and caption. The returned DialogResult reports which
    /// of the requested buttons the user pressed.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowMessageBox(object c, object e, System.Windows.Forms.MessageBoxButtons i){ return System.Windows.Forms.MessageBox.Show((string)c,(string)e,i); }
    /// <summary>
    /// Opens the form modally and blocks the caller until it closes, then returns the form's
    /// DialogResult.
    /// </summary>
    internal static System.Windows.Forms.DialogResult ShowFormDialog(object c){ return ((System.Windows.Forms.Form)c).ShowDialog(); }
    internal static void ShowControl(object c){ ((Control)c).Show(); }
    internal static void CloseFormWindow(object c){ ((System.Windows.Forms.Form)c).Close(); }
    internal static void SetControlVisible(object c, bool e){ ((Control)c).Visible = (e); }
    internal static object GetStartupPath(){ return System.Windows.Forms.Application.StartupPath; }
    /// <summary>
    /// Null operands join as empty strings, because the string + operator treats null that way.
    /// </summary>
    internal static object ConcatStrings(object c, object e){ return ((string)c)+((string)e); }
    /// <summary>
    /// The second argument is a search pattern such as "*.txt". The result is a string array of
    /// full paths, returned as object.
    /// </summary>
    internal static object GetFilesInDirectory(object c, object e){ return System.IO.Directory.GetFiles((string)c,(string)e); }
    /// <summary>
    /// The second argument is the start index and the third is the length. For example, "ABCDE"
    /// with 1 and 3 gives "BCD". Throws ArgumentOutOfRangeException if start plus length passes the
    /// end.
    /// </summary>
    internal static object SubstringOf(object c, int e, int i){ return ((string)c).Substring(e,i); }
    /// <summary>
    /// Returns false rather than throwing for a missing path, a null or empty path, or an
    /// inaccessible path.
    /// </summary>
    internal static bool FileExists(object c){ return System.IO.File.Exists((string)c); }
    /// <summary>
    /// Upper-cases using the current culture.
    /// </summary>
    internal static object ToUpperText(object c){ return ((string)c).ToUpper(); }
    /// <summary>
    /// Returns -1 when the text is absent. The string overload compares using the current culture.
    /// </summary>
    internal static int IndexOfText(object c, object e){ return ((string)c).IndexOf((string)e); }
    internal static int GetTextLength(object c){ return ((string)c).Length; }
    internal static object ConcatFourStrings(object c, object e, object i, object m){ return ((string)c)+((string)e)+((string)i)+((string)m); }
    internal static DateTime GetCreationTime(object c){ return ((System.IO.FileSystemInfo)c).CreationTime; }
    internal static DateTime GetLastWriteTime(object c){ return ((System.IO.FileSystemInfo)c).LastWriteTime; }
    /// <summary>
    /// Subtracting the later date from the earlier one gives a negative span. For example, a file
    /// written at 10:00 and created at 09:30 gives 30 minutes when the write time comes first.
    /// </summary>
    internal static TimeSpan SubtractDates(DateTime c, DateTime e){ return c - e; }
    /// <summary>
    /// An int passes through Convert.ToInt32 unchanged.
    /// </summary>
    internal static int ToInt32Value(int c){ return Convert.ToInt32(c); }
    internal static object GetPicId3Resource(){ return GalneRa.Properties.Resources.PicID3; }
    internal static void SetLabelImage(object c, object e){ ((Label)c).Image = (System.Drawing.Image)e; }
    internal static object GetPicId1Resource(){ return GalneRa.Properties.Resources.PicID1; }
    internal static void SetControlText(object c, object e){ ((Control)c).Text = (string)e; }
    /// <summary>
    /// string.Concat(object, object) formats each value with ToString and treats null as empty. For
    /// example, 3 and "s" give "3s".
    /// </summary>
    internal static object ConcatObjects(object c, object e){ return string.Concat(c,e); }
    internal static object ConcatObjectsThree(object c, object e, object i){ return string.Concat(c,e,i); }
    internal static void DisposeObject(object c){ ((IDisposable)c).Dispose(); }
    /// <summary>
    /// The target is cast to this class because Dispose(bool) is protected and only reachable from
    /// inside FrmAnsPro. Passing true also releases managed components.
    /// </summary>
    internal static void DisposeForm(object c, bool e){ ((FrmAnsPro)c).Dispose(e); }
    internal static RuntimeTypeHandle ResolveTypeHandle(int token){ return MetadataResolution.MetadataTokenResolver.ResolveTypeHandle(token); }
    internal static Type ResolveTypeFromHandle(RuntimeTypeHandle c){ return Type.GetTypeFromHandle(c); }
    /// <summary>
    /// Must be paired with EndInitComponent on the same object once its properties are set.
    /// </summary>
    internal static void BeginInitComponent(object c){ ((System.ComponentModel.ISupportInitialize)c).BeginInit(); }
    /// <summary>
    /// Layout stays suspended until ResumeControlLayout is called, so property changes made in
    /// between do not trigger repeated relayouts.
    /// </summary>
    internal static void SuspendControlLayout(object c){ ((Control)c).SuspendLayout(); }
    internal static void SetControlLocation(object c, System.Drawing.Point e){ ((Control)c).Location = e; }
    internal static void SetControlName(object c, object e){ ((Control)c).Name = (string)e; }
    internal static void SetControlSize(object c, System.Drawing.Size e){ ((Control)c).Size = e; }
    internal static void SetControlTabIndex(object c, int e){ ((Control)c).TabIndex = e; }
    internal static object GetPicBjResource(){ return GalneRa.Properties.Resources.PicBJ; }
    internal static void SetControlFont(object c, object e){ ((Control)c).Font = (System.Drawing.Font)e; }
    internal static System.Drawing.Color GetYellowColor(){ return System.Drawing.Color.Yellow; }
    internal static void SetControlBackColor(object c, System.Drawing.Color e){ ((Control)c).BackColor = e; }
    internal static System.Drawing.Color GetDeepSkyBlueColor(){ return System.Drawing.Color.DeepSkyBlue; }
    internal static void SetButtonFlatStyle(object c, FlatStyle e){ ((ButtonBase)c).FlatStyle = e; }
    internal static System.Drawing.Color GetWhiteColor(){ return System.Drawing.Color.White; }
    internal static void SetControlForeColor(object c, System.Drawing.Color e){ ((Control)c).ForeColor = e; }
    internal static void SetButtonUseVisualStyle(object c, bool e){ ((ButtonBase)c).UseVisualStyleBackColor = e; }
    /// <summary>
    /// Handlers accumulate: each call adds another subscription, and a null delegate adds nothing.
    /// </summary>
    internal static void AddControlClickHandler(object c, object e){ ((Control)c).Click += (EventHandler)e; }
    internal static void SetControlAutoSize(object c, bool e){ ((Control)c).AutoSize = e; }
    internal static System.Drawing.Color GetRedColor(){ return System.Drawing.Color.Red; }
    internal static System.Drawing.Color GetSystemControlColor(){ return System.Drawing.SystemColors.Control; }
    internal static void SetLabelTextAlign(object c, System.Drawing.ContentAlignment e){ ((Label)c).TextAlign = e; }
    /// <summary>
    /// ResourceManager.GetObject returns null when the name is not in the resources. Callers must
    /// handle that before casting to an image.
    /// </summary>
    internal static object GetResourceObject(object c, object e){ return ((System.Resources.ResourceManager)c).GetObject((string)e); }
    internal static System.Drawing.Color GetTransparentColor(){ return System.Drawing.Color.Transparent; }
    internal static System.Drawing.Color GetMenuTextColor(){ return System.Drawing.SystemColors.MenuText; }
    internal static void SetControlMargin(object c, Padding e){ ((Control)c).Margin = e; }
    /// <summary>
    /// Applies only to a BackgroundImage, such as one set through SetControlBackgroundImage.
    /// </summary>
    internal static void SetControlBackgroundImageLayout(object c, ImageLayout e){ ((Control)c).BackgroundImageLayout = e; }
    internal static object GetNoCursor(){ return Cursors.No; }
    internal static void SetControlCursor(object c, object e){ ((Control)c).Cursor = (Cursor)e; }
    internal static object GetAnsProMainOneImage(){ return GalneRa.Properties.Resources.AnsProMainOne; }
    internal static void SetPictureBoxImage(object c, object e){ ((PictureBox)c).Image = (System.Drawing.Image)e; }
    internal static void SetPictureBoxSizeMode(object c, PictureBoxSizeMode e){ ((PictureBox)c).SizeMode = e; }
    internal static void SetPictureBoxTabIndex(object c, int e){ ((PictureBox)c).TabIndex = e; }
    internal static void SetPictureBoxTabStop(object c, bool e){ ((PictureBox)c).TabStop = e; }
    internal static object GetHandCursor(){ return Cursors.Hand; }
    internal static object GetAnsProMainTwoImage(){ return GalneRa.Properties.Resources.AnsProMainTwo; }
    internal static object GetAnsProMainThreeImage(){ return GalneRa.Properties.Resources.AnsProMainThr; }
    internal static object GetAnsProMainZeroImage(){ return GalneRa.Properties.Resources.AnsProMainZro; }
    internal static object GetAnsProMainFourImage(){ return GalneRa.Properties.Resources.AnsProMainFou; }
    internal static object GetAnsProMainFavImage(){ return GalneRa.Properties.Resources.AnsProMainFav; }
    internal static object GetArticleResource(){ return GalneRa.Properties.Resources.Article; }
    internal static void SetControlBackgroundImage(object c, object e){ ((Control)c).BackgroundImage = (System.Drawing.Image)e; }
    /// <summary>
    /// Pairs with SetContainerAutoScaleMode. Together they tell the container how to rescale
    /// children when the display font or DPI differs from the one recorded here.
    /// </summary>
    internal static void SetContainerAutoScaleDimensions(object c, System.Drawing.SizeF e){ ((ContainerControl)c).AutoScaleDimensions = e; }
    internal static void SetContainerAutoScaleMode(object c, AutoScaleMode e){ ((ContainerControl)c).AutoScaleMode = e; }
    /// <summary>
    /// ClientSize excludes the border and title bar, so the outer form comes out larger than this
    /// value.
    /// </summary>
    internal static void SetFormClientSize(object c, System.Drawing.Size e){ ((System.Windows.Forms.Form)c).ClientSize = e; }
    /// <summary>
    /// With ControlBox off, the title bar shows no minimize, maximize or close buttons. MaximizeBox
    /// and MinimizeBox then have no visible effect.
    /// </summary>
    internal static void SetFormControlBox(object c, bool e){ ((System.Windows.Forms.Form)c).ControlBox = e; }
    /// <summary>
    /// Returns the live collection, so controls added through AddControlToCollection appear in the
    /// parent straight away.
    /// </summary>
    internal static object GetControlCollection(object c){ return ((Control)c).Controls; }
    internal static void AddControlToCollection(object c, object e){ ((Control.ControlCollection)c).Add((Control)e); }
    /// <summary>
    /// The target is cast to FrmAnsPro because DoubleBuffered is protected on Control. Only this
    /// class can set it, which reduces flicker while the window repaints.
    /// </summary>
    internal static void SetControlDoubleBuffered(object c, bool e){ ((FrmAnsPro)c).DoubleBuffered = e; }
    internal static void SetFormMaximizeBox(object c, bool e){ ((System.Windows.Forms.Form)c).MaximizeBox = e; }
    internal static void SetFormMinimizeBox(object c, bool e){ ((System.Windows.Forms.Form)c).MinimizeBox = e; }
    /// <summary>
    /// Sets Name exactly as SetControlName does.
    /// </summary>
    internal static void SetControlIdentifier(object c, object e){ ((Control)c).Name = (string)e; }
    internal static void SetFormShowIcon(object c, bool e){ ((System.Windows.Forms.Form)c).ShowIcon = e; }
    internal static void SetFormSizeGripStyle(object c, SizeGripStyle e){ ((System.Windows.Forms.Form)c).SizeGripStyle = e; }
    internal static void SetFormStartPosition(object c, FormStartPosition e){ ((System.Windows.Forms.Form)c).StartPosition = e; }
    /// <summary>
    /// FormClosed fires after the form has closed, unlike FormClosing, so the handler cannot cancel
    /// the close.
    /// </summary>
    internal static void AddFormClosedHandler(object c, object e){ ((System.Windows.Forms.Form)c).FormClosed += (FormClosedEventHandler)e; }
    internal static void AddFormLoadHandler(object c, object e){ ((System.Windows.Forms.Form)c).Load += (EventHandler)e; }
    internal static void AddControlSizeChangedHandler(object c, object e){ ((Control)c).SizeChanged += (EventHandler)e; }
    internal static void EndInitComponent(object c){ ((System.ComponentModel.ISupportInitialize)c).EndInit(); }
    /// <summary>
    /// Ends the suspension begun by SuspendControlLayout. Passing false defers the pending layout,
    /// which PerformControlLayout then forces.
    /// </summary>
    internal static void ResumeControlLayout(object c, bool e){ ((Control)c).ResumeLayout(e); }
    /// <summary>
    /// Runs one layout pass over the children after layout has been resumed, applying all positions
    /// and sizes set during initialisation together.
    /// </summary>
    internal static void PerformControlLayout(object c){ ((Control)c).PerformLayout(); }
  }
}
