/*
 * Grades an exam from the shared PublicCls state and fills ListViewScore with one row per
 * objective question, one row per practical section, and a total row. When PublicCls.PELTETIATemp is
 * set, it hands off to a single-section method chosen by PubSubID. Otherwise it marks 20 objective
 * answers and scores the base, Word, Excel, PPT, internet and Outlook tasks, each by comparing the
 * student's files under strStudent with teacher files beside the startup path. Each section is
 * capped at 20, 10, 25, 20, 15 and 10 points, which adds up to 100. The total is shown in label5
 * and passed to both save methods. In both modes it then runs the list's selection handler and
 * ends processes under three named entries.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace GalneRa
{
    public partial class ScoreForm : Form
    {
        /// <summary>
        /// 考试评分处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FrmPelteTiaSO_Load(object sender, EventArgs e)
        {
            string strPath;

            // Holds the total as text; the same string feeds the total row, label5 and both save
            // calls, so all three show one value.
            string strInformation;
            int i; // 循环变量
            // Reused for six snapshots below; each assignment takes a fresh process list instead
            // of reusing the earlier one.
            Process[] processes;

            PublicCls.LabTimeInt = StringResources.Texts.e8Z2cyNK3(97102);
            // The result of GetStartupPath is used here only for its first two characters; later
            // paths call GetStartupPath again instead of reading strPath.
            strPath = (string)GetStartupPath();
            // The student folder is the first two characters of the startup path (the drive prefix
            // for a path such as D:\\...) joined with a resource text and the test id. Every
            // student file checked below hangs off this string.
            strStudent = (string)JoinThreeStrings(SubstringObject(strPath, 0, 2), StringResources.Texts.e8Z2cyNK3(91920), PublicCls.TestID);

            // In single-section mode, none of the grading below runs, nothing is saved and label5
            // is not set. Only the selection handler and the process shutdown at the end still
            // run.
            if (PublicCls.PELTETIATemp)
            {
                // PubSubID picks one section method from 1 to 7; any other value matches no branch
                // and falls straight through to the end of the method.
                if (PublicCls.PubSubID == 1)
                {
                    ChociseTiop();
                }
                else if (PublicCls.PubSubID == 2)
                {
                    BaseTiop();
                }
                else if (PublicCls.PubSubID == 3)
                {
                    EntryTiop();
                }
                else if (PublicCls.PubSubID == 4)
                {
                    WordTiop();
                }
                else if (PublicCls.PubSubID == 5)
                {
                    ExcelTiop();
                }
                else if (PublicCls.PubSubID == 6)
                {
                    PPTTiop();
                }
                else if (PublicCls.PubSubID == 7)
                {
                    InternetTiop();
                }
            }
            else
            {
                // Reset first because the loop below only adds to LisChoicScore; without the
                // reset, a second run would count on top of the old count.
                PublicCls.LisChoicScore = 0;
                // There are always 20 objective questions worth 1 point each, so the objective
                // part ranges from 0 to 20. SubAnswess and SubOptions are read at indexes 1 to 20,
                // so each array needs at least 21 elements, and element 0 is never read.
                Count = 20;
                // Count was set to 20 just above, so this branch always runs and always adds the
                // header item.
                if (Count >= 1)
                {
                    // This item goes in ahead of the questions and takes index 0. Question number
                    // Rows therefore sits at list index Rows, which is the index every
                    // GetListViewItem call in the loop uses.
                    AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(94262));
                }

                // 取得客观题成绩
                for (Rows = 1; Rows <= Count; Rows++)
                {
                    // The two arrays are compared element by element at the same index. A match
                    // adds a blue row worth 1; any mismatch, including one side being null, adds a
                    // red row worth 0.
                    if (StringEquals(((object[])PublicCls.SubAnswess)[Rows], ((object[])PublicCls.SubOptions)[Rows]))
                    {
                        AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(97110));
                        SetItemForeColor(GetListViewItem(GetListViewItems(ListViewScore), Rows), GetBlueColor());
                        // Each match adds one point. For example, 17 matches out of 20 leave
                        // LisChoicScore at 17, and that value goes into the total unchanged.
                        PublicCls.LisChoicScore++;
                        // ChoicScoreTemp only carries this question's 0 or 1 into the third
                        // subitem added below; it plays no part in the total.
                        ChoicScoreTemp = 1;
                    }
                    else
                    {
                        AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(97116));
                        SetItemForeColor(GetListViewItem(GetListViewItems(ListViewScore), Rows), GetRedColor());
                        ChoicScoreTemp = 0;
                    }
                    // Subitems are appended in this fixed order: question number, a fixed text,
                    // the 0/1 point, then the two compared values. Any code that reads the columns
                    // depends on this order.
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), Rows)), JoinObject(Rows) ?? "");
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), Rows)), StringResources.Texts.e8Z2cyNK3(8796));
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), Rows)), JoinObject(ChoicScoreTemp) ?? "");
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), Rows)), ((object[])PublicCls.SubAnswess)[Rows] ?? "");
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), Rows)), ((object[])PublicCls.SubOptions)[Rows] ?? "");
                }

                // These five items are the section rows. Since Count is 20, they land at indexes
                // 21 to 25, in the order base, Word, Excel, PPT, internet, and every score below
                // is written to its row by that fixed index.
                AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(93968));
                AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(93980));
                AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(93990));
                AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(94002));
                AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(94014));
                // This loop runs from Count + 1 to Count + 5, i.e. rows 21 to 25, and gives each
                // one the topic-id text as its first subitem.
                for (Rows = Count + 1; Rows <= Count + 5; Rows++)
                {
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), Rows)), JoinThreeObjects(StringResources.Texts.e8Z2cyNK3(94034), PublicCls.PublicTopicID, StringResources.Texts.e8Z2cyNK3(94040)));
                }

                // Indexes 21 to 25 are written as literals here and further down; they line up
                // with the loop above only while Count stays 20.
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 21)), StringResources.Texts.e8Z2cyNK3(20498));
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 22)), StringResources.Texts.e8Z2cyNK3(44532));
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 23)), StringResources.Texts.e8Z2cyNK3(21916));
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 24)), StringResources.Texts.e8Z2cyNK3(44500));
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 25)), StringResources.Texts.e8Z2cyNK3(20498));

                //异常处理
                try
                {
                    // These are the eight result paths later passed as the last argument to the
                    // base, Word, Excel, PPT, internet and Outlook checkers. Deleting them first
                    // means a file from an earlier run is no longer there when the checkers get
                    // those paths.
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97122))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97122)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97216))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97216)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97264))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97264)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97314))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97314)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97364))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97364)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97408))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97408)));
                    }
                    if (FileExists(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97462))))
                    {
                        DeleteFile(JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97462)));
                    }

                    // strTeacher is reassigned before each section, so it only holds the teacher
                    // file for the checker that comes right after it.
                    strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97514));
                    // The base checker gets the student folder itself rather than a file inside
                    // it, plus the teacher file and the base result path.
                    PublicCls.BaseScore = ToSingle(CheckBaseScore(new ClassBase(), strStudent, strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97122))));
                    // Only the upper bound is applied; a value above 10 becomes 10, and a lower
                    // value, including a negative one, is kept as it is.
                    if (PublicCls.BaseScore > 10f)
                    {
                        PublicCls.BaseScore = 10f;
                    }

                    // 界面显示分数
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 21)), JoinObject(PublicCls.BaseScore) ?? "");

                    // 根据Word文件数量，相应计分
                    ClassWordXML clsWordXML = new ClassWordXML();
                    // StrWordPathCount decides how many student/teacher Word pairs are scored and
                    // summed. A count outside 1 to 4 matches no case: row 22 gets no score, and
                    // WordScore keeps whatever value it already held, which still goes into the
                    // total.
                    switch (PublicCls.StrWordPathCount)
                    {
                        case 1:
                            strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(92898));
                            // With one Word file, the student file at resource 97550 is used if it
                            // exists; otherwise the file at 97574 is scored against the same
                            // teacher file. Cases 2 to 4 instead use the student names 97636,
                            // 97662, 97724 and 97834.
                            if (FileExists(JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97550))))
                            {
                                PublicCls.WordScore = ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97550)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168))));
                            }
                            else
                            {
                                PublicCls.WordScore = ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97574)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168))));
                            }
                            // The cap applies after all files are summed. For example, scores of
                            // 10 + 9 + 8 = 27 across three files become 25.
                            if (PublicCls.WordScore > 25f)
                            {
                                PublicCls.WordScore = 25f;
                            }

                            // 界面显示分数
                            AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 22)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.WordScore, 1))) ?? "");
                            break;

                        case 2:
                            strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(92898));
                            strTeacher2 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97600));
                            PublicCls.WordScore = ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97636)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168))));
                            // The second pair is added onto the first, not assigned, so the order
                            // here only matters for which teacher file pairs with which student
                            // file and result path.
                            PublicCls.WordScore += ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97662)), strTeacher2, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97216))));
                            if (PublicCls.WordScore > 25f)
                            {
                                PublicCls.WordScore = 25f;
                            }

                            // 界面显示分数
                            AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 22)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.WordScore, 1))) ?? "");
                            break;

                        case 3:
                            strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(92898));
                            strTeacher2 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97600));
                            strTeacher3 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97688));
                            PublicCls.WordScore = ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97636)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168))));
                            PublicCls.WordScore += ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97662)), strTeacher2, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97216))));
                            // The third pair writes to result path 97750, which is not among the
                            // eight paths deleted before grading.
                            PublicCls.WordScore += ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97724)), strTeacher3, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97750))));
                            if (PublicCls.WordScore > 25f)
                            {
                                PublicCls.WordScore = 25f;
                            }

                            // 界面显示分数
                            AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 22)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.WordScore, 1))) ?? "");
                            break;

                        case 4:
                            strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(92898));
                            strTeacher2 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97600));
                            strTeacher3 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97688));
                            strTeacher4 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97798));
                            PublicCls.WordScore = ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97636)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97168))));
                            PublicCls.WordScore += ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97662)), strTeacher2, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97216))));
                            PublicCls.WordScore += ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97724)), strTeacher3, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97750))));
                            // The fourth pair writes to result path 97860, which is also outside
                            // the deleted set.
                            PublicCls.WordScore += ToSingle(CheckWordScore(clsWordXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97834)), strTeacher4, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97860))));
                            if (PublicCls.WordScore > 25f)
                            {
                                PublicCls.WordScore = 25f;
                            }

                            // 界面显示分数
                            AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 22)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.WordScore, 1))) ?? "");
                            break;
                    }

                    // Excel文件数量
                    ClassExcelXML clsExcelXML = new ClassExcelXML();

                    // Excel is scored only for counts 1 and 2. Any other count leaves row 23 empty
                    // and ExcelScore at its previous value, which still enters the total.
                    if (PublicCls.StrExcelPathCount == 1)
                    {
                        strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(93076));

                        PublicCls.ExcelScore = ToSingle(CheckExcelScore(clsExcelXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97908)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97264))));
                        if (PublicCls.ExcelScore > 20f)
                        {
                            PublicCls.ExcelScore = 20f;
                        }

                        // Shown rounded to one decimal; the total adds that same rounded value.
                        AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 23)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.ExcelScore, 1))) ?? "");
                    }
                    if (PublicCls.StrExcelPathCount == 2)
                    {
                        strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(93076));
                        strTeacher2 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97934));

                        PublicCls.ExcelScore = ToSingle(CheckExcelScore(clsExcelXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97908)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97264))));
                        // The second workbook's score is added to the first before the single cap
                        // of 20. For example, 12 + 11 = 23 becomes 20.
                        PublicCls.ExcelScore += ToSingle(CheckExcelScore(clsExcelXML, JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97972)), strTeacher2, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97314))));

                        if (PublicCls.ExcelScore > 20f)
                        {
                            PublicCls.ExcelScore = 20f;
                        }

                        AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 23)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.ExcelScore, 1))) ?? "");
                    }

                    // PPT文件
                    strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(93114));

                    // PPT is always scored with one student/teacher pair, whatever the Word and
                    // Excel counts are; the result is capped at 15 on the next line.
                    PublicCls.PPTScore = ToSingle(CheckPptScore(new ClassPPTXML(), JoinTwoStrings(strStudent, StringResources.Texts.e8Z2cyNK3(97994)), strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97364))));
                    if (PublicCls.PPTScore > 15f)
                    {
                        PublicCls.PPTScore = 15f;
                    }

                    // 界面显示分数
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 24)), FloatToString(DoubleToSingle(RoundDoubleDigits(PublicCls.PPTScore, 1))) ?? "");

                    // strTeacher and strTeacher2 now hold the internet and Outlook teacher files.
                    // Each block below runs only if its file exists, so a missing file just adds
                    // nothing to IntScore.
                    strTeacher = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(98018));
                    strTeacher2 = (string)JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(98060));
                    ClassInternet clsInternet = new ClassInternet();
                    ClassOutLook clsOutLook = new ClassOutLook();

                    // IntScore is only added to in both blocks and is never reset in this method.
                    // It therefore starts from whatever value PublicCls already holds.
                    if (FileExists(strTeacher))
                    {
                        // CheckInternet2 runs before the scoring points are read from the same
                        // teacher file, and the per-point checks below use the same clsInternet
                        // object.
                        CheckInternet2(clsInternet, strTeacher, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97408)));
                        // The teacher file is read a second time here as a list of scoring points;
                        // each point is scored by name, one at a time and in list order.
                        ls_InternetScorePoint = deSerializeScorePoint(strTeacher);
                        foreach (ScorePoint scorePoint in ls_InternetScorePoint)
                        {
                            string pointName = GetInternetScorePoint((Internet_ScorePoint)scorePoint, 0).ToString();
                            // Points with an empty name are skipped. Names that match none of the
                            // branches below are skipped too, and add nothing.
                            if (GetStringLength(pointName) <= 0)
                            {
                                continue;
                            }

                            // Each branch compares the name with one resource text and adds that
                            // checker's result to IntScore. One point can therefore add at most
                            // one checker's result.
                            if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98406)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageMainFind(clsInternet, PublicCls.WebOpenName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98100)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageBrowse(clsInternet, PublicCls.WebAddess, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98272)))
                            {
                                // WebOpenName is a shared field. Once this or a later branch
                                // overwrites it with the drive prefix plus resource 54192, any
                                // later point that reads it without setting it again (the 98406
                                // and 98158 branches) gets the overwritten value. The order of
                                // points in the teacher file can therefore change their inputs.
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSaveContent(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98228)))
                            {
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSaveContent(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98316)))
                            {
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSaveCotePic(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98358)))
                            {
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSaveContentPic(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98130)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageFind(clsInternet, PublicCls.WebFindName, PublicCls.WebFindKey, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98158)))
                            {
                                // Unlike the save branches above it, this one passes WebOpenName
                                // without resetting it first, so it gets whatever the field held
                                // when this point was reached.
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSave(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98442)))
                            {
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSecondaryCheck(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98186)))
                            {
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSaveContent(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98470)))
                            {
                                PublicCls.WebOpenName = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(WebPageSaveFileSize(clsInternet, PublicCls.WebOpenName, PublicCls.WebSaveName, PublicCls.WebKeyword, pointName)));
                            }
                        }
                    }

                    //outlook邮件
                    if (FileExists(strTeacher2))
                    {
                        // Same pattern as the internet block: the check runs against the Outlook
                        // teacher file and its result path, then the same file is read again as a
                        // list of points.
                        CheckOutlook(clsOutLook, strTeacher2, JoinTwoStrings(GetStartupPath(), StringResources.Texts.e8Z2cyNK3(97462)));
                        ls_outlookScorePoint = deSerializeScorePoint(strTeacher2);
                        foreach (ScorePoint scorePoint in ls_outlookScorePoint)
                        {
                            // Points are cast to Outlook_ScorePoint; each name is matched against
                            // a separate set of resource texts and adds at most one checker's
                            // result.
                            string pointName = GetOutlookScorePoint((Outlook_ScorePoint)scorePoint, 0).ToString();
                            if (GetStringLength(pointName) <= 0)
                            {
                                continue;
                            }

                            if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98640)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(SendEmailTheme(clsOutLook, PublicCls.EmailRTheme, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(99032)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailAddressBookGroup(clsOutLook, PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98862)))
                            {
                                // When EmailRAnName is non-empty, the first argument is the part of
                                // EmailRAnName1 as long as the exam folder (drive prefix plus
                                // resource 54192). Otherwise EmailRAnName is passed as both the
                                // first and second argument.
                                if (!StringEquals(PublicCls.EmailRAnName, ""))
                                {
                                    PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailInstAnnex(clsOutLook, SubstringObject(PublicCls.EmailRAnName1, 0, GetStringLength(JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192)))), PublicCls.EmailRAnName, pointName)));
                                }
                                else
                                {
                                    PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailInstAnnex(clsOutLook, PublicCls.EmailRAnName, PublicCls.EmailRAnName, pointName)));
                                }
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98514)))
                            {
                                // This path is built the same way as the internet WebOpenName:
                                // drive prefix plus resource 54192. Here it stays local and does
                                // not change any shared field.
                                string strContentPath = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailContentFile(clsOutLook, strContentPath, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98746)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailSmtp(clsOutLook, PublicCls.IntEmailSend, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98562)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(SendEmailAddress(clsOutLook, PublicCls.EmailSAde, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98712)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(SendEmailAnnex(clsOutLook, PublicCls.EmailRAnName, PublicCls.EmailRAnName2, PublicCls.EmailRAnName3, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98950)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(EmailFormatCode(clsOutLook, PublicCls.StrEmailCoding, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98780)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailOpenRead(clsOutLook, PublicCls.StrEmailRAde, PublicCls.StrEmailRTheme, PublicCls.EmailFRBoo, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98674)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(SendEmailContent(clsOutLook, PublicCls.EmailRCon, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98906)))
                            {
                                // strAnnexPath is the exam folder: its length splits a saved path
                                // below, and it is passed itself when StrEmailAnnAde is empty.
                                string strAnnexPath = (string)JoinTwoStrings(SubstringObject(GetStartupPath(), 0, 2), StringResources.Texts.e8Z2cyNK3(54192));
                                // A non-empty StrEmailAnnAde is split at the length of
                                // strAnnexPath, the exam folder: the folder part and the rest are
                                // passed as two separate arguments.
                                if (!StringEquals(PublicCls.StrEmailAnnAde, ""))
                                {
                                    PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailDownAnnex(clsOutLook, PublicCls.StrEmailAnnBoo, SubstringObject(PublicCls.StrEmailAnnAde, 0, GetStringLength(strAnnexPath)), SubstringObject(PublicCls.StrEmailAnnAde, GetStringLength(strAnnexPath), GetStringLength(PublicCls.StrEmailAnnAde) - GetStringLength(strAnnexPath)), pointName)));
                                }
                                else
                                {
                                    PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailDownAnnex(clsOutLook, PublicCls.StrEmailAnnBoo, strAnnexPath, PublicCls.StrEmailAnnAde, pointName)));
                                }
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98984)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailAddressBook(clsOutLook, PublicCls.EmailContactName, PublicCls.EmailContactAddress, PublicCls.EmailContactGroup, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98822)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(ReceiveEmailForward(clsOutLook, PublicCls.StrEmailRTheme, PublicCls.EmailSAde, pointName)));
                            }
                            else if (StringEquals(pointName, StringResources.Texts.e8Z2cyNK3(98600)))
                            {
                                PublicCls.IntScore = ToSingle(PublicCls.IntScore + ToSingle(SendEmailCopy(clsOutLook, PublicCls.EmailCAde, pointName)));
                            }
                        }
                    }
                    // One cap of 10 covers the internet and Outlook points together. For example,
                    // 6 from web points plus 7 from mail points gives 13, which is cut to 10.
                    if (PublicCls.IntScore > 10f)
                    {
                        PublicCls.IntScore = 10f;
                    }

                    // IntScore is shown without rounding, and the total adds it unrounded as well.
                    AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 25)), JoinObject(PublicCls.IntScore) ?? "");
                }
                catch
                {
                }

                // This item becomes index 26, right after the five section rows, and holds the
                // total.
                AddListViewItem(GetListViewItems(ListViewScore), StringResources.Texts.e8Z2cyNK3(48104));
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 26)), JoinThreeObjects(StringResources.Texts.e8Z2cyNK3(94034), PublicCls.PublicTopicID, StringResources.Texts.e8Z2cyNK3(94040)));
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 26)), StringResources.Texts.e8Z2cyNK3(99090));

                //总分
                strInformation = (string)FloatToString(DoubleToSingle(PublicCls.LisChoicScore + PublicCls.BaseScore + RoundDoubleDigits(PublicCls.WordScore, 1) + RoundDoubleDigits(PublicCls.ExcelScore, 1) + RoundDoubleDigits(PublicCls.PPTScore, 1) + PublicCls.IntScore));
                // The total is LisChoicScore + BaseScore + WordScore, ExcelScore and PPTScore each
                // rounded to one decimal + IntScore. For example, 18 + 8.5 + 22.3 + 17 + 12.5 + 10
                // = 88.3, formatted by FloatToString.
                AddSubItem(GetSubItems(GetListViewItem(GetListViewItems(ListViewScore), 26)), strInformation ?? "");

                // BoolMNLXNCRE only picks which of two prefixes goes before the total in label5;
                // the suffix and the value are the same either way.
                if (PublicCls.BoolMNLXNCRE)
                {
                    SetControlText(label5, JoinThreeStrings(StringResources.Texts.e8Z2cyNK3(99100), strInformation, StringResources.Texts.e8Z2cyNK3(99128)));
                }
                else
                {
                    SetControlText(label5, JoinThreeStrings(StringResources.Texts.e8Z2cyNK3(99134), strInformation, StringResources.Texts.e8Z2cyNK3(99128)));
                }

                // Both save calls parse the displayed string back into a double, so what is stored
                // matches the text the list and label5 show.
                writeScoreToFile(ParseDouble(strInformation));
                // Receives the same parsed total as the previous call.
                saveExamPracticeScore(ParseDouble(strInformation));
            }

            // 取最新数据
            ListViewScore_SelectedIndexChanged(sender, e);

            // Every running process is written to the console before and after each kill pass, so
            // the output shows which processes each pass removed.
            processes = (Process[])GetAllProcesses();
            for (i = 0; i < processes.Length; i++)
            {
                WriteConsoleLine(processes[i].ToString());
            }

            // Every process whose name matches this resource entry is killed, and the same is done
            // for two more names below. This runs after grading and in both modes.
            processes = (Process[])GetProcessesByName(StringResources.Texts.e8Z2cyNK3(91868));
            for (i = 0; i < processes.Length; i++)
            {
                KillProcess(processes[i]);
            }

            processes = (Process[])GetAllProcesses();
            for (i = 0; i < processes.Length; i++)
            {
                WriteConsoleLine(processes[i].ToString());
            }

            // A fresh lookup by the second name; processes ended by the previous pass no longer
            // appear in it.
            processes = (Process[])GetProcessesByName(StringResources.Texts.e8Z2cyNK3(91844));
            for (i = 0; i < processes.Length; i++)
            {
                KillProcess(processes[i]);
            }

            processes = (Process[])GetAllProcesses();
            for (i = 0; i < processes.Length; i++)
            {
                WriteConsoleLine(processes[i].ToString());
            }

            // The last pass, by the third name, has no console listing after it.
            processes = (Process[])GetProcessesByName(StringResources.Texts.e8Z2cyNK3(91886));
            for (i = 0; i < processes.Length; i++)
            {
                KillProcess(processes[i]);
            }
        }
    }
}
