/*
 * Scores three kinds of spreadsheet answer checks. Each one calls getruler on the score point
 * first, then reads shared string fields such as strSheet, strNew1, strNew3 and strEnd. Each check
 * works on the first name in the |-separated strSheet list that has a worksheet part in the
 * document. A pass returns the shared fltScor field. A null score point, a failed check or an
 * exception in the main try records WriteError with strBackError and strError and returns 0.
 */
namespace GalneRa
{
    using System.Runtime.CompilerServices;

    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;

    using DrawingS = DocumentFormat.OpenXml.Drawing.Spreadsheet;
    using Drawing = DocumentFormat.OpenXml.Drawing;

    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Grades cell content on the chosen sheet. When strNew2 is non-empty, every cell in the
        /// strNew1 list must pass CheckCellDataIsRight. When strEnd is non-empty, every cell must
        /// also carry a formula whose text is checked against strEnd. fltScor is returned only if
        /// bEquCond is still true at the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_Tongji(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            int i;
            string sheTempArray;
            string cellname;
            string copyTemp;
            bool bEquCond = true;
            bool bEquCondPerCell;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // getruler is called before any str field below is split or compared.
                getruler(r);

                // The three lists are parallel, so the Nth cell name pairs with the Nth value and
                // the Nth position entry. For example, cells "A1|B2" with values "10|20" check A1
                // against 10 and B2 against 20.
                strArrayCell = Split(strNew1, new[] { '|' });
                strArrayValue = Split(strNew2, new[] { '|' });
                strArrayPos = Split(strNew3, new[] { '|' });

