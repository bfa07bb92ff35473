/*
 * The practice notebook (练习笔记): one window for the whole run, got through getUserNoteFormInstance;
 * closing only hides it, so the note typed in it is kept for the next opening.
 */
using System.Windows.Forms;

namespace GalneRa
{
    public class FrmUserNote : Form
    {
        private static FrmUserNote instance;
        internal TextBox txtNote = new TextBox();

        private FrmUserNote()
        {
            txtNote.Multiline = true;
            txtNote.Dock = DockStyle.Fill;
            txtNote.ScrollBars = ScrollBars.Vertical;
            Controls.Add(txtNote);
            FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Hide(); } };
        }

        public static FrmUserNote getUserNoteFormInstance()
        {
            if (instance == null || instance.IsDisposed) instance = new FrmUserNote();
            return instance;
        }
    }
}
