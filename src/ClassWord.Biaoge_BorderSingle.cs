/*
 * Scores one border check on one table cell in a Word document, returning either the point value
 * or zero. After getruler(r) runs, it reads class fields: strStar and strEnd give a
 * "table-row-column" position, strOld names the border side, and strNew1, strNew2 and strNew3 hold
 * the expected line style, colour and width. Each expected value is first looked up in paired name
 * and value resource arrays, then compared as text with the ToString of the matching Word enum on
 * that cell's border. The first failed check, bad position or caught exception calls
 * WriteError(strBackError, strError) and returns 0f; otherwise fltScor is returned.
 */
using Microsoft.Office.Interop.Word;
using System;
using GalneRa.Properties;

namespace GalneRa
{
    /// <summary> Word客观题计算分。包含校验等方法 </summary>
    internal partial class ClassWord
    {
        /// <summary> 计算表格是否合格，返回 各项 加起来的总分 </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Biaoge_BorderSingle(Document doc, Word_ScorePoint r)
        {
            // A missing score point is logged like any other failure and scores zero, before any
            // field is read.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // All class fields read below are used only after this call with the score point.
            getruler(r);

            // Positions are split on '-', so "2-3-4" gives ["2","3","4"]: table 2, row 3, column
            // 4.
            char[] b = new char[] { '-' };
            string[] sList = strStar.Split(b);
            string[] fList = strEnd.Split(b);
            // Both positions must have exactly three parts; "2-3" or "2-3-4-5" scores zero.
            if (sList.Length != 3 || fList.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Each part of the end position must be at least the matching start part; start
            // "1-2-3" with end "1-1-3" fails on the row. These conversions sit outside the try, so
            // a non-numeric part throws out of the method rather than being logged.
            if (Convert.ToInt32(fList[0]) < Convert.ToInt32(sList[0])
                || Convert.ToInt32(fList[1]) < Convert.ToInt32(sList[1])
                || Convert.ToInt32(fList[2]) < Convert.ToInt32(sList[2]))
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Only the start position picks the cell; the end position is used only in the check
            // above.
            int TableNum = Convert.ToInt32(sList[0]);
            int hang = Convert.ToInt32(sList[1]);
            int lie = Convert.ToInt32(sList[2]);

            try
            {
                // An empty or blank expected line style scores zero, so the line-style block below
                // always runs.
                if (strNew1.Trim().Length == 0)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // Word's Tables collection is 1-based, so TableNum must not exceed Count. A
                // TableNum of 0 passes here but makes the Tables[0] access below throw, which the
                // catch turns into zero.
                if (doc.Tables.Count < 1 || doc.Tables.Count < TableNum)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // strOld holds the border side as a resource display name, matched exactly against
                // the six names below.
                string strBorder = strOld;
                bool blnBorder = true;
                // This default is only a placeholder; if no name matches, blnBorder is false and
                // borderType is never read.
                WdBorderType borderType = WdBorderType.wdBorderTop;
                if (strBorder == Resources.strBorderTop)
                {
                    borderType = WdBorderType.wdBorderTop;
                }
                else if (strBorder == Resources.strBorderBottom)
                {
                    borderType = WdBorderType.wdBorderBottom;
                }
                else if (strBorder == Resources.strBorderLeft)
                {
                    borderType = WdBorderType.wdBorderLeft;
                }
                else if (strBorder == Resources.strBorderRight)
                {
                    borderType = WdBorderType.wdBorderRight;
                }
                else if (strBorder == Resources.strBorderDiagonalDown)
                {
                    borderType = WdBorderType.wdBorderDiagonalDown;
                }
                else if (strBorder == Resources.strBorderDiagonalUp)
                {
                    borderType = WdBorderType.wdBorderDiagonalUp;
                }
                else
                {
                    // With no matching side, every lookup below still runs but every border
                    // comparison is skipped, so the method reaches the end and returns fltScor.
                    blnBorder = false;
                }

                // 线型
                if (strNew1 != "")
                {
                    // Paired with lineStyleValues by index: the name at position i maps to the
                    // value at position i, so both arrays must keep the same order and length.
                    string[] lineStyleNames = new string[]
                    {
                        Resources.strLineStyleName1,
                        Resources.strLineStyleName2,
                        Resources.strLineStyleName3,
                        Resources.strLineStyleName4,
                        Resources.strLineStyleName5,
                        Resources.strLineStyleName6,
                        Resources.strLineStyleName7,
                        Resources.strLineStyleName8,
                        Resources.strLineStyleName9,
                        Resources.strLineStyleName10,
                        Resources.strLineStyleName11,
                        Resources.strLineStyleName12,
                        Resources.strLineStyleName13,
                        Resources.strLineStyleName14,
                        Resources.strLineStyleName15,
                        Resources.strLineStyleName16,
                        Resources.strLineStyleName17,
                        Resources.strLineStyleName18,
                        Resources.strLineStyleName19,
                        Resources.strLineStyleName20,
                        Resources.strLineStyleName21,
                        Resources.strLineStyleName22,
                        Resources.strLineStyleName23,
                        Resources.strLineStyleName24,
                        Resources.strLineStyleName25
                    };
                    string[] lineStyleValues = new string[]
                    {
                        Resources.strLineStyleValue1,
                        Resources.strLineStyleValue2,
                        Resources.strLineStyleValue3,
                        Resources.strLineStyleValue4,
                        Resources.strLineStyleValue5,
                        Resources.strLineStyleValue6,
                        Resources.strLineStyleValue7,
                        Resources.strLineStyleValue8,
                        Resources.strLineStyleValue9,
                        Resources.strLineStyleValue10,
                        Resources.strLineStyleValue11,
                        Resources.strLineStyleValue12,
                        Resources.strLineStyleValue13,
                        Resources.strLineStyleValue14,
                        Resources.strLineStyleValue15,
                        Resources.strLineStyleValue16,
                        Resources.strLineStyleValue17,
                        Resources.strLineStyleValue18,
                        Resources.strLineStyleValue19,
                        Resources.strLineStyleValue20,
                        Resources.strLineStyleValue21,
                        Resources.strLineStyleValue22,
                        Resources.strLineStyleValue23,
                        Resources.strLineStyleValue24,
                        Resources.strLineStyleValue25
                    };
                    // The first matching name wins. If nothing matches, strNew1 keeps the
                    // trimmed-out text as given and is compared unchanged, so an expected value
                    // can also be written directly in the value form.
                    for (int i = 0; i < lineStyleNames.Length; i++)
                    {
                        if (lineStyleNames[i] == strNew1.Trim())
                        {
                            // This overwrites the shared field, so a later reader of strNew1 sees
                            // the mapped value, not the name.
                            strNew1 = lineStyleValues[i];
                            break;
                        }
                    }
                    if (blnBorder)
                    {
                        // Reading the cell through Range.Borders uses Cell(hang, lie); a row or
                        // column outside the table throws and is caught below.
                        WdLineStyle wdLineStyle = doc.Tables[TableNum].Cell(hang, lie).Range.Borders[borderType].LineStyle;
                        // The enum's ToString gives its member name, so the mapped value must
                        // match that spelling exactly, case included.
                        if (wdLineStyle.ToString() != strNew1)
                        {
                            WriteError(strBackError, strError);
                            return 0f;
                        }
                    }
                }

                // 颜色
                if (strNew2 != "")
                {
                    // Unlike the other two pairs, values come before names here; they are still
                    // matched by index, so entry i of colorNames maps to entry i of colorValues.
                    string[] colorValues = new string[]
                    {
                        Resources.strColorValue1,
                        Resources.strColorValue2,
                        Resources.strColorValue3,
                        Resources.strColorValue4,
                        Resources.strColorValue5,
                        Resources.strColorValue6,
                        Resources.strColorValue7,
                        Resources.strColorValue8,
                        Resources.strColorValue9,
                        Resources.strColorValue10,
                        Resources.strColorValue11,
                        Resources.strColorValue12,
                        Resources.strColorValue13,
                        Resources.strColorValue14,
                        Resources.strColorValue15,
                        Resources.strColorValue16,
                        Resources.strColorValue17,
                        Resources.strColorValue18,
                        Resources.strColorValue19,
                        Resources.strColorValue20,
                        Resources.strColorValue21,
                        Resources.strColorValue22,
                        Resources.strColorValue23,
                        Resources.strColorValue24,
                        Resources.strColorValue25,
                        Resources.strColorValue26,
                        Resources.strColorValue27,
                        Resources.strColorValue28,
                        Resources.strColorValue29,
                        Resources.strColorValue30,
                        Resources.strColorValue31,
                        Resources.strColorValue32,
                        Resources.strColorValue33,
                        Resources.strColorValue34,
                        Resources.strColorValue35,
                        Resources.strColorValue36,
                        Resources.strColorValue37
                    };
                    string[] colorNames = new string[]
                    {
                        Resources.strColorName1,
                        Resources.strColorName2,
                        Resources.strColorName3,
                        Resources.strColorName4,
                        Resources.strColorName5,
                        Resources.strColorName6,
                        Resources.strColorName7,
                        Resources.strColorName8,
                        Resources.strColorName9,
                        Resources.strColorName10,
                        Resources.strColorName11,
                        Resources.strColorName12,
                        Resources.strColorName13,
                        Resources.strColorName14,
                        Resources.strColorName15,
                        Resources.strColorName16,
                        Resources.strColorName17,
                        Resources.strColorName18,
                        Resources.strColorName19,
                        Resources.strColorName20,
                        Resources.strColorName21,
                        Resources.strColorName22,
                        Resources.strColorName23,
                        Resources.strColorName24,
                        Resources.strColorName25,
                        Resources.strColorName26,
                        Resources.strColorName27,
                        Resources.strColorName28,
                        Resources.strColorName29,
                        Resources.strColorName30,
                        Resources.strColorName31,
                        Resources.strColorName32,
                        Resources.strColorName33,
                        Resources.strColorName34,
                        Resources.strColorName35,
                        Resources.strColorName36,
                        Resources.strColorName37
                    };
                    // As with line style, an unmatched colour text is compared as given, and a
                    // match overwrites strNew2.
                    for (int i = 0; i < colorNames.Length; i++)
                    {
                        if (colorNames[i] == strNew2.Trim())
                        {
                            strNew2 = colorValues[i];
                            break;
                        }
                    }
                    if (blnBorder)
                    {
                        WdColor wdColor = doc.Tables[TableNum].Cell(hang, lie).Range.Borders[borderType].Color;
                        // A WdColor value that has no named member prints as its number, so such a
                        // colour fails this first test and falls through to the colour-index test.
                        if (wdColor.ToString() != strNew2)
                        {
                            // The border passes if either its Color or its ColorIndex matches;
                            // only when both differ does the check fail.
                            WdColorIndex wdColorIndex = doc.Tables[TableNum].Cell(hang, lie).Range.Borders[borderType].ColorIndex;
                            // Resources.strColorWord is removed from the expected value before
                            // comparing it with the WdColorIndex name.
                            if (wdColorIndex.ToString() != strNew2.Replace(Resources.strColorWord, ""))
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                    }
                }

                // 线宽
                if (strNew3 != "")
                {
                    // lineWidthValues and lineWidthNames are paired by index, nine entries each,
                    // and must stay aligned.
                    string[] lineWidthValues = new string[]
                    {
                        Resources.strLineWidthValue1,
                        Resources.strLineWidthValue2,
                        Resources.strLineWidthValue3,
                        Resources.strLineWidthValue4,
                        Resources.strLineWidthValue5,
                        Resources.strLineWidthValue6,
                        Resources.strLineWidthValue7,
                        Resources.strLineWidthValue8,
                        Resources.strLineWidthValue9
                    };
                    string[] lineWidthNames = new string[]
                    {
                        Resources.strLineWidthName1,
                        Resources.strLineWidthName2,
                        Resources.strLineWidthName3,
                        Resources.strLineWidthName4,
                        Resources.strLineWidthName5,
                        Resources.strLineWidthName6,
                        Resources.strLineWidthName7,
                        Resources.strLineWidthName8,
                        Resources.strLineWidthName9
                    };
                    // The same name-to-value lookup as above; an unmatched width text is compared
                    // unchanged with the WdLineWidth name.
                    for (int i = 0; i < lineWidthNames.Length; i++)
                    {
                        if (lineWidthNames[i] == strNew3.Trim())
                        {
                            strNew3 = lineWidthValues[i];
                            break;
                        }
                    }
                    if (blnBorder)
                    {
                        // Only the border chosen by strOld is checked; the other sides of the cell
                        // are never read.
                        WdLineWidth wdLineWidth = doc.Tables[TableNum].Cell(hang, lie).Range.Borders[borderType].LineWidth;
                        if (wdLineWidth.ToString() != strNew3)
                        {
                            WriteError(strBackError, strError);
                            return 0f;
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the try, such as a COM error from a missing table or cell,
                // is logged the same way as a failed comparison and scores zero.
                WriteError(strBackError, strError);
                return 0f;
            }
            // Reached only when every requested comparison passed or was skipped, so the full
            // point value is returned.
            return fltScor;
        }
    }
}
