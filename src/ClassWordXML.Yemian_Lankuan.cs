/*
 * Scores a rule on the column count and column spacing of one section in a Word document. The rule
 * text in strNew1 is split into a number and one of two unit literals. The section is found from
 * strOld and the occurrence in strNew3, and the first Columns element of its properties is
 * checked. ColumnCount must match strEnd; then either the space attribute must fall within a band
 * that depends on the unit, or the child column chosen by strNew2 must contain the expected width
 * in its XML. A pass returns fltScor; any mismatch, bad number or exception calls WriteError and
 * returns 0.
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
        /// 判断分栏的栏数和栏间距是否符合标准
        /// </summary>
        /// <param name="wd">原试题</param>
        /// <param name="r">评分点</param>
        private float Yemian_Lankuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false if the section or its Columns element is missing or the column count
            // differs; those cases reach the final failure branch.
            bool scor = false;
            string ss = "";
            string type = "";
            SectionProperties sp = null;
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Columns> columns = null;
            DocumentFormat.OpenXml.Wordprocessing.Columns column = null;

            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {
                #region 获取评分内容（数值、单位）
                // Same number/unit split as the spacing check: the first literal is tried, the
                // second only when the first is absent, and type records which one matched.
                ss = strNew1.Replace(StringResources.Literals.Get(40338), "");
                if (ss.Trim().Length < strNew1.Trim().Length)
                {
                    type = StringResources.Literals.Get(40338);
                }
                if (ss == strNew1)
                {
                    ss = strNew1.Replace(StringResources.Literals.Get(40894), "");
                    if (ss.Trim().Length < strNew1.Trim().Length)
                    {
                        type = StringResources.Literals.Get(40894);
                    }
                }
                // Text with neither unit, or with nothing besides the unit, fails here.
                if (ss == "" || type == "")
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                #endregion

                #region 分栏信息核对
                // The lookup keys on strOld and the integer in strNew3; -1 means no match and
                // leaves sp null.
                int lan1 = GetSectionIndexByText(wd, strOld, Convert.ToInt32(strNew3));//查询试题中分节的位置
                if (lan1 != -1)
                {
                    sp = (SectionProperties)FindSectionPropertiesByIndex(wd, lan1);
                }
                if (sp != null)
                {
                    columns = sp.Elements<Columns>();
                }
                if (columns != null && columns.Count() >= 1)
                {
                    column = columns.FirstOrDefault();

                    // The count is compared as text with strEnd; an absent ColumnCount is a null
                    // reference here, so it throws and the catch scores 0.
                    if (column.ColumnCount.ToString() == strEnd)//判断栏数
                    {
                        if (strStar == StringResources.Literals.Get(41020))
                        {
                            if (type == StringResources.Literals.Get(40894))
                            {
                                // For this unit the space must lie strictly between 41 and 41.5
                                // times the number; for ss "10" that means above 410 and below
                                // 415. ss must be an integer here, so "1.5" throws and scores 0.
                                if (Convert.ToDouble(column.Space.Value) < Convert.ToInt32(ss) * 41.5
                                    && Convert.ToDouble(column.Space.Value) > Convert.ToInt32(ss) * 41)
                                {
                                    scor = true;//标记为已加分
                                }
                                else
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                            }
                            else if (type == StringResources.Literals.Get(40338))
                            {
                                // For the other unit the band is 210 to 220 times the number, both
                                // bounds exclusive; for ss "2" the space must be above 420 and
                                // below 440.
                                if (Convert.ToDouble(column.Space.Value) < Convert.ToInt32(ss) * 220
                                    && Convert.ToDouble(column.Space.Value) > Convert.ToInt32(ss) * 210)
                                {
                                    scor = true;//标记为已加分
                                }
                                else
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                            }
                        }
                        else
                        {
                            // When strStar is not that literal, the unit is ignored and the child
                            // at 1-based position strNew2 is read as raw XML. It passes if that
                            // XML contains ss times 220 or ss times 210 as text; for ss "2" it
                            // must contain "440" or "420". An index past the last child throws
                            // into the catch.
                            if (column.ChildElements[Convert.ToInt32(strNew2) - 1].OuterXml.Contains((Convert.ToInt32(ss) * 220).ToString())
                                || column.ChildElements[Convert.ToInt32(strNew2) - 1].OuterXml.Contains((Convert.ToInt32(ss) * 210).ToString()))
                            {
                                scor = true;//标记为已加分
                            }
                            else
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (scor)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

    }

}
