/*
 * Scores one header-formatting point of a Word document against a rule. The method first has
 * getruler load the rule, then runs a fixed chain of checks on the shared fields strNew1, strNew2,
 * strNew3, strStar, strEnd and strOld. A check is skipped when its field is empty. The first
 * failed check, or any exception, writes the error and returns 0; if every active check passes,
 * the method returns fltScor.
 */
using System;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// 判断页眉的内容及字体（字体名称、颜色、加粗、字号）是否符合评分要求
        /// </summary>
        /// <param name="doc">文档对象</param>
        /// <param name="r">评分规则对象，为NULL时记录错误并返回0</param>
        /// <returns>符合要求时返回得分，否则返回0</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_ChaRuYeMeiFont(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The checks below read the shared rule fields only after this call, so it must stay
            // before them.
            getruler(r);

            // Index i of this array pairs with index i of the next one, so both arrays need the
            // same length as the loop bound of 8.
            string[] str1_LuCiJinDu = new string[] { @"进度总表", @"进度（总）表", @"课程进度总表", @"课程进度（总）表", @"课程（进度）总表", @"课程（进度总）表", @"课程（进度总）表", @"课程（进度总）表" };
            string[] str1_LuCiJinDuBiaoZhun = new string[] { @"课程进度总表", @"课程进度（总）表", @"课程（进度）总表", @"课程进度总表", @"课程（进度总）表", @"课程教学进度总表", @"课程教学进度总表", @"课程教学进度总表" };

            // Only the first match is replaced, and a value with no match is kept as it is. The
            // result only decides whether the first-page check runs.
            for (int i = 0; i < 8; i++)
            {
                if (str1_LuCiJinDu[i].ToString() == strNew1.ToString())
                {
                    strNew1 = str1_LuCiJinDuBiaoZhun[i].ToString();
                    break;
                }
            }

            try
            {
                if (strNew1.ToString() != "")
                {
                    // Any nonzero value, which means a different first-page header is turned on,
                    // fails the point.
                    if (doc.PageSetup.DifferentFirstPageHeaderFooter != 0)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }

                if (strNew2.ToString() != "")
                {
                    // The header view is opened and selected here, and the font checks below read
                    // doc.ActiveWindow.Selection. They therefore inspect the header only when this
                    // branch has run.
                    doc.ActiveWindow.ActivePane.View.SeekView = Microsoft.Office.Interop.Word.WdSeekView.wdSeekCurrentPageHeader;
                    SelectHeader(doc);
                    // This is an exact match, so the selected text must equal strNew2 character
                    // for character.
                    if (!doc.ActiveWindow.Selection.Text.Equals(strNew2))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }

                if (strNew3.ToString() != "")
                {
                    if (doc.ActiveWindow.Selection.Range.Font.Name != strNew3.ToString())
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }

                if (strStar.ToString() != "")
                {
                    string[] str1_ShenMingSuoZaiYeiMianMuLuFont = new string[] { @"变更分析表页眉", @"课程变更建议表", @"课程试卷（A卷）命题登记表", @"考试基本情况", @"年 月 日本科《高等数学（A）上》的出卷情况", @"课程教学进度总表", @"课程试卷出题登记表", @"年 月 日   课程的出卷情况", @"C/C++Programming和数字电子技术的内容", @"C/C++程序设计语言和数字电子技术的内容", @"目 录", @"普通高校课程未涉及内容教学安排的说明", @"考试情况说明", @"年 月 日本科的出卷情况", @"高等数学（理科）（工科）考试对照表（权限）", @"课程变更分析表", @"试卷编辑排版情况", @"课程考试情况说明", @"课程试题（试卷）选用情况及题型细目表", @"课程未涉及知识说明", @"大作业布题情况说明", @"李 华 安", @"课程试卷及考试情况说明", @"命题说明", @"从未开设课程内容的教学安排及理由", @"课程考试形式的变更说明", @"考试工作情况说明", @"课程试题未涉及内容说明", @"课程名称：", @"课程名称:", @"课时变更", @"思政内容说明", @"点赞题库 充实题库 judge.example", @"课程教学安排说明" };
                    string[] strPRes = new string[] { "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", "16", "17", "18", "19", "20", "21", "22", "23", "24", "25", "26", "27", "28", "29", "05", "30", "31", "32", "33" };

                    // A two-character code in strStar is swapped for the entry at the same index
                    // in the first array, and the first match wins. A code that is not in strPRes
                    // is left unchanged.
                    for (int x = 0; x < 34; x++)
                    {
                        if (strPRes[x] == strStar.ToString())
                        {
                            strStar = str1_ShenMingSuoZaiYeiMianMuLuFont[x];
                            break;
                        }
                    }

                    Microsoft.Office.Interop.Word.WdColorIndex colorIndex = doc.ActiveWindow.Selection.Range.Font.ColorIndex;
                    // The colour index enum name is compared as text. On a mismatch it is compared
                    // again with the spaces removed from the expected value.
                    if (colorIndex.ToString() != strStar.ToString())
                    {
                        colorIndex = doc.ActiveWindow.Selection.Range.Font.ColorIndex;
                        if (colorIndex.ToString() != strStar.ToString().Replace(" ", ""))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                }

                if (strEnd.ToString() != "")
                {
                    // Only 0 fails this check, so both bold text and a mixed selection pass.
                    if (doc.ActiveWindow.Selection.Range.Font.Bold == 0)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }

                if (strOld.ToString() != "")
                {
                    float fontSize = doc.ActiveWindow.Selection.Range.Font.Size;
                    // The comparison is by string, so a size of 12 gives "12" and would not equal
                    // a rule value of "12.0".
                    if (fontSize.ToString() != strOld.ToString())
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
            }
            catch
            {
                // Any exception from Word, such as a missing window or pane, is scored as a
                // failure.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            return fltScor;
        }
    }
}
