/*
 * Static helpers take a form or control as object, cast it to the Windows Forms type that owns a
 * property or event, then set that property, attach that handler or finish layout and
 * initialization; three more return images from the application's resources. They keep no state.
 * EndInit and ResumeLayout only make sense after matching BeginInit and SuspendLayout calls by the
 * caller. A target of the wrong type throws InvalidCastException at the cast.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmPelteTiaOKSC : Form //组件基类
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining these one-line helpers, so each keeps its own
        /// frame in stack traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScroll(object target, bool value)
        {
            ((ScrollableControl)target).AutoScroll = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Color GetControlColor()
        {
            // SystemColors.Control is read on each call, so it follows the current Windows color
            // scheme.
            return SystemColors.Control;
        }

        /// <summary>
        /// Casting null to Image is allowed, so a null value clears the background image.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetBackgroundImage(object target, object value)
        {
            ((Control)target).BackgroundImage = (Image)value;
        }

        /// <summary>
        /// Handlers accumulate: adding the same delegate twice makes it run twice per event, and
        /// adding null leaves the event unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseEnterHandler(object target, object value)
        {
            ((Control)target).MouseEnter += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddMouseLeaveHandler(object target, object value)
        {
            ((Control)target).MouseLeave += (EventHandler)value;
        }

        /// <summary>
        /// Casting to ButtonBase lets this serve Button, CheckBox and RadioButton alike.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFlatStyle(object target, FlatStyle value)
        {
            ((ButtonBase)target).FlatStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetFirstImageResource()
        {
            // The image is returned as object; SetBackgroundImage casts it back to Image.
            return GalneRa.Properties.Resources.xqjt;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetTextImageRelation(object target, TextImageRelation value)
        {
            ((ButtonBase)target).TextImageRelation = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetSecondImageResource()
        {
            return GalneRa.Properties.Resources.xhjt;
        }

        /// <summary>
        /// AutoScaleMode is declared on ContainerControl, from which Form derives.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoScaleMode(object target, AutoScaleMode value)
        {
            ((ContainerControl)target).AutoScaleMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetAutoSizeMode(object target, AutoSizeMode value)
        {
            ((Form)target).AutoSizeMode = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static object GetChooseMainResource()
        {
            return GalneRa.Properties.Resources.ChooseMain;
        }

        /// <summary>
        /// ClientSize excludes the border and title bar, so the window's outer size ends up larger
        /// by the frame.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetClientSize(object target, Size value)
        {
            ((Form)target).ClientSize = value;
        }

        /// <summary>
        /// With ControlBox false the title bar shows none of the minimize, maximize or close
        /// buttons.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlBox(object target, bool value)
        {
            ((Form)target).ControlBox = value;
        }

        /// <summary>
        /// DoubleBuffered is protected on Control, so the target is cast to this class, whose own
        /// code may reach it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetDoubleBuffered(object target, bool value)
        {
            ((FrmPelteTiaOKSC)target).DoubleBuffered = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetFormBorderStyle(object target, FormBorderStyle value)
        {
            ((Form)target).FormBorderStyle = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetIcon(object target, object value)
        {
            ((Form)target).Icon = (Icon)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetMaximizeBox(object target, bool value)
        {
            ((Form)target).MaximizeBox = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetControlName(object target, object value)
        {
            ((Control)target).Name = (string)value;
        }

        /// <summary>
        /// StartPosition takes effect only if set before the form is first shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetStartPosition(object target, FormStartPosition value)
        {
            ((Form)target).StartPosition = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void SetWindowState(object target, FormWindowState value)
        {
            ((Form)target).WindowState = value;
        }

        /// <summary>
        /// FormClosed fires after the form has closed, when closing can no longer be cancelled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddFormClosedHandler(object target, object value)
        {
            ((Form)target).FormClosed += (FormClosedEventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddLoadHandler(object target, object value)
        {
            ((Form)target).Load += (EventHandler)value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AddSizeChangedHandler(object target, object value)
        {
            ((Control)target).SizeChanged += (EventHandler)value;
        }

        /// <summary>
        /// With false, layout resumes without an immediate layout pass, which is why
        /// PerformControlLayout follows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object target)
        {
            ((Control)target).PerformLayout();
        }

        /// <summary>
        /// Any target that does not implement ISupportInitialize fails at this cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void FinishInit(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        /// <summary>
        /// Makes the same ResumeLayout call as ResumeControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutPassive(object target, bool value)
        {
            ((Control)target).ResumeLayout(value);
        }

        /// <summary>
        /// Makes the same PerformLayout call as PerformControlLayout.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayoutPassive(object target)
        {
            ((Control)target).PerformLayout();
        }
    }
}
