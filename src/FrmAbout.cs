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
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = Application.ProductName + " " + Application.ProductVersion });
        }
    }
}
