/*
 * Scores two kinds of table-formatting items in a Word exam answer by walking a block of cells
 * given as table-row-column start and end coordinates. Both methods follow the same path. getruler
 * loads the scoring point into shared class fields, the start and end strings are split and
 * checked, and then every cell from start to end is compared with the single expected value held
 * in strNew1. One method compares vertical and paragraph alignment; the other compares the
 * down-diagonal border. The first mismatch, bad setting or caught exception logs through
 * WriteError and returns zero, and only a fully matching block returns fltScor.
 */
using System;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassWord
    {
        #region 读取Word-判断单元格对齐方式是否正确
        /// <summary>
        /// 判断单元格对齐方式是否正确
        /// </summary>
        /// <param name="doc">document对象，打开时候的那个</param>
        /// <param name="r">评分点</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_DanYuanGedq(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            char[] charSeparators = new char[] { '-' };  //charSeparators需要包括其它要分割的符号
            string[] results;  //存放的起止行
            string[] ExpectedRow;  //正确的某一单元格的起止行号
            ///得到评分区域
            if (r != null)
            {
                // getruler is called before strStar, strEnd and strNew1 are read below, so every
                // later step works on what it leaves for this scoring point; a null point cannot
                // be read and scores zero at once.
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            //如果doc没有表格
            if (doc.Tables.Count < 1)
            {
                // Only a document with no tables is rejected here. A table number larger than the
                // count is not checked up front, so it fails later inside the try when Tables is
                // indexed, and scores zero there.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Both coordinates are table-row-column strings; for example "1-2-3" splits into table
            // 1, row 2, column 3. RemoveEmptyEntries drops the gaps left by doubled or edge
            // dashes, so "1--2-3" still gives three parts.
            ExpectedRow = strStar.ToString().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
            results = strEnd.ToString().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
            // Both the start and the end must have exactly three parts, because the loops below
            // index parts 0, 1 and 2 of each.
            if (ExpectedRow.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (results.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Each end part must be no smaller than its start part. A reversed range such as start
            // "1-3-1" with end "1-2-4" is treated as a bad setting rather than walked backwards.
            // Equal parts are allowed and yield a single table, row or column.
            if (int.Parse(results[0]) < int.Parse(ExpectedRow[0]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (int.Parse(results[1]) < int.Parse(ExpectedRow[1]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (int.Parse(results[2]) < int.Parse(ExpectedRow[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            try
            {
                string strCellValue;
                // Nested loops cover every table, row and column between the inclusive bounds, so
                // start "1-2-3" and end "1-3-4" visits cells (2,3), (2,4), (3,3) and (3,4) of
                // table 1. Word tables and cells are counted from 1, and a cell outside the table
                // makes Cell throw, which the catch turns into zero.
                for (int index_Table = int.Parse(ExpectedRow[0]); index_Table <= int.Parse(results[0]); index_Table++)
                {
                    //逐行判断
                    for (int index_Row = int.Parse(ExpectedRow[1]); index_Row <= int.Parse(results[1]); index_Row++)
                    {
                        ////逐列判断
                        for (int index_cell = int.Parse(ExpectedRow[2]); index_cell <= int.Parse(results[2]); index_cell++)
                        {
                            ////取得单元格的值
                            strCellValue = strNew1.ToString().Trim();
                            // The same expected label from strNew1 applies to every cell in the
                            // block. Each case pairs a vertical cell alignment with the horizontal
                            // alignment of the cell's paragraph format, and a cell fails if either
                            // one differs.
                            switch (strCellValue)
                            {
                                #region 上对齐
                                // For the left variants the horizontal value compared is Justify,
                                // not Left, so a cell set to plain left alignment fails.
                                case "上左对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalTop
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphJustify)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                case "上中对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalTop
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                case "上右对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalTop
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                #endregion
                                #region 中部对齐
                                // These three labels share the vertical center alignment and
                                // differ only in the horizontal value: Justify, Center and Right.
                                case "靠左对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphJustify)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                case "居中对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                case "靠右对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalCenter
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                #endregion
                                #region 下对齐
                                // Bottom vertical alignment is combined with the same three
                                // horizontal values as the top and middle groups.
                                case "下左对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalBottom
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphJustify)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                case "下中对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalBottom
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                case "下右对齐":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).VerticalAlignment != Microsoft.Office.Interop.Word.WdCellVerticalAlignment.wdCellAlignVerticalBottom
                                        || doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphRight)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                #endregion
                                #region 对应居中
                                // This label checks only horizontal centering of the paragraph.
                                // The cell's vertical alignment is not read, so any vertical
                                // setting passes.
                                case "居中":
                                    if (doc.Tables[index_Table].Cell(index_Row, index_cell).Range.ParagraphFormat.Alignment != Microsoft.Office.Interop.Word.WdParagraphAlignment.wdAlignParagraphCenter)
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return 0;
                                    }
                                    break;
                                #endregion
                                #region 开头不对，出错
                                // Any label not listed above, including an empty one, counts as a
                                // bad setting and scores zero on the first cell.
                                default:
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                #endregion
                            }
                        }
                    }
                }
                // Reached only when every cell in the block matched, so the item gets its full
                // score; there is no partial credit per cell.
                return fltScor;
            }
            catch
            {
                // Catches errors thrown while reading cells, such as a table or cell number beyond
                // the document, and scores them as zero instead of letting the exception leave the
                // method.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
        #endregion
        #region 读取Word-判断对角线内容是否正确
        /// <summary>
        /// 判断对角线内容是否正确
        /// </summary>
        /// <param name="doc">选取区域对应的Word</param>
        /// <param name="r">评分点</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Duijiaoxian(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            char[] charSeparators = new char[] { '-' };  //charSeparators需要包括其它要分割的符号
            string[] results;  //存放的起止行
            string[] ExpectedRow;  //正确的某一单元格的起止行号
            // Holds the border line style read from each cell; its enum name is what the checks
            // below compare.
            Microsoft.Office.Interop.Word.WdLineStyle wdLineStyle;
            ///得到评分区域
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Uses the same table-row-column format and checks as the alignment method: three
            // dash-separated parts each, and each end part no smaller than its start part.
            ExpectedRow = strStar.ToString().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
            results = strEnd.ToString().Split(charSeparators, StringSplitOptions.RemoveEmptyEntries);
            //判断分割后的内容是否正确
            if (ExpectedRow.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (results.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (int.Parse(results[0]) < int.Parse(ExpectedRow[0]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (int.Parse(results[1]) < int.Parse(ExpectedRow[1]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (int.Parse(results[2]) < int.Parse(ExpectedRow[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            //如果doc中的表格数量不足
            if (doc.Tables.Count < int.Parse(results[0]))
            {
                // Unlike the alignment method, this one rejects a block whose last table number
                // exceeds the document's table count before any cell is read. Row and column
                // bounds are still caught only when Cell throws.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            try
            {
                string StrValue;
                // The loops walk the same inclusive rectangle as the alignment method and check
                // each cell against one expected label.
                for (int index_Table = int.Parse(ExpectedRow[0]); index_Table <= int.Parse(results[0]); index_Table++)
                {
                    //逐行判断
                    for (int index_Row = int.Parse(ExpectedRow[1]); index_Row <= int.Parse(results[1]); index_Row++)
                    {
                        //逐列判断
                        for (int index_cell = int.Parse(ExpectedRow[2]); index_cell <= int.Parse(results[2]); index_cell++)
                        {
                            // Only two labels are understood: one requiring a diagonal and one
                            // forbidding it.
                            StrValue = strNew1.ToString().Trim();
                            // Only the wdBorderDiagonalDown border is read, so a cell carrying
                            // only the other diagonal reads as no line style here and fails this
                            // check.
                            if (StrValue.Equals("DIAGONAL_PRESENT"))
                            {
                                //获取对角线类型
                                wdLineStyle = doc.Tables[index_Table].Cell(index_Row, index_cell).Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderDiagonalDown].LineStyle;
                                //wdLineStyleNone表示无对角线，即不存在
                                if (wdLineStyle.ToString().Equals("wdLineStyleNone"))
                                {
                                    // The style is compared by its enum name, so any style other
                                    // than wdLineStyleNone counts as a diagonal being present.
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                            }
                            else if (StrValue.Equals("DIAGONAL_ABSENT"))
                            {
                                //获取对角线类型
                                wdLineStyle = doc.Tables[index_Table].Cell(index_Row, index_cell).Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderDiagonalDown].LineStyle;
                                //存在对角线则出错
                                if (wdLineStyle.ToString() != "wdLineStyleNone")
                                {
                                    // This is the reverse rule: any line style other than none
                                    // means a diagonal exists where none is expected.
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                            }
                            else
                            {
                                // An expected value other than the two labels is a bad setting and
                                // scores zero.
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }
                        }
                    }
                }
                // Returned only after every cell in the block passed; a single failing cell has
                // already returned zero.
                return fltScor;
            }
            catch
            {
                // As in the alignment method, exceptions while reading tables, cells or borders
                // score zero.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
        #endregion
    }
}
