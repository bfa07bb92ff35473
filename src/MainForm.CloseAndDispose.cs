/*
 * Hides button3 and button9 when richTextBox1 or buttonSyt1 is clicked, shows pFrmPelteTiaMain after
 * the form closes, and disposes components on disposal.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class MainForm : Form
    {
        private void richTextBox1_Click(object sender, EventArgs e)
        {
            // Either click hides both buttons in the same way.
            this.button3.Visible = false;
            this.button9.Visible = false;
        }

        private void buttonSyt1_Click(object sender, EventArgs e)
        {
            this.button3.Visible = false;
            this.button9.Visible = false;
        }

        private void FrmPelteTiaInTra_FormClosed(object sender, FormClosedEventArgs e)
        {
            // pFrmPelteTiaMain must be non-null here, or closing the form throws.
            this.pFrmPelteTiaMain.Show();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Always runs, so the base form is released even when components is null.
            base.Dispose(disposing);
        }
    }
}
