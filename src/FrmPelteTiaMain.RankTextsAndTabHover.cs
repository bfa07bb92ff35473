/*
 * Turns numeric scores into localized rank text appended to rows of the LiViSpeciTrain list view,
 * and gives the Basic, Internet, Word, Excel and PowerPoint labels and the picStart image their
 * hover looks. Each score method parses the score, divides it by a per-category step, truncates
 * the result to an int bucket and appends the message for buckets 0 to 10 as a new subitem. A
 * MouseEnter always paints its label dodger blue with white text. Its MouseLeave restores the
 * transparent look unless PublicCls.SpeciTrain holds that label's code, so the selected tab stays
 * highlighted. Clicking picStart sets two PublicCls flags, opens a MainForm and hides this form.
 */
namespace GalneRa
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class FrmPelteTiaMain : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PPTshowText(int index, string score)
        {
            // The step here is 1.5, so each rank spans 1.5 points: a score of 4.6 gives 4.6 / 1.5
            // = 3.07, and the cast truncates that to 3. Any score at or above 16.5 gives 11 or
            // more and matches no case.
            int num = (int)(ParseDouble(score) / 1.5);
            // Stays empty when the bucket falls outside 0 to 10. The empty string is still added
            // as a subitem, so the row always gets one new column.
            string name = string.Empty;
            switch (num)
            {
                case 0:
                    name = Localization.Messages.GetString(105180);
                    break;

                case 1:
                    name = Localization.Messages.GetString(105212);
                    break;

                case 2:
                    name = Localization.Messages.GetString(105242);
                    break;

                case 3:
                    name = Localization.Messages.GetString(105266);
                    break;

                case 4:
                    name = Localization.Messages.GetString(105288);
                    break;

                case 5:
                    name = Localization.Messages.GetString(105320);
                    break;

                case 6:
                    name = Localization.Messages.GetString(105358);
                    break;

                case 7:
                    name = Localization.Messages.GetString(105390);
                    break;

                case 8:
                    name = Localization.Messages.GetString(105430);
                    break;

                case 9:
                    name = Localization.Messages.GetString(105462);
                    break;

                case 10:
                    name = Localization.Messages.GetString(105482);
                    break;
            }
            // Add appends, so the rank lands in the column after whatever subitems the row already
            // has, and calling this twice for one row adds two columns. An index outside the
            // list's items throws.
            this.LiViSpeciTrain.Items[index].SubItems.Add(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BasicshowText(int index, string score)
        {
            // Dividing by 1 makes the bucket just the score truncated toward zero: 7.9 gives 7,
            // and -0.5 also gives 0 and shows the first message.
            int num = (int)(ParseDouble(score) / 1d);
            string str = string.Empty;
            switch (num)
            {
                case 0:
                    str = Localization.Messages.GetString(105180);
                    break;

                case 1:
                    str = Localization.Messages.GetString(105212);
                    break;

                case 2:
                    str = Localization.Messages.GetString(105242);
                    break;

                case 3:
                    str = Localization.Messages.GetString(105266);
                    break;

                case 4:
                    str = Localization.Messages.GetString(105288);
                    break;

                case 5:
                    str = Localization.Messages.GetString(105320);
                    break;

                case 6:
                    str = Localization.Messages.GetString(105358);
                    break;

                case 7:
                    str = Localization.Messages.GetString(105390);
                    break;

                case 8:
                    str = Localization.Messages.GetString(105430);
                    break;

                case 9:
                    str = Localization.Messages.GetString(105462);
                    break;

                case 10:
                    str = Localization.Messages.GetString(105482);
                    break;
            }
            // Same lookup and append as PPTshowText; only the step of 1 instead of 1.5 differs, so
            // equal scores can give different ranks here.
            this.LiViSpeciTrain.Items[index].SubItems.Add(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InternetshowText(int index, string score)
        {
            // Also a step of 1, so this bucketing matches BasicshowText exactly; scores from 10.0
            // up to just under 11 are the highest that still get a message.
            int num = (int)(ParseDouble(score) / 1d);
            string text = string.Empty;
            switch (num)
            {
                case 0:
                    text = Localization.Messages.GetString(105180);
                    break;

                case 1:
                    text = Localization.Messages.GetString(105212);
                    break;

                case 2:
                    text = Localization.Messages.GetString(105242);
                    break;

                case 3:
                    text = Localization.Messages.GetString(105266);
                    break;

                case 4:
                    text = Localization.Messages.GetString(105288);
                    break;

                case 5:
                    text = Localization.Messages.GetString(105320);
                    break;

                case 6:
                    text = Localization.Messages.GetString(105358);
                    break;

                case 7:
                    text = Localization.Messages.GetString(105390);
                    break;

                case 8:
                    text = Localization.Messages.GetString(105430);
                    break;

                case 9:
                    text = Localization.Messages.GetString(105462);
                    break;

                case 10:
                    text = Localization.Messages.GetString(105482);
                    break;
            }
            // Writes to the same list view as the other two methods, so the row at index must
            // already exist when this runs.
            this.LiViSpeciTrain.Items[index].SubItems.Add(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabB_MouseEnter(object sender, EventArgs e)
        {
            // Applied on every enter whether or not Basic is selected; the matching leave handler
            // decides whether to undo it.
            SetControlBackColor(this.BasicLabel, GetDodgerBlueColor());
            SetControlForeColor(this.BasicLabel, GetWhiteColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabB_MouseLeave(object sender, EventArgs e)
        {
            // 21 marks Basic as the selected tab, and returning early keeps its highlight when the
            // pointer moves off it.
            if (PublicCls.SpeciTrain == 21)
            {
                return;
            }
            // Resets to the unhovered look: a transparent background with dodger blue text, the
            // reverse of the enter colours.
            SetControlBackColor(this.BasicLabel, GetTransparentColor());
            SetControlForeColor(this.BasicLabel, GetDodgerBlueColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabI_MouseEnter(object sender, EventArgs e)
        {
            SetControlBackColor(this.InternetLabel, GetDodgerBlueColor());
            SetControlForeColor(this.InternetLabel, GetWhiteColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabW_MouseEnter(object sender, EventArgs e)
        {
            SetControlBackColor(this.WordLabel, GetDodgerBlueColor());
            SetControlForeColor(this.WordLabel, GetWhiteColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabE_MouseEnter(object sender, EventArgs e)
        {
            SetControlBackColor(this.ExcelLabel, GetDodgerBlueColor());
            SetControlForeColor(this.ExcelLabel, GetWhiteColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabP_MouseEnter(object sender, EventArgs e)
        {
            SetControlBackColor(this.PowerPointLabel, GetDodgerBlueColor());
            SetControlForeColor(this.PowerPointLabel, GetWhiteColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabP_MouseLeave(object sender, EventArgs e)
        {
            // 25 is PowerPoint's code in the same scheme as the other leave handlers: Basic 21,
            // Internet 22, Word 23, Excel 24.
            if (PublicCls.SpeciTrain == 25)
            {
                return;
            }
            SetControlBackColor(this.PowerPointLabel, GetTransparentColor());
            SetControlForeColor(this.PowerPointLabel, GetDodgerBlueColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabE_MouseLeave(object sender, EventArgs e)
        {
            // Excel keeps its highlight while code 24 is selected.
            if (PublicCls.SpeciTrain == 24)
            {
                return;
            }
            SetControlBackColor(this.ExcelLabel, GetTransparentColor());
            SetControlForeColor(this.ExcelLabel, GetDodgerBlueColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabW_MouseLeave(object sender, EventArgs e)
        {
            // Word keeps its highlight while code 23 is selected.
            if (PublicCls.SpeciTrain == 23)
            {
                return;
            }
            SetControlBackColor(this.WordLabel, GetTransparentColor());
            SetControlForeColor(this.WordLabel, GetDodgerBlueColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LabI_MouseLeave(object sender, EventArgs e)
        {
            // Internet keeps its highlight while code 22 is selected.
            if (PublicCls.SpeciTrain == 22)
            {
                return;
            }
            SetControlBackColor(this.InternetLabel, GetTransparentColor());
            SetControlForeColor(this.InternetLabel, GetDodgerBlueColor());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picStart_Click(object sender, EventArgs e)
        {
            // Both flags are set before MainForm is constructed, so they are already true while it
            // is created and shown.
            PublicCls.NoteExeBoTwo = true;
            PublicCls.BoolMNLXNCRE = true;
            // The new form receives this instance. Hide rather than Close keeps this form alive
            // after it is hidden.
            new MainForm(this).Show();
            this.Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picStart_MouseEnter(object sender, EventArgs e)
        {
            // Shows the second start image on hover. MouseLeave puts the first one back, so the
            // two handlers have to stay paired.
            SetPictureBoxImage(this.picStart, GetMainStartImageTwo());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void picStart_MouseLeave(object sender, EventArgs e)
        {
            SetPictureBoxImage(this.picStart, GetMainStartImageOne());
        }
    }
}
