/*
 * The text-analysis window (文字解析) opened from the practice window's menu; it keeps the start window.
 */
using System.Windows.Forms;

namespace GalneRa
{
    public class FrmText : Form
    {
        internal FrmPelteTiaMain pFrmPelteTiaMain;
        internal RichTextBox richTextBox1 = new RichTextBox();

        public FrmText(FrmPelteTiaMain owner)
        {
            pFrmPelteTiaMain = owner;
            richTextBox1.Dock = DockStyle.Fill;
            richTextBox1.ReadOnly = true;
            Controls.Add(richTextBox1);
        }
    }
}
