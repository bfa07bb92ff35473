/*
 * Wraps single Windows Forms operations in static helpers that the start window's layout code
 * calls one at a time. Each helper takes its target as object, casts it to the control, form,
 * button or collection type it needs, and then sets one property, hooks one event or returns one
 * built-in image, colour, cursor or help page. The helpers share no state; all state lives on the
 * objects passed in. A target of the wrong type throws InvalidCastException at the cast, and a
 * null target throws NullReferenceException when the member is used. The Begin and Suspend helpers
 * pair with the End, Resume and Perform helpers around the setters, so initialization and layout
 * run once after all values are in place.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : System.Windows.Forms.Form
    {
        /// <summary>
        /// Moves the control to the top of its parent's z-order, so it is drawn over any siblings
        /// that overlap it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BringControlToFront(object target)
        {
            ((System.Windows.Forms.Control)target).BringToFront();
        }

        /// <summary>
        /// Opens help for the control, which becomes the help window's parent. The url is cast to
        /// string, and parameter is read according to navigator: for example, a keyword when
        /// navigator is KeywordIndex, or a topic when it is Topic.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ShowControlHelp(object target, object url, System.Windows.Forms.HelpNavigator navigator, object parameter)
        {
            System.Windows.Forms.Help.ShowHelp((System.Windows.Forms.Control)target, (string)url, navigator, parameter);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetCadetBlueColor()
        {
            return System.Drawing.Color.CadetBlue;
        }

        /// <summary>
        /// Color.Empty is a valid value here and makes the control take its parent's ForeColor
        /// instead of keeping its own.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetForeColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).ForeColor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetDimGrayColor()
        {
            return System.Drawing.Color.DimGray;
        }

        /// <summary>
        /// The ShrColFig resources come back typed as object so they can go straight into SetImage
        /// or SetBackgroundImage; those casts to Image throw if a resource is not an image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShrColFig2Resource()
        {
            return GalneRa.Properties.Resources.ShrColFig2;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetShrColFig1Resource()
        {
            return GalneRa.Properties.Resources.ShrColFig1;
        }

        /// <summary>
        /// Dispose(bool) is protected, so the cast to FrmPelteTiaMain is what lets this static member
        /// reach it. Passing true also releases the form's managed child components.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void DisposeForm(object target, bool disposing)
        {
            ((FrmPelteTiaMain)target).Dispose(disposing);
        }

        /// <summary>
        /// Turns an int metadata token into a RuntimeTypeHandle through
        /// MetadataAccess.MetadataResolver; ConvertHandleToType then turns that handle into a Type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.RuntimeTypeHandle ResolveTypeHandle(int token)
        {
            return MetadataAccess.MetadataResolver.GetRuntimeTypeHandle(token);
        }

        /// <summary>
        /// GetTypeFromHandle returns null rather than throwing when the handle is empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Type ConvertHandleToType(System.RuntimeTypeHandle handle)
        {
            return System.Type.GetTypeFromHandle(handle);
        }

        /// <summary>
        /// BeginInit makes a component such as a PictureBox hold back work that depends on several
        /// properties until EndComponentInit runs. Each BeginComponentInit needs a matching
        /// EndComponentInit on the same object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BeginComponentInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).BeginInit();
        }

        /// <summary>
        /// SuspendLayout raises the control's suspend count, and layout stays deferred until
        /// matching ResumeLayout calls bring the count back to zero. For example, two suspends
        /// followed by one resume still leave layout off.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        /// <summary>
        /// Does the same as SuspendControlLayout, so it can pair with either resume helper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SuspendPanelLayout(object target)
        {
            ((System.Windows.Forms.Control)target).SuspendLayout();
        }

        /// <summary>
        /// Transparent has alpha 0. Through SetBackColor it works only on controls that support a
        /// transparent back colour; other controls throw ArgumentException. A transparent control
        /// shows its parent's background, not the siblings behind it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetTransparentColor()
        {
            return System.Drawing.Color.Transparent;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackColor(object target, System.Drawing.Color value)
        {
            ((System.Windows.Forms.Control)target).BackColor = value;
        }

        /// <summary>
        /// Sets how BackgroundImage fills the control: Tile repeats it, Stretch distorts it to the
        /// control's size, and Zoom scales it while keeping its aspect ratio.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImageLayout(object target, System.Windows.Forms.ImageLayout value)
        {
            ((System.Windows.Forms.Control)target).BackgroundImageLayout = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHandCursor()
        {
            return System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// The value is cast to Cursor, such as the shared Cursors.Hand from GetHandCursor. It
        /// shows whenever the pointer is over the control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetCursor(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Cursor = (System.Windows.Forms.Cursor)value;
        }

        /// <summary>
        /// Location is in pixels relative to the parent's client area. For example, (10, 20) puts
        /// the top-left corner 10 pixels right of and 20 pixels below the parent's top-left corner.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetLocation(object target, System.Drawing.Point value)
        {
            ((System.Windows.Forms.Control)target).Location = value;
        }

        /// <summary>
        /// Name is the key a ControlCollection uses for string lookups and is not shown on screen.
        /// SetDisplayName makes the same assignment.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        /// <summary>
        /// Sets the outer size. On a control whose AutoSize is true, the control's own sizing can
        /// replace this value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Control)target).Size = value;
        }

        /// <summary>
        /// Accepts only a PictureBox; any other control throws at the cast. Zoom fits the image
        /// while keeping its aspect ratio, StretchImage fills the box and distorts the image, and
        /// AutoSize resizes the box to the image.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureSizeMode(object target, System.Windows.Forms.PictureBoxSizeMode value)
        {
            ((System.Windows.Forms.PictureBox)target).SizeMode = value;
        }

        /// <summary>
        /// Accepts only a PictureBox, whereas SetControlTabIndex takes any control. Siblings
        /// receive focus in ascending TabIndex order, and a negative value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabIndex(object target, int value)
        {
            ((System.Windows.Forms.PictureBox)target).TabIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetPictureTabStop(object target, bool value)
        {
            ((System.Windows.Forms.PictureBox)target).TabStop = value;
        }

        /// <summary>
        /// The handler is added with +=, so hooking the same handler twice makes it run twice per
        /// click. The handler must be an EventHandler, or the cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddClickHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).Click += (System.EventHandler)handler;
        }

        /// <summary>
        /// MouseEnter and MouseLeave fire as the pointer crosses the control's bounds, and together
        /// they give a hover on/off pair.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).MouseEnter += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object target, object handler)
        {
            ((System.Windows.Forms.Control)target).MouseLeave += (System.EventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlTabIndex(object target, int value)
        {
            ((System.Windows.Forms.Control)target).TabIndex = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlText(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Text = (string)value;
        }

        /// <summary>
        /// When this is true, the visual style draws the button's background and ignores BackColor.
        /// Pass false for a BackColor set through SetBackColor to show.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetUseVisualStyleBackColor(object target, bool value)
        {
            ((System.Windows.Forms.ButtonBase)target).UseVisualStyleBackColor = value;
        }

        /// <summary>
        /// Margin is space kept outside the control. Layout containers such as FlowLayoutPanel and
        /// TableLayoutPanel honour it, but absolute placement through SetLocation ignores it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetMargin(object target, System.Windows.Forms.Padding value)
        {
            ((System.Windows.Forms.Control)target).Margin = value;
        }

        /// <summary>
        /// Keeps the gap to each anchored edge fixed as the parent resizes. For example, with
        /// Top|Right and a 12-pixel gap on the right, the control stays 12 pixels from the right
        /// edge as the form widens; Left|Right stretches the control's width instead.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAnchor(object target, System.Windows.Forms.AnchorStyles value)
        {
            ((System.Windows.Forms.Control)target).Anchor = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetSoftLockResource()
        {
            return GalneRa.Properties.Resources.softLock;
        }

        /// <summary>
        /// Works on any Control, unlike SetImage. The image is drawn beneath the control's content
        /// and placed by BackgroundImageLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object target, object value)
        {
            ((System.Windows.Forms.Control)target).BackgroundImage = (System.Drawing.Image)value;
        }

        /// <summary>
        /// Places Button.Image inside the button. TextImageRelation then decides how that placement
        /// combines with the text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImageAlign(object target, System.Drawing.ContentAlignment value)
        {
            ((System.Windows.Forms.ButtonBase)target).ImageAlign = value;
        }

        /// <summary>
        /// Returns the ControlCollection as object, and AddChildControl casts it back.
        /// GetHostedControls returns the same collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetChildControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        /// <summary>
        /// Add puts the child at the end of the collection, which is the bottom of the z-order, so
        /// each later child draws behind the earlier ones. A child that already has another parent
        /// is moved here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddChildControl(object collection, object child)
        {
            ((System.Windows.Forms.Control.ControlCollection)collection).Add((System.Windows.Forms.Control)child);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoSize(object target, bool value)
        {
            ((System.Windows.Forms.Control)target).AutoSize = value;
        }

        /// <summary>
        /// Returns the button's FlatAppearance. SetFlatBorderSize must be given this object, not
        /// the button, or its cast throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetFlatAppearance(object target)
        {
            return ((System.Windows.Forms.ButtonBase)target).FlatAppearance;
        }

        /// <summary>
        /// The border size is drawn only while FlatStyle is Flat, and a negative value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatBorderSize(object target, int value)
        {
            ((System.Windows.Forms.FlatButtonAppearance)target).BorderSize = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object target, System.Windows.Forms.FlatStyle value)
        {
            ((System.Windows.Forms.ButtonBase)target).FlatStyle = value;
        }

        /// <summary>
        /// Children that have no Font of their own inherit this one. When AutoScaleMode is Font,
        /// the form's font also sets the scaling factor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFont(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Font = (System.Drawing.Font)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetOnlineVideoResource()
        {
            return GalneRa.Properties.Resources.OnlineVideo;
        }

        /// <summary>
        /// Accepts only ButtonBase types such as Button, CheckBox and RadioButton. The image's
        /// position comes from ImageAlign and TextImageRelation; for example, ImageAboveText stacks
        /// the image over the caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetImage(object target, object value)
        {
            ((System.Windows.Forms.ButtonBase)target).Image = (System.Drawing.Image)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object target, System.Windows.Forms.TextImageRelation value)
        {
            ((System.Windows.Forms.ButtonBase)target).TextImageRelation = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetANgjxResource()
        {
            return GalneRa.Properties.Resources.ANgjx;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainChooseResource()
        {
            return GalneRa.Properties.Resources.MainChoose;
        }

        /// <summary>
        /// These are the font or DPI dimensions the layout was designed at, and scaling is the
        /// current dimensions divided by them. For example, with (6, 12) set and a current font
        /// measuring (9, 18), sizes and positions grow by 1.5 in each direction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleDimensions(object target, System.Drawing.SizeF value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleDimensions = value;
        }

        /// <summary>
        /// Font scales by font measurements and Dpi by screen DPI, using the dimensions from
        /// SetAutoScaleDimensions as the baseline.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, System.Windows.Forms.AutoScaleMode value)
        {
            ((System.Windows.Forms.ContainerControl)target).AutoScaleMode = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static System.Drawing.Color GetHoneydewColor()
        {
            return System.Drawing.Color.Honeydew;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetMainResource()
        {
            return GalneRa.Properties.Resources.Main;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the outer Size comes out larger by
        /// their thickness. With no border, the two sizes are equal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, System.Drawing.Size value)
        {
            ((System.Windows.Forms.Form)target).ClientSize = value;
        }

        /// <summary>
        /// False removes the title bar's system menu together with its minimize, maximize and close
        /// buttons.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetControlBox(object target, bool value)
        {
            ((System.Windows.Forms.Form)target).ControlBox = value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetHostedControls(object target)
        {
            return ((System.Windows.Forms.Control)target).Controls;
        }

        /// <summary>
        /// DoubleBuffered is protected, so the cast to FrmPelteTiaMain is what grants access. When true,
        /// painting goes to an off-screen buffer first, which cuts flicker while background images
        /// redraw.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object target, bool value)
        {
            ((FrmPelteTiaMain)target).DoubleBuffered = value;
        }

        /// <summary>
        /// None removes both the border and the title bar, so the user cannot drag or resize the
        /// form with the mouse.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object target, System.Windows.Forms.FormBorderStyle value)
        {
            ((System.Windows.Forms.Form)target).FormBorderStyle = value;
        }

        /// <summary>
        /// Looks the resource up by name through ResourceManager.GetObject, which returns null when
        /// no resource has that name. SetIcon then casts the result to Icon.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static object GetResourceObject(object resourceManager, object name)
        {
            return ((System.Resources.ResourceManager)resourceManager).GetObject((string)name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetIcon(object target, object value)
        {
            ((System.Windows.Forms.Form)target).Icon = (System.Drawing.Icon)value;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetDisplayName(object target, object value)
        {
            ((System.Windows.Forms.Control)target).Name = (string)value;
        }

        /// <summary>
        /// Yes mirrors text alignment and reading order, and Inherit takes the parent's setting.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetRightToLeft(object target, System.Windows.Forms.RightToLeft value)
        {
            ((System.Windows.Forms.Control)target).RightToLeft = value;
        }

        /// <summary>
        /// The start position is applied when the form is first shown; for example, CenterScreen
        /// centres it on the current screen. Changing it afterwards does not move the form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object target, System.Windows.Forms.FormStartPosition value)
        {
            ((System.Windows.Forms.Form)target).StartPosition = value;
        }

        /// <summary>
        /// Load fires once, before the form is first shown, so this hook must be in place before
        /// Show or ShowDialog.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object target, object handler)
        {
            ((System.Windows.Forms.Form)target).Load += (System.EventHandler)handler;
        }

        /// <summary>
        /// Ends the BeginComponentInit bracket and lets the component apply the work it held back.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void EndComponentInit(object target)
        {
            ((System.ComponentModel.ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// With true, the pending layout runs as soon as the suspend count reaches zero. With
        /// false, the call only lowers the count and leaves the layout for PerformControlLayout or
        /// the next layout event.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool performLayout)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Behaves the same as ResumeControlLayout, so it can close a SuspendPanelLayout or a
        /// SuspendControlLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumePanelLayout(object target, bool performLayout)
        {
            ((System.Windows.Forms.Control)target).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Runs layout at once, applying anchors, docking and auto-size. It does nothing while the
        /// control's suspend count is above zero.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((System.Windows.Forms.Control)target).PerformLayout();
        }
    }
}
