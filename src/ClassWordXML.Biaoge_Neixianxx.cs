/*
 * Within the partial ClassWordXML, Biaoge_Neixianxx calls getruler for the score point and then
 * works from the shared fields it reads: strOld, strStar, strEnd, strNew1 to strNew3 and fltScor.
 * It turns the expected line-style and colour names into document values through two pairs of
 * parallel lookup tables, and converts the expected width into eighths of a point. strOld then
 * picks one border to read: the right, left, top, bottom or diagonal border of one cell addressed
 * by three numbers, or the inside horizontal or vertical border of a table addressed by one
 * number. Each expected property is compared in the order style, width, colour, and the first
 * mismatch stops the check. Every failure path calls WriteError(strBackError, strError) and
 * returns zero, and full success returns fltScor.
 */
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// 检查表格单元格边框或表格内线的线型、线宽和颜色
        /// </summary>
        /// <param name="wd">文档</param>
        /// <param name="r">评分点</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_Neixianxx(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point is rejected before getruler runs, so nothing from this point has
            // been loaded into the shared fields when the error is written.
            if (r == null)
            {
                // The error is written with whatever strBackError and strError currently hold.
                WriteError(strBackError, strError);
                return 0f;
            }

            // getruler must run first, because every check below reads the shared fields strOld,
            // strStar, strEnd, strNew1, strNew2, strNew3 and fltScor.
            getruler(r);
            // bolLast becomes true only after at least one property has been compared and matched.
            // It stays false when the cell, table or border is missing, when strOld matches no
            // known case, or when no expectation is given, and in each of these cases the method
            // scores zero instead of full marks.
            bool bolLast = false;
            // dblSize keeps its default of zero when no width is expected, and it is then never
            // compared.
            double dblSize = 0d;

            // 线型名称转换
            if (strNew1 != null)
            {
                // Each name at index i in this table stands for the value at the same index in
                // strLineValues, so both arrays must keep the same length and order. An entry
                // added to one array needs its partner at the same index in the other.
                string[] strLineNames = new string[] {
                    StringResources.Texts.GetString(31052), StringResources.Texts.GetString(31062), StringResources.Texts.GetString(31072),
                    StringResources.Texts.GetString(31084), StringResources.Texts.GetString(31096), StringResources.Texts.GetString(31108),
                    StringResources.Texts.GetString(31120), StringResources.Texts.GetString(31132), StringResources.Texts.GetString(31142),
                    StringResources.Texts.GetString(31152), StringResources.Texts.GetString(31166), StringResources.Texts.GetString(31180),
                    StringResources.Texts.GetString(31196), StringResources.Texts.GetString(31210), StringResources.Texts.GetString(31224),
                    StringResources.Texts.GetString(31240), StringResources.Texts.GetString(31258), StringResources.Texts.GetString(31276),
                    StringResources.Texts.GetString(31296), StringResources.Texts.GetString(31308), StringResources.Texts.GetString(31320),
                    StringResources.Texts.GetString(31330), StringResources.Texts.GetString(31344), StringResources.Texts.GetString(31358),
                    StringResources.Texts.GetString(31370) };
                // These are the texts that the border's Val is compared against after mapping. The
                // entry at index i replaces the name at index i of strLineNames.
                string[] strLineValues = new string[] {
                    StringResources.Texts.GetString(3952), StringResources.Texts.GetString(31382), StringResources.Texts.GetString(31398),
                    StringResources.Texts.GetString(31408), StringResources.Texts.GetString(31436), StringResources.Texts.GetString(31464),
                    StringResources.Texts.GetString(31482), StringResources.Texts.GetString(31506), StringResources.Texts.GetString(31522),
                    StringResources.Texts.GetString(31538), StringResources.Texts.GetString(31576), StringResources.Texts.GetString(31614),
                    StringResources.Texts.GetString(31660), StringResources.Texts.GetString(31694), StringResources.Texts.GetString(31728),
                    StringResources.Texts.GetString(31770), StringResources.Texts.GetString(31808), StringResources.Texts.GetString(31846),
                    StringResources.Texts.GetString(31892), StringResources.Texts.GetString(31916), StringResources.Texts.GetString(31940),
                    StringResources.Texts.GetString(31972), StringResources.Texts.GetString(31992), StringResources.Texts.GetString(32014),
                    StringResources.Texts.GetString(32028) };
                // This is a linear search that stops at the first match. If no name matches,
                // strNew1 is left as given, so a value already written in document form also
                // passes straight through.
                for (int i = 0; i < strLineNames.Length; i++)
                {
                    // Only the copy used for comparison is trimmed. If nothing matches, strNew1
                    // keeps any surrounding spaces it had.
                    if (StringEquals(strLineNames[i], TrimString(strNew1)))
                    {
                        // The display name is replaced by its document value, so the later
                        // comparison with the border's Val works on the same kind of text.
                        strNew1 = strLineValues[i];
                        break;
                    }
                }
            }

            // 线宽
            if (strNew2 != null && StringNotEquals(strNew2, ""))
            {
                // The unit text is removed only when IndexOfText returns a position greater than
                // zero, which means it must follow at least one character. A unit text found at
                // position zero is not stripped, and the whole text goes to ParseDouble.
                if (IndexOfText(strNew2, StringResources.Texts.GetString(29492)) > 0)
                {
                    // Open XML stores border width in eighths of a point, so the expected width is
                    // multiplied by 8. For example, an expected width of 1.5 with its unit text
                    // removed becomes 1.5 × 8 = 12, and 12 is then compared with the border's
                    // stored size.
                    dblSize = ParseDouble(ReplaceText(strNew2, StringResources.Texts.GetString(29492), "")) * 8d;
                }
                else
                {
                    // When no unit text is present, the number is parsed as it stands. For
                    // example, 0.75 becomes 0.75 × 8 = 6.
                    dblSize = ParseDouble(strNew2) * 8d;
                }
            }

            // 颜色名称转换
            if (strNew3 != null && StringNotEquals(strNew3, ""))
            {
                // Unlike the line tables, the value table is declared first here. Index j of
                // strColorNames still maps to index j of this array, so the two must stay the same
                // length and order.
                string[] strColorValues = new string[] {
                    StringResources.Texts.GetString(32044), StringResources.Texts.GetString(23582), StringResources.Texts.GetString(32058),
                    StringResources.Texts.GetString(32078), StringResources.Texts.GetString(32104), StringResources.Texts.GetString(23516),
                    StringResources.Texts.GetString(32118), StringResources.Texts.GetString(32140), StringResources.Texts.GetString(32158),
                    StringResources.Texts.GetString(32178), StringResources.Texts.GetString(32202), StringResources.Texts.GetString(32214),
                    StringResources.Texts.GetString(28524), StringResources.Texts.GetString(32226), StringResources.Texts.GetString(32242),
                    StringResources.Texts.GetString(32262), StringResources.Texts.GetString(32284), StringResources.Texts.GetString(32308),
                    StringResources.Texts.GetString(32334), StringResources.Texts.GetString(32366), StringResources.Texts.GetString(32392),
                    StringResources.Texts.GetString(32416), StringResources.Texts.GetString(32432), StringResources.Texts.GetString(32452),
                    StringResources.Texts.GetString(32464), StringResources.Texts.GetString(23548), StringResources.Texts.GetString(32476),
                    StringResources.Texts.GetString(32488), StringResources.Texts.GetString(32508), StringResources.Texts.GetString(32526),
                    StringResources.Texts.GetString(32538), StringResources.Texts.GetString(32560), StringResources.Texts.GetString(32576),
                    StringResources.Texts.GetString(32590), StringResources.Texts.GetString(32820), StringResources.Texts.GetString(32836),
                    StringResources.Texts.GetString(32622), StringResources.Texts.GetString(32642), StringResources.Texts.GetString(32848) };
                // These are the expected colour names as they may appear in the score point. Each
                // is compared after the expected text has been trimmed.
                string[] strColorNames = new string[] {
                    StringResources.Texts.GetString(4136), StringResources.Texts.GetString(4168), StringResources.Texts.GetString(4402),
                    StringResources.Texts.GetString(29254), StringResources.Texts.GetString(4464), StringResources.Texts.GetString(4216),
                    StringResources.Texts.GetString(4446), StringResources.Texts.GetString(4200), StringResources.Texts.GetString(4428),
                    StringResources.Texts.GetString(4224), StringResources.Texts.GetString(29264), StringResources.Texts.GetString(4376),
                    StringResources.Texts.GetString(4208), StringResources.Texts.GetString(29274), StringResources.Texts.GetString(4332),
                    StringResources.Texts.GetString(4348), StringResources.Texts.GetString(4298), StringResources.Texts.GetString(4384),
                    StringResources.Texts.GetString(4288), StringResources.Texts.GetString(4306), StringResources.Texts.GetString(4454),
                    StringResources.Texts.GetString(29282), StringResources.Texts.GetString(29292), StringResources.Texts.GetString(29302),
                    StringResources.Texts.GetString(4472), StringResources.Texts.GetString(4152), StringResources.Texts.GetString(4322),
                    StringResources.Texts.GetString(4438), StringResources.Texts.GetString(4280), StringResources.Texts.GetString(4464),
                    StringResources.Texts.GetString(29312), StringResources.Texts.GetString(4232), StringResources.Texts.GetString(4144),
                    StringResources.Texts.GetString(4176), StringResources.Texts.GetString(32674), StringResources.Texts.GetString(32702),
                    StringResources.Texts.GetString(32712), StringResources.Texts.GetString(32728), StringResources.Texts.GetString(32864) };
                // The first matching name wins. An unmatched colour text stays as given and is
                // compared directly with the border's colour attribute.
                for (int j = 0; j < strColorNames.Length; j++)
                {
                    if (StringEquals(strColorNames[j], TrimString(strNew3)))
                    {
                        // The colour name is replaced by its value at the same index, so it can be
                        // compared with the text form of the border's colour.
                        strNew3 = strColorValues[j];
                        break;
                    }
                }
            }

            // Everything that reads the document sits inside this try. An exception from parsing,
            // casting, or from reading .Value on a Val attribute that is absent is caught below
            // and scores zero.
            try
            {
                // The cell address in strStar and strEnd is written as three numbers joined by
                // hyphens, for example "1-2-3".
                char[] delimiter = new char[] { '-' };
                // strOld selects which border is checked. Each cell case repeats the same steps:
                // validate the address, find the cell, read one border from its properties, then
                // compare style, width and colour.
                if (StringEquals(strOld, StringResources.Texts.GetString(32810)))
                {
                    // 单元格右框线
                    string[] strStarLine = (string[])SplitText(strStar, delimiter);
                    // The end address is only used to validate the range. The border that is
                    // graded is always read from the cell at the start address.
                    string[] strEndLine = (string[])SplitText(strEnd, delimiter);
                    // Both addresses must split into exactly three parts, and no end number may be
                    // smaller than its start number. For example, start "1-2-3" with end "1-2-2"
                    // fails on the third number and scores zero.
                    if (strStarLine.Length != 3 || strEndLine.Length != 3
                        || ParseInt(strEndLine[0]) < ParseInt(strStarLine[0])
                        || ParseInt(strEndLine[1]) < ParseInt(strStarLine[1])
                        || ParseInt(strEndLine[2]) < ParseInt(strStarLine[2]))
                    {
                        // A malformed or reversed address is a failed step. No document lookup
                        // happens.
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }

                    // The three start numbers go to GetTableCellAt in the order written. The cast
                    // throws, and the catch then scores zero, if something other than a TableCell
                    // comes back.
                    TableCell tc = (TableCell)GetTableCellAt(wd, ParseInt(strStarLine[0]), ParseInt(strStarLine[1]), ParseInt(strStarLine[2]));
                    if (tc != null)
                    {
                        // Only the first TableCellProperties child of the cell is used.
                        TableCellProperties cellProp = tc.Elements<TableCellProperties>().FirstOrDefault();
                        // A cell without properties or without cell borders skips every
                        // comparison. bolLast then stays false and the step scores zero at the
                        // end.
                        if (cellProp != null && GetCellBorders(cellProp) != null)
                        {
                            // GetCellBorders is called again here rather than reusing the earlier
                            // result. The returned border must be a RightBorder, or the cast
                            // throws.
                            RightBorder rightBorder = (RightBorder)GetCellRightBorder(GetCellBorders(cellProp));
                            if (rightBorder != null)
                            {
                                // The text form of the border's Val is what the mapped strNew1
                                // must equal. When Val is absent, reading .Value throws and the
                                // step fails through the catch.
                                string strLine = rightBorder.Val.Value.ToString();
                                // Each property is checked only when an expectation for it exists.
                                // A null or empty expectation means that property is not graded.
                                if (strNew1 != null && StringNotEquals(strNew1, ""))
                                {
                                    // The first mismatch ends the method at once, so the later
                                    // properties are never compared.
                                    if (!StringEquals(strLine, strNew1))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    // A matched property marks the step as having passed at least
                                    // one real check.
                                    bolLast = true;
                                }
                                // The stored size is compared with dblSize, which was converted to
                                // eighths of a point above. An expected 1.5 passes only when the
                                // border's size is 12.
                                if (strNew2 != null && StringNotEquals(strNew2, ""))
                                {
                                    // This is an exact numeric comparison, so the width converted
                                    // to eighths of a point must equal the stored size exactly.
                                    if (GetUInt32Value(GetBorderSize(rightBorder)) != dblSize)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                // Colour is graded only when an expectation is given and it is not
                                // empty. An empty colour text leaves the border's colour
                                // unchecked.
                                if (strNew3 != null && StringNotEquals(strNew3, ""))
                                {
                                    // The border's colour attribute is turned into text and
                                    // compared with the mapped expected colour.
                                    if (!StringEquals(ToStringValue(GetBorderColor(rightBorder)), strNew3))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                            }
                        }
                    }
                }
                else if (StringEquals(strOld, StringResources.Texts.GetString(32800)))
                {
                    // 单元格左框线
                    string[] strStarLine = (string[])SplitText(strStar, delimiter);
                    // The left-border case uses the same address rules as the right border, and
                    // only the start cell is read.
                    string[] strEndLine = (string[])SplitText(strEnd, delimiter);
                    // Here too, the address needs exactly three parts on both sides, with no end
                    // number below its start number.
                    if (strStarLine.Length != 3 || strEndLine.Length != 3
                        || ParseInt(strEndLine[0]) < ParseInt(strStarLine[0])
                        || ParseInt(strEndLine[1]) < ParseInt(strStarLine[1])
                        || ParseInt(strEndLine[2]) < ParseInt(strStarLine[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }

                    // The cell at the start address is fetched and then cast to TableCell.
                    TableCell tc = (TableCell)GetTableCellAt(wd, ParseInt(strStarLine[0]), ParseInt(strStarLine[1]), ParseInt(strStarLine[2]));
                    if (tc != null)
                    {
                        TableCellProperties cellProp = tc.Elements<TableCellProperties>().FirstOrDefault();
                        if (cellProp != null && GetCellBorders(cellProp) != null)
                        {
                            // Only a LeftBorder is accepted here. Any other returned type makes
                            // the cast throw, and the catch scores zero.
                            LeftBorder leftBorder = (LeftBorder)GetCellLeftBorder(GetCellBorders(cellProp));
                            if (leftBorder != null)
                            {
                                string strLine = leftBorder.Val.Value.ToString();
                                if (strNew1 != null && StringNotEquals(strNew1, ""))
                                {
                                    if (!StringEquals(strLine, strNew1))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                if (strNew2 != null && StringNotEquals(strNew2, ""))
                                {
                                    // The left border's stored size must equal dblSize exactly, in
                                    // eighths of a point.
                                    if (GetUInt32Value(GetBorderSize(leftBorder)) != dblSize)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                if (strNew3 != null && StringNotEquals(strNew3, ""))
                                {
                                    if (!StringEquals(ToStringValue(GetBorderColor(leftBorder)), strNew3))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                            }
                        }
                    }
                }
                else if (StringEquals(strOld, StringResources.Texts.GetString(32780)))
                {
                    // 单元格上框线
                    string[] strStarLine = (string[])SplitText(strStar, delimiter);
                    // The top-border case validates the same three-part start and end addresses.
                    string[] strEndLine = (string[])SplitText(strEnd, delimiter);
                    // A missing part or a reversed range fails the step before the document is
                    // read.
                    if (strStarLine.Length != 3 || strEndLine.Length != 3
                        || ParseInt(strEndLine[0]) < ParseInt(strStarLine[0])
                        || ParseInt(strEndLine[1]) < ParseInt(strStarLine[1])
                        || ParseInt(strEndLine[2]) < ParseInt(strStarLine[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }

                    // The top border is read from the cell at the start address only.
                    TableCell tc = (TableCell)GetTableCellAt(wd, ParseInt(strStarLine[0]), ParseInt(strStarLine[1]), ParseInt(strStarLine[2]));
                    if (tc != null)
                    {
                        TableCellProperties cellProp = tc.Elements<TableCellProperties>().FirstOrDefault();
                        if (cellProp != null && GetCellBorders(cellProp) != null)
                        {
                            // The border must be a TopBorder, or the cast throws and the step
                            // scores zero.
                            TopBorder topBorder = (TopBorder)GetCellTopBorder(GetCellBorders(cellProp));
                            if (topBorder != null)
                            {
                                string strLine = topBorder.Val.Value.ToString();
                                if (strNew1 != null && StringNotEquals(strNew1, ""))
                                {
                                    if (!StringEquals(strLine, strNew1))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                // Width is skipped when strNew2 is empty, so an empty width text
                                // never reaches the size comparison.
                                if (strNew2 != null && StringNotEquals(strNew2, ""))
                                {
                                    if (GetUInt32Value(GetBorderSize(topBorder)) != dblSize)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                if (strNew3 != null && StringNotEquals(strNew3, ""))
                                {
                                    if (!StringEquals(ToStringValue(GetBorderColor(topBorder)), strNew3))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                            }
                        }
                    }
                }
                else if (StringEquals(strOld, StringResources.Texts.GetString(32790)))
                {
                    // 单元格下框线
                    string[] strStarLine = (string[])SplitText(strStar, delimiter);
                    // The bottom-border case repeats the same address validation.
                    string[] strEndLine = (string[])SplitText(strEnd, delimiter);
                    if (strStarLine.Length != 3 || strEndLine.Length != 3
                        || ParseInt(strEndLine[0]) < ParseInt(strStarLine[0])
                        || ParseInt(strEndLine[1]) < ParseInt(strStarLine[1])
                        || ParseInt(strEndLine[2]) < ParseInt(strStarLine[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }

                    // The cell at the start address is the only cell read.
                    TableCell tc = (TableCell)GetTableCellAt(wd, ParseInt(strStarLine[0]), ParseInt(strStarLine[1]), ParseInt(strStarLine[2]));
                    if (tc != null)
                    {
                        TableCellProperties cellProp = tc.Elements<TableCellProperties>().FirstOrDefault();
                        if (cellProp != null && GetCellBorders(cellProp) != null)
                        {
                            // The border must be a BottomBorder. Any other type makes the cast
                            // throw, which is caught and scores zero.
                            BottomBorder bottomBorder = (BottomBorder)GetCellBottomBorder(GetCellBorders(cellProp));
                            if (bottomBorder != null)
                            {
                                string strLine = bottomBorder.Val.Value.ToString();
                                if (strNew1 != null && StringNotEquals(strNew1, ""))
                                {
                                    if (!StringEquals(strLine, strNew1))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                // Width is graded only when strNew2 is present and not empty.
                                if (strNew2 != null && StringNotEquals(strNew2, ""))
                                {
                                    if (GetUInt32Value(GetBorderSize(bottomBorder)) != dblSize)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                if (strNew3 != null && StringNotEquals(strNew3, ""))
                                {
                                    if (!StringEquals(ToStringValue(GetBorderColor(bottomBorder)), strNew3))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                            }
                        }
                    }
                }
                else if (StringEquals(strOld, StringResources.Texts.GetString(32892)))
                {
                    // 单元格斜线
                    string[] strStarLine = (string[])SplitText(strStar, delimiter);
                    // The diagonal case also takes a three-part cell address.
                    string[] strEndLine = (string[])SplitText(strEnd, delimiter);
                    if (strStarLine.Length != 3 || strEndLine.Length != 3
                        || ParseInt(strEndLine[0]) < ParseInt(strStarLine[0])
                        || ParseInt(strEndLine[1]) < ParseInt(strStarLine[1])
                        || ParseInt(strEndLine[2]) < ParseInt(strStarLine[2]))
                    {
                        WriteError(strBackError, strError);
                        return 0.0f;
                    }

                    // The diagonal border is read from the start cell only.
                    TableCell tc = (TableCell)GetTableCellAt(wd, ParseInt(strStarLine[0]), ParseInt(strStarLine[1]), ParseInt(strStarLine[2]));
                    if (tc != null)
                    {
                        TableCellProperties cellProp = tc.Elements<TableCellProperties>().FirstOrDefault();
                        if (cellProp != null && GetCellBorders(cellProp) != null)
                        {
                            // Only the top-left to bottom-right diagonal is read. If
                            // GetCellDiagonalBorder returns any other type, the cast throws and
                            // the step scores zero.
                            TopLeftToBottomRightCellBorder tl = (TopLeftToBottomRightCellBorder)GetCellDiagonalBorder(GetCellBorders(cellProp));
                            if (tl != null)
                            {
                                string strLine = tl.Val.Value.ToString();
                                if (strNew1 != null && StringNotEquals(strNew1, ""))
                                {
                                    if (!StringEquals(strLine, strNew1))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                if (strNew2 != null && StringNotEquals(strNew2, ""))
                                {
                                    // The diagonal's stored size must equal dblSize exactly, in
                                    // eighths of a point.
                                    if (GetUInt32Value(GetBorderSize(tl)) != dblSize)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                                if (strNew3 != null && StringNotEquals(strNew3, ""))
                                {
                                    if (!StringEquals(ToStringValue(GetBorderColor(tl)), strNew3))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0.0f;
                                    }
                                    bolLast = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 表格内线
                    Table table1 = (Table)GetTableInDoc2(wd, ParseInt(strStar));
                    // Here strStar holds a single number that picks a table through
                    // GetTableInDoc2. strEnd is not used in this case.
                    if (table1 != null)
                    {
                        // Only the first TableProperties child of the table is used. A table
                        // without properties or table borders scores zero through bolLast.
                        TableProperties tableProp = table1.Elements<TableProperties>().FirstOrDefault();
                        if (tableProp != null && GetTableBorders(tableProp) != null)
                        {
                            // Any strOld that reached this else branch and matches neither
                            // inside-border text below leaves bolLast false, so it scores zero.
                            string strType = strOld;
                            // This case selects the table-wide horizontal line between rows.
                            if (StringEquals(strType, StringResources.Texts.GetString(32906)))
                            {
                                // The border must be an InsideHorizontalBorder, or the cast throws
                                // and the catch scores zero.
                                InsideHorizontalBorder horBorder = (InsideHorizontalBorder)GetTableInsideHorizontalBorder(GetTableBorders(tableProp));
                                if (horBorder != null)
                                {
                                    string strLine = horBorder.Val.Value.ToString();
                                    // The inside-border checks skip empty expectations as well as
                                    // null ones, so an empty style, width or colour text is simply
                                    // not graded.
                                    if (strNew1 != null && StringNotEquals(strNew1, ""))
                                    {
                                        if (!StringEquals(strLine, strNew1))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0.0f;
                                        }
                                        bolLast = true;
                                    }
                                    if (strNew2 != null && StringNotEquals(strNew2, ""))
                                    {
                                        // The inside horizontal border's size is compared with
                                        // dblSize in eighths of a point. For example, an expected
                                        // 0.5 must match a stored 4.
                                        if (GetUInt32Value(GetBorderSize(horBorder)) != dblSize)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0.0f;
                                        }
                                        bolLast = true;
                                    }
                                    if (strNew3 != null && StringNotEquals(strNew3, ""))
                                    {
                                        if (!StringEquals(ToStringValue(GetBorderColor(horBorder)), strNew3))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0.0f;
                                        }
                                        bolLast = true;
                                    }
                                }
                            }
                            else if (StringEquals(strType, StringResources.Texts.GetString(32918)))
                            {
                                // This case selects the table-wide vertical line between columns.
                                // The border must be an InsideVerticalBorder, or the cast throws.
                                InsideVerticalBorder verBorder = (InsideVerticalBorder)GetTableInsideVerticalBorder(GetTableBorders(tableProp));
                                if (verBorder != null)
                                {
                                    string strLine = verBorder.Val.Value.ToString();
                                    if (strNew1 != null && StringNotEquals(strNew1, ""))
                                    {
                                        if (!StringEquals(strLine, strNew1))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0.0f;
                                        }
                                        bolLast = true;
                                    }
                                    if (strNew2 != null && StringNotEquals(strNew2, ""))
                                    {
                                        // The inside vertical border's size must equal dblSize
                                        // exactly.
                                        if (GetUInt32Value(GetBorderSize(verBorder)) != dblSize)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0.0f;
                                        }
                                        bolLast = true;
                                    }
                                    if (strNew3 != null && StringNotEquals(strNew3, ""))
                                    {
                                        if (!StringEquals(ToStringValue(GetBorderColor(verBorder)), strNew3))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0.0f;
                                        }
                                        bolLast = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during lookup, casting or parsing counts as a failed step. The
                // error is written and zero is returned.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // Reaching this point without a single matched comparison means nothing was verified,
            // so the step still fails.
            if (!bolLast)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            // The full score for the step is returned only when every expected property matched
            // and at least one was checked.
            return fltScor;
        }
    }
}
