using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace GalneRa
{
    partial class FrmLoding
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmLoding));
            this.pic_code = new System.Windows.Forms.PictureBox();
            this.RefQRCodTime = new System.Windows.Forms.Timer(this.components);
            this.PicQuit = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pic_code)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicQuit)).BeginInit();
            this.SuspendLayout();
            // 
            // pic_code
            // 
            this.pic_code.BackColor = System.Drawing.Color.White;
            this.pic_code.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pic_code.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pic_code.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_code.ImageLocation = "";
            this.pic_code.Location = new System.Drawing.Point(99, 113);
            this.pic_code.Margin = new System.Windows.Forms.Padding(0);
            this.pic_code.Name = "pic_code";
            this.pic_code.Size = new System.Drawing.Size(160, 160);
            this.pic_code.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pic_code.TabIndex = 87;
            this.pic_code.TabStop = false;
            // 
            // RefQRCodTime
            // 
            this.RefQRCodTime.Interval = 1000;
            this.RefQRCodTime.Tick += new System.EventHandler(this.RefQRCodTime_Tick);
            // 
            // PicQuit
            // 
            this.PicQuit.BackColor = System.Drawing.Color.Transparent;
            this.PicQuit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PicQuit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicQuit.Image = ((System.Drawing.Image)(resources.GetObject("PicQuit.Image")));
            this.PicQuit.Location = new System.Drawing.Point(313, 24);
            this.PicQuit.Name = "PicQuit";
            this.PicQuit.Size = new System.Drawing.Size(14, 14);
            this.PicQuit.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicQuit.TabIndex = 89;
            this.PicQuit.TabStop = false;
            this.PicQuit.Click += new System.EventHandler(this.PicQuit_Click);
            // 
            // FrmLoding
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = GalneRa.Properties.Resources.LodingMsg4;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(353, 371);
            this.Controls.Add(this.PicQuit);
            this.Controls.Add(this.pic_code);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FrmLoding";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ñ¡¿ÎÖúÊÖ¡ª¡ªÍøÕ¾Ñ¡¿Î°²×°";
            this.Load += new System.EventHandler(this.FrmLoding_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pic_code)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PicQuit)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pic_code;
        private Timer RefQRCodTime;
        private System.Windows.Forms.PictureBox PicQuit;
    }
}
