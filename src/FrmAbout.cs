/*
 * The about box (关于): the program's name and version.
 */
using System.Windows.Forms;

namespace GalneRa
{
    public class FrmAbout : Form
    {
        public FrmAbout()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Label label = new Label();
            label.Dock = DockStyle.Fill;
            label.Text = Application.ProductName + " " + Application.ProductVersion;
            Controls.Add(label);
        }
    }
}
