/*
 * Scores one column-spacing rule against a Word document. The number and unit are split out of the
 * rule text in strNew3. The section is then found by text and occurrence, and the w:space of the
 * first Columns element in that section's properties is compared with the expected value. A pass
 * returns fltScor; any other outcome, including an exception inside the check, calls WriteError
 * and returns 0. getruler(r) has to run before anything else, because every later step reads the
 * rule values.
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
        /// 判断分栏的栏间距是否符合标准
        /// </summary>
        /// <param name="wd">原试题</param>
        /// <param name="r">评分点</param>
        private float Yemian_Lanjianju(WordprocessingDocument wd, Word_ScorePoint r)
        {
            #region 变量声明
            // scor becomes true only when a spacing comparison succeeds; if the section or its
            // Columns element is missing, scor stays false and the method ends on the failure
            // path.
            bool scor = false;
            string ss = "";
            string type = "";

            DocumentFormat.OpenXml.Wordprocessing.SectionProperties sp = null;
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Columns> columns = null;
            DocumentFormat.OpenXml.Wordprocessing.Columns column = null;

            #endregion

            if (r != null)
                getruler(r);
            else
            {
                // A null score point is scored 0 rather than thrown.
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {
                #region 获取评分内容（数值、单位）
                // Strips the first unit literal from the rule text; if that shortened the trimmed
                // text, the literal was present and becomes type.
                ss = strNew3.Replace(StringResources.Literals.Get(40338), "");
                if (ss.Trim().Length < strNew3.Trim().Length)
                {
                    type = StringResources.Literals.Get(40338);
                }
                // The second unit literal is tried only when the first was absent (ss unchanged),
                // so the first literal wins when both appear.
                if (ss == strNew3)
                {
                    ss = strNew3.Replace(StringResources.Literals.Get(40894), "");
                    if (ss.Trim().Length < strNew3.Trim().Length)
                    {
                        type = StringResources.Literals.Get(40894);
                    }
                }
                // Text with an empty number or with neither unit fails before the document is
                // read.
                if (ss == "" || type == "")
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                #endregion

                #region 分栏信息核对
                // strNew2 must parse as an integer, otherwise the catch scores 0; a result of -1
                // is treated as no match and leaves sp null.
                int lan1 = GetSectionIndexByText(wd, strNew1, Convert.ToInt32(strNew2));//查询试题中分节的位置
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
                    // Only the first Columns child is checked. A Columns element with no space
                    // attribute throws on Space.Value, and the catch scores it 0.
                    column = columns.FirstOrDefault();

                    // In this branch ss itself must equal one of two literal values; any other ss
                    // leaves scor false and fails at the end.
                    if (strStar == StringResources.Literals.Get(41020))
                    {
                        if (ss == StringResources.Literals.Get(28562))
                        {
                            // Accepted only inside the open range 550 to 555, so 550 and 555
                            // themselves fail.
                            if (Convert.ToDouble(column.Space.Value) < 555 && Convert.ToDouble(column.Space.Value) > 550)
                            {
                                scor = true;//标记为已加分
                            }
                            else
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (ss == StringResources.Literals.Get(5708))
                        {
                            // Exact equality with the number in ss times 210, compared as doubles.
                            if (Convert.ToDouble(column.Space.Value) != Convert.ToDouble(ss) * 210)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            scor = true;//标记为已加分
                        }
                    }
                    else
                    {
                        // The unit is ignored here and the space must equal ss times 200 exactly;
                        // for ss "3" the space must be 600, and a non-numeric ss throws into the
                        // catch.
                        if (Convert.ToDouble(column.Space.Value) != Convert.ToDouble(ss) * 200)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                        scor = true;//标记为已加分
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
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
