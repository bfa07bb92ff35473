/*
 * The exam window's countdown timer (MainForm.exameTimer): a Windows Forms timer set in seconds.
 */
namespace GalneRa
{
    public class MyTimer : System.Windows.Forms.Timer
    {
        public void setInterval(int second)
        {
            Interval = second * 1000;
        }

        public void start()
        {
            Start();
        }
    }
}
