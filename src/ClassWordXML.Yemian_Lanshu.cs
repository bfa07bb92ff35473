/*
 * Scores a rule on the column count and separator line of one section in a Word document. The
 * section is found from strOld and the occurrence in strNew3, and the first Columns element of its
 * properties is checked twice. strEnd, parsed as a boolean, decides whether ColumnCount must equal
 * strNew1 or be absent. strStar decides whether Separator must be absent or must match strStar as
 * text. fltScor is returned only when both checks pass; otherwise WriteError runs and 0 is
 * returned.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 判断试题中分栏的栏数和分隔线是否符合标准
        /// </summary>
        /// <param name="wd">原试题</param>
        /// <param name="r">评分点</param>
        private float Yemian_Lanshu(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool scor = false;
            SectionProperties sp = null;
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Columns> columns = null;
            DocumentFormat.OpenXml.Wordprocessing.Columns column = null;

            #region 获取评分点内容
            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            #endregion

            #region 分栏信息核对
            try
            {
                // A section without a Columns element skips both checks and leaves scor false,
                // which fails at the end.
                int lan = GetSectionIndexByText(wd, strOld, Convert.ToInt32(strNew3));//查询试题中分节的位置
                if (lan != -1)
                {
                    sp = (SectionProperties)FindSectionPropertiesByIndex(wd, lan);
                }
                if (sp != null)
                {
                    columns = sp.Elements<Columns>();
                }
                if (columns != null && columns.Count() >= 1)
                {
                    column = columns.FirstOrDefault();

                    // strEnd must be a boolean string; anything else throws and scores 0.
                    if (Convert.ToBoolean(strEnd))//判断栏数
                    {
                        if (column.ColumnCount.ToString() != strNew1)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (column.ColumnCount != null)
                    {
                        // When the count is not being checked, an explicit ColumnCount attribute
                        // still fails the point.
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    // Setting scor here does not end the check; the separator test below can still
                    // return 0.
                    scor = true;//标记为已加分

                    // For this literal no separator attribute may be present; otherwise Separator
                    // must exist, because a null Separator throws and is scored 0.
                    if (strStar == StringResources.Literals.Get(5320))//判断分隔线
                    {
                        if (column.Separator != null)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (column.Separator.ToString() != strStar)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    scor = true;//标记为已加分
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            #endregion

            if (scor)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
