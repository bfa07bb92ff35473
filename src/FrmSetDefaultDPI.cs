/*
 * Shows one of two three-screenshot sequences in a picture box, picked by the Windows 7/8 and
 * Windows 10 buttons. All handlers share one index and the isWin10 flag: the system buttons set
 * the flag and reset the index to 0, and the step buttons move the index and show that step from
 * the chosen sequence.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GalneRa.Properties;

namespace GalneRa
{
    public class FrmSetDefaultDPI : Form
    {
        /// <summary>
        /// The step handlers check the shared index against this array's length for both sequences,
        /// and each array holds three images.
        /// </summary>
        private Image[] win7_8_StepImage;

        private Image[] win10StepImage;

        /// <summary>
        /// Starts at 0, so the form opens on the first Windows 7/8 screenshot.
        /// </summary>
        private int index;

        private bool isWin10;

        private Button bt_nextStep;

        private Button bt_preStep;

        private Button bt_win10;

        private Button bt_win7_8;

        private PictureBox pb_oprationStep;
        private IContainer components;

        public FrmSetDefaultDPI()
        {
            win7_8_StepImage = new Image[]
            {
                Resources.WIN7_1,
                Resources.WIN7_2,
                Resources.WIN7_3
            };
            win10StepImage = new Image[]
            {
                Resources.WIN10_1,
                Resources.WIN10_2,
                Resources.WIN10_3
            };
            InitializeComponent();
        }

        private void FrmSetDefaultDPI_Load(object sender, EventArgs e)
        {
            pb_oprationStep.Image = win7_8_StepImage[index];
        }

        private void bt_nextStep_Click(object sender, EventArgs e)
        {
            index++;
            // From the last step, index 2 becomes 3, which equals Length; it is set back to 2 and
            // the image does not change.
            if (index == win7_8_StepImage.Length)
            {
                index = win7_8_StepImage.Length - 1;
                MessageBox.Show("请先选择操作系统!");
                return;
            }

            if (isWin10)
            {
                pb_oprationStep.Image = win10StepImage[index];
                return;
            }

            pb_oprationStep.Image = win7_8_StepImage[index];
        }

        private void bt_preStep_Click(object sender, EventArgs e)
        {
            index--;
            // At step one, index 0 becomes -1 and is set back to 0.
            if (index < 0)
            {
                index = 0;
                MessageBox.Show("请先选择操作系统!");
                return;
            }

            if (!isWin10)
            {
                pb_oprationStep.Image = win7_8_StepImage[index];
                return;
            }

            pb_oprationStep.Image = win10StepImage[index];
        }

        private void bt_win7_8_Click(object sender, EventArgs e)
        {
            // Going back to step one keeps a position from the other sequence from carrying over.
            isWin10 = false;
            pb_oprationStep.Image = win7_8_StepImage[0];
            index = 0;
        }

        private void bt_win10_Click(object sender, EventArgs e)
        {
            isWin10 = true;
            pb_oprationStep.Image = win10StepImage[0];
            index = 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pb_oprationStep = new PictureBox();
            bt_win7_8 = new Button();
            bt_win10 = new Button();
            bt_nextStep = new Button();
            bt_preStep = new Button();
            ((ISupportInitialize)pb_oprationStep).BeginInit();
            SuspendLayout();
            pb_oprationStep.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            pb_oprationStep.Image = Resources.WIN7_1;
            pb_oprationStep.Location = new Point(98, 71);
            pb_oprationStep.Name = "pb_oprationStep";
            pb_oprationStep.Size = new Size(600, 450);
            pb_oprationStep.SizeMode = PictureBoxSizeMode.Zoom;
            pb_oprationStep.TabIndex = 0;
            pb_oprationStep.TabStop = false;
            bt_win7_8.Location = new Point(98, 12);
            bt_win7_8.Name = "bt_win7_8";
            bt_win7_8.Size = new Size(120, 40);
            bt_win7_8.TabIndex = 1;
            bt_win7_8.Text = "windows 7/8";
            bt_win7_8.UseVisualStyleBackColor = true;
            bt_win7_8.Click += bt_win7_8_Click;
            bt_win10.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            bt_win10.Location = new Point(578, 12);
            bt_win10.Name = "bt_win10";
            bt_win10.Size = new Size(120, 40);
            bt_win10.TabIndex = 2;
            bt_win10.Text = "windows 10";
            bt_win10.UseVisualStyleBackColor = true;
            bt_win10.Click += bt_win10_Click;
            bt_nextStep.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right);
            bt_nextStep.Location = new Point(717, 302);
            bt_nextStep.Name = "bt_nextStep";
            bt_nextStep.Size = new Size(80, 40);
            bt_nextStep.TabIndex = 3;
            bt_nextStep.Text = "下一步>>";
            bt_nextStep.UseVisualStyleBackColor = true;
            bt_nextStep.Click += bt_nextStep_Click;
            bt_preStep.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left);
            bt_preStep.Location = new Point(3, 302);
            bt_preStep.Name = "bt_preStep";
            bt_preStep.Size = new Size(80, 40);
            bt_preStep.TabIndex = 4;
            bt_preStep.Text = "<<上一步";
            bt_preStep.UseVisualStyleBackColor = true;
            bt_preStep.Click += bt_preStep_Click;
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(799, 561);
            Controls.Add(bt_preStep);
            Controls.Add(bt_nextStep);
            Controls.Add(bt_win10);
            Controls.Add(bt_win7_8);
            Controls.Add(pb_oprationStep);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmSetDefaultDPI";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "操作步骤";
            TopMost = true;
            Load += FrmSetDefaultDPI_Load;
            ((ISupportInitialize)pb_oprationStep).EndInit();
            ResumeLayout(false);
        }
    }
}
