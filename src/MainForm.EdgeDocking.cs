/*
 * Docks the main window against the left or right edge of the primary screen's working area, 554
 * pixels wide and directly below tipForm, and lays out a row of tool buttons. Toward and the
 * Resize handler both choose button offsets from PublicCls.PubSubID. The Resize handler also sets
 * the shared drawElipse flag and invalidates the form. button2_Paint then reads that flag,
 * together with the form width and the subject, to decide whether to paint a gradient behind
 * button2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
namespace GalneRa
{
    public partial class MainForm : Form
    {
        #region 横向弹出控制

        /// <summary>
        /// 显示在左侧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LeftTowards_Click(object sender, EventArgs e)
        {
            //左侧
            this.Width = 554;
            this.Left = 0;
            // Top is set to the tip window's height so this window starts just under it. For
            // example, with a working area of 1040 and a tipForm height of 40, Top becomes 40 and
            // Height becomes 1000, so the bottom edge meets the bottom of the working area.
            this.Top = tipForm.Height;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height - tipForm.Height;
        }
        /// <summary>
        /// 横向排列按钮
        /// </summary>
        private void Toward()
        {
            // In each subject case, exactly one gap is the full width of the preceding button, and
            // every other gap is a fixed 50 pixels. The widened gap follows the button whose
            // number matches the subject: button1 for 1, button2 for 2, button4 for 4, and so on.
            // Subject 3 and any unlisted value leave these buttons where they are.
            switch (PublicCls.PubSubID)
            {
                case 4:
                    // Worked case 4 with button4 90 pixels wide: button2 is at 50, button7 at 100,
                    // button4 at 150, button5 at 240, button6 at 290, button20 at 340 and button12
                    // at 386.
                    button2.Left = 50;
                    button7.Left = button2.Left + 50;
                    button4.Left = button7.Left + 50;
                    button5.Left = button4.Left + button4.Width;
                    button6.Left = button5.Left + 50;
                    button20.Left = button6.Left + 50;
                    button12.Left = button20.Left + 46;
                    break;
                case 7:
                    button2.Left = 50;
                    button7.Left = button2.Left + 50;
                    button4.Left = button7.Left + button7.Width;
                    button5.Left = button4.Left + 50;
                    button6.Left = button5.Left + 50;
                    button20.Left = button6.Left + 50;
                    button12.Left = button20.Left + 46;
                    break;
                case 1:
                    button2.Left = button1.Left + button1.Width;
                    button7.Left = button2.Left + 50;
                    button4.Left = button7.Left + 50;
                    button5.Left = button4.Left + 50;
                    button6.Left = button5.Left + 50;
                    button20.Left = button6.Left + 50;
                    button12.Left = button20.Left + 46;
                    break;
                case 3:
                    break;
                case 5:
                    button2.Left = 50;
                    button7.Left = button2.Left + 50;
                    button4.Left = button7.Left + 50;
                    button5.Left = button4.Left + 50;
                    button6.Left = button5.Left + button5.Width;
                    button20.Left = button6.Left + 50;
                    button12.Left = button20.Left + 46;
                    break;
                case 6:
                    button2.Left = 50;
                    button7.Left = button2.Left + 50;
                    button4.Left = button7.Left + 50;
                    button5.Left = button4.Left + 50;
                    button6.Left = button5.Left + 50;
                    button20.Left = button6.Left + button6.Width;
                    button12.Left = button20.Left + 46;
                    break;
                case 2:
                    button2.Left = 50;
                    button7.Left = button2.Left + button2.Width;
                    button4.Left = button7.Left + 50;
                    button5.Left = button4.Left + 50;
                    button6.Left = button5.Left + 50;
                    button20.Left = button6.Left + 50;
                    button12.Left = button20.Left + 46;
                    break;
                default:
                    break;
            }
            // This chain runs for every subject, including 3 and unlisted values. Each button is
            // placed flush against the right edge of the one before it, starting from wherever
            // button12 currently sits.
            button13.Left = button12.Left + button12.Width;
            button14.Left = button13.Left + button13.Width;
            button15.Left = button14.Left + button14.Width;
            // The two docking buttons sit after button15, each with a 2-pixel gap.
            LeftTowards.Left = button15.Left + button15.Width + 2;
            RightTowards.Left = LeftTowards.Left + LeftTowards.Width + 2;
        }
        /// <summary>
        /// 显示在左侧
        /// </summary>
        private void leftToward()
        {
            //左侧
            this.Width = 554;
            this.Left = 0;
            this.Top = tipForm.Height;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height - tipForm.Height;
        }
        /// <summary>
        /// 显示在右侧
        /// </summary>
        private void rightToward()
        {
            //右侧
            this.Width = 554;
            // Height again leaves room for tipForm above the window.
            this.Height = Screen.PrimaryScreen.WorkingArea.Height - tipForm.Height;
            // Left depends on this.Width, so Width must be set to 554 first. For example, a
            // working area 1920 wide gives Left = 1920 - 554 = 1366, so the right edge touches the
            // screen's right edge.
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            this.Top = tipForm.Height;
        }



        /// <summary>
        /// 显示在右侧
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RightTowards_Click(object sender, EventArgs e)
        {
            //右侧
            this.Width = 554;
            this.Height = Screen.PrimaryScreen.WorkingArea.Height - tipForm.Height;
            // Same right-edge calculation as rightToward, and it also relies on Width having been
            // set just before.
            this.Left = Screen.PrimaryScreen.WorkingArea.Width - this.Width;
            this.Top = tipForm.Height;
        }
        #endregion


        /// <summary>
        /// 窗口动态拉伸时调整背景图位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmPelteTiaSBKS_Resize(object sender, EventArgs e)
        {
            // When PublicCls.Maxbool is true, only the gradient flag is updated and no buttons are
            // moved. A width of exactly 800 counts as narrow.
            if (PublicCls.Maxbool)
            {
                if (this.Width <= 800)
                {
                    drawElipse = true;
                }
                else
                {
                    drawElipse = false;
                }
                // Passing true also invalidates child controls, so button2 repaints and
                // button2_Paint sees the new drawElipse value.
                this.Invalidate(true);
            }
            else if (this.Width <= 800)
            {
                // Narrow layout: the same per-subject spacing as Toward, but it stops at button20.
                // Buttons from button12 onward are not repositioned here.
                switch (PublicCls.PubSubID)
                {
                    case 3:
                        break;
                    case 4:
                        button2.Left = 50;
                        button7.Left = button2.Left + 50;
                        button4.Left = button7.Left + 50;
                        button5.Left = button4.Left + button4.Width;
                        button6.Left = button5.Left + 50;
                        button20.Left = button6.Left + 50;
                        break;
                    case 5:
                        button2.Left = 50;
                        button7.Left = button2.Left + 50;
                        button4.Left = button7.Left + 50;
                        button5.Left = button4.Left + 50;
                        button6.Left = button5.Left + button5.Width;
                        button20.Left = button6.Left + 50;
                        break;
                    case 2:
                        button2.Left = 50;
                        button7.Left = button2.Left + button2.Width;
                        button4.Left = button7.Left + 50;
                        button5.Left = button4.Left + 50;
                        button6.Left = button5.Left + 50;
                        button20.Left = button6.Left + 50;
                        break;
                    case 6:
                        button2.Left = 50;
                        button7.Left = button2.Left + 50;
                        button4.Left = button7.Left + 50;
                        button5.Left = button4.Left + 50;
                        button6.Left = button5.Left + 50;
                        button20.Left = button6.Left + button6.Width;
                        break;
                    case 1:
                        button2.Left = button1.Left + button1.Width;
                        button7.Left = button2.Left + 50;
                        button4.Left = button7.Left + 50;
                        button5.Left = button4.Left + 50;
                        button6.Left = button5.Left + 50;
                        button20.Left = button6.Left + 50;
                        break;
                    case 7:
                        button2.Left = 50;
                        button7.Left = button2.Left + 50;
                        button4.Left = button7.Left + button7.Width;
                        button5.Left = button4.Left + 50;
                        button6.Left = button5.Left + 50;
                        button20.Left = button6.Left + 50;
                        break;
                    default:
                        break;

                }
                // A narrow width always turns the gradient on, for any subject value.
                drawElipse = true;
                this.Invalidate(true);
            }
            else
            {
                // Wide layout: button2 through button20 are packed edge to edge after button1,
                // regardless of subject. For example, if button1 ends at 120 and button2 is 80
                // wide, button7 starts at 200.
                button2.Left = button1.Left + button1.Width;
                button7.Left = button2.Left + button2.Width;
                button4.Left = button7.Left + button7.Width;
                button5.Left = button4.Left + button4.Width;
                button6.Left = button5.Left + button5.Width;
                button20.Left = button6.Left + button6.Width;
                drawElipse = false;
                this.Invalidate(true);
            }
            
        }




        /// <summary>
        /// Paints the gradient behind button2 only when all three conditions hold: the form is
        /// narrower than 800, the subject is not 2, and drawElipse is set.
        /// </summary>
        private void button2_Paint(object sender, PaintEventArgs e)
        {
            // Resize sets drawElipse at a width of exactly 800, but this check returns at 800, so
            // the gradient appears only for widths below 800.
            if (this.Width >= 800)
            {
                return;
            }
            // Subject 2 never gets the gradient, even when drawElipse is true.
            if (PublicCls.PubSubID == 2)
            {
                return;
            }
            if (drawElipse)
            {
                #region 绘制渐变背景
                Graphics g = e.Graphics;
                Color StartColor = Color.Transparent;
                Color EndColor = Color.SteelBlue;
                //渐变绘图,重载方法必须设置渐变方向
                Brush b = new System.Drawing.Drawing2D.LinearGradientBrush(this.button2.ClientRectangle, StartColor, EndColor, System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                //绘制
                g.FillRectangle(b, this.button2.ClientRectangle);
                b.Dispose();
                #endregion
            }
        }
    }
}
