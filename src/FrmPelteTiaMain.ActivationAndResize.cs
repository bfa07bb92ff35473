/*
 * Main-form code that runs when the form is activated or resized, fills in the rank message for
 * rows of the exam list, and refreshes activation state from a remote service. Activation state
 * lives in static members of PublicCls (XTTRJZC, ActivateCode, surplusActiveValue, UserID and
 * others), which the Activated handler and the pictureBox9 click handler both read and write
 * before calling showExamList. The resize handler rescales fixed controls from a 1280×723 design
 * layout so the screen keeps its proportions at any window size.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Drawing;
using ZXing;
using System.Xml.Serialization;

namespace GalneRa
{
    public partial class FrmPelteTiaMain : Form
    {
        /// <summary>
        /// Adds a rank message as a new subitem on row index of lv_examChoose, so that row must
        /// already exist. The score string is converted with myToDouble, divided by 10 and
        /// truncated toward zero to choose a tier. For example, "37" gives 3.7, then 3, then the
        /// case 3 message. Scores from 0 up to but not including 110 map to cases 0 through 10. Any
        /// other tier matches no case, so an empty subitem is added and the row's column count
        /// stays in step.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        void showText(int index, string score)
        {
            string str = string.Empty;
            // The int cast truncates rather than rounds, so 19.9 and 10.0 both select case 1, and
            // the tier's upper edge is exclusive.
            int num1 = (int)(PublicCls.myToDouble(score) / 10);
            switch (num1)
            {
                case 0:
                {
                    str = "您太厉害了，该科目目前排名中专排名A级！";
                    break;
                }
                case 1:
                case 2:
                {
                    str = "您真的很棒！该科目目前排名中专排名B级！";
                    break;
                }
                case 3:
                {
                    str = "恭喜您，您的排名已经超过中职90%以上！";
                    break;
                }
                case 4:
                {
                    str = "恭喜您，您的排名已经超过中职80%以上！";
                    break;
                }
                case 5:
                {
                    str = "恭喜您，您的排名已经超过中职70%以上！";
                    break;
                }
                case 6:
                {
                    str = "恭喜您，您的排名已经超过中职60%以上！";
                    break;
                }
                case 7:
                {
                    str = "恭喜您，您的排名已经超过中职50%以上！";
                    break;
                }
                case 8:
                {
                    str = "恭喜您，您的排名已经超过中职40%以上！";
                    break;
                }
                case 9:
                {
                    str = "恭喜您，您的排名已经超过中职30%以上！";
                    break;
                }
                case 10:
                {
                    str = "该科目目前排名中专排名D级";
                    break;
                }
            }
            this.lv_examChoose.Items[index].SubItems.Add(str);
        }

        /// <summary>
        /// Works out the activation flag each time the form gains focus, then rebuilds the exam
        /// list. The flag is recomputed only while XTTRJZC is false; once it is true it stays true
        /// here. A non-empty ActivateCode forces it false. With no code, it becomes true unless
        /// surplusActiveValue is exactly "-1".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FrmPelteTiaMain_Activated(object sender, EventArgs e)
        {
            if (!PublicCls.XTTRJZC)
            {
                if (string.IsNullOrEmpty(PublicCls.ActivateCode))
                {
                    if (PublicCls.surplusActiveValue == "-1")
                    {
                        PublicCls.XTTRJZC = false;
                    }
                    else
                    {
                        PublicCls.XTTRJZC = true;
                    }
                }
                else
                {
                    PublicCls.XTTRJZC = false;
                }
            }
            // Runs on every activation, whichever branch was taken above.
            this.showExamList();
        }

        /// <summary>
        /// Looks up this key's status at the PackUpdater address from the app settings. XTTRJZC is
        /// cleared before the check, so a result other than "-1" leaves the flag false and changes
        /// nothing else.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        public void pictureBox9_Click(object sender, EventArgs e)
        {
            string keyCode = PublicCls.GetUKeyCode();
            RestClient restClient = new RestClient((string)GetSettingValue(GetAppSettings(), "PackUpdater"));
            // The raw response is split on commas and its first field has quotes, braces, spaces
            // and the "SurplusActiveValue:" and "Content:" labels stripped, which leaves the bare
            // value to compare with "-1".
            string str1 = restClient.MakeRequest("Key=" + keyCode).Split(new char[] { ',' })[0].Replace(" ", "").Replace("\"", "").Replace("SurplusActiveValue:", "").Replace("}", "").Replace(" ", "").Replace("{", "").Replace("Content:", "");
            Thread.Sleep(0);
            PublicCls.XTTRJZC = false;
            if (str1 != "-1")
            {
                return;
            }
            // The list is rebuilt before the second request below, so it reflects the state held
            // before those fields are refreshed.
            this.lv_examChoose.Items.Clear();
            this.showExamList();
            // MachineCode is sent as 0 in this request.
            string str = "Key=" + keyCode + "&MachineCode=0";
            PublicCls.result1 = PublicCls.client.MakeRequest(str);
            // Fields are read by position: 0 is the remaining value, 1 the machine count and 2 the
            // activation value. The response must have at least three comma-separated fields,
            // otherwise indexing [1] or [2] throws IndexOutOfRangeException.
            string[] strArrays = PublicCls.result1.Split(new char[] { ',' });
            PublicCls.surplusActiveValue = strArrays[0].Replace(" ", "").Replace("\"", "").Replace("SurplusActiveValue:", "").Replace("}", "").Replace(" ", "").Replace("{", "").Replace("Content:", "");
            PublicCls.surplusActivecount = strArrays[1].Replace(" ", "").Replace("\"", "").Replace("}", "").Replace(" ", "").Replace("{", "").Replace("MachineTimes:", "").Replace(" ", "");
            PublicCls.ActivateValue = strArrays[2].Replace(" ", "").Replace("\"", "").Replace("Content:", "").Replace("MachineValue:", "").Replace("}", "").Replace(" ", "").Replace("{", "").Replace("Active:", "").Replace(" ", "");
            // A fourth field means a user record came back. It is stored as ActivateCode, and
            // UserID takes the activation value from field 2. With only three fields, UserID is
            // cleared and the loading form is opened.
            if (strArrays.Count<string>() > 3)
            {
                PublicCls.ActivateCode = strArrays[3].Replace("\"", "").Replace("{", "").Replace("}", "").Replace("UserState:", "").Replace(" ", "").Replace("TrueNameState:", "").Replace("UserID:", "").Replace("Content:", "");
                PublicCls.UserID = PublicCls.ActivateValue;
            }
            else
            {
                PublicCls.UserID = "";
                this.bt_active_Click_1(sender, e);
            }
        }


        /// <summary>
        /// Opens FrmLoding with this form passed to its constructor. Show is non-modal, so callers
        /// such as pictureBox9_Click carry on without waiting for it to close.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void bt_active_Click_1(object sender, EventArgs e)
        {
            (new FrmLoding(this)).Show();
        }

        /// <summary>
        /// Scales each control from a 1280×723 design layout by separate horizontal (num1) and
        /// vertical (num) factors, then truncates with int casts. For example, a window 1920 wide
        /// and 723 high gives num1 = 1.5 and num = 1, so bt_active becomes 102×17. Any new control
        /// needs both its Size and its Location added here, or it keeps its designer geometry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void FrmPelteTiaMain_SizeChanged(object sender, EventArgs e)
        {
            // Both factors come from the form's outer Height and Width as they stand now, not the
            // client area, so they are recomputed on every resize.
            double num = ((double)(base.Height)) / 723;
            double num1 = ((double)(base.Width)) / 1280;
            this.bt_active.Size = new Size((int)(num1 * 68), (int)(num * 17));
            this.ActivateQuestion.Size = new Size((int)(num1 * 68), (int)(num * 17));
            this.picServiceInfo.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.PicLogin.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.ButGDCT.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.pb_chapterPractice.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.pb_userNote.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.pb_scoreAnalysis.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.PicOperation.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.OpeQueSea.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.Picswf.Size = new Size((int)(num1 * 205), (int)(num * 38));
            this.butChoose.Size = new Size((int)(num1 * 103), (int)(num * 26));
            this.buttOP.Size = new Size((int)(num1 * 103), (int)(num * 26));
            this.LabelName.Size = new Size((int)(num1 * 154), (int)(num * 20));
            this.AcTextBox.Size = new Size((int)(num1 * 144), (int)(num * 28));
            this.labSearch.Size = new Size((int)(num1 * 129), (int)(num * 19));
            this.InternetLabel.Size = new Size((int)(num1 * 120), (int)(num * 30));
            this.WordLabel.Size = new Size((int)(num1 * 120), (int)(num * 30));
            this.ExcelLabel.Size = new Size((int)(num1 * 120), (int)(num * 30));
            this.PowerPointLabel.Size = new Size((int)(num1 * 120), (int)(num * 30));
            this.BasicLabel.Size = new Size((int)(num1 * 120), (int)(num * 30));
            this.pictureBox9.Size = new Size((int)(num1 * 68), (int)(num * 17));
            this.texSearch.Size = new Size((int)(num1 * 168), (int)(num * 23));
            this.listViewChoose.Size = new Size((int)(num1 * 1010), (int)(num * 552));
            this.listViewOp.Size = new Size((int)(num1 * 1010), (int)(num * 552));
            this.lv_examChoose.Size = new Size((int)(num1 * 992), (int)(num * 328));
            this.LiViSpeciTrain.Size = new Size((int)(num1 * 996), (int)(num * 520));
            this.webServiceHall.Size = new Size((int)(num1 * 1037), (int)(num * 659));
            this.picServiceInfo.Location = new Point((int)(num1 * 9), (int)(num * 167));
            this.PicLogin.Location = new Point((int)(num1 * 9), (int)(num * 335));
            this.ButGDCT.Location = new Point((int)(num1 * 9), (int)(num * 209));
            this.pb_chapterPractice.Location = new Point((int)(num1 * 9), (int)(num * 251));
            this.pb_userNote.Location = new Point((int)(num1 * 9), (int)(num * 461));
            this.pb_scoreAnalysis.Location = new Point((int)(num1 * 9), (int)(num * 419));
            this.PicOperation.Location = new Point((int)(num1 * 9), (int)(num * 293));
            this.OpeQueSea.Location = new Point((int)(num1 * 9), (int)(num * 503));
            this.Picswf.Location = new Point((int)(num1 * 9), (int)(num * 377));
            this.butChoose.Location = new Point((int)(num1 * 567), (int)(num * 81));
            this.buttOP.Location = new Point((int)(num1 * 678), (int)(num * 81));
            this.LabelName.Location = new Point((int)(num1 * 64), (int)(num * 88));
            this.AcTextBox.Location = new Point((int)(num1 * 64), (int)(num * 109));
            this.labSearch.Location = new Point((int)(num1 * 259), (int)(num * 83));
            this.InternetLabel.Location = new Point((int)(num1 * 404), (int)(num * 76));
            this.WordLabel.Location = new Point((int)(num1 * 549), (int)(num * 76));
            this.ExcelLabel.Location = new Point((int)(num1 * 694), (int)(num * 76));
            this.PowerPointLabel.Location = new Point((int)(num1 * 839), (int)(num * 76));
            this.BasicLabel.Location = new Point((int)(num1 * 259), (int)(num * 76));
            // pictureBox9, ActivateQuestion and bt_active share the same size and position, so
            // they overlap exactly, as do listViewChoose and listViewOp. Moving one of them
            // without the others breaks that alignment.
            this.pictureBox9.Location = new Point((int)(num1 * 90), (int)(num * 140));
            this.ActivateQuestion.Location = new Point((int)(num1 * 90), (int)(num * 140));
            this.bt_active.Location = new Point((int)(num1 * 90), (int)(num * 140));
            this.texSearch.Location = new Point((int)(num1 * 390), (int)(num * 81));
            this.listViewChoose.Location = new Point((int)(num1 * 240), (int)(num * 121));
            this.listViewOp.Location = new Point((int)(num1 * 240), (int)(num * 121));
            this.lv_examChoose.Location = new Point((int)(num1 * 254), (int)(num * 355));
            this.LiViSpeciTrain.Location = new Point((int)(num1 * 245), (int)(num * 163));
            this.webServiceHall.Location = new Point((int)(num1 * 231), (int)(num * 55));

        }
    }
}
