/*
 * Grades formatting answers in a spreadsheet workbook, and each method returns either the item's
 * full points (fltScor) or zero, never a partial score. Every method calls getruler(r) first and
 * only then reads the shared class fields strSheet, strStar, strNew1, strNew2 and strOld, so that
 * call must stay ahead of those reads. Each method picks the first sheet in the '|'-separated
 * strSheet list that exists in the workbook. It then inspects cell alignment, font, bold or
 * borders there. Whenever it gives zero, including after any exception, it logs strBackError and
 * strError through WriteError.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Excel = DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// 論点WサブWの採点処理
        /// ※横配置対象 現場財務H31 3_3
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private float Danyuange_Alignment(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // Pass flag: it starts false and becomes true only when the configured check matches,
            // so every path that never sets it scores zero.
            bool bolLoopEnd;
            float fltret;


            // 戻り値
            bolLoopEnd = false;
            // The try covers the whole check, so any exception while reading the workbook is
            // caught below and scored as zero.
            try
            {
                // シートチェック
                if (r == null)
                {
                    // With no scoring rule there is nothing to read, so zero is returned before
                    // getruler is called.
                    WriteError(strBackError, strError);
                    fltret = 0;
                    return fltret;
                }
                else
                {
                    // 採点対象をセルチェック
                    getruler(r);

                    string strSheetName;
                    Excel.Cell cel;
                    uint idxFormat;
                    CellFormat[] aformat;
                    Alignment alignment;
                    string[] arrayCell;
                    int i;
                    string strCell;
                    Excel.HorizontalAlignmentValues halCel;
                    Excel.VerticalAlignmentValues halvtc;
                    string strHorizontal;
                    string strVertical;

                    // 対象シートの検索（存在する最初のシート）
                    strSheetName = "";
                    // Candidate sheets are tried in order, e.g. "Sheet1|Sheet2" uses Sheet2 only
                    // when Sheet1 is absent; if neither exists, strSheetName stays empty.
                    arrayCell = strSheet.Split('|');
                    for (i = 0; i < arrayCell.Length; i++)
                    {
                        strCell = arrayCell[i];
                        if (GetWorksheetPartByName(sd, strCell) != null)
                        {
                            strSheetName = strCell;
                            break;
                        }
                    }

                    // 処理開始
                    cel = (Excel.Cell)GetCellByIndex(sd, strSheetName, strStar);
                    // 存在しないときは、スルー　※結合セルでは、グループの頭は存在していて値がContentsになっているが、グループの２行目以降は、[Worksheet].[SheetData].[Row].[C] となっている
                    if (cel != null && cel.StyleIndex != null)
                    {
                        // セルのフォーマット
                        idxFormat = (uint)cel.StyleIndex;
                        // StyleIndex is a position in the workbook's cell format list, and the
                        // bounds check makes an out-of-range index fall through with the flag
                        // still false.
                        aformat = GetCellFormats(sd);
                        if (aformat != null && idxFormat < aformat.Length)
                        {
                            // 配置
                            alignment = aformat[idxFormat].Alignment;
                            if (alignment != null)
                            {
                                // The expected values are compared with the enum's ToString, so
                                // they must equal the member name exactly, e.g. a cell set to
                                // Center passes only when strNew1 is "Center".
                                strHorizontal = strNew1;
                                strVertical = strNew2;
                                // Reading Horizontal.Value or Vertical.Value throws when that
                                // attribute is absent from the alignment, and the catch turns that
                                // into zero points. In the combined case, the vertical setting is
                                // read only after the horizontal one matches.
                                if (!string.IsNullOrEmpty(strHorizontal) && !string.IsNullOrEmpty(strVertical))
                                {
                                    // 水平方向・垂直方向とも指定あり
                                    halCel = alignment.Horizontal.Value;
                                    if (halCel.ToString() == strHorizontal)
                                    {
                                        halvtc = alignment.Vertical.Value;
                                        if (halvtc.ToString() == strVertical) bolLoopEnd = true;
                                    }
                                }
                                else if (!string.IsNullOrEmpty(strHorizontal))
                                {
                                    // 水平方向のみ指定あり
                                    halCel = alignment.Horizontal.Value;
                                    if (halCel.ToString() == strHorizontal) bolLoopEnd = true;
                                }
                                else if (!string.IsNullOrEmpty(strVertical))
                                {
                                    // 垂直方向のみ指定あり
                                    halvtc = alignment.Vertical.Value;
                                    if (halvtc.ToString() == strVertical) bolLoopEnd = true;
                                }
                                else
                                {
                                    // 指定なしのときは垂直方向の設定有無で判定
                                    if (alignment.Vertical != null) bolLoopEnd = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                // 減点
                fltret = 0;
                return fltret;
            }

            // Scoring is all-or-nothing: a matched setting earns fltScor, and anything else logs
            // the error and earns zero.
            if (bolLoopEnd == false)
            {
                WriteError(strBackError, strError);
                // 減点
                fltret = 0;
            }
            else
            {
                // 配点
                fltret = fltScor;
            }


            return fltret;

        }

        /// <summary>
        /// 判定条件
        /// ※第二階層１回目採点用　現場H31 3_3 に使用済み
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        private float Danyuange_Zit(SpreadsheetDocument sd, Excel_ScorePoint r)//対象となるワークブック情報と採点箇所のクラスをもらう
        {
            bool bolLoopEnd;
            string strSheetName;
            Excel.Font font;
            string strFontName;
            float fltret;
            string[] arrayCell;
            int i;
            string strCell;
            int intMode;

            // 戻り値
            bolLoopEnd = false;
            try
            {
                // シートチェック
                if (r == null)
                {
                    // Same early exit as the alignment check: a null rule scores zero without
                    // calling getruler.
                    WriteError(strBackError, strError);
                    fltret = 0;
                    return fltret;
                }
                else
                {
                    // 採点対象をセルチェック
                    getruler(r);

                    // 対象シートの検索（存在する最初のシート）
                    strSheetName = "";
                    // Same first-existing-sheet search as above, taken from the '|'-separated
                    // strSheet list.
                    arrayCell = strSheet.Split('|');
                    for (i = 0; i < arrayCell.Length; i++)
                    {
                        strCell = arrayCell[i];
                        if (GetWorksheetPartByName(sd, strCell) != null)
                        {
                            strSheetName = strCell;
                            break;
                        }
                    }

                    // 処理開始
                    font = (Excel.Font)GetCellFont(sd, strSheetName, strStar);
                    // 存在しないときは、スルー　※結合セルでは、グループの頭は存在していて値がContentsになっているが、グループの２行目以降は、[Worksheet].[SheetData].[Row].[C] となっている
                    if (font != null && font.FontName != null)
                    {
                        // The font name is compared as a plain, case-sensitive string against
                        // strNew1.
                        strFontName = font.FontName.Val.Value;
                        // strOld selects the mode. A non-numeric value throws, which the catch
                        // scores as zero, and any number other than 0 or 5 never sets the flag.
                        // For example, with strNew1 "Arial" and a cell font "Arial", mode 0 passes
                        // and mode 5 fails.
                        intMode = Convert.ToInt32(strOld);
                        // 0：フォント名が一致すれば正解　5：フォント名が一致しなければ正解
                        if (intMode == 0)
                        {
                            if (strFontName == strNew1)
                            {
                                bolLoopEnd = true;
                            }
                        }
                        else if (intMode == 5)
                        {
                            if (strFontName != strNew1)
                            {
                                bolLoopEnd = true;
                            }
                        }
                    }
                }

            }
            catch
            {
                WriteError(strBackError, strError);
                // 減点
                fltret = 0;
                return fltret;
            }

            // A font or font name that is absent leaves the flag false, so it reaches this branch
            // and scores zero.
            if (bolLoopEnd == false)
            {
                WriteError(strBackError, strError);
                return fltret = 0f;
            }
            else
            {
                // 配点
                return fltret = fltScor;
            }
        }

        /// <summary>
        /// 太字の判定
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public float Danyuange_Zix(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool bolLoopEnd;
            string[] arrayStar;
            string strSheetName;
            float fltret;
            string[] arrayCell;
            int i;
            string strCell;
            string strCellName;
            Excel.Font font;
            string strBold;

            // 戻り値
            bolLoopEnd = false;
            try
            {
                // シートチェック
                if (r == null)
                {
                    // A null rule scores zero before getruler runs, as in the other checks.
                    WriteError(strBackError, strError);
                    fltret = 0;
                    return fltret;
                }

                // 採点対象をセルチェック
                getruler(r);
                // strStar may list several cells, such as "B2|C2", and each listed cell is checked
                // in turn.
                arrayStar = strStar.Split('|');

                // 対象シートの検索（存在する最初のシート）
                strSheetName = "";
                arrayCell = strSheet.Split('|');
                for (i = 0; i < arrayCell.Length; i++)
                {
                    strCell = arrayCell[i];
                    if (GetWorksheetPartByName(sd, strCell) != null)
                    {
                        strSheetName = strCell;
                        break;
                    }
                }

                // 対象セルごとに判定
                arrayCell = arrayStar;
                // Every listed cell must pass. The first failing cell sets the flag false and
                // stops the loop, so later cells cannot restore it.
                for (i = 0; i < arrayCell.Length; i++)
                {
                    strCellName = arrayCell[i];
                    font = (Excel.Font)GetCellFont(sd, strSheetName, strCellName);
                    // A missing font or font name counts as a failing cell, so it sets the flag
                    // false and ends the loop.
                    if (font == null) { bolLoopEnd = false; break; }
                    if (font.FontName == null) { bolLoopEnd = false; break; }

                    strBold = strNew1;
                    // strNew1 chooses the rule by matching string table entries 3838 or 3852. Any
                    // other value leaves the flag false for every cell, giving zero.
                    if (strBold == StringTable.Strings.Get(3838))
                    {
                        // 太字が設定されていれば不正解
                        if (font.Bold != null)
                        {
                            // Only the presence of the Bold element is tested, not its value.
                            bolLoopEnd = false;
                            break;
                        }
                        bolLoopEnd = true;
                    }
                    else if (strBold == StringTable.Strings.Get(3852))
                    {
                        // 太字が設定されていなければ不正解
                        if (font.Bold == null)
                        {
                            // Here the cell fails when the Bold element is absent.
                            bolLoopEnd = false;
                            break;
                        }
                        bolLoopEnd = true;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                // 減点
                fltret = 0;
                return fltret;
            }

            // The pass flag reflects the last cell examined, and together with the breaks above
            // this means all listed cells passed.
            if (bolLoopEnd == false)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            else
            {
                // 配点
                return fltScor;
            }
        }

        /// <summary>
        /// 指定範囲のセルに指定種類の罫線が設定されているかの判定
        /// </summary>
        /// <param name="sd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public float CheckAppointedRangeCellIsSetAppointedKindBorder(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool bolLoopEnd;
            string strSheetName;
            string[] arraySheet;
            float fltret;
            string[] arrayCell;
            int i;
            string strCell;
            string strCellName;

            // 戻り値
            bolLoopEnd = false;
            try
            {
                // シートチェック
                if (r == null)
                {
                    // A null rule scores zero before getruler runs.
                    WriteError(strBackError, strError);
                    fltret = 0;
                    return fltret;
                }

                // 採点対象をセルチェック
                getruler(r);

                strSheetName = "";
                arraySheet = strSheet.Split('|');
                // For this check the target cells come from strNew1 rather than strStar. They are
                // kept in the strArrayCell field and read back for the loop below.
                strArrayCell = strNew1.Split('|');

                // 対象シートの検索（存在する最初のシート）
                for (i = 0; i < arraySheet.Length; i++)
                {
                    strCell = arraySheet[i];
                    if (GetWorksheetPartByName(sd, strCell) != null)
                    {
                        strSheetName = strCell;
                        break;
                    }
                }

                // 全ての対象セルに罫線が設定されていれば正解
                arrayCell = (string[])strArrayCell;
                // Cells are checked in order, and the loop stops at the first one for which
                // CheckCellBorderIsSet returns false.
                for (i = 0; i < arrayCell.Length; i++)
                {
                    strCellName = arrayCell[i];
                    // strNew2 and the boolean parsed from strOld are passed unchanged to
                    // CheckCellBorderIsSet for every cell.
                    bolLoopEnd = CheckCellBorderIsSet(sd, strSheetName, strCellName, strNew2, ParseBool(strOld));
                    if (!bolLoopEnd) break;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                // 減点
                fltret = 0;
                return fltret;
            }

            // Points are given only when the last cell checked passed, which the early break makes
            // equivalent to all listed cells passing.
            if (bolLoopEnd == false)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            else
            {
                // 配点
                return fltScor;
            }
        }



    }
}
