/*
 * The program's resources. Strings are read from Resources.resx; every image is a blank placeholder
 * (the program's own art is not part of this code).
 */
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace GalneRa.Properties
{
    internal static partial class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("GalneRa.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Image[] EmailTree => Enumerable.Range(0, 15).Select(i => (Image)Blank(16, 16)).ToArray();

        internal static Bitmap ActivateQuestion1 => Blank();
        internal static Bitmap ActivateQuestion2 => Blank();
        internal static Bitmap BuyActiveCode => Blank();
        internal static Bitmap BuyActiveCode_active => Blank();
        internal static Bitmap ChapterPractice1 => Blank();
        internal static Bitmap ChapterPractice2 => Blank();
        internal static Bitmap ClickLog1 => Blank();
        internal static Bitmap ClickLog2 => Blank();
        internal static Bitmap FixTitle1 => Blank();
        internal static Bitmap FixTitle2 => Blank();
        internal static Bitmap LodingMsg4 => Blank();
        internal static Bitmap LogOut1 => Blank();
        internal static Bitmap LogOut2 => Blank();
        internal static Bitmap Main => Blank();
        internal static Bitmap MainMN => Blank();
        internal static Bitmap MainMain => Blank();
        internal static Bitmap MainStart1 => Blank();
        internal static Bitmap MainStart2 => Blank();
        internal static Bitmap Max1 => Blank();
        internal static Bitmap Max2 => Blank();
        internal static Bitmap Min1 => Blank();
        internal static Bitmap Min2 => Blank();
        internal static Bitmap OnlineExam => Blank();
        internal static Bitmap OnlineExam_active => Blank();
        internal static Bitmap OpeQueSea1 => Blank();
        internal static Bitmap OpeQueSea2 => Blank();
        internal static Bitmap OperationTrain1 => Blank();
        internal static Bitmap OperationTrain2 => Blank();
        internal static Bitmap PicExamiMN1 => Blank();
        internal static Bitmap PicExamiMN2 => Blank();
        internal static Bitmap ScoreAnalysis1 => Blank();
        internal static Bitmap ScoreAnalysis2 => Blank();
        internal static Bitmap ShrColFig1 => Blank();
        internal static Bitmap ShrColFig2 => Blank();
        internal static Bitmap UserNote1 => Blank();
        internal static Bitmap UserNote2 => Blank();
        internal static Bitmap VideoPlay1 => Blank();
        internal static Bitmap VideoPlay2 => Blank();
        internal static Bitmap WIN10_1 => Blank();
        internal static Bitmap WIN10_2 => Blank();
        internal static Bitmap WIN10_3 => Blank();
        internal static Bitmap WIN7_1 => Blank();
        internal static Bitmap WIN7_2 => Blank();
        internal static Bitmap WIN7_3 => Blank();
        internal static Bitmap WebStation => Blank();
        internal static Bitmap WebStation_active => Blank();
        internal static Bitmap consultOnline => Blank();
        internal static Bitmap consultOnline_active => Blank();
        internal static Bitmap picServiceInfo1 => Blank();
        internal static Bitmap picServiceInfo2 => Blank();
        internal static Bitmap playByBrowser => Blank();
        internal static Bitmap playInWindow => Blank();
        internal static Bitmap PicID1 => Blank(16, 16);
        internal static Bitmap PicID3 => Blank(16, 16);
        internal static Bitmap PicID4 => Blank(16, 16);
        internal static Bitmap MSword => Blank(32, 32);
        internal static Bitmap MSExcel => Blank(32, 32);
        internal static Bitmap MSPPT => Blank(32, 32);
        internal static Bitmap MSBase => Blank(32, 32);
        internal static Bitmap MSXZT => Blank(32, 32);
        internal static Bitmap IE => Blank(32, 32);
        internal static Bitmap ZZY => Blank(16, 16);
        internal static Bitmap ZZMin => Blank(16, 16);
        internal static Bitmap ZZMax => Blank(16, 16);
        internal static Bitmap ZZClose => Blank(16, 16);
        internal static Bitmap ANwjj => Blank(32, 32);
        internal static Bitmap ANgjx => Blank(32, 32);
        internal static Bitmap ANwenjian => Blank(32, 32);
        internal static Bitmap xhjt => Blank(16, 16);
        internal static Bitmap xqjt => Blank(16, 16);
        internal static Bitmap RightTowards => Blank(16, 16);
        internal static Bitmap LeftTowards => Blank(16, 16);
        internal static Bitmap 数据结构 => Blank();
        internal static Bitmap 数据结构_active => Blank();
        internal static Bitmap 软件工程和程序设计 => Blank();
        internal static Bitmap 软件工程和程序设计_active => Blank();
        internal static Bitmap 数据库设计基础 => Blank();
        internal static Bitmap 数据库设计基础_active => Blank();
        internal static Bitmap 计算机基础知识 => Blank();
        internal static Bitmap 计算机基础知识_active => Blank();
        internal static Bitmap WORD选择题 => Blank();
        internal static Bitmap WORD选择题_active => Blank();
        internal static Bitmap Excel选择题 => Blank();
        internal static Bitmap Excel选择题_active => Blank();
        internal static Bitmap PPT选择题 => Blank();
        internal static Bitmap PPT选择题_active => Blank();
        internal static Bitmap ChooseMain => Blank(800, 560);
        internal static Bitmap PicBJ => Blank(28, 8);
        internal static Bitmap AnsProMainOne => Blank();
        internal static Bitmap AnsProMainTwo => Blank();
        internal static Bitmap AnsProMainThr => Blank();
        internal static Bitmap AnsProMainZro => Blank();
        internal static Bitmap AnsProMainFou => Blank();
        internal static Bitmap AnsProMainFav => Blank();
        internal static Bitmap Article => Blank();
        internal static Bitmap MSqs => Blank();
        internal static Bitmap CreaEmail => Blank();
        internal static Bitmap EmailAdess => Blank();
        internal static Bitmap EmailDaFu => Blank();
        internal static Bitmap EmailDelect1 => Blank();
        internal static Bitmap EmailFind => Blank();
        internal static Bitmap EmailPrint => Blank();
        internal static Bitmap EmailQBDF => Blank();
        internal static Bitmap EmailSend => Blank();
        internal static Bitmap EmailZhuanFa => Blank();
        internal static Bitmap 收件箱1 => Blank();
        internal static Bitmap NewEmailAttachment图标 => Blank();
        internal static Bitmap NewEmailAttachment => Blank();
        internal static Bitmap NewEmailCheck => Blank();
        internal static Bitmap NewEmailCopy => Blank();
        internal static Bitmap NewEmailEncryption => Blank();
        internal static Bitmap NewEmailFANYE => Blank();
        internal static Bitmap NewEmailOffline => Blank();
        internal static Bitmap NewEmailPriority => Blank();
        internal static Bitmap NewEmailSend => Blank();
        internal static Bitmap NewEmailSignature => Blank();
        internal static Bitmap NewEmailSpellcheck => Blank();
        internal static Bitmap NewEmailUndo => Blank();
        internal static Bitmap NewEmailV => Blank();
        internal static Bitmap NewEmailX => Blank();
        internal static Bitmap bcsyfj => Blank();
        internal static Bitmap dk => Blank();
        internal static Bitmap fz => Blank();
        internal static Bitmap ksdy => Blank();
        internal static Bitmap lcw => Blank();
        internal static Bitmap qx => Blank();
        internal static Bitmap scfj => Blank();
        internal static Bitmap youjian1 => Blank();
        internal static Bitmap youjian2 => Blank();
        internal static Bitmap youjian3 => Blank();
        internal static string PPT_字符倾斜偏移量 => ResourceManager.GetString("PPT_字符倾斜偏移量", Culture);
        internal static string PPT_ZitiDuiqfs => ResourceManager.GetString("PPT_ZitiDuiqfs", Culture);
        internal static string PPT_Qieh => ResourceManager.GetString("PPT_Qieh", Culture);
        internal static string PPT_InsertTable => ResourceManager.GetString("PPT_InsertTable", Culture);
        internal static string PPT_文本框的高度 => ResourceManager.GetString("PPT_文本框的高度", Culture);
        internal static string PPT_ChaoLianJie => ResourceManager.GetString("PPT_ChaoLianJie", Culture);
        internal static string PPT_浓缩字体 => ResourceManager.GetString("PPT_浓缩字体", Culture);
        internal static string PPT_Wenzys => ResourceManager.GetString("PPT_Wenzys", Culture);
        internal static string PPT_TableNeiRong => ResourceManager.GetString("PPT_TableNeiRong", Culture);
        internal static string PPT_BeiZhuNeir => ResourceManager.GetString("PPT_BeiZhuNeir", Culture);
        internal static string PPT_文本框左右映射 => ResourceManager.GetString("PPT_文本框左右映射", Culture);
        internal static string PPT_表格生成提示框 => ResourceManager.GetString("PPT_表格生成提示框", Culture);
        internal static string PPT_图片抽象色块 => ResourceManager.GetString("PPT_图片抽象色块", Culture);
        internal static string PPT_FYFangS => ResourceManager.GetString("PPT_FYFangS", Culture);
        internal static string PPT_Zit => ResourceManager.GetString("PPT_Zit", Culture);
        internal static string PPT_TableYangShi => ResourceManager.GetString("PPT_TableYangShi", Culture);
        internal static string PPT_Zih => ResourceManager.GetString("PPT_Zih", Culture);
        internal static string PPT_Bans => ResourceManager.GetString("PPT_Bans", Culture);
        internal static string PPT_WordArtDuiQi => ResourceManager.GetString("PPT_WordArtDuiQi", Culture);
        internal static string PPT_WordArt => ResourceManager.GetString("PPT_WordArt", Culture);
        internal static string PPT_TableAlignment => ResourceManager.GetString("PPT_TableAlignment", Culture);
        internal static string PPT_文本框的长度 => ResourceManager.GetString("PPT_文本框的长度", Culture);
        internal static string StandardBorderTopStr => ResourceManager.GetString("StandardBorderTopStr", Culture);
        internal static string StandardBorderBottomStr => ResourceManager.GetString("StandardBorderBottomStr", Culture);
        internal static string StandardBorderLeftStr => ResourceManager.GetString("StandardBorderLeftStr", Culture);
        internal static string StandardBorderRightStr => ResourceManager.GetString("StandardBorderRightStr", Culture);

        /// <summary>A blank light-grey image with a frame, standing in for a picture of the program's art.</summary>
        private static Bitmap Blank(int width = 205, int height = 38)
        {
            Bitmap image = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(image))
            {
                graphics.Clear(Color.Gainsboro);
                graphics.DrawRectangle(Pens.Gray, 0, 0, width - 1, height - 1);
            }
            return image;
        }
    }
}
