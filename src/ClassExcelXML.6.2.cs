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
        #region Danyuange_Heb()   验证某个单元格是否合并
        /// <summary>
        /// 检查指定单元格为合并单元格
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Danyuange_Heb(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool c = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                getruler(r);
                String e = "";
                string[] y = strSheet.Split('|');
                for (int index = 0; index < y.Length; index++)
                {
                    if (GetSheetData(sd, y[index]) != null)
                    {
                        e = y[index];
                        break;
                    }
                }

                if (e == "")
                {
                    c = false;
                }
                else
                {
                    Cell i = (Cell)GetCell(sd, e, strStar);

                    if (i != null && i.StyleIndex != null)
                    {
                        uint m = i.StyleIndex.Value;
                        CellFormat[] o = (CellFormat[])GetCellFormats(sd);
                        if (o != null && m < o.Length)
                        {
                            Alignment s = o[m].Alignment;
                            if (s != null)
                            {
                                #region Alignment
                                if (s.Horizontal != null && s.Vertical != null)
                                {
                                    HorizontalAlignmentValues cg = s.Horizontal.Value;
                                    if (cg.ToString() == strNew1)
                                    {
                                        VerticalAlignmentValues cq = s.Vertical.Value;
                                        if (cq.ToString() == strNew2) c = true;
                                    }
                                }
                                else if (s.Horizontal != null)
                                {
                                    HorizontalAlignmentValues cg = s.Horizontal.Value;
                                    if (cg.ToString() == strNew1) c = true;
                                }
                                #endregion
                                #region Vertical - Only
                                else if (s.Vertical != null)
                                {
                                    VerticalAlignmentValues cq = s.Vertical.Value;
                                    if (cq.ToString() == strNew2) c = true;
                                }
                                #endregion
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (!c)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }
        #endregion

        #region Danyuange_Alignment()   单元格的水平垂直方向
        /// <summary>
        /// 判断某行某列的单元格是否有水平或垂直格式
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Danyuange_Alignment(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool c = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                getruler(r);
                String e = "";
                String[] m = strSheet.Split('|');

                for (int o = 0; o < m.Length; o++)
                {
                    String s = m[o];
                    if (GetSheetData(sd, s) != null)
                    {
                        e = s;
                        break;
                    }
                }

                if (e != "")
                {
                    m = strStar.Split('|');
                    for (int o = 0; o < m.Length; o++)
                    {
                        String x = m[o];
                        Cell y = (Cell)GetCell(sd, e, x);

                        if (y == null || y.StyleIndex == null)
                            continue;

                        uint u = y.StyleIndex.Value;
                        CellFormat[] by = (CellFormat[])GetCellFormats(sd);
                        if (by == null || u >= by.Length)
                            continue;

                        Alignment cg = by[u].Alignment;
                        if (cg == null)
                            continue;

                        if (!String.IsNullOrEmpty(strNew1) && !String.IsNullOrEmpty(strNew2))
                        {
                            #region Alignment
                            if (cg.Horizontal == null || cg.Vertical == null)
                                continue;

                            HorizontalAlignmentValues cq = cg.Horizontal.Value;
                            if (NormalizeText(cq.ToString()) != NormalizeText(strNew1))
                                continue;

                            VerticalAlignmentValues cx = cg.Vertical.Value;
                            if (NormalizeText(cx.ToString()) != NormalizeText(strNew2))
                                continue;

                            c = true;
                            break;
                            #endregion
                        }
                        else if (!String.IsNullOrEmpty(strNew1))
                        {
                            if (cg.Horizontal == null)
                                continue;

                            HorizontalAlignmentValues cq = cg.Horizontal.Value;
                            if (NormalizeText(cq.ToString()) != NormalizeText(strNew1))
                                continue;

                            c = true;
                            break;
                        }
                        else if (!String.IsNullOrEmpty(strNew2))
                        {
                            #region Vertical - Only
                            if (cg.Vertical == null)
                                continue;

                            VerticalAlignmentValues cx = cg.Vertical.Value;
                            if (NormalizeText(cx.ToString()) != NormalizeText(strNew2))
                                continue;

                            c = true;
                            break;
                            #endregion
                        }
                        else
                        {
                            c = cg.Vertical != null;
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (!c)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }
        #endregion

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
            bool c = false;
            int e = 1;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                getruler(r);
                String i = "";

                foreach (String y in strSheet.Split('|'))
                {
                    if (GetSheetData(sd, y) != null)
                    {
                        i = y;
                        break;
                    }
                }

                if (i == "")
                {
                    c = false;
                }
                else
                {
                    SheetData m = (SheetData)GetSheetData(sd, i);
                    if (m != null)
                    {
                        foreach (Row by in m)
                        {
                            #region 用这个解决横向合并单元格
                            if (e != ToInteger(strNew1))
                                continue;

                            if (by == null)
                                break;

                            Cell cg = by.Elements<Cell>().FirstOrDefault();
                            if (by.Spans == null)
                                continue;

                            if (!(GetSimpleTypeInnerText(by.Spans) == strNew2))
                                continue;

                            if (!ContainsText(ReplaceText(NormalizeText(GetElementOuterXml(cg).ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(5670)))
                                continue;

                            c = true;
                            break;
                            #endregion
                        }
                    }
                }

                if (!c)
                {

                    Cell cq = (Cell)GetCell(sd, i, strStar);

                    if (cq != null)
                    {
                        if (cq.StyleIndex != null)
                        {
                            uint cx = cq.StyleIndex.Value;
                            CellFormat[] cy = (CellFormat[])GetCellFormats(sd);
                            if (cy != null)
                            {
                                if (cx < cy.Length)
                                {
                                    Alignment cz = cy[cx].Alignment;
                                    if (cz != null)
                                    {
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
                WriteError(strBackError, strError);
                return 0;
            }

            if (!c)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }
        #endregion
    }
}
