using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa {
    public partial class FrmWriteMail : Form {
        #pragma warning disable 1591

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachActivatedHandler(object control, object handler) {
            ((Form)control).Activated += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachLoadHandler(object control, object handler) {
            ((Form)control).Load += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AttachSizeChangedHandler(object control, object handler) {
            ((Control)control).SizeChanged += (EventHandler)handler;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayout(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayout(object control) {
            ((Control)control).PerformLayout();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ResumeControlLayoutAgain(object control, bool performLayout) {
            ((Control)control).ResumeLayout(performLayout);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void PerformControlLayoutAgain(object control) {
            ((Control)control).PerformLayout();
        }

        #pragma warning restore 1591
    }
}
