/*
 * Scores one rule against a Word table. It walks a block of cells given as row and column ranges,
 * reads the fonts of the first run in each cell's first paragraph, and compares them with expected
 * font names. getruler(r) runs first, and the rule fields strStar, strEnd, strOld, strNew1 and
 * strNew2 are read after it. Any failed check calls WriteError(strBackError, strError) and returns
 * 0; otherwise fltScor is returned.
 */
using System;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using System.Linq;
using ToWord;


namespace GalneRa
{
    partial class ClassWordXML
    {
        /********测评资料读取********/
        private float Biaoge_WenZhizt(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point cannot be checked, so it scores 0 with the usual error report.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Runs before any of the rule fields below are read.
            getruler(r);
            // strStar and strEnd each need exactly three dash-separated integers. The second part
            // is a 1-based row and the third a 1-based column; for example "1-2-1" to "1-3-2"
            // covers rows 2..3 and columns 1..2.
            string[] strStarArr = strStar.Split('-');
            string[] strEndArr = strEnd.Split('-');
            if (strStarArr.Length != 3 || strEndArr.Length != 3)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Each part of the end must be at least the matching start part, so no range runs
            // backwards. This check sits outside the try block, so a non-numeric part throws to
            // the caller instead of scoring 0.
            if (Convert.ToInt32(strEndArr[0]) < Convert.ToInt32(strStarArr[0])
                || Convert.ToInt32(strEndArr[1]) < Convert.ToInt32(strStarArr[1])
                || Convert.ToInt32(strEndArr[2]) < Convert.ToInt32(strStarArr[2]))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Becomes true only when at least one cell had run fonts and passed its check. A scan
            // that meets no such cell still scores 0.
            bool boolFla = false;
            try
            {
                // strSkip is removed from font names on both sides before most comparisons.
                string strSkip = StringResources.Literals.e8Z2cyNK3(630);
                Table tableStar = (Table)GetTableInDoc(wd);
                if (tableStar != null)
                {
                    bool boolEnd = false;
                    // The row loop ends at the last row in range, at the end of the table's rows,
                    // or when boolEnd is set by a short row.
                    int i = Convert.ToInt32(strStarArr[1]);
                    while (!boolEnd && i <= Convert.ToInt32(strEndArr[1]))
                    {
                        // Rows are fetched again on each pass and indexed 1-based. A range past
                        // the table's last row stops the scan quietly, keeping whatever result
                        // earlier rows gave.
                        IEnumerable<TableRow> tableRows = tableStar.Elements<TableRow>();
                        if (tableRows == null || tableRows.Count() < i)
                        {
                            break;
                        }
                        TableRow tableRow = tableRows.ElementAt(i - 1);
                        int j = Convert.ToInt32(strStarArr[2]);
                        while (j <= Convert.ToInt32(strEndArr[2]))
                        {
                            IEnumerable<TableCell> tableCells = tableRow.Elements<TableCell>();
                            // A row with fewer cells than the column being checked ends both
                            // loops, not just this row.
                            if (tableCells == null || tableCells.Count() < j)
                            {
                                boolEnd = true;
                                break;
                            }
                            IEnumerable<Paragraph> pP = tableCells.ElementAt(j - 1).Elements<Paragraph>();
                            if (pP == null)
                            {
                                boolEnd = true;
                                break;
                            }
                            // Only the first run of the first paragraph is looked at, so later
                            // text in the cell is not checked.
                            IEnumerable<Run> rR = pP.Take(1).SelectMany(p => p.Elements<Run>());
                            if (rR == null)
                            {
                                boolEnd = true;
                                break;
                            }
                            IEnumerable<RunProperties> rProps = rR.Take(1).SelectMany(run => run.Elements<RunProperties>());
                            if (rProps == null)
                            {
                                boolEnd = true;
                                break;
                            }
                            // A cell with no run properties or no RunFonts is skipped without
                            // passing or failing.
                            RunProperties rRproper = rProps.FirstOrDefault();
                            if (rRproper != null && rRproper.RunFonts != null)
                            {
                                // strOld picks the mode. 0 requires the font to match, and 1
                                // requires it not to match. Any other value checks nothing, which
                                // leaves boolFla false.
                                int intOld = Convert.ToInt32(strOld);
                                if (intOld == 0)
                                {
                                    // With both names given, the East Asian font must equal
                                    // strNew1 and the ASCII font must equal strNew2. A font
                                    // attribute absent here ends in the catch block and scores 0.
                                    if (strNew2.Trim() != "" && strNew1.Trim() != "")
                                    {
                                        string strEastAsia = rRproper.RunFonts.EastAsia.ToString().Trim().Replace(strSkip, "");
                                        string strAscii = rRproper.RunFonts.Ascii.ToString().Trim().Replace(strSkip, "");
                                        bool boolMatch;
                                        // A dash in strNew1 gives two accepted names. "A-B" yields
                                        // "A" and "B", and "A-B-C" yields "A" and "B-C", since
                                        // only the first dash splits.
                                        if (strNew1.IndexOf("-") >= 0)
                                        {
                                            string strTrim = strNew1.Trim();
                                            string strFirst = strTrim.Substring(0, strTrim.IndexOf("-"));
                                            string strSecond = strTrim.Substring(strTrim.IndexOf("-") + 1, strTrim.Length - strTrim.IndexOf("-") - 1);
                                            boolMatch = (strEastAsia == strFirst.Replace(strSkip, "") || strEastAsia == strSecond.Replace(strSkip, ""))
                                                && strAscii == strNew2.Trim().Replace(strSkip, "");
                                        }
                                        else
                                        {
                                            boolMatch = strEastAsia == strNew1.Trim().Replace(strSkip, "")
                                                && strAscii == strNew2.Trim().Replace(strSkip, "");
                                        }
                                        if (!boolMatch)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        boolFla = true;
                                    }
                                    else if (strNew2.Trim() != "")
                                    {
                                        // Only the ASCII font is checked when strNew1 is empty.
                                        // The dash form allows either of two names, the same way
                                        // as above.
                                        string strFont = rRproper.RunFonts.Ascii.Value;
                                        if (strNew2.IndexOf("-") >= 0)
                                        {
                                            string strTrim = strNew2.Trim();
                                            string strFirst = strTrim.Substring(0, strTrim.IndexOf("-"));
                                            string strSecond = strTrim.Substring(strTrim.IndexOf("-") + 1, strTrim.Length - strTrim.IndexOf("-") - 1);
                                            if (strFont != strFirst.Replace(strSkip, "") && strFont != strSecond.Replace(strSkip, ""))
                                            {
                                                WriteError(strBackError, strError);
                                                return 0;
                                            }
                                        }
                                        else if (strFont.Trim() != strNew2.Trim())
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        boolFla = true;
                                    }
                                    else
                                    {
                                        // Reached when strNew2 is empty, so only the East Asian
                                        // font is compared against strNew1.
                                        string strFont = rRproper.RunFonts.EastAsia.Value;
                                        if (strNew1.IndexOf("-") >= 0)
                                        {
                                            string strTrim = strNew1.Trim();
                                            string strFirst = strTrim.Substring(0, strTrim.IndexOf("-"));
                                            string strSecond = strTrim.Substring(strTrim.IndexOf("-") + 1, strTrim.Length - strTrim.IndexOf("-") - 1);
                                            if (strFont != strFirst.Replace(strSkip, "") && strFont != strSecond.Replace(strSkip, ""))
                                            {
                                                WriteError(strBackError, strError);
                                                return 0;
                                            }
                                        }
                                        else if (strFont.Trim() != strNew1.Trim())
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        boolFla = true;
                                    }
                                }
                                else if (intOld == 1)
                                {
                                    // Mode 1 inverts the test. Matching the forbidden East Asian
                                    // name, or the forbidden ASCII name strNew2, fails the rule.
                                    if (strNew2.Trim() != "")
                                    {
                                        // A missing East Asian attribute becomes null here. Null
                                        // never equals a name, so it cannot trigger a failure.
                                        string strEastAsia = rRproper.RunFonts.EastAsia == null ? null : rRproper.RunFonts.EastAsia.ToString().Trim().Replace(strSkip, "");
                                        bool boolMatch;
                                        if (strNew1.IndexOf("-") >= 0)
                                        {
                                            string strTrim = strNew1.Trim();
                                            string strFirst = strTrim.Substring(0, strTrim.IndexOf("-"));
                                            string strSecond = strTrim.Substring(strTrim.IndexOf("-") + 1, strTrim.Length - strTrim.IndexOf("-") - 1);
                                            boolMatch = strEastAsia == strFirst.Replace(strSkip, "")
                                                || strEastAsia == strSecond.Replace(strSkip, "")
                                                || rRproper.RunFonts.Ascii.ToString().Trim().Replace(strSkip, "") == strNew2.Trim().Replace(strSkip, "");
                                        }
                                        else
                                        {
                                            boolMatch = strEastAsia == strNew1.Trim().Replace(strSkip, "")
                                                || rRproper.RunFonts.Ascii.ToString().Trim().Replace(strSkip, "") == strNew2.Trim().Replace(strSkip, "");
                                        }
                                        // Here a match is the failure case, the reverse of mode 0.
                                        if (boolMatch)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        boolFla = true;
                                    }
                                    else
                                    {
                                        // Only the East Asian font is forbidden here. A null font
                                        // passes both the dash and the plain comparison.
                                        string strFont = rRproper.RunFonts.EastAsia == null ? null : rRproper.RunFonts.EastAsia.Value;
                                        if (strNew1.IndexOf("-") >= 0)
                                        {
                                            string strTrim = strNew1.Trim();
                                            string strFirst = strTrim.Substring(0, strTrim.IndexOf("-"));
                                            string strSecond = strTrim.Substring(strTrim.IndexOf("-") + 1, strTrim.Length - strTrim.IndexOf("-") - 1);
                                            if (strFont == strFirst.Replace(strSkip, "") || strFont == strSecond.Replace(strSkip, ""))
                                            {
                                                WriteError(strBackError, strError);
                                                return 0;
                                            }
                                        }
                                        else if (strFont != null && strFont.Trim() == strNew1.Trim())
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        boolFla = true;
                                    }
                                }
                            }
                            // Every cell in the column range is checked. One failing cell returns
                            // 0 at once, so a pass needs every checked cell to pass.
                            j++;
                        }
                        i++;
                    }
                }
            }
            catch
            {
                // Any exception during the scan, such as a missing font attribute or a table that
                // cannot be read, scores 0 with the error report.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reaching here without a single checked cell also scores 0.
            if (!boolFla)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The full score is returned only when no checked cell failed and at least one passed.
            return fltScor;
        }
    }
}
