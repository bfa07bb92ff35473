/*
 * Shows a modal picker of seven picture tiles and reports which tile the learner clicked. Each
 * tile swaps to its highlighted image on mouse enter and back to its plain image on mouse leave. A
 * click writes a fixed number from 1 to 7 into the shared PublicCls.chapterChoose and sets
 * DialogResult to OK. That closes the dialog, so the caller can read the number after ShowDialog
 * returns.
 */
namespace GalneRa
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using GalneRa.Properties;

    public class FrmChapterChoose : Form
    {
        /// <summary>
        /// Dispose only disposes this when it is not null, and InitializeComponent here never
        /// assigns it.
        /// </summary>
        private IContainer components;
        private Panel panel1;
        private PictureBox pb_softwareProject;
        private PictureBox pb_dataStructer;
        private PictureBox pb_dataBase;
        private PictureBox pb_computerBase;
        private PictureBox pb_word;
        private PictureBox pb_ppt;
        private PictureBox pb_excel;

        public FrmChapterChoose()
        {
            // CenterParent centers the dialog over its owner when it is shown modally with
            // ShowDialog.
            base.StartPosition = FormStartPosition.CenterParent;
            this.InitializeComponent();
        }

        /// <summary>
        /// Enter and leave handlers work in pairs for each tile. MouseEnter sets the _active image,
        /// and MouseLeave restores the plain image that InitializeComponent set at start, so a tile
        /// never stays lit after the pointer leaves.
        /// </summary>
        private void pb_dataStructer_MouseEnter(object sender, EventArgs e)
        {
            this.pb_dataStructer.Image = Resources.数据结构_active;
        }

        private void pb_dataStructer_MouseLeave(object sender, EventArgs e)
        {
            this.pb_dataStructer.Image = Resources.数据结构;
        }

        private void pb_softwareProject_MouseEnter(object sender, EventArgs e)
        {
            this.pb_softwareProject.Image = Resources.软件工程和程序设计_active;
        }

        private void pb_softwareProject_MouseLeave(object sender, EventArgs e)
        {
            this.pb_softwareProject.Image = Resources.软件工程和程序设计;
        }

        private void pb_dataBase_MouseEnter(object sender, EventArgs e)
        {
            this.pb_dataBase.Image = Resources.数据库设计基础_active;
        }

        private void pb_dataBase_MouseLeave(object sender, EventArgs e)
        {
            this.pb_dataBase.Image = Resources.数据库设计基础;
        }

        private void pb_computerBase_MouseEnter(object sender, EventArgs e)
        {
            this.pb_computerBase.Image = Resources.计算机基础知识_active;
        }

        private void pb_computerBase_MouseLeave(object sender, EventArgs e)
        {
            this.pb_computerBase.Image = Resources.计算机基础知识;
        }

        private void pb_word_MouseEnter(object sender, EventArgs e)
        {
            this.pb_word.Image = Resources.WORD选择题_active;
        }

        private void pb_word_MouseLeave(object sender, EventArgs e)
        {
            this.pb_word.Image = Resources.WORD选择题;
        }

        private void pb_excel_MouseEnter(object sender, EventArgs e)
        {
            this.pb_excel.Image = Resources.Excel选择题_active;
        }

        private void pb_excel_MouseLeave(object sender, EventArgs e)
        {
            this.pb_excel.Image = Resources.Excel选择题;
        }

        private void pb_ppt_MouseEnter(object sender, EventArgs e)
        {
            this.pb_ppt.Image = Resources.PPT选择题_active;
        }

        private void pb_ppt_MouseLeave(object sender, EventArgs e)
        {
            this.pb_ppt.Image = Resources.PPT选择题;
        }

        /// <summary>
        /// These numbers are the only result passed to the caller: 1 to 7, one per tile, from this
        /// handler to pb_ppt_Click, and no two tiles may share a number. Setting DialogResult on a
        /// modal form ends ShowDialog. Closing through the title bar returns Cancel instead and
        /// leaves chapterChoose at whatever it held before.
        /// </summary>
        private void pb_dataStructer_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 1;
            this.DialogResult = DialogResult.OK;
        }

        private void pb_softwareProject_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 2;
            this.DialogResult = DialogResult.OK;
        }

        private void pb_dataBase_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 3;
            this.DialogResult = DialogResult.OK;
        }

        private void pb_computerBase_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 4;
            this.DialogResult = DialogResult.OK;
        }

        private void pb_word_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 5;
            this.DialogResult = DialogResult.OK;
        }

        private void pb_excel_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 6;
            this.DialogResult = DialogResult.OK;
        }

        private void pb_ppt_Click(object sender, EventArgs e)
        {
            PublicCls.chapterChoose = 7;
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The component container is disposed only when disposing is true, while the base call
        /// always runs so the form's own resources are released.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended and each PictureBox is put in BeginInit before its properties are
        /// set, then both are resumed at the end, so tiles are not laid out repeatedly while half
        /// configured. Each tile starts with the same plain image its MouseLeave handler restores
        /// and is wired to its own three handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new Panel();
            this.pb_excel = new PictureBox();
            this.pb_ppt = new PictureBox();
            this.pb_word = new PictureBox();
            this.pb_computerBase = new PictureBox();
            this.pb_dataBase = new PictureBox();
            this.pb_softwareProject = new PictureBox();
            this.pb_dataStructer = new PictureBox();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)this.pb_excel).BeginInit();
            ((ISupportInitialize)this.pb_ppt).BeginInit();
            ((ISupportInitialize)this.pb_word).BeginInit();
            ((ISupportInitialize)this.pb_computerBase).BeginInit();
            ((ISupportInitialize)this.pb_dataBase).BeginInit();
            ((ISupportInitialize)this.pb_softwareProject).BeginInit();
            ((ISupportInitialize)this.pb_dataStructer).BeginInit();
            base.SuspendLayout();
            this.panel1.BackColor = SystemColors.ControlLightLight;
            this.panel1.BackgroundImageLayout = ImageLayout.Zoom;
            this.panel1.Controls.Add(this.pb_ppt);
            this.panel1.Controls.Add(this.pb_excel);
            this.panel1.Controls.Add(this.pb_word);
            this.panel1.Controls.Add(this.pb_computerBase);
            this.panel1.Controls.Add(this.pb_dataBase);
            this.panel1.Controls.Add(this.pb_softwareProject);
            this.panel1.Controls.Add(this.pb_dataStructer);
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Location = new Point(0, 0);
            this.panel1.Margin = new Padding(4, 4, 4, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x3b2, 0x254);
            this.panel1.TabIndex = 0;
            this.pb_excel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pb_excel.Image = Resources.Excel选择题;
            this.pb_excel.Location = new Point(0x183, 0x112);
            this.pb_excel.Margin = new Padding(4, 4, 4, 4);
            this.pb_excel.Name = "pb_excel";
            this.pb_excel.Size = new Size(0xbc, 0xbc);
            this.pb_excel.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_excel.TabIndex = 8;
            this.pb_excel.TabStop = false;
            this.pb_excel.Click += new EventHandler(this.pb_excel_Click);
            this.pb_excel.MouseEnter += new EventHandler(this.pb_excel_MouseEnter);
            this.pb_excel.MouseLeave += new EventHandler(this.pb_excel_MouseLeave);
            this.pb_ppt.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.pb_ppt.Image = Resources.PPT选择题;
            this.pb_ppt.Location = new Point(640, 0x112);
            this.pb_ppt.Margin = new Padding(4, 4, 4, 4);
            this.pb_ppt.Name = "pb_ppt";
            this.pb_ppt.Size = new Size(0xbc, 0xbc);
            this.pb_ppt.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_ppt.TabIndex = 9;
            this.pb_ppt.TabStop = false;
            this.pb_ppt.Click += new EventHandler(this.pb_ppt_Click);
            this.pb_ppt.MouseEnter += new EventHandler(this.pb_ppt_MouseEnter);
            this.pb_ppt.MouseLeave += new EventHandler(this.pb_ppt_MouseLeave);
            this.pb_word.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.pb_word.Image = Resources.WORD选择题;
            this.pb_word.Location = new Point(0x7c, 0x112);
            this.pb_word.Margin = new Padding(4, 4, 4, 4);
            this.pb_word.Name = "pb_word";
            this.pb_word.Size = new Size(0xbc, 0xbc);
            this.pb_word.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_word.TabIndex = 7;
            this.pb_word.TabStop = false;
            this.pb_word.Click += new EventHandler(this.pb_word_Click);
            this.pb_word.MouseEnter += new EventHandler(this.pb_word_MouseEnter);
            this.pb_word.MouseLeave += new EventHandler(this.pb_word_MouseLeave);
            this.pb_computerBase.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pb_computerBase.Image = Resources.计算机基础知识;
            this.pb_computerBase.Location = new Point(0x2eb, 0x12);
            this.pb_computerBase.Margin = new Padding(4, 4, 4, 4);
            this.pb_computerBase.Name = "pb_computerBase";
            this.pb_computerBase.Size = new Size(0xb6, 0xbc);
            this.pb_computerBase.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_computerBase.TabIndex = 6;
            this.pb_computerBase.TabStop = false;
            this.pb_computerBase.Click += new EventHandler(this.pb_computerBase_Click);
            this.pb_computerBase.MouseEnter += new EventHandler(this.pb_computerBase_MouseEnter);
            this.pb_computerBase.MouseLeave += new EventHandler(this.pb_computerBase_MouseLeave);
            this.pb_dataBase.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.pb_dataBase.Image = Resources.数据库设计基础;
            this.pb_dataBase.Location = new Point(0x1fa, 0x12);
            this.pb_dataBase.Margin = new Padding(4, 4, 4, 4);
            this.pb_dataBase.Name = "pb_dataBase";
            this.pb_dataBase.Size = new Size(0xbc, 0xbc);
            this.pb_dataBase.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_dataBase.TabIndex = 5;
            this.pb_dataBase.TabStop = false;
            this.pb_dataBase.Click += new EventHandler(this.pb_dataBase_Click);
            this.pb_dataBase.MouseEnter += new EventHandler(this.pb_dataBase_MouseEnter);
            this.pb_dataBase.MouseLeave += new EventHandler(this.pb_dataBase_MouseLeave);
            this.pb_softwareProject.Image = Resources.软件工程和程序设计;
            this.pb_softwareProject.Location = new Point(0x105, 0x12);
            this.pb_softwareProject.Margin = new Padding(4, 4, 4, 4);
            this.pb_softwareProject.Name = "pb_softwareProject";
            this.pb_softwareProject.Size = new Size(0xbc, 0xbc);
            this.pb_softwareProject.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_softwareProject.TabIndex = 4;
            this.pb_softwareProject.TabStop = false;
            this.pb_softwareProject.Click += new EventHandler(this.pb_softwareProject_Click);
            this.pb_softwareProject.MouseEnter += new EventHandler(this.pb_softwareProject_MouseEnter);
            this.pb_softwareProject.MouseLeave += new EventHandler(this.pb_softwareProject_MouseLeave);
            this.pb_dataStructer.Image = Resources.数据结构;
            this.pb_dataStructer.Location = new Point(0x12, 0x12);
            this.pb_dataStructer.Margin = new Padding(4, 4, 4, 4);
            this.pb_dataStructer.Name = "pb_dataStructer";
            this.pb_dataStructer.Size = new Size(0xbc, 0xbc);
            this.pb_dataStructer.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pb_dataStructer.TabIndex = 3;
            this.pb_dataStructer.TabStop = false;
            this.pb_dataStructer.Click += new EventHandler(this.pb_dataStructer_Click);
            this.pb_dataStructer.MouseEnter += new EventHandler(this.pb_dataStructer_MouseEnter);
            this.pb_dataStructer.MouseLeave += new EventHandler(this.pb_dataStructer_MouseLeave);
            base.AutoScaleDimensions = new SizeF(9f, 18f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(0x3b2, 0x252);
            base.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Margin = new Padding(4, 4, 4, 4);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            this.Name = "FrmChapterChoose";
            this.Text = "章节选择";
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)this.pb_excel).EndInit();
            ((ISupportInitialize)this.pb_ppt).EndInit();
            ((ISupportInitialize)this.pb_word).EndInit();
            ((ISupportInitialize)this.pb_computerBase).EndInit();
            ((ISupportInitialize)this.pb_dataBase).EndInit();
            ((ISupportInitialize)this.pb_softwareProject).EndInit();
            ((ISupportInitialize)this.pb_dataStructer).EndInit();
            base.ResumeLayout(false);
        }
    }
}
