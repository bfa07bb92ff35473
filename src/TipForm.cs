/*
 * The tip bar shown at the top of the screen above the exam window (also called FrmPelteTiaTip): it
 * shows the time left, which each tick of the window's exameTimer counts down in PublicCls.MinuteInt
 * and SecondInt; when it runs out the answers are submitted to ScoreForm once (PublicCls.BoolScoreSS).
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
    public class TipForm : Form
    {
        internal FrmPelteTiaMain pFrmPelteTiaMain;
        internal MainForm pMainForm;
        internal MyTimer exameTimer;
        internal Label labTime = new Label();

        public TipForm(FrmPelteTiaMain main, MainForm owner, MyTimer timer)
        {
            pFrmPelteTiaMain = main;
            pMainForm = owner;
            exameTimer = timer;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.Manual;
            Bounds = new Rectangle(0, 0, Screen.PrimaryScreen.WorkingArea.Width, 40);
            labTime.Dock = DockStyle.Fill;
            labTime.TextAlign = ContentAlignment.MiddleCenter;
            Controls.Add(labTime);
            exameTimer.Tick += exameTimer_Tick;
            ShowTime();
        }

        internal void exameTimer_Tick(object sender, EventArgs e)
        {
            if (PublicCls.SecondInt > 0) PublicCls.SecondInt--;
            else if (PublicCls.MinuteInt > 0) { PublicCls.MinuteInt--; PublicCls.SecondInt = 59; }
            ShowTime();
            if (PublicCls.MinuteInt > 0 || PublicCls.SecondInt > 0) return;
            exameTimer.Stop();
            if (PublicCls.BoolScoreSS) return;
            new ScoreForm(pMainForm).Show();
            PublicCls.BoolScoreSS = true;
        }

        internal void ShowTime()
        {
            labTime.Text = string.Format("{0:00}:{1:00}", PublicCls.MinuteInt, PublicCls.SecondInt);
        }
    }
}
