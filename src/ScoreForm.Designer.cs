/*
 * Layout of the score window: the score list on the left; on the right the task text (richTextBox1),
 * the answer or model text (richTextBox2), the error tree (TrViewErr) with the listing box
 * (richTextBox3) and the analysis box (RicTBAnlsis) under it; the total in label5.
 */
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm
    {
        private System.ComponentModel.IContainer components = null;
        internal ListView ListViewScore;
        internal Label label5;
        internal RichTextBox richTextBox1, richTextBox2, richTextBox3, RicTBAnlsis;
        internal TreeView TrViewErr;
        internal LinkLabel PicAnswerCmd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ListViewScore = new ListView();
            this.label5 = new Label();
            this.richTextBox1 = new RichTextBox();
            this.richTextBox2 = new RichTextBox();
            this.richTextBox3 = new RichTextBox();
            this.RicTBAnlsis = new RichTextBox();
            this.TrViewErr = new TreeView();
            this.PicAnswerCmd = new LinkLabel();
            this.SuspendLayout();
            this.ListViewScore.Columns.Add("", 90);
            this.ListViewScore.Columns.Add("", 40);
            this.ListViewScore.Columns.Add("", 70);
            this.ListViewScore.Columns.Add("", 50);
            this.ListViewScore.Columns.Add("", 40);
            this.ListViewScore.Columns.Add("", 40);
            this.ListViewScore.FullRowSelect = true;
            this.ListViewScore.GridLines = true;
            this.ListViewScore.HideSelection = false;
            this.ListViewScore.View = View.Details;
            this.ListViewScore.SetBounds(8, 8, 335, 480);
            this.ListViewScore.SelectedIndexChanged += new System.EventHandler(this.ListViewScore_SelectedIndexChanged);
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.SetBounds(351, 8, 446, 200);
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.SetBounds(351, 216, 446, 130);
            this.RicTBAnlsis.ReadOnly = true;
            this.RicTBAnlsis.SetBounds(351, 216, 446, 130);
            this.richTextBox3.ReadOnly = true;
            this.richTextBox3.SetBounds(351, 354, 446, 134);
            this.TrViewErr.SetBounds(351, 354, 446, 134);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 496);
            this.PicAnswerCmd.AutoSize = true;
            this.PicAnswerCmd.Location = new System.Drawing.Point(351, 496);
            this.PicAnswerCmd.LinkClicked += new LinkLabelLinkClickedEventHandler(this.PicAnswerCmd_LinkClicked);
            this.ClientSize = new System.Drawing.Size(805, 520);
            this.Controls.AddRange(new Control[] { this.ListViewScore, this.richTextBox1, this.richTextBox2, this.RicTBAnlsis, this.richTextBox3, this.TrViewErr, this.label5, this.PicAnswerCmd });
            this.Name = "ScoreForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.FrmPelteTiaSO_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
