/*
 * Grades table and text items of a student's Word document. Each method takes one score point,
 * runs getruler on it, and only then reads the rule fields. It returns fltScor when the document
 * meets the rule; otherwise it records strError through WriteError and returns 0. The two table
 * checks share a cell-box format of "table-row-column" start and end strings, visit every cell in
 * that box, and stop at the first failing cell.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using GalneRa;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        #region 表格
        /// <summary>
        /// Checks that every cell in the box has the font colour chosen by strNew1. Any format
        /// problem, lookup miss, wrong cell or exception scores 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_WenZhiys(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int m = 0, n = 0, l = 0, q = 0;
            Microsoft.Office.Interop.Word.WdColor clr=0;
            string[] strS1;
            string[] strS2;
            string strBuff;
            char[] split = { '-' };
            try
            {
                string[] x_Find ={ "北京", "天津", "河北", "山西", "内蒙古", "辽宁", "吉林", "黑龙江", "上海", "江苏", "浙江", "安徽", "福建", "江西", "山东", "河南", "湖北", "湖南", "广东", "广西", "海南", "重庆", "四川", "贵州", "云南", "西藏", "陕西", "甘肃", "青海", "宁夏", "新疆" };

                string[] x ={ "2023", "2024", " ", "2024年", "2025", "2023年", "2025年", "2024", "2025", " ", "2023年", "2024年", "2025年", "报考省份", "报考地市", "行政类职位", "行政专业能力测验", "申论", "面试", "公共科目笔试", "历年成绩", "满足特定专业要求", "考试（面试）时段", "考试（面试）地点", "报考部门代码", "笔试职位代码", "面试职位代码", "是", "否", "2人及以上", "是", "2025年", "专项计划", "笔试考试时间", "笔试考试地点", "准考证打印", "笔试成绩查分", "面试时间", "面试时间", "成绩公布", "【分值】【难度】【出题规律】" };

                // A null rule returns 0 without recording an error, unlike Wenben_tihuan.
                if (r == null)
                {
                    return 0;
                }
                // strStar, strEnd and strNew1 are read only after this call.
                getruler(r);
                if (doc.Tables.Count < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // For example, "1-2-3" to "1-4-5" gives table 1, rows 2 to 4 and columns 3 to 5,
                // which is nine cells.
                strS1 = ((string)strStar).Split(split);
                strS2 = ((string)strEnd).Split(split);
                if (strS1.Length != 3)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (strS2.Length != 3)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // Each end part must be at least its start part; otherwise the loops below would
                // run zero times and the item would score with nothing checked.
                if (Convert.ToInt32(strS2[0]) < Convert.ToInt32(strS1[0]))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (Convert.ToInt32(strS2[1]) < Convert.ToInt32(strS1[1]))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (Convert.ToInt32(strS2[2]) < Convert.ToInt32(strS1[2]))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                strBuff = "";
                // Only the first 34 entries of x are searched, and the first match wins, so a
                // repeated value resolves to its earliest index. That index then picks the answer
                // value at the same position in x_Find.
                for (m = 0; m < 34; m++)
                {
                    if (x[m] == strNew1.ToString())
                    {
                        strBuff = x_Find[m];
                        break;
                    }
                }
                // strNew1 matched none of the searched entries, so there is no colour to compare
                // against.
                if (strBuff == "")
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                // Tables, rows and columns use Word's 1-based indexes taken straight from the
                // rule.
                for (l = Convert.ToInt32(strS1[0]); l <= Convert.ToInt32(strS2[0]); l++)
                {
                    for (n = Convert.ToInt32(strS1[1]); n <= Convert.ToInt32(strS2[1]); n++)
                    {
                        for (q = Convert.ToInt32(strS1[2]); q <= Convert.ToInt32(strS2[2]); q++)
                        {
                            clr = doc.Tables[l].Cell(n, q).Range.Font.Color;
                            // The comparison uses the string form of the WdColor value, so the
                            // looked-up entry must be written in that same form.
                            if (clr.ToString() != strBuff)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }
                }
                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

        }
        /// <summary>
        /// Checks that every cell in the box has the text orientation named by strNew1. It uses the
        /// same box format and range checks as Biaoge_WenZhiys.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_WenZhifx(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int x = 0, y = 0, z = 0, s = 0;
            char[] split = { '-' };
            string[] strS1;
            string[] strS2;
            Microsoft.Office.Interop.Word.WdTextOrientation strPassBuff;
            if (r == null)
            {
                return 0;
            }
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            strS1 = ((string)strStar).Split(split);
            strS2 = ((string)strEnd).Split(split);
            if (strS1.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (strS2.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (Convert.ToInt32(strS2[0]) < Convert.ToInt32(strS1[0]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (Convert.ToInt32(strS2[1]) < Convert.ToInt32(strS1[1]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (Convert.ToInt32(strS2[2]) < Convert.ToInt32(strS1[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Only the name lookup and the cell walk are inside the try.
            try
            {
                string[] strFind = { "", "", "", "", "" };
                string[] strName = { "", "", "", "", "" };
                // On a match, this overwrites the shared field strNew1 itself, not a local copy.
                for (s = 0; s < 5; s++)
                {
                    if (strName[s] == strNew1.ToString())
                    {
                        strNew1 = strFind[s];
                        break;
                    }
                }
                for (x = Convert.ToInt32(strS1[0]); x <= Convert.ToInt32(strS2[0]); x++)
                {
                    for (y = Convert.ToInt32(strS1[1]); y <= Convert.ToInt32(strS2[1]); y++)
                    {
                        for (z = Convert.ToInt32(strS1[2]); z <= Convert.ToInt32(strS2[2]); z++)
                        {
                            strPassBuff = doc.Tables[x].Cell(y, z).Range.Orientation;
                            // strNew1 must hold the WdTextOrientation value in its ToString form.
                            if (strPassBuff.ToString() != (string)strNew1)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            return fltScor;
        }
        #endregion
        #region 文件
        /// <summary>
        /// Scores a replace item by counting strOld and strNew1 between two numeric positions taken
        /// from strStar and strEnd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_tihuan(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            int sOLD, sNEW;
            // Unlike the table checks, a null rule here also records an error.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            // Both counts search stud, not the doc parameter, and strStar and strEnd must parse as
            // whole numbers.
            sOLD = StringCount((Microsoft.Office.Interop.Word.Document)stud, Convert.ToInt32(strStar), Convert.ToInt32(strEnd), (string)strOld);
            sNEW = StringCount((Microsoft.Office.Interop.Word.Document)stud, Convert.ToInt32(strStar), Convert.ToInt32(strEnd), (string)strNew1);
            if ((string)strNew3 == "-1")
            {   //-1表示可有可无
                // In this mode, the new text must be present at least once; the old text may remain.
                if (sNEW > 0)
                {
                    return fltScor;
                }
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // In the strict mode, every old occurrence must be gone and the new text must be
            // present. For example, sOLD = 0 and sNEW = 3 scores, while sOLD = 1 fails whatever
            // sNEW is.
            if (sOLD == 0 && sNEW > 0)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0;
        }
        #endregion
    }
}
