/*
 * Static helpers receive a control and a handler as plain objects, cast them to Windows Forms
 * types, and either subscribe the handler to a keyboard, mouse or resize event or resume and force
 * layout. The control must be a Control and the handler the matching delegate type, otherwise the
 * cast throws InvalidCastException. The Second variants behave exactly like their pairs.
 */
namespace GalneRa
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// NoInlining keeps each helper as its own call frame. Because += adds to the existing
        /// handlers, binding the same handler twice makes it run twice per key press.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindKeyDown(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).KeyDown += (System.Windows.Forms.KeyEventHandler)handler;
        }

        /// <summary>
        /// The handler must be a MouseEventHandler, the same delegate type that MouseMove and
        /// MouseUp below expect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindMouseDown(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseDown += (System.Windows.Forms.MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindMouseMove(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseMove += (System.Windows.Forms.MouseEventHandler)handler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindMouseUp(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).MouseUp += (System.Windows.Forms.MouseEventHandler)handler;
        }

        /// <summary>
        /// Resize takes a plain EventHandler, so passing a MouseEventHandler here fails the cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void BindResize(object control, object handler)
        {
            ((System.Windows.Forms.Control)control).Resize += (System.EventHandler)handler;
        }

        /// <summary>
        /// With true, pending layout runs as soon as the last suspension ends. With false, the
        /// suspension ends but layout waits for the next trigger.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Forces an immediate layout pass. If layout is still suspended, the pass is deferred
        /// until ResumeLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayout(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }

        /// <summary>
        /// Identical to ResumeControlLayout. Suspensions nest, so each SuspendLayout needs its own
        /// resume.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutSecond(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Identical to ApplyControlLayout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayoutSecond(object control)
        {
            ((System.Windows.Forms.Control)control).PerformLayout();
        }
    }
}
