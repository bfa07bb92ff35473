/*
 * Static helpers that take their target and argument as plain objects, cast them to Form, Control
 * or EventHandler, and then attach a handler or resume and run layout. NoInlining keeps each
 * helper a distinct call rather than letting the JIT fold it into its caller.
 */
using System;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class FrmWriteMail : Form
    {
        /// <summary>
        /// c must be a Form and e an EventHandler, or the cast throws InvalidCastException before
        /// anything is subscribed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SubscribeActivated(object c, object e)
        {
            ((Form)c).Activated += (EventHandler)e;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SubscribeLoad(object c, object e)
        {
            ((Form)c).Load += (EventHandler)e;
        }

        /// <summary>
        /// Casting to Control rather than Form lets this subscribe on any control.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SubscribeSizeChanged(object c, object e)
        {
            ((Control)c).SizeChanged += (EventHandler)e;
        }

        /// <summary>
        /// Passing true also runs any layout requests queued while layout was suspended.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayout(object c)
        {
            ((Control)c).PerformLayout();
        }

        /// <summary>
        /// Same body as ResumeControlLayout, kept as a separate call site.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAgain(object c, bool e)
        {
            ((Control)c).ResumeLayout(e);
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ApplyControlLayoutAgain(object c)
        {
            ((Control)c).PerformLayout();
        }
    }
}
