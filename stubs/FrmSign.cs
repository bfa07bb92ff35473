/*
 * STAND-IN for the registration window of the sign-in service, which is not part of this program.
 * The start window opens it for a user who is not registered; it registers nobody and only closes.
 */
using System.Windows.Forms;

namespace GalneRa
{
    public class FrmSign : Form
    {
        public FrmSign(FrmPelteTiaMain owner)
        {
            Text = "FrmSign";
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Registration (sign-in service) is not available here.", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
            Button close = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(close);
            AcceptButton = close;
        }
    }
}
