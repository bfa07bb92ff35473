/*
 * Shows a borderless window with a QR code and polls an activation server once a second until the
 * server reports status "0". On load, the form sizes the QR code to the window, renders the stored
 * activation value with ZXing and starts the timer. Each tick sends this machine's MAC address to
 * the server and stores the reply fields in PublicCls. On status "0" it also updates controls of
 * the main form passed to the constructor, then closes the window. The window's region is rebuilt
 * as a rounded rectangle on every resize.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.IO;
using System.Security.Cryptography;
using ZXing;
using ZXing.QrCode;


namespace GalneRa
{
    public partial class FrmLoding : Form
    {
        /// <summary>
        /// Main form whose text boxes, labels and pictures the timer tick updates, so it must
        /// outlive this window.
        /// </summary>
        FrmPelteTiaMain pFrmPelteTiaMain;
        public FrmLoding(FrmPelteTiaMain pFrmPelteTiaMain)
        {
            InitializeComponent();
            // Replaces the close icon the designer loaded from resources.
            PicQuit.Image = Properties.Resources.ZZClose;
            this.pFrmPelteTiaMain = pFrmPelteTiaMain;
        }

        /// <summary>
        /// Message 0xA3 is dropped without default handling. For message 0x84 the default result is
        /// computed first, and only a result of 1 is changed to 2; other messages and other results
        /// pass through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0xA3)
            { return; }
            if (m.Msg != 0x84)
            { base.WndProc(ref m); return; }
            base.WndProc(ref m);
            if ((int)m.Result != 0x1)
            { return; }
            m.Result = (IntPtr)0x2;
        }
        private void FrmLoding_Load(object sender, EventArgs e)
        {
            #region 
            int width = 0, height = 0;
            BarcodeFormat format = BarcodeFormat.QR_CODE;
            string errorCorrection = "M";
            int margin = 1;
            // Scales the 160-pixel design size by how far the form differs from its 353×371 design
            // size: at 353 wide this gives 160, and at 706 wide it gives 320.
            width = (int)(this.Width / 353.00 * 160);
            height = (int)(this.Height / 371.00 * 160);
            // Line breaks and quote-comma pairs are stripped from the activation value before
            // encoding, so the QR code carries only the cleaned text.
            Image img = GeneateQrCode(PublicCls.ActivateValue.Replace("\r\n", "").Replace("\",", ""), width, height, format, errorCorrection, margin);
            pic_code.SizeMode = PictureBoxSizeMode.CenterImage;
            pic_code.Image = img;
            pic_code.Visible = true;
            // Polling starts only after the code is shown; the designer sets the tick interval to
            // 1000 ms.
            RefQRCodTime.Enabled = true;
            #endregion
        }

        /// <summary>
                 /// 生成一维码以及二维码
                 /// </summary>
                 /// <param name="codeContent">生成的一维码或者二维码的内容</param>
                 /// <param name="width">生成的一维码或者二维码的宽度</param>
                 /// <param name="height">生成的一维码或者二维码的高度</param>
                 /// <param name="barcodeFormat">生成的类型，一维码还是二维码？枚举类型</param>
                 /// <param name="errorCorrectionLevel">纠错级别</param>
                 /// <param name="margin">二维码的边距</param>
                 /// <returns>返回一维码或者二维码</returns>
                 public static Bitmap GeneateQrCode(string codeContent
                          , int width
                          , int height
                          , BarcodeFormat barcodeFormat
                          , string errorCorrectionLevel
                          , int margin = 1)
                 {
                     //编码参数  包含宽度、高度、编码格式、纠错级别、是否禁用 ECI 
                     QrCodeEncodingOptions qecOptions = new QrCodeEncodingOptions();
                     // ZXing treats width and height as the requested output size; the margin is
                     // set separately below.
                     qecOptions.Width = width;
                     qecOptions.Height = height;
                     qecOptions.ErrorCorrection = GetErrorCorrectionLevel(errorCorrectionLevel);
                     qecOptions.DisableECI = true;
                     qecOptions.CharacterSet = "UTF-8";
                     //生成的边距  
                     qecOptions.Margin = margin;
                     //是否是纯的条形码，也就是只显示条形码，如果是false的话就是显示条形码和内容
                     qecOptions.PureBarcode = true;
                     //新建一个条形的Write
                     var write = new BarcodeWriter();
                     //把生成的一维码或者二位码传进去
                     write.Format = barcodeFormat;
                     //把属性值传进去
                     write.Options = qecOptions;
                     //Bitmap是位图，也就是把生成的一维码或者二位码给返回过去
                     return write.Write(codeContent);
                 }

                 /// <summary>
                 ///  生成对纠错级别
                 /// </summary>
                 private static ZXing.QrCode.Internal.ErrorCorrectionLevel GetErrorCorrectionLevel(object levelName)
                 {
                     // Because the argument is cast to string, a non-string argument throws, while
                     // null or any other text, including lowercase letters, falls through to level
                     // M.
                     if ((string)levelName == "L")
                         return ZXing.QrCode.Internal.ErrorCorrectionLevel.L;
                     if ((string)levelName == "M")
                         return ZXing.QrCode.Internal.ErrorCorrectionLevel.M;
                     if ((string)levelName == "Q")
                         return ZXing.QrCode.Internal.ErrorCorrectionLevel.Q;
                     if ((string)levelName == "H")
                         return ZXing.QrCode.Internal.ErrorCorrectionLevel.H;
                     return ZXing.QrCode.Internal.ErrorCorrectionLevel.M;
                 }

        /// <summary>
        /// The request runs on the UI thread, so the window does not respond while the request is
        /// waiting. Until the status is "0", the timer stays on and the window remains open.
        /// </summary>
        private void RefQRCodTime_Tick(object sender, EventArgs e)
        {
            try
            {
                string macaddress = FunctionCollection.getMACAddress();
                // The server base address comes from the ActivateServer app setting.
                RestClient client = new RestClient(System.Configuration.ConfigurationManager.AppSettings["ActivateServer"]);
                string result = client.Get("/api/?a=1&b=" + macaddress);

                // The reply is split on commas and each field is cleaned by removing quotes,
                // braces and its label prefix. This relies on the field order and on no value
                // containing a comma.
                string[] result1 = result.Split(new char[] { ',' });
                string status = result1[0].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("mac地址:", "");
                string detail1 = "";
                // When a fourth field is present it is shown in the main form's text box on every
                // tick, even before activation succeeds.
                if (result1.Count() > 3)
                {
                    detail1 = result1[3].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("过期时间:", "");
                    pFrmPelteTiaMain.AcTextBox.Text = detail1;
                }
                if (status == "0")
                {
                    // The timer is stopped before the second request so that no later tick can
                    // repeat this block.
                    RefQRCodTime.Enabled = false;
                    PublicCls.result1 = client.Get("/api/?a=1&b=" + macaddress + "&v=v1.0.12.20.3");
                    // At least three fields are required here. A shorter reply throws, which
                    // reaches the catch below.
                    string[] detail = PublicCls.result1.Split(new char[] { ',' });
                    PublicCls.surplusActiveValue = detail[0].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("mac地址:", "");
                    PublicCls.surplusActivecount = detail[1].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("剩余次数:", "");
                    PublicCls.ActivateValue = detail[2].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("ukey:", "");
                    // This value is used when the reply has no fourth field. It is passed to
                    // isActived below, so it becomes part of the hashed string.
                    PublicCls.ActivateCode = "永久";
                    if (detail.Count() > 3)
                    {
                        PublicCls.ActivateCode = detail[3].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("过期时间:", "").Replace("ukey:", "");
                        PublicCls.UserID = PublicCls.ActivateValue;
                        pFrmPelteTiaMain.AcTextBox.Text = "有效期至:" + Convert.ToString(PublicCls.ActivateCode);
                        pFrmPelteTiaMain.LabelName.Text = "Mac地址" + Convert.ToString(PublicCls.UserID);
                    }
                    // Fields 4 and 5 are read from the first reply, result1, not from the second.
                    if (result1.Count() > 4)
                    {
                        PublicCls.Activateamount = result1[4].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("IP:", "");
                    }
                    if (result1.Count() > 5)
                    {
                        PublicCls.Activatenumber = result1[5].Replace("\",", "").Replace("\"", "").Replace("}", "").Replace("第几次:", "");
                    }
                    // When dwkybool is set, the result of the local file check alone decides
                    // XTTRJZC. Otherwise, the surplus value from the second reply must also be
                    // "0".
                    if (PublicCls.dwkybool)
                    {
                        if (isActived(PublicCls.ActivateCode))
                        {
                            PublicCls.XTTRJZC = true;
                        }
                        else
                        {
                            PublicCls.XTTRJZC = false;
                        }
                    }
                    else if (isActived(PublicCls.ActivateCode) && PublicCls.surplusActiveValue == "0")
                    {
                        PublicCls.XTTRJZC = true;
                    }
                    else
                    {
                        PublicCls.XTTRJZC = false;
                    }
                    // Exactly one of ActivateQuestion and pictureBox9 ends up visible, depending
                    // on XTTRJZC.
                    pFrmPelteTiaMain.bt_active.Visible = false;
                    if (PublicCls.XTTRJZC)
                    {
                        pFrmPelteTiaMain.ActivateQuestion.Visible = false;
                        pFrmPelteTiaMain.pictureBox9.Visible = true;
                    }
                    else
                    {
                        pFrmPelteTiaMain.ActivateQuestion.Visible = true;
                        pFrmPelteTiaMain.pictureBox9.Visible = false;
                    }

                    this.Close();
                }
            }
            catch
            {
                // Any exception reaches this point, including a missing setting, an unreachable
                // server or a reply that is too short. The error message is shown and the whole
                // process exits with code 0.
                MessageBox.Show(this, "网络错误，无法连接服务器，请检查网络连接或者更改代理服务器地址", "错误提示", MessageBoxButtons.OK);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 检测此ukey是否激活
        /// </summary>
        /// <returns>激活:true,未激活:false</returns>
        public static bool isActived(string activeCode1)
        {
            bool isActive = false;
            string fullname = "";
            string checkname = "";
            string activeCode = "";

            string initDir = Environment.CurrentDirectory;
            fullname = Path.Combine(initDir, "CodeImage.ini");
            checkname = Path.Combine(initDir, @"Img\CodeImage.ini");

            // Both files must exist for a true result, but only the one in the current directory
            // is read. If either is missing, the result is false.
            if (File.Exists(fullname) && File.Exists(checkname))
            {
                activeCode = File.ReadAllText(fullname);
                string deviceNum = System.Convert.ToString(FunctionCollection.getMACAddress());
                string temp = string.Format("{0}{1}{2}", "", activeCode1, deviceNum);
                // The file text must equal the hash exactly, with no trimming. The hash is 32
                // uppercase hex characters, so a trailing newline in the file makes the comparison
                // fail.
                if (activeCode == getMD5Hash(temp))
                {
                    isActive = true;
                }
                else
                {
                    isActive = false;
                }
            }
            return isActive;
        }

        internal static string getMD5Hash(object source)
        {
            // Encoding.Default is the system's ANSI code page on .NET Framework, so non-ASCII
            // input can hash differently on machines with different code pages.
            byte[] Temp = MD5.Create().ComputeHash(Encoding.Default.GetBytes((string)source));

            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < Temp.Length; i++)
            {
                sb.Append(Temp[i].ToString("X2").ToUpper());
            }
            return sb.ToString();
        }

        private void PicQuit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #region 窗体区域设置
        public void SetWindowRegion()
        {
            GraphicsPath FormPath;
            // Starting 5 pixels down clips the top strip of the window. At 353×371 the rectangle
            // is (0, 5, 353, 366).
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 5, this.Width, this.Height - 5);
            // GetRoundedRectPath uses this 16 as the arc box size, so each corner curves with an
            // effective radius of 8 pixels.
            FormPath = GetRoundedRectPath(rect, 16);
            this.Region = new Region(FormPath);
            // The Region keeps its own copy of the shape, so the path can be disposed here.
            FormPath.Dispose();

        }        

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            int diameter = radius;
            Rectangle arcRect = new Rectangle(rect.Location, new Size(diameter, diameter));
            GraphicsPath path = new GraphicsPath();

            // 左上角
            path.AddArc(arcRect, 180, 90);

            // 右上角
            arcRect.X = rect.Right - diameter;
            // Each arc sweeps 90 degrees clockwise from its start angle. AddArc joins each arc to
            // the previous one with a straight line, forming the edges.
            path.AddArc(arcRect, 270, 90);

            // 右下角
            arcRect.Y = rect.Bottom - diameter;
            path.AddArc(arcRect, 0, 90);

            // 左下角
            arcRect.X = rect.Left;
            path.AddArc(arcRect, 90, 90);

            // Closing the figure adds the left edge back to the first arc.
            path.CloseFigure();
            return path;
        }
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The old region is cleared and a new one is built from the current size, so the
            // clipping always matches the window after it is resized.
            this.Region = null;
            SetWindowRegion();
        }
        #endregion
    }
}
