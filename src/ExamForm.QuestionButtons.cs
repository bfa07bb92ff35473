/*
 * Handles the clicks that switch the form to practice questions 5, 6 and 7. Each handler stores
 * the question number in the shared PublicCls.PubSubID and loads the RTF text from questionTitle,
 * at an index three lower than that number. It then rewrites the text with resource-string
 * substitutions and shows or hides labels and buttons. The enabled state of the buttonSyt and
 * buttonXyt pairs changes only outside individual training. The bjStatusLabel and label8 pair ends
 * up following the BoolDTBJ flag at the same index as the text.
 */
using System;
using System.Media;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ExamForm : Form
    {
        /// <summary>
        /// Selects question 5, whose text and flag sit at index 2 of questionTitle and BoolDTBJ, so
        /// PubSubID and the array index always differ by 3 here.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            this.label7.Visible = true;
            this.label1.Visible = true;
            this.label4.Visible = true;
            this.label5.Visible = true;
            this.label9.Visible = true;
            this.checkBox1.Visible = true;
            // PubSubID is static state on PublicCls and is set before ff(PublicCls.PubSubID)
            // further down is called with it.
            PublicCls.PubSubID = 5;
            // Assigning the stored string and then reading Rtf back makes the replacements below
            // work on the RTF the control itself produces, not on the raw stored string.
            this.richTextBox1.Rtf = this.questionTitle[2];
            // The first pair replacement runs again after the removal, so occurrences that only
            // appear once the removed text is gone are replaced as well.
            this.richTextBox1.Rtf = this.richTextBox1.Rtf.Replace(StringResources.Texts.Get(92192), StringResources.Texts.Get(92220)).Replace(StringResources.Texts.Get(92236), "").Replace(StringResources.Texts.Get(92192), StringResources.Texts.Get(92220));
            this.label6.Visible = true;
            this.label7.Visible = true;
            // Shown unconditionally here, but the BoolDTBJ check at the end of the method decides
            // whether they stay visible.
            this.bjStatusLabel.Visible = true;
            this.label8.Visible = true;
            this.lb_startChoose.Visible = false;
            // In individual training the four buttons keep whatever Enabled state they already
            // had, and only their visibility is changed below.
            if (!PublicCls.IndividualTraining)
            {
                this.buttonSyt1.Enabled = true;
                this.buttonXyt1.Enabled = true;
                this.buttonSyt2.Enabled = true;
                this.buttonXyt2.Enabled = true;
            }
            this.buttonSyt1.Visible = true;
            this.buttonXyt1.Visible = true;
            this.buttonSyt2.Visible = true;
            this.buttonXyt2.Visible = true;
            this.button10.Visible = true;
            this.button8.Visible = true;
            this.button11.Visible = true;
            this.button16.Visible = false;
            this.button17.Visible = false;
            this.button18.Visible = false;
            this.button3.Visible = false;
            this.button9.Visible = false;
            this.ff();
            // button19 is hidden when BoolMNLXNCRE is set and shown otherwise.
            if (PublicCls.BoolMNLXNCRE)
            {
                this.button19.Visible = false;
            }
            else
            {
                this.button19.Visible = true;
            }
            // Each handler gives label6 its own resource text, the only visible text that differs
            // between questions apart from the RTF.
            this.label6.Text = StringResources.Texts.Get(22248);
            this.ff(PublicCls.PubSubID);
            // Index 2 matches questionTitle[2], so the flag read belongs to the question just
            // loaded.
            if (PublicCls.BoolDTBJ[2])
            {
                this.bjStatusLabel.Visible = true;
                this.label8.Visible = true;
            }
            else
            {
                this.bjStatusLabel.Visible = false;
                this.label8.Visible = false;
            }
        }

        /// <summary>
        /// Same steps as button5_Click, for question 6, reading index 3 and showing a different
        /// label6 text.
        /// </summary>
        private void button6_Click(object sender, EventArgs e)
        {
            this.label7.Visible = true;
            this.label1.Visible = true;
            this.label4.Visible = true;
            this.label5.Visible = true;
            this.label9.Visible = true;
            this.checkBox1.Visible = true;
            // With 6 stored here, the text comes from questionTitle[3] and the flag from
            // BoolDTBJ[3].
            PublicCls.PubSubID = 6;
            this.richTextBox1.Rtf = this.questionTitle[3];
            this.richTextBox1.Rtf = this.richTextBox1.Rtf.Replace(StringResources.Texts.Get(92192), StringResources.Texts.Get(92220)).Replace(StringResources.Texts.Get(92236), "").Replace(StringResources.Texts.Get(92192), StringResources.Texts.Get(92220));
            this.label6.Visible = true;
            this.label7.Visible = true;
            this.bjStatusLabel.Visible = true;
            this.label8.Visible = true;
            this.lb_startChoose.Visible = false;
            if (!PublicCls.IndividualTraining)
            {
                this.buttonSyt1.Enabled = true;
                this.buttonXyt1.Enabled = true;
                this.buttonSyt2.Enabled = true;
                this.buttonXyt2.Enabled = true;
            }
            this.buttonSyt1.Visible = true;
            this.buttonXyt1.Visible = true;
            this.buttonSyt2.Visible = true;
            this.buttonXyt2.Visible = true;
            this.button10.Visible = true;
            this.button8.Visible = true;
            this.button11.Visible = true;
            this.button16.Visible = false;
            this.button17.Visible = false;
            this.button18.Visible = false;
            this.button3.Visible = false;
            this.button9.Visible = false;
            this.ff();
            if (PublicCls.BoolMNLXNCRE)
            {
                this.button19.Visible = false;
            }
            else
            {
                this.button19.Visible = true;
            }
            this.label6.Text = StringResources.Texts.Get(22256);
            this.ff(PublicCls.PubSubID);
            // Index 3 ties these indicators to question 6 and overrides the visibility set earlier
            // in this method.
            if (PublicCls.BoolDTBJ[3])
            {
                this.bjStatusLabel.Visible = true;
                this.label8.Visible = true;
            }
            else
            {
                this.bjStatusLabel.Visible = false;
                this.label8.Visible = false;
            }
        }

        /// <summary>
        /// Same steps for question 7 at index 4, except that the Xyt buttons are disabled while the
        /// Syt buttons are enabled.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)
        {
            this.label7.Visible = true;
            this.label1.Visible = true;
            this.label4.Visible = true;
            this.label5.Visible = true;
            this.label9.Visible = true;
            this.checkBox1.Visible = true;
            PublicCls.PubSubID = 7;
            this.richTextBox1.Rtf = this.questionTitle[4];
            this.richTextBox1.Rtf = this.richTextBox1.Rtf.Replace(StringResources.Texts.Get(92192), StringResources.Texts.Get(92220)).Replace(StringResources.Texts.Get(92236), "").Replace(StringResources.Texts.Get(92192), StringResources.Texts.Get(92220));
            this.label6.Visible = true;
            this.label7.Visible = true;
            this.bjStatusLabel.Visible = true;
            this.label8.Visible = true;
            this.lb_startChoose.Visible = false;
            if (!PublicCls.IndividualTraining)
            {
                this.buttonSyt1.Enabled = true;
                // Outside individual training both Xyt buttons are set disabled for this question,
                // unlike questions 5 and 6 where all four are enabled.
                this.buttonXyt1.Enabled = false;
                this.buttonSyt2.Enabled = true;
                this.buttonXyt2.Enabled = false;
            }
            // All four buttons are still made visible, so the Xyt pair shows in its disabled state
            // rather than being hidden.
            this.buttonSyt1.Visible = true;
            this.buttonXyt1.Visible = true;
            this.buttonSyt2.Visible = true;
            this.buttonXyt2.Visible = true;
            this.button10.Visible = true;
            this.button8.Visible = true;
            this.button11.Visible = true;
            this.button16.Visible = false;
            this.button17.Visible = false;
            this.button18.Visible = false;
            this.button3.Visible = false;
            this.button9.Visible = false;
            this.ff();
            if (PublicCls.BoolMNLXNCRE)
            {
                this.button19.Visible = false;
            }
            else
            {
                this.button19.Visible = true;
            }
            // The resource number differs from the other two handlers, so question 7 gets its own
            // label6 text.
            this.label6.Text = StringResources.Texts.Get(44532);
            this.ff(PublicCls.PubSubID);
            // Index 4 ties the indicators to question 7 and decides their final visibility.
            if (PublicCls.BoolDTBJ[4])
            {
                this.bjStatusLabel.Visible = true;
                this.label8.Visible = true;
            }
            else
            {
                this.bjStatusLabel.Visible = false;
                this.label8.Visible = false;
            }
        }
    }
}
