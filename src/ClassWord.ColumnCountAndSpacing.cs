/*
 * Grades two page-layout points of a Word document by checking the paragraphs that fall within a
 * range of ordinals. Both methods call getruler(r) first and then read the shared fields strStar,
 * strEnd, strNew1 and fltScor. They give each paragraph that passes a text test a 1-based ordinal
 * and inspect only the paragraphs whose ordinal lies between the start and end values. One method
 * compares each selected paragraph's text-column count with strNew1, and the other checks each
 * paragraph's column spacing against bounds computed from a value and a unit. Each returns fltScor
 * when its check holds; otherwise it logs through WriteError and returns 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Scores the column-count point; a null score point returns 0 without logging.
        /// </summary>
        private float Yemian_Lanshu(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }
            // Must run before the range and expected-value fields below are read.
            getruler(r);
            try
            {
                // A start or end that isn't an integer throws, and the catch turns that into 0.
                int x = int.Parse(Convert.ToString(strStar));
                int q = int.Parse(Convert.ToString(strEnd));
                int y = 0;
                int a = 1;
                int h = 1;
                if (q < x)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // The end is bounded by the total paragraph count, not by how many ordinals get
                // assigned.
                if (q > doc.Paragraphs.Count)
                {
                    //答题卡中设置的答题区间结束坐标错误，请设置该值后在运行此项！
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                int[] isok1 = new int[doc.Paragraphs.Count];
                for (y = 1; y <= doc.Paragraphs.Count; y++)
                {
                    isok1[y - 1] = 0;
                }
                // Paragraphs that pass the text test get consecutive ordinals, and the rest keep
                // 0, so with a start of 1 or more they are never in range. Example: if paragraph 2
                // of four fails, the ordinals are 1,0,2,3, and a range of 2 to 3 selects
                // paragraphs 3 and 4.
                for (y = 1; y <= doc.Paragraphs.Count; y++)
                {
                    if (doc.Paragraphs[y].Range.Text.TrimEnd('\r', '\a') != "")
                    {
                        isok1[y - 1] = a;
                        a++;
                    }
                }
                for (y = 1; y <= doc.Paragraphs.Count; y++)
                {
                    if (isok1[y - 1] < x || isok1[y - 1] > q)
                    {
                        continue;
                    }
                    // Reads the column count from the page setup of the paragraph's range.
                    int lanshu = doc.Paragraphs[y].Range.PageSetup.TextColumns.Count;
                    if (!lanshu.ToString().Equals(strNew1))
                    {
                        h = 0;
                    }
                }
                if (h == 0)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                return fltScor;

            }
            catch 
            {
                // Any failure, including a Word interop error, is logged and scores 0.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        /// <summary>
        /// Scores the column-spacing point; unlike the column-count check, a null score point is
        /// logged before returning 0.
        /// </summary>
        private float Yemian_Lanjianju(Document doc, Word_ScorePoint r)
        {
            if ((r == null))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                int p = 1;//是否符合要求
                int a = 1;//段落序号
                int x = int.Parse(Convert.ToString(strStar));//起始位置
                int q = int.Parse(Convert.ToString(strEnd));//结束位置
                int y = 0;//段落行数
                if (q < x)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (q > doc.Paragraphs.Count)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                string z = "";//数值
                string unit = "";//单位
                z = Convert.ToString(strNew1).Replace("", "");
                if (z.Length < Convert.ToString(strNew1).Length)
                {
                    unit = "";
                }
                if (Equals(z, strNew1))
                {
                    z = Convert.ToString(strNew1).Replace("", "");
                    if (z.Length < Convert.ToString(strNew1).Length)
                    {
                        unit = "";
                    }
                }
                // Without both a value and a unit, no expected spacing can be computed, so the
                // point scores 0.
                if (z == "" || unit == "")
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                int[] isok1 = new int[doc.Paragraphs.Count];
                for (y = 1; y <= doc.Paragraphs.Count; y++)
                {
                    isok1[y - 1] = 0;
                }
                for (y = 1; y <= doc.Paragraphs.Count; y++)
                {
                    if (doc.Paragraphs[y].Range.Text.TrimEnd('\r', '\a') != "")
                    {
                        isok1[y - 1] = a;
                        a++;
                    }
                }
                float dat = 0;//实际栏间距
                float max = 0;
                float min = 0;
                for (y = 1; y <= doc.Paragraphs.Count; y++)
                {
                    if (isok1[y - 1] < x || isok1[y - 1] > q)
                    {
                        continue;
                    }
                    // Bounds are recomputed from z for each paragraph, and every paragraph in
                    // range must fall inside them.
                    dat = doc.Paragraphs[y].Range.PageSetup.TextColumns.Spacing;
                    if (unit == "")
                    {
                        // Example: for a z of 2 this branch gives bounds of 19.6 to 21.2.
                        max = Convert.ToSingle(float.Parse(z) * 10.6);
                        min = Convert.ToSingle(float.Parse(z) * 9.8);
                    }
                    else
                    {
                        // Example: for a z of 2 this branch gives a min of 56 and a max of 57, so
                        // a spacing of 56.5 passes while 58 sets p to 0.
                        max = Convert.ToSingle(float.Parse(z) * 28.5);
                        min = float.Parse(z) * 28f;
                    }
                    if (dat < min || dat > max)
                    {
                        p = 0;
                    }
                }
                // A single paragraph outside its bounds is enough to score 0.
                if (p == 0)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                // A z that float.Parse rejects also ends here.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