                int jj = 0;
                int kk = 0;
                try
                {
                    sheTempArray = "";
                    string[] Arr1 = (string[])Split(strSheet, new[] { '|' });
                    // Takes the first listed sheet name that exists in the workbook. With
                    // "Sheet1|Sheet2" and only Sheet2 present, sheTempArray becomes "Sheet2"; it
                    // stays empty when no name matches.
                    for (i = 0; i < Arr1.Length; i++)
                    {
                        if (GetWorksheetPartByName(sd, Arr1[i]) != null)
                        {
                            sheTempArray = Arr1[i];
                            break;
                        }
                    }

                    if (StringEquals(sheTempArray, ""))
                    {
                        bEquCond = false;
                    }
                    else
                    {
                        if (StringNotEquals(strNew2, ""))
                        {
                            Arr1 = (string[])strArrayCell;
                            for (i = 0; i < Arr1.Length; i++)
                            {
                                cellname = Arr1[i];
                                // jj and kk advance once per cell to keep the pairing. The first
                                // cell that fails ends the loop with bEquCond false, and strStar
                                // and strOld are passed through as a flag and an integer.
                                if (!CheckCellDataIsRight(sd, sheTempArray, cellname, ((object[])strArrayValue)[jj++], ((object[])strArrayPos)[kk++], ParseBool(strStar), ToInt(strOld)))
                                {
                                    bEquCond = false;
                                    break;
                                }
                            }
                        }

                        if (bEquCond && StringNotEquals(strEnd, ""))
                        {
                            Arr1 = (string[])strArrayCell;
                            for (i = 0; i < Arr1.Length; i++)
                            {
                                cellname = Arr1[i];

                                bEquCondPerCell = CheckAppointedSheetCellHaveSetFunction(sd, sheTempArray, cellname, out copyTemp);
                                // A cell fails when it has no formula or when the returned formula
                                // text copyTemp is empty.
                                if (!bEquCondPerCell || StringEquals(copyTemp, string.Empty))
                                {
                                    bEquCond = false;
                                    break;
                                }

                                // When strEnd equals the fixed table string, having a formula is
                                // enough. Otherwise the formula text must match strEnd through
                                // ContainsText.
                                if (StringEquals(strEnd, StringTable.Strings.Get(3864)))
                                {
                                    bEquCond = true;
                                }
                                else
                                {
                                    bEquCond = ContainsText(copyTemp, strEnd);
                                }
                                if (!bEquCond)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    bEquCond = false;
                }
            }
            catch
            {
                // Any exception outside the inner block scores 0 with the configured error.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (!bEquCond)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            return fltScor;
        }

        /// <summary>
        /// Grades conditional-format colour. The check passes if at least one cell in the strNew1
        /// list has a matching conditional format on the chosen sheet and, unless exempt, the
        /// expected font colour. bEquCond starts false and is only ever set to true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_CondiFormatColor(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            string sheTempArray;
            string[] Arr1;
            int conditionalFormatIndex;
            int j;
            string[] it;
            string cellname;
            string palceholder;
            bool bEquCond;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            getruler(r);
            bEquCond = false;

            try
            {
                sheTempArray = "";
                Arr1 = (string[])Split(strSheet, new[] { '|' });
                for (j = 0; j < Arr1.Length; j++)
                {
                    if (GetWorksheetPartByName(sd, Arr1[j]) != null)
                    {
                        sheTempArray = Arr1[j];
                        break;
                    }
                }

                conditionalFormatIndex = -1;
                // The parts of strStar form the criteria list passed to the format lookup for
                // every cell.
                it = (string[])Split(strStar, new[] { '|' });

                Arr1 = (string[])Split(strNew1, new[] { '|' });
                for (j = 0; j < Arr1.Length; j++)
                {
                    cellname = Arr1[j];
                    bool bFound = CheckAppointedSheetContainAppointedConditionFormat(sd, sheTempArray, out conditionalFormatIndex, cellname, strNew2, strEnd, it);
                    // Cells without a matching format, or with a negative format index, are
                    // skipped rather than failing the whole check.
                    if (!bFound)
                    {
                        continue;
                    }

                    if (conditionalFormatIndex < 0)
                    {
                        continue;
                    }

                    // A cell name equal to either fixed table string passes on the format alone,
                    // with no colour check. Any cell also passes on the format alone when strNew3
                    // is empty.
                    if (StringEquals(cellname, StringTable.Strings.Get(3872)) || StringEquals(cellname, StringTable.Strings.Get(3890)))
                    {
                        bEquCond = true;
                        continue;
                    }

                    if (StringEquals(strNew3, ""))
                    {
                        bEquCond = true;
                        continue;
                    }

                    palceholder = "";
                    string fillColour = strNew3;
                    // When table string 608 occurs past index 0 in strNew3, the text before it
                    // becomes palceholder and the text after it becomes fillColour; strNew3 itself
                    // is kept whole for the later cells in the loop.
                    if (FindSubstringIndex(strNew3, StringTable.Strings.Get(608)) > 0)
                    {
                        palceholder = GetSubstring(strNew3, 0, FindSubstringIndex(strNew3, StringTable.Strings.Get(608)));
                        fillColour = GetSubstring(strNew3, FindSubstringIndex(strNew3, StringTable.Strings.Get(608)) + GetLength(StringTable.Strings.Get(608)), GetLength(strNew3) - FindSubstringIndex(strNew3, StringTable.Strings.Get(608)) - GetLength(StringTable.Strings.Get(608)));
                    }

                    // The colour is checked within the conditional format whose index the lookup
                    // above returned, with strOld passed as an integer.
                    if (CheckSheetConditionalFormatFontColor(sd, conditionalFormatIndex, palceholder, fillColour, ToInt(strOld)))
                    {
                        bEquCond = true;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (!bEquCond)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            return fltScor;
        }

        /// <summary>
        /// Grades an icon-set conditional format. strNew1 is looked up as one cell or range on the
        /// first existing listed sheet, with strStar as the only criterion, and any match earns
        /// fltScor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Biaoge_CondiFormatIconSets(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            string strCelBak = "";
            bool bEquIcon1 = false;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            getruler(r);

            // This sheet search runs before the try, so only the format lookup below is guarded by
            // it.
            string[] Arr1 = (string[])Split(strSheet, new[] { '|' });
            for (int i = 0; i < Arr1.Length; i++)
            {
                if (GetWorksheetPartByName(sd, Arr1[i]) != null)
                {
                    strCelBak = Arr1[i];
                    break;
                }
            }

            try
            {
                int conditionalFormatIndex = -1;
                if (CheckAppointedSheetContainAppointedConditionFormat(sd, strCelBak, out conditionalFormatIndex, strNew1, strNew2, strEnd, new string[] { strStar }))
                {
                    bEquIcon1 = true;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (bEquIcon1 == true)
            {
                return fltScor;
            }

            WriteError(strBackError, strError);
            return 0.0f;
        }
    }
}
