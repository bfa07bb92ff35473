/*
 * Draws a toggle by stretching one of two resource images over the whole control, picking the
 * image from a single boolean state. A click or a write to Checked changes that state and calls
 * Invalidate, so OnPaint redraws with the other image. The constructor sets the paint styles
 * before InitializeComponent, which runs last, so its 155x37 size replaces the 120x30 set here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace GalneRa
{
    public class MyCheckButton : UserControl
    {
        /// <summary>
        /// False draws playInWindow and true draws playByBrowser.
        /// </summary>
        private bool isChecked;

        private System.ComponentModel.IContainer components;

        public MyCheckButton()
        {
            SetStyle(ControlStyles.ResizeRedraw, true);
            // With UserPaint and AllPaintingInWmPaint, all drawing happens in OnPaint into a back
            // buffer, which avoids flicker.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.Selectable, true);
            // Needed before BackColor is set to Transparent on the next line; without this style,
            // that assignment throws.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            Cursor = Cursors.Hand;
            Size = new Size(120, 30);
            InitializeComponent();
        }

        public bool Checked
        {
            get { return isChecked; }
            // Invalidate queues a repaint so the new image shows without waiting for another paint
            // trigger.
            set { isChecked = value;Invalidate();}
        }
       
        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap img, img2; 
            Graphics g;
            Rectangle rect;
            img = Properties.Resources.playInWindow;
            img2 = Properties.Resources.playByBrowser;
            g = e.Graphics;
            // The whole client area, so each image is scaled to the control's size, and
            // ResizeRedraw repaints it on every resize.
            rect = new Rectangle(0, 0, Width, Height);
            if (!isChecked)
            {
                g.DrawImage(img, rect);
            }
            else
            {
                g.DrawImage(img2, rect);
            }
            img.Dispose();
            img2.Dispose();
        }
        private void MyCheckButton_Click(object sender, EventArgs e)
        {
            // Flips the field directly, which also leaves Checked reporting the new state.
            isChecked = !isChecked;
            Invalidate();
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            AutoScaleDimensions = new SizeF(6, 12);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "MyCheckButton";
            Size = new System.Drawing.Size(155, 37);
            Click += new EventHandler(MyCheckButton_Click);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
