using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using System.Linq;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 检查表格边框线（单元格右框线、上框线或表格内部横线、竖线）的线型、线宽和颜色
        /// </summary>
        /// <param name="wordDocument">WordDoc对象</param>
        /// <param name="r">score坐标</param>
        /// <returns></returns>
        float Biaoge_Neixianxx(WordprocessingDocument wordDocument, Word_ScorePoint r)
        {
            bool found = false;
            double width = 0d;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            getruler(r);

            #region 线型名称转换
            if (strNew1 != null)
            {
                string[] styleNames = {
                    StringResources.Literals.e8Z2cyNK3(41870), StringResources.Literals.e8Z2cyNK3(41880), StringResources.Literals.e8Z2cyNK3(41890),
                    StringResources.Literals.e8Z2cyNK3(41902), StringResources.Literals.e8Z2cyNK3(41914), StringResources.Literals.e8Z2cyNK3(41926),
                    StringResources.Literals.e8Z2cyNK3(41938), StringResources.Literals.e8Z2cyNK3(41950), StringResources.Literals.e8Z2cyNK3(41960),
                    StringResources.Literals.e8Z2cyNK3(41970), StringResources.Literals.e8Z2cyNK3(41984), StringResources.Literals.e8Z2cyNK3(41998),
                    StringResources.Literals.e8Z2cyNK3(42014), StringResources.Literals.e8Z2cyNK3(42028), StringResources.Literals.e8Z2cyNK3(42042),
                    StringResources.Literals.e8Z2cyNK3(42058), StringResources.Literals.e8Z2cyNK3(42076), StringResources.Literals.e8Z2cyNK3(42094),
                    StringResources.Literals.e8Z2cyNK3(42114), StringResources.Literals.e8Z2cyNK3(42126), StringResources.Literals.e8Z2cyNK3(42138),
                    StringResources.Literals.e8Z2cyNK3(42148), StringResources.Literals.e8Z2cyNK3(42162), StringResources.Literals.e8Z2cyNK3(42176),
                    StringResources.Literals.e8Z2cyNK3(42188) };
                string[] styleValues = {
                    StringResources.Literals.e8Z2cyNK3(5760), StringResources.Literals.e8Z2cyNK3(42200), StringResources.Literals.e8Z2cyNK3(42216),
                    StringResources.Literals.e8Z2cyNK3(42226), StringResources.Literals.e8Z2cyNK3(42254), StringResources.Literals.e8Z2cyNK3(42282),
                    StringResources.Literals.e8Z2cyNK3(42300), StringResources.Literals.e8Z2cyNK3(42324), StringResources.Literals.e8Z2cyNK3(42340),
                    StringResources.Literals.e8Z2cyNK3(42356), StringResources.Literals.e8Z2cyNK3(42394), StringResources.Literals.e8Z2cyNK3(42432),
                    StringResources.Literals.e8Z2cyNK3(42478), StringResources.Literals.e8Z2cyNK3(42512), StringResources.Literals.e8Z2cyNK3(42546),
                    StringResources.Literals.e8Z2cyNK3(42588), StringResources.Literals.e8Z2cyNK3(42626), StringResources.Literals.e8Z2cyNK3(42664),
                    StringResources.Literals.e8Z2cyNK3(43688), StringResources.Literals.e8Z2cyNK3(42722), StringResources.Literals.e8Z2cyNK3(42746),
                    StringResources.Literals.e8Z2cyNK3(42778), StringResources.Literals.e8Z2cyNK3(42798), StringResources.Literals.e8Z2cyNK3(42820),
                    StringResources.Literals.e8Z2cyNK3(42834) };

                for (int i = 0; i < styleNames.Length; i++)
                {
                    if (StringEquals(styleNames[i], TrimString(strNew1)))
                    {
                        strNew1 = styleValues[i];
                        break;
                    }
                }
            }
            #endregion

            #region 线宽换算（单位为八分之一磅）
            if (strNew2 != null && StringNotEquals(strNew2, ""))
            {
                if (IndexOfText(strNew2, StringResources.Literals.e8Z2cyNK3(40346)) > 0)
                {
                    width = ParseDouble(ReplaceText(strNew2, StringResources.Literals.e8Z2cyNK3(40346), "")) * 8d;
                }
                else
                {
                    width = ParseDouble(strNew2) * 8d;
                }
            }
            #endregion

            #region 颜色名称转换
            if (strNew3 != null && StringNotEquals(strNew3, ""))
            {
                string[] colorValues = {
                    StringResources.Literals.e8Z2cyNK3(42850), StringResources.Literals.e8Z2cyNK3(31806), StringResources.Literals.e8Z2cyNK3(42864),
                    StringResources.Literals.e8Z2cyNK3(42884), StringResources.Literals.e8Z2cyNK3(42910), StringResources.Literals.e8Z2cyNK3(43712),
                    StringResources.Literals.e8Z2cyNK3(42924), StringResources.Literals.e8Z2cyNK3(42946), StringResources.Literals.e8Z2cyNK3(42964),
                    StringResources.Literals.e8Z2cyNK3(42984), StringResources.Literals.e8Z2cyNK3(43008), StringResources.Literals.e8Z2cyNK3(43020),
                    StringResources.Literals.e8Z2cyNK3(43732), StringResources.Literals.e8Z2cyNK3(43046), StringResources.Literals.e8Z2cyNK3(43062),
                    StringResources.Literals.e8Z2cyNK3(43082), StringResources.Literals.e8Z2cyNK3(43104), StringResources.Literals.e8Z2cyNK3(43128),
                    StringResources.Literals.e8Z2cyNK3(43154), StringResources.Literals.e8Z2cyNK3(43186), StringResources.Literals.e8Z2cyNK3(43212),
                    StringResources.Literals.e8Z2cyNK3(43236), StringResources.Literals.e8Z2cyNK3(43252), StringResources.Literals.e8Z2cyNK3(43272),
                    StringResources.Literals.e8Z2cyNK3(43284), StringResources.Literals.e8Z2cyNK3(31772), StringResources.Literals.e8Z2cyNK3(43296),
                    StringResources.Literals.e8Z2cyNK3(43308), StringResources.Literals.e8Z2cyNK3(43328), StringResources.Literals.e8Z2cyNK3(43346),
                    StringResources.Literals.e8Z2cyNK3(43358), StringResources.Literals.e8Z2cyNK3(43380), StringResources.Literals.e8Z2cyNK3(43396),
                    StringResources.Literals.e8Z2cyNK3(43410), StringResources.Literals.e8Z2cyNK3(40028), StringResources.Literals.e8Z2cyNK3(43426),
                    StringResources.Literals.e8Z2cyNK3(43438), StringResources.Literals.e8Z2cyNK3(43458) };
                string[] colorNames = {
                    StringResources.Literals.e8Z2cyNK3(6072), StringResources.Literals.e8Z2cyNK3(6104), StringResources.Literals.e8Z2cyNK3(6338),
                    StringResources.Literals.e8Z2cyNK3(40064), StringResources.Literals.e8Z2cyNK3(6400), StringResources.Literals.e8Z2cyNK3(6152),
                    StringResources.Literals.e8Z2cyNK3(6382), StringResources.Literals.e8Z2cyNK3(6136), StringResources.Literals.e8Z2cyNK3(6364),
                    StringResources.Literals.e8Z2cyNK3(6160), StringResources.Literals.e8Z2cyNK3(40074), StringResources.Literals.e8Z2cyNK3(6312),
                    StringResources.Literals.e8Z2cyNK3(6144), StringResources.Literals.e8Z2cyNK3(40084), StringResources.Literals.e8Z2cyNK3(6268),
                    StringResources.Literals.e8Z2cyNK3(6284), StringResources.Literals.e8Z2cyNK3(6234), StringResources.Literals.e8Z2cyNK3(6320),
                    StringResources.Literals.e8Z2cyNK3(6224), StringResources.Literals.e8Z2cyNK3(6242), StringResources.Literals.e8Z2cyNK3(6390),
                    StringResources.Literals.e8Z2cyNK3(40092), StringResources.Literals.e8Z2cyNK3(40102), StringResources.Literals.e8Z2cyNK3(40112),
                    StringResources.Literals.e8Z2cyNK3(6408), StringResources.Literals.e8Z2cyNK3(6088), StringResources.Literals.e8Z2cyNK3(6258),
                    StringResources.Literals.e8Z2cyNK3(6374), StringResources.Literals.e8Z2cyNK3(6216), StringResources.Literals.e8Z2cyNK3(6400),
                    StringResources.Literals.e8Z2cyNK3(40122), StringResources.Literals.e8Z2cyNK3(6168), StringResources.Literals.e8Z2cyNK3(6080),
                    StringResources.Literals.e8Z2cyNK3(6112), StringResources.Literals.e8Z2cyNK3(43506), StringResources.Literals.e8Z2cyNK3(43534),
                    StringResources.Literals.e8Z2cyNK3(43544), StringResources.Literals.e8Z2cyNK3(43560) };

                for (int i = 0; i < colorNames.Length; i++)
                {
                    if (StringEquals(colorNames[i], TrimString(strNew3)))
                    {
                        strNew3 = colorValues[i];
                        break;
                    }
                }
            }
            #endregion

            try
            {
                if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(43678)))
                {
                    #region 单元格右框线
                    char[] separator = { '-' };
                    string[] start = (string[])SplitText(strStar, separator);
                    string[] end = (string[])SplitText(strEnd, separator);
                    if (start.Length != 3 || end.Length != 3)
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }
                    if (ParseInt(end[0]) < ParseInt(start[0]) || ParseInt(end[1]) < ParseInt(start[1]) || ParseInt(end[2]) < ParseInt(start[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }

                    TableCell cell = (TableCell)GetTableCellAt(wordDocument, ParseInt(start[0]), ParseInt(start[1]), ParseInt(start[2]));
                    if (cell != null)
                    {
                        TableCellProperties cellProperties = cell.Elements<TableCellProperties>().FirstOrDefault();
                        if (cellProperties != null && GetTableCellBorders(cellProperties) != null)
                        {
                            RightBorder border = (RightBorder)GetTableCellRightBorder(GetTableCellBorders(cellProperties));
                            if (border != null && !CheckBorderLine(border, width, ref found))
                            {
                                return 0f;
                            }
                        }
                    }
                    #endregion
                }
                else if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(43648)))
                {
                    #region 单元格上框线
                    char[] separator = { '-' };
                    string[] start = (string[])SplitText(strStar, separator);
                    string[] end = (string[])SplitText(strEnd, separator);
                    if (start.Length != 3 || end.Length != 3)
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }
                    if (ParseInt(end[0]) < ParseInt(start[0]) || ParseInt(end[1]) < ParseInt(start[1]) || ParseInt(end[2]) < ParseInt(start[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0f;
                    }

                    TableCell cell = (TableCell)GetTableCellAt(wordDocument, ParseInt(start[0]), ParseInt(start[1]), ParseInt(start[2]));
                    if (cell != null)
                    {
                        TableCellProperties cellProperties = cell.Elements<TableCellProperties>().FirstOrDefault();
                        if (cellProperties != null && GetTableCellBorders(cellProperties) != null)
                        {
                            TopBorder border = (TopBorder)GetTableCellTopBorder(GetTableCellBorders(cellProperties));
                            if (border != null && !CheckBorderLine(border, width, ref found))
                            {
                                return 0f;
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    #region 表格内部横线、竖线
                    Table table = (Table)GetTableInDocument(wordDocument, ParseInt(strStar));
                    if (table != null)
                    {
                        TableProperties tableProperties = table.Elements<TableProperties>().FirstOrDefault();
                        if (tableProperties != null && GetTableBorders(tableProperties) != null)
                        {
                            if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(43748)))
                            {
                                InsideHorizontalBorder border = (InsideHorizontalBorder)GetTableInsideHorizontalBorder(GetTableBorders(tableProperties));
                                if (border != null && !CheckBorderLine(border, width, ref found))
                                {
                                    return 0f;
                                }
                            }
                            else if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(43760)))
                            {
                                InsideVerticalBorder border = (InsideVerticalBorder)GetTableInsideVerticalBorder(GetTableBorders(tableProperties));
                                if (border != null && !CheckBorderLine(border, width, ref found))
                                {
                                    return 0f;
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            if (!found)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return fltScor;
        }

        /// <summary>
        /// 比较边框线的线型、线宽和颜色，不符时记录错误
        /// </summary>
        /// <param name="border">边框线</param>
        /// <param name="width">要求的线宽（八分之一磅）</param>
        /// <param name="found">有一项相符时置为true</param>
        /// <returns>不符时返回false</returns>
        private bool CheckBorderLine(BorderType border, double width, ref bool found)
        {
            string style = border.Val.Value.ToString();

            if (strNew1 != null && StringNotEquals(strNew1, ""))
            {
                if (!StringEquals(style, strNew1))
                {
                    WriteError(strBackError, strError);
                    return false;
                }
                found = true;
            }

            if (strNew2 != null && StringNotEquals(strNew2, ""))
            {
                if (ConvertUInt32Value(GetBorderSize(border)) != width)
                {
                    WriteError(strBackError, strError);
                    return false;
                }
                found = true;
            }

            if (strNew3 != null && StringNotEquals(strNew3, ""))
            {
                if (!StringEquals(ConvertStringValue(GetBorderColor(border)), strNew3))
                {
                    WriteError(strBackError, strError);
                    return false;
                }
                found = true;
            }

            return true;
        }
    }
}
