/*
 * The program's shared state: every window reads and writes these static members (licence state,
 * the chosen practice item and the window's mode, answers and flags, scores, and what the simulated
 * browser and e-mail record), plus the few helpers they call.
 */
using System;
using System.Configuration;

namespace GalneRa
{
    public static partial class PublicCls
    {
        // Licence and user state, set by the activation window and the log-out tile.
        public static string ActivateCode;
        public static string ActivateValue = "";
        public static string Activateamount;
        public static string Activatenumber;
        public static string surplusActiveValue;
        public static string surplusActivecount;
        public static bool XTTRJZC;
        public static bool dwkybool;
        public static string UserID;
        public static string result1;
        internal static RestClient client = new RestClient(ConfigurationManager.AppSettings["PackUpdater"]);

        // Practice lists, records and the practice log.
        public static string practiceFilePath;
        public static string practiceFileName = "practice.dat";
        public static string BasicExamListName, InternetExamListName, WordExamListName, ExcelExamListName, PPTExamListName;
        public static string BasicFileName, InternetFileName, WordFileName, ExcelFileName, PPTFileName;
        /// <summary>File in practiceFilePath that saveExamPracticeScore adds each mock exam's total to.</summary>
        public static string ExamFileName;
        public static Practice practiseRecord = new Practice();

        // The chosen question and the window's mode.
        public static string SearQuestType;
        public static int SearQuestNumb;
        public static int PublicTopicID;
        public static int SpeciTrain;
        public static int chapterChoose;
        public static bool QuestBool, IndividualTraining, FrmKSTBoole, BoolJXZT, NoteExeBoTwo, BianHuan, BoolMNLXNCRE, ClickStatus_F;
        public static bool LeftRight, LR, Maxbool, BoolScoreSS, BoolBCTCTemp, JJPF_temp, PELTETIATemp, Booldkif;
        public static bool Bool_Folwer, Bool_IE, Bool_OutLook;
        public static int PubSubID, TempOperID, TempSubID, BasicID, WordID, ExcelID, PPTID, InternetID, PublicFrmInt;
        /// <summary>Number of items per category: the ids the mock exam draws, whose task texts ship in Data/Operation.</summary>
        public static int Base_Num = 9, Word_Num = 22, Excel_Num = 21, PPT_Num = 21, Internet_Num = 9;
        public static uint EndInt, TempNum;
        public static short PublicCountID;
        public static int MinuteInt, SecondInt, NoteBookNum;
        public static string TestID, LabTimeInt;
        public static string Str_TestOneTotal, Str_TestTwoTotal, Str_TestThreeTotal, Str_TestFourTotal, Str_TestFiveTotal;

        // Answers, flags and scores.
        public static object[] chooseList;
        /// <summary>The candidate's letters (SubOptions[1..20]) against the correct ones (SubAnswess[1..20]).</summary>
        public static string[] SubOptions = new string[21], SubAnswess = new string[21];
        public static bool[] BoolBJ = new bool[20], BoolDTBJ = new bool[5];
        public static int StrWordPathCount, StrExcelPathCount, StrInterPathCount, StrOutLPathCount;
        public static int LisChoicScore, PubCXSJScore;
        public static float BaseScore, FrmSTScore, WordScore, ExcelScore, PPTScore, IntScore;

        // What the simulated browser records.
        public static string WebOpenName, WebSaveName, WebKeyword, WebAddess, WebFindName, WebFindKey;
        public static bool WebOpenBoolean, FindWebBoolean;

        // What the simulated e-mail records.
        public static bool IntEmailSend, EmailCRAnnBoo, StrEmailAnnBoo, StrEmailCoding;
        public static bool EmailSendBoo, EmailReadBoo, EmailForwardBoo, EmailFRBoo, AddressBookbool;
        public static string EmailRTheme, EmailSAde, EmailCAde, EmailRCon, EmailRAnName = "", EmailRAnName1 = "", EmailRAnName2 = "", EmailRAnName3 = "";
        public static string StrEmailRAde, StrEmailSAde, StrEmailRTheme, StrEmailRCon, StrEmailRAnName = "", StrEmailSTime, StrEmailAnnAde = "";
        public static string EmailContactName, EmailContactAddress, EmailContactGroup, EmailContactGroupMembers;

        public static double myToDouble(string value)
        {
            return string.IsNullOrEmpty(value) ? 0 : Convert.ToDouble(value);
        }

        /// <summary>
        /// STAND-IN for reading the USB licence key, a device that this machine does not have: it
        /// always answers that no key is present (an empty key code).
        /// </summary>
        public static string GetUKeyCode()
        {
            return "";
        }
    }
}
