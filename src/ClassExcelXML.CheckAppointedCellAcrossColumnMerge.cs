/*
 * Scores one Excel rule by checking a worksheet for a row whose spans and first-cell markup match
 * the rule, or else for a target cell whose alignment matches. It resolves the rule with getruler,
 * picks the first listed sheet that exists, scans its rows, and only falls back to the cell's
 * style alignment when no row matched. It returns fltScor on a match; otherwise, and on a null
 * rule or any exception, it logs strBackError/strError and returns 0.
 */
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        #region CheckAppointedCellAcrossColumnMerge()   单元格在横纵方向是否_有_合并单元格
        /// <summary>
        /// 行列交汇的合并单元格
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedCellAcrossColumnMerge(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // c records whether any check passed and decides between fltScor and 0 at the end.
            bool c = false;
            // e is never changed, so the row filter below always compares the constant 1 with
            // ToInt(strNew1).
            int e = 1;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // Called before strSheet, strNew1, strNew2, strNew3 and strStar are read below.
                getruler(r);
                String i = "";

                // strSheet is a '|'-separated list and the first name whose sheet data exists
                // wins, e.g. "A|B" with only B present gives B.
                foreach (String y in strSheet.Split('|'))
                {
                    if (GetSheetDataByName(sd, y) != null)
                    {
                        i = y;
                        break;
                    }
                }

                // With no sheet found, i stays empty and the row scan is skipped, but the
                // alignment fallback still runs with that empty sheet name.
                if (i == "")
                {
                    c = false;
                }
                else
                {
                    SheetData m = GetSheetDataByName(sd, i);
                    if (m != null)
                    {
                        foreach (Row by in m)
                        {
                            #region 用这个解决横向合并单元格
                            // Rows are examined only when ToInt(strNew1) is 1; otherwise every row
                            // is skipped.
                            if (e != ToInt(strNew1))
                                continue;

                            if (by == null)
                                break;

                            Cell cg = by.Elements<Cell>().FirstOrDefault();
                            if (by.Spans == null)
                                continue;

                            // The row's spans attribute must equal strNew2 as text.
                            if (!(GetSimpleTypeInnerText(by.Spans) == strNew2))
                                continue;

                            // The first cell's outer XML is normalized, localized text 630 is
                            // removed from it, and what remains must contain localized text 5670.
                            if (!ContainsText(ReplaceText(NormalizeText(GetElementOuterXml(cg).ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(5670)))
                                continue;

                            // The first matching row is enough to pass.
                            c = true;
                            break;
                            #endregion
                        }
                    }
                }

                if (!c)
                {

                    // Fallback when no row matched: the cell at strStar passes or fails by its
                    // alignment.
                    Cell cq = (Cell)GetCellByIndex(sd, i, strStar);

                    if (cq != null)
                    {
                        if (cq.StyleIndex != null)
                        {
                            uint cx = cq.StyleIndex.Value;
                            CellFormat[] cy = GetCellFormats(sd);
                            if (cy != null)
                            {
                                // StyleIndex indexes the cell formats array; with 5 formats, index
                                // 3 uses entry 3, while index 5 is out of range and leaves c
                                // false.
                                if (cx < cy.Length)
                                {
                                    Alignment cz = cy[cx].Alignment;
                                    if (cz != null)
                                    {
                                        // When both alignments are set both must equal strNew3;
                                        // when only one is set that one alone must match; with
                                        // neither set the check fails.
                                        if (cz.Horizontal != null && cz.Vertical != null)
                                        {
                                            if (cz.Horizontal.Value.ToString() == strNew3)
                                            {
                                                if (cz.Vertical.Value.ToString() == strNew3)
                                                {
                                                    c = true;
                                                }
                                            }
                                        }
                                        else if (cz.Horizontal != null && cz.Vertical == null)
                                        {
                                            if (cz.Horizontal.Value.ToString() == strNew3)
                                            {
                                                c = true;
                                            }
                                        }
                                        else if (cz.Horizontal == null && cz.Vertical != null)
                                        {
                                            if (cz.Vertical.Value.ToString() == strNew3)
                                            {
                                                c = true;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception counts as a failure and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!c)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Full score only when a row or the alignment matched.
            return fltScor;
        }
        #endregion
    }
}
