/*
 * Scores one grading point by checking that all four outer borders of a numbered table in a Word
 * document have the required line style. The point's data is loaded through getruler into shared
 * fields: strStar gives the table number, strNew1 the required style, and fltScor the score. The
 * required style name is mapped through two parallel lookup arrays to a Word line-style name, then
 * compared with each border's WdLineStyle name. Every failure path calls WriteError and returns 0.
 */
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Excel;
using System.Linq;
using System.Runtime.CompilerServices;
using Word = Microsoft.Office.Interop.Word;
namespace GalneRa
{
    /// <summary>
    /// Word验证和临时保存结果类
    /// </summary>
    partial class ClassWord
    {
        /// <summary>
        /// 表格外边框线型判定
        /// </summary>
        /// <param name="doc">Word文档</param>
        /// <param name="r">评分点</param>
        /// <returns>判定结果</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Waibiankuangxx(Word.Document doc, Word_ScorePoint r)
        {
            #region  初始化变量

            // A null point is logged and scores zero before getruler is called.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Must run before strStar, strNew1 and fltScor are read below.
            getruler(r);
            // Whatever is left after removing the lookup text is parsed with Convert.ToInt32 as a
            // 1-based table index; a non-numeric remainder throws on the next check, which is not
            // caught here.
            string sTable = strStar.Replace(StringTable.Get(57848), "");
            if (sTable.Trim().Length == strStar.Trim().Length)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Word's Tables collection is 1-based, so a document with 3 tables and index "4"
            // scores zero here; an index of 0 passes this check and fails later inside the try.
            if (1 > doc.Tables.Count || doc.Tables.Count < Convert.ToInt32(sTable))
            {
                WriteError(strBackError, strError);
                return 0;//不存在表格，直接返回0分
            }
            // Both arrays hold 25 entries, and entry i of sTablearray pairs with entry i of
            // aimWhere, so they must be edited together.
            string[] sTablearray = new string[] { StringTable.Get(61798), StringTable.Get(58490), StringTable.Get(58500), StringTable.Get(58512), StringTable.Get(58524), StringTable.Get(58536), StringTable.Get(58548), StringTable.Get(58560), StringTable.Get(58570), StringTable.Get(58580), StringTable.Get(58594), StringTable.Get(58608), StringTable.Get(58624),
                                           StringTable.Get(58638), StringTable.Get(58652), StringTable.Get(58668), StringTable.Get(58686), StringTable.Get(58704), StringTable.Get(51434), StringTable.Get(58724), StringTable.Get(58736), StringTable.Get(58746), StringTable.Get(58760), StringTable.Get(58774), StringTable.Get(58786)};
            string[] aimWhere = new string[] { StringTable.Get(51602), StringTable.Get(58798), StringTable.Get(58836), StringTable.Get(58868), StringTable.Get(58918), StringTable.Get(58968), StringTable.Get(59008), StringTable.Get(59054), StringTable.Get(59092), StringTable.Get(59130), StringTable.Get(59190),
                                            StringTable.Get(59250), StringTable.Get(59318), StringTable.Get(59374), StringTable.Get(59430), StringTable.Get(59494), StringTable.Get(59554), StringTable.Get(59614), StringTable.Get(59682), StringTable.Get(59728), StringTable.Get(59774), StringTable.Get(59828),
                                            StringTable.Get(59870), StringTable.Get(59914), StringTable.Get(59950)};
            int i;

            #endregion
            #region  将规定的线型名称转换为Word线型
            // The first exact match replaces the shared strNew1 field with its paired name; with
            // no match, strNew1 stays as given and is compared unchanged.
            for (i = 0; i < sTablearray.Length; i = i + 1)
            {
                if (sTablearray[i] == strNew1.Trim())
                {
                    strNew1 = aimWhere[i];
                    break;
                }
            }
            #endregion
            try
            {
                #region 表格外边框判定
                // ToString() gives the WdLineStyle member name, so the match is exact and
                // case-sensitive; the borders are checked top, left, bottom, then right, and the
                // first mismatch stops the chain.
                Word.WdLineStyle x = doc.Tables[Convert.ToInt32(sTable)].Borders[Word.WdBorderType.wdBorderTop].LineStyle;
                if (x.ToString() == strNew1)
                {
                    x = doc.Tables[Convert.ToInt32(sTable)].Borders[Word.WdBorderType.wdBorderLeft].LineStyle;
                    if (x.ToString() == strNew1)
                    {
                        x = doc.Tables[Convert.ToInt32(sTable)].Borders[Word.WdBorderType.wdBorderBottom].LineStyle;
                        if (x.ToString() == strNew1)
                        {
                            x = doc.Tables[Convert.ToInt32(sTable)].Borders[Word.WdBorderType.wdBorderRight].LineStyle;
                            //判定有效
                            if (x.ToString() == strNew1)
                            {
                                // Reached only when all four borders match.
                                return fltScor;
                            }
                        }
                    }
                }
                #endregion
                #region 将错误信息写为日志1
                // Any single border mismatch ends here.
                WriteError(strBackError, strError);
                #endregion
                return 0;
            }
            catch
            {
                #region 将错误信息写为日志2
                // Catches COM or indexing failures such as Tables[0].
                WriteError(strBackError, strError);
                #endregion
                return 0;
            }

        }
    }
}
