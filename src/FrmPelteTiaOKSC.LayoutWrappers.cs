/*
 * Static helpers that each cast an untyped target to the Windows Forms type owning one member,
 * then set a single property, attach one event handler, or return one image resource or system
 * color. None of them keeps state, so calls are independent, but a target of the wrong type throws
 * InvalidCastException inside the helper rather than at the caller. The layout and initialization
 * helpers only mean something after matching SuspendLayout and BeginInit calls on the same object.
 */
namespace GalneRa {
	using System.Runtime.CompilerServices;
	
	
	public partial class FrmPelteTiaOKSC : System.Windows.Forms.Form {
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetPictureBoxTabStop(object c, bool e) {
			((System.Windows.Forms.PictureBox)(c)).TabStop = e;
		}
		
		/// <summary>
		/// ScrollableControl is the cast target, so any Form or Panel qualifies.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScroll(object c, bool e) {
			((System.Windows.Forms.ScrollableControl)(c)).AutoScroll = e;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static System.Drawing.Color GetControlColor() {
			// Follows the current Windows theme rather than a fixed RGB value.
			return System.Drawing.SystemColors.Control;
		}
		
		/// <summary>
		/// A null image passes through the cast and clears the background.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetBackgroundImage(object c, object e) {
			((System.Windows.Forms.Control)(c)).BackgroundImage = ((System.Drawing.Image)(e));
		}
		
		/// <summary>
		/// Subscribing the same delegate twice makes it run twice on each hover.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseEnterHandler(object c, object e) {
			((System.Windows.Forms.Control)(c)).MouseEnter += ((System.EventHandler)(e));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddMouseLeaveHandler(object c, object e) {
			((System.Windows.Forms.Control)(c)).MouseLeave += ((System.EventHandler)(e));
		}
		
		/// <summary>
		/// ButtonBase covers Button, CheckBox and RadioButton alike.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFlatStyle(object c, System.Windows.Forms.FlatStyle e) {
			((System.Windows.Forms.ButtonBase)(c)).FlatStyle = e;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXqjtResource() {
			// Returned as object, so callers must cast before using it as an image.
			return GalneRa.Properties.Resources.xqjt;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetTextImageRelation(object c, System.Windows.Forms.TextImageRelation e) {
			((System.Windows.Forms.ButtonBase)(c)).TextImageRelation = e;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetXhjtResource() {
			return GalneRa.Properties.Resources.xhjt;
		}
		
		/// <summary>
		/// Set on ContainerControl, so user controls accept it as well as forms.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoScaleMode(object c, System.Windows.Forms.AutoScaleMode e) {
			((System.Windows.Forms.ContainerControl)(c)).AutoScaleMode = e;
		}
		
		/// <summary>
		/// Only takes effect while the form's AutoSize is true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetAutoSizeMode(object c, System.Windows.Forms.AutoSizeMode e) {
			((System.Windows.Forms.Form)(c)).AutoSizeMode = e;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object GetChooseMainResource() {
			return GalneRa.Properties.Resources.ChooseMain;
		}
		
		/// <summary>
		/// ClientSize excludes the border and title bar, so the outer window ends up larger than
		/// this size.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetClientSize(object c, System.Drawing.Size e) {
			((System.Windows.Forms.Form)(c)).ClientSize = e;
		}
		
		/// <summary>
		/// False hides the system menu and all caption buttons, including close.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetControlBox(object c, bool e) {
			((System.Windows.Forms.Form)(c)).ControlBox = e;
		}
		
		/// <summary>
		/// Casts to this form class because DoubleBuffered is protected and reachable only from
		/// inside the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetDoubleBuffered(object c, bool e) {
			((FrmPelteTiaOKSC)(c)).DoubleBuffered = e;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetFormBorderStyle(object c, System.Windows.Forms.FormBorderStyle e) {
			((System.Windows.Forms.Form)(c)).FormBorderStyle = e;
		}
		
		/// <summary>
		/// The cast fails for a Bitmap; the value must already be an Icon.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetIcon(object c, object e) {
			((System.Windows.Forms.Form)(c)).Icon = ((System.Drawing.Icon)(e));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetMaximizeBox(object c, bool e) {
			((System.Windows.Forms.Form)(c)).MaximizeBox = e;
		}
		
		/// <summary>
		/// A non-string value throws at the cast; null clears the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetName(object c, object e) {
			((System.Windows.Forms.Control)(c)).Name = ((string)(e));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetStartPosition(object c, System.Windows.Forms.FormStartPosition e) {
			((System.Windows.Forms.Form)(c)).StartPosition = e;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void SetWindowState(object c, System.Windows.Forms.FormWindowState e) {
			((System.Windows.Forms.Form)(c)).WindowState = e;
		}
		
		/// <summary>
		/// FormClosed fires after the form has closed, so its handler cannot cancel closing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddFormClosedHandler(object c, object e) {
			((System.Windows.Forms.Form)(c)).FormClosed += ((System.Windows.Forms.FormClosedEventHandler)(e));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddLoadHandler(object c, object e) {
			((System.Windows.Forms.Form)(c)).Load += ((System.EventHandler)(e));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void AddSizeChangedHandler(object c, object e) {
			((System.Windows.Forms.Control)(c)).SizeChanged += ((System.EventHandler)(e));
		}
		
		/// <summary>
		/// With false, pending layout is not run immediately, which is why a separate PerformLayout
		/// helper follows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutPrimary(object c, bool e) {
			((System.Windows.Forms.Control)(c)).ResumeLayout(e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayoutPrimary(object c) {
			((System.Windows.Forms.Control)(c)).PerformLayout();
		}
		
		/// <summary>
		/// Throws InvalidCastException for components that do not implement ISupportInitialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void EndComponentInitialization(object c) {
			((System.ComponentModel.ISupportInitialize)(c)).EndInit();
		}
		
		/// <summary>
		/// Same body as ResumeLayoutPrimary; both can be applied to different controls.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResumeLayoutSecondary(object c, bool e) {
			((System.Windows.Forms.Control)(c)).ResumeLayout(e);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void PerformLayoutSecondary(object c) {
			((System.Windows.Forms.Control)(c)).PerformLayout();
		}
	}
}
