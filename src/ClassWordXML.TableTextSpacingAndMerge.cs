/*
 * Scores two table checks on a Word document read through the Open XML SDK: the character spacing
 * of text across a range of table cells, and the merge state or column span of one table cell.
 * Each method calls getruler(r) first, then reads the rule values from shared fields. strStar and
 * strEnd hold dash-separated three-part coordinates, strOld selects the comparison, strNew1 to
 * strNew3 hold expected values, and fltScor is the score awarded. Failed validation, exceptions
 * and mismatches return 0, in most paths after passing strBackError and strError to WriteError; a
 * full match returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Checks that the cells in a rectangular range of the document's table have a first-run
        /// character spacing that meets the rule. Returns fltScor when all inspected cells pass and
        /// 0 otherwise.
        /// </summary>
        private float Biaoge_Wenzijianju(WordprocessingDocument wd, Word_ScorePoint r)
        {
            char[] chrFun = {'-'};
            string[] strStrTemp ;
            string[] strEndTemp ; 
            // blnLoop turns true only once a cell has passed a comparison. It stays false if no
            // cell is reached or strOld is not 0, 1 or 3, and that makes the method return 0 at
            // the end.
            bool blnLoop = false;
            // getruler(r) runs before any rule field is read below; a null rule is reported and
            // scores 0.
            if (r != null) 
                getruler(r);
            else
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            // A coordinate must split into exactly three dash-separated parts, e.g. "1-2-3"; "1-2"
            // or "1-2-3-4" is rejected. The second part picks the row and the third the cell in
            // the loops below.
            if (strStar.ToString().Split('-').Length != 3)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            else
            {
                strStrTemp = strStar.ToString().Split(chrFun);
                if (strEnd.ToString().Split('-').Length != 3)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                else
                {
                    strEndTemp = strEnd.ToString().Split(chrFun);
                    // All six parts must parse as integers, so the Convert.ToInt32 calls that
                    // follow cannot throw on them.
                    if (!strStrTemp.Concat(strEndTemp).All(s => { int n; return int.TryParse(s, out n); }))
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                    // End may not be before start in any part. For example, start "1-2-1" with end
                    // "1-3-2" covers rows 2 to 3 and cells 1 to 2, four cells in all. The first
                    // part is only compared here; the table itself comes from GetTableInDoc.
                    if (Convert.ToInt32(strEndTemp[0]) >= Convert.ToInt32(strStrTemp[0]) && Convert.ToInt32(strEndTemp[1]) >= Convert.ToInt32(strStrTemp[1]))
                    {
                        if (Convert.ToInt32(strEndTemp[2]) >= Convert.ToInt32(strStrTemp[2]))
                        {
                            // A blank strNew1 leaves no comparison type to apply, so it is an
                            // error.
                            if (strNew1.ToString().Trim() != "")
                            {      
                                blnLoop = false;
                                try
                                {
                                    bool blnExit = false;
                                    // If no table is found, no cell is checked, blnLoop stays
                                    // false and the method returns 0.
                                    Table wtable = GetTableInDoc(wd);

                                    if (wtable != null)
                                    {
                                        // Rows and cells are 1-based, hence ElementAt(i - 1) and
                                        // ElementAt(j - 1). blnExit stops the row loop once a row
                                        // lacks a requested cell.
                                        for (int i = Convert.ToInt32(strStrTemp[1]); i <= Convert.ToInt32(strEndTemp[1]) && !blnExit; i++)
                                        {
                                            IEnumerable<TableRow> rs = wtable.Elements<TableRow>();
                                            // A row number past the last table row ends the scan,
                                            // and cells already checked keep their result. So rows
                                            // 2 to 5 of a three-row table can still pass on rows 2
                                            // and 3 alone.
                                            if (rs == null || rs.Count() < i)
                                                break;

                                            TableRow row = rs.ElementAt(i - 1);
                                            for (int j = Convert.ToInt32(strStrTemp[2]); j <= Convert.ToInt32(strEndTemp[2]); j++)
                                            {
                                                IEnumerable<TableCell> cells = row.Elements<TableCell>();
                                                // A cell number past the row's last cell stops both
                                                // loops the same way, keeping earlier results.
                                                if (cells == null || cells.Count() < j)
                                                {
                                                    blnExit = true;
                                                    break;
                                                }

                                                IEnumerable<Paragraph> ps = cells.ElementAt(j - 1).Elements<Paragraph>();
                                                if (ps == null)
                                                {
                                                    blnExit = true;
                                                    break;
                                                }

                                                // Only the first paragraph, its first run and that
                                                // run's first RunProperties are examined. If the
                                                // cell has no paragraph, or the paragraph has no
                                                // run, FirstOrDefault yields null, the next member
                                                // access throws, and the catch below returns 0.
                                                IEnumerable<Run> rt = ps.FirstOrDefault().Elements<Run>();
                                                if (rt == null)
                                                {
                                                    blnExit = true;
                                                    break;
                                                }

                                                IEnumerable<RunProperties> o = rt.FirstOrDefault().Elements<RunProperties>();
                                                if (o == null)
                                                {
                                                    blnExit = true;
                                                    break;
                                                }

                                                RunProperties rpFirst = o.FirstOrDefault();
                                                // Spacing.Val is in twentieths of a point, so
                                                // dividing by 20 and rounding to one decimal gives
                                                // points: 40 becomes 2.0 and -30 becomes -1.5. A run
                                                // with no properties or no spacing value counts as
                                                // 0.
                                                double dblSpacing = (rpFirst == null || rpFirst.Spacing == null || rpFirst.Spacing.Val == null) ? 0d : Math.Round(Convert.ToDouble(rpFirst.Spacing.Val.Value) / 20d, 1);
                                                string strType = strNew1.ToString();
                                                // strNew1 chooses between comparing the signed
                                                // spacing in this branch and its magnitude in the
                                                // next. Any other value checks nothing, so blnLoop
                                                // stays false.
                                                if (strType == "UNREADABLE_STRING_1")
                                                {
                                                    // strOld 0 means equal to strNew2 within 0.00001, 1
                                                    // means at most strNew2, and 3 means at least
                                                    // strNew2. Other codes match no case and leave
                                                    // blnLoop unchanged. The first failing cell returns
                                                    // 0 at once, so one bad cell fails the whole range.
                                                    switch (Convert.ToInt32(strOld))
                                                    {
                                                        case 0:
                                                            if (Math.Abs(dblSpacing - Convert.ToDouble(strNew2)) < .00001)
                                                                blnLoop = true;
                                                            else
                                                            {
                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                return 0;
                                                            }
                                                            break;
                                                        case 1:
                                                            if (dblSpacing <= Convert.ToDouble(strNew2))
                                                                blnLoop = true;
                                                            else
                                                            {
                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                return 0;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (dblSpacing >= Convert.ToDouble(strNew2))
                                                                blnLoop = true;
                                                            else
                                                            {
                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                return 0;
                                                            }
                                                            break;
                                                    }
                                                }
                                                else if (strType == "UNREADABLE_STRING_2")
                                                {
                                                    // These are the same three comparisons on
                                                    // Math.Abs(dblSpacing). A spacing of -1.5 therefore
                                                    // passes an equality check against a strNew2 of 1.5,
                                                    // and so does 1.5.
                                                    switch (Convert.ToInt32(strOld))
                                                    {
                                                        case 0:
                                                            if (Math.Abs(Math.Abs(dblSpacing) - Convert.ToDouble(strNew2)) < .00001)
                                                                blnLoop = true;
                                                            else
                                                            {
                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                return 0;
                                                            }
                                                            break;
                                                        case 1:
                                                            if (Math.Abs(dblSpacing) <= Convert.ToDouble(strNew2))
                                                                blnLoop = true;
                                                            else
                                                            {
                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                return 0;
                                                            }
                                                            break;
                                                        case 3:
                                                            if (Math.Abs(dblSpacing) >= Convert.ToDouble(strNew2))
                                                                blnLoop = true;
                                                            else
                                                            {
                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                return 0;
                                                            }
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                catch
                                {
                                    // Any exception scores 0, such as a strOld or strNew2 that
                                    // does not convert, or a null paragraph or run.
                                    WriteError(strBackError.ToString(), strError.ToString());
                                    return 0;
                                }
                                // Reaching here without a single passing comparison still fails.
                                if (blnLoop == false)
                                {
                                    WriteError(strBackError.ToString(), strError.ToString());
                                    return 0;
                                }
                            }
                            else
                            {
                                WriteError(strBackError.ToString(), strError.ToString());
                                return 0;
                            }
                        }
                        else
                        {
                            WriteError(strBackError.ToString(), strError.ToString());
                            return 0;
                        }
                    }
                    else
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                }
            }
            // fltScor is awarded only when every inspected cell passed and at least one was
            // inspected.
            return fltScor;
        }

        /// <summary>
        /// Checks only the cell at the start coordinate. When strOld is the merge keyword it
        /// compares the cell's vertical merge value, otherwise its grid span; the string form of
        /// either is compared with strNew3, and a match returns fltScor.
        /// </summary>
        private float Biaoge_DanYuanGehb(WordprocessingDocument wd, Word_ScorePoint r/*分值点*/)
        {

            int intTable = 0, intColumn = 0, intRow = 0;
            bool blnFlag = false;//设置匹配标志变量
            string[] strStrTemp;
            string[] strEndTemp;
            char[] chrFun = { '-' };

            // A null rule returns 0 here without calling WriteError, unlike the spacing check
            // above.
            if (r != null)
                getruler(r);
            else
                return 0;

            //判断起始字符串与结束字符串是否为3位，若不为3位则提示错误
            if (strStar.ToString().Split('-').Length != 3)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            else
            {
                strStrTemp = strStar.ToString().Split(chrFun);
                if (strEnd.ToString().Split('-').Length != 3)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                else
                {
                    strEndTemp = strEnd.ToString().Split(chrFun);
                    // End is checked part by part against start, but only the start cell is
                    // inspected; end just has to be no smaller in each part. For example, start
                    // "1-2-2" with end "1-2-1" fails on the third part.
                    if (Convert.ToInt32(strEndTemp[0].ToString()) < Convert.ToInt32(strStrTemp[0].ToString()))
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                    else if (Convert.ToInt32(strEndTemp[1].ToString()) < Convert.ToInt32(strStrTemp[1].ToString()))
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                    else if (Convert.ToInt32(strEndTemp[2].ToString()) < Convert.ToInt32(strStrTemp[2].ToString()))
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                    else
                    {

                        // The start parts go to GetTableCellAt in order as intTable, intColumn and
                        // intRow, so "1-3-2" gives 1, 3 and 2.
                        intTable = Convert.ToInt32(strStrTemp[0].ToString());
                        intColumn = Convert.ToInt32(strStrTemp[1].ToString());
                        intRow = Convert.ToInt32(strStrTemp[2].ToString());
                        try
                        {
                            // An exception from the lookup or the cast is caught below and scores
                            // 0. A null cell leaves blnFlag false, which also scores 0.
                            TableCell cell = (TableCell)GetTableCellAt(wd, intTable, intColumn, intRow);

                            if (cell != null)
                            {
                                TableCellProperties columnProperties = cell.TableCellProperties;

                                if (strOld.ToString() == "合并")
                                {
                                    if (columnProperties != null)
                                    {
                                        if (columnProperties.VerticalMerge != null)
                                        {
                                            if (columnProperties.VerticalMerge.Val != null)
                                            {
                                                // The enumeration value's string form must equal
                                                // strNew3 exactly, including case. A cell without
                                                // cell properties, without a vMerge element, or with
                                                // a vMerge that has no val attribute never matches.
                                                MergedCellValues a = columnProperties.VerticalMerge.Val.Value;
                                                if (a.ToString() == strNew3.ToString())
                                                {
                                                    blnFlag = true;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    string gg;
                                    if (columnProperties != null)
                                    {
                                        if (columnProperties.GridSpan != null)
                                        {
                                            if (columnProperties.GridSpan.Val != null)
                                            {
                                                // GridSpan.Val is the number of grid columns the
                                                // cell spans, so a cell spanning two columns matches
                                                // strNew3 "2". A cell with no gridSpan never
                                                // matches, even when strNew3 is "1".
                                                gg = columnProperties.GridSpan.Val.Value.ToString();
                                                if (gg.ToString() == strNew3.ToString())
                                                {
                                                    blnFlag = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        catch
                        {
                            WriteError(strBackError.ToString(), strError.ToString());
                            return 0;
                        }
                    }
                    // A mismatch is reported through WriteError before returning 0.
                    if (blnFlag)
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                }
            }
        }
    }
}
