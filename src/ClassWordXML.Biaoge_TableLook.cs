/*
 * Scores one table-style check: it reads the expected answers set up by getruler, finds the chosen
 * table in the candidate's document and compares its TableLook flags with those answers. Each
 * expected field holds two answers, and the text "@#@" marks an answer that is not checked. A
 * match returns the point's full score and anything else records an error and returns zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    /// <summary>
    /// 
    /// 这个类用来读取和设置Word文档XML代码
    /// 
    /// </summary>
    partial class ClassWordXML    
    {
        #region 表格属性--表格启用标题首行模式

        /// <summary>
        /// 表格属性--表格启用标题首行模式
        /// </summary>
        float Biaoge_TableLook(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A missing score point is recorded as an error before getruler runs.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            //根据设置的规则确定分值
            getruler(r);

            // bln stays false unless a checked group matches, so a missing table, missing
            // TableLook or any exception all score zero.
            bool bln = false;
            try
            {
                // If an expected field lacks "##@", IndexOf returns -1 and Substring throws; the
                // empty catch then leaves bln false.
                string rowFirst = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf("##@"));
                string rowLast = strNew1.ToString().Substring(strNew1.ToString().IndexOf("##@") + 3, strNew1.ToString().Length - strNew1.ToString().IndexOf("##@") - 3);
                string colFirst = strNew2.ToString().Substring(0, strNew2.ToString().IndexOf("##@"));
                string colLast = strNew2.ToString().Substring(strNew2.ToString().IndexOf("##@") + 3, strNew2.ToString().Length - strNew2.ToString().IndexOf("##@") - 3);
                string bandVertical = strNew3.ToString().Substring(0, strNew3.ToString().IndexOf("##@"));
                string bandHorizontal = strNew3.ToString().Substring(strNew3.ToString().IndexOf("##@") + 3, strNew3.ToString().Length - strNew3.ToString().IndexOf("##@") - 3);

                // strStar, parsed as an integer, selects which table is read.
                Table data = (Table)GetTableInDoc2(wd, ParseInt(strStar));
                if (data != null)
                {
                    IEnumerable<TableProperties> propertiesTable = data.Elements<TableProperties>();
                    if (propertiesTable != null && propertiesTable.Count() >= 1)
                    {
                        // Only the first TableProperties and its first TableLook are read; a table
                        // without them fails.
                        IEnumerable<TableLook> jj = propertiesTable.FirstOrDefault().Elements<TableLook>();
                        if (jj != null && jj.Count() >= 1)
                        {
                            TableLook tableLook = jj.FirstOrDefault();
                            // Once a group mismatches, failed skips later groups so a later match
                            // cannot overwrite the false bln.
                            bool failed = false;

                            #region 标题行、汇总行
                            // A group is compared only when one of its two answers is set; if all
                            // six are "@#@", bln is never set and the point scores zero.
                            if (rowFirst != "@#@" || rowLast != "@#@")
                            {
                                // For example, with rowFirst "True" and rowLast "@#@", only
                                // FirstRow is compared, and a bool's ToString gives "True" or
                                // "False", so the answers must match that casing.
                                bln = (rowFirst == "@#@" || LookFlag(tableLook, tableLook.FirstRow, 0x0020) == rowFirst)
                                    && (rowLast == "@#@" || LookFlag(tableLook, tableLook.LastRow, 0x0040) == rowLast);
                                failed = !bln;
                            }
                            #endregion

                            #region 第一列、最后一列
                            if (!failed && (colFirst != "@#@" || colLast != "@#@"))
                            {
                                bln = (colFirst == "@#@" || LookFlag(tableLook, tableLook.FirstColumn, 0x0080) == colFirst)
                                    && (colLast == "@#@" || LookFlag(tableLook, tableLook.LastColumn, 0x0100) == colLast);
                                failed = !bln;
                            }
                            #endregion

                            #region 镶边行、镶边列
                            if (!failed && (bandVertical != "@#@" || bandHorizontal != "@#@"))
                            {
                                // These answers are compared with the NoVerticalBand and
                                // NoHorizontalBand flags, so they state that banding is absent.
                                bln = (bandVertical == "@#@" || LookFlag(tableLook, tableLook.NoVerticalBand, 0x0400) == bandVertical)
                                    && (bandHorizontal == "@#@" || LookFlag(tableLook, tableLook.NoHorizontalBand, 0x0200) == bandHorizontal);
                            }
                            #endregion
                        }
                    }
                }
            }
            catch
            {
            }

            if (bln)
            {
                // All checked groups must match; there is no partial credit.
                return fltScor;
            }

            WriteError(strBackError, strError);
            return 0.0f;
        }

        // A flag attribute that is absent is read from the matching bit of the packed val
        // attribute, as Word 2007 writes only that one.
        private static string LookFlag(TableLook look, OnOffValue attr, int mask)
        {
            if (attr != null && attr.HasValue)
            {
                return attr.Value.ToString();
            }
            int packed = 0;
            if (look.Val != null && look.Val.HasValue)
            {
                packed = Convert.ToInt32(look.Val.Value, 16);
            }
            return ((packed & mask) != 0).ToString();
        }
        #endregion
    }
}
