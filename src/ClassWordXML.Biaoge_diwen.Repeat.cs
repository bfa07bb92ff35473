/*
 * Scores a Word document by checking the shading of a rectangular block of table cells against
 * expected color and pattern values held in class fields. The score point is passed to getruler
 * first. Then the start and end positions in strStar and strEnd are parsed as three dash-separated
 * integers, and a color name in strNew1 is mapped to a fill value through two parallel arrays.
 * Each cell is fetched with GetTable, and strOld selects whether shading is read from paragraph
 * marks or from the cell's own properties. Any matching cell returns fltScor; otherwise WriteError
 * is called and 0 is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Win32;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 获取底纹颜色
        /// </summary>
        private float Biaoge_diwen(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point returns 0 at once without calling WriteError, unlike every other
            // failure path in this method.
            if (r == null)
                return 0;
            // getruler is given the score point before any of the rule fields below (strStar,
            // strEnd, strNew1 to strNew3, strOld, fltScor) is read.
            getruler(r);
            // b records whether any scanned cell matched; it is never reset, so one hit anywhere
            // in the range is enough for the full score.
            Boolean b=false;
            char[] sep = new char[] { '-' };
            //ns 起始 
            //ne 结束 行列号
            string[] ns = strStar.Split(sep);
            string[] ne = strEnd.Split(sep);
            //判断处理
            if (ns.Length != 3)
            {
                // A start without exactly three parts is rejected before the end is looked at.
                WriteError(strBackError,strError);
                return 0;
            }
            // All six parts must parse as Int32, so the later Convert.ToInt32 calls on them cannot
            // fail on format; a position such as "1-a-3" is rejected here.
            if (ne.Length != 3 || !ns.Concat(ne).All(s => { int n; return Int32.TryParse(s, out n); }))
            {
                WriteError(strBackError,strError);
                return 0;
            }
            // Each end part must be no smaller than its start part, and equal values are allowed,
            // so "1-2-3" to "1-2-3" checks a single cell. The end's first part is used only in
            // this check; the scan passes the start's first part to GetTable.
            if (Convert.ToInt32(ne[0]) < Convert.ToInt32(ns[0]))
            {
                WriteError(strBackError,strError);
                return 0; 
            }

            if (Convert.ToInt32(ne[1]) < Convert.ToInt32(ns[1]))
            {
                WriteError(strBackError,strError);
                return 0; 
            }
            if (Convert.ToInt32(ne[2]) < Convert.ToInt32(ns[2]))
            {
                WriteError(strBackError,strError);
                return 0; 
            }

            // strOut and colors are parallel arrays of 58 entries each: a name found at colors[i]
            // yields the fill value strOut[i].
            string[] strOut = {
                StringResources.Literals.e8Z2cyNK3(43772), StringResources.Literals.e8Z2cyNK3(43788), StringResources.Literals.e8Z2cyNK3(43804), StringResources.Literals.e8Z2cyNK3(43820),
                StringResources.Literals.e8Z2cyNK3(42850), StringResources.Literals.e8Z2cyNK3(43426), StringResources.Literals.e8Z2cyNK3(42864), StringResources.Literals.e8Z2cyNK3(42884),
                StringResources.Literals.e8Z2cyNK3(42910), StringResources.Literals.e8Z2cyNK3(39096), StringResources.Literals.e8Z2cyNK3(39130), StringResources.Literals.e8Z2cyNK3(39166),
                StringResources.Literals.e8Z2cyNK3(42964), StringResources.Literals.e8Z2cyNK3(42984), StringResources.Literals.e8Z2cyNK3(39270), StringResources.Literals.e8Z2cyNK3(39296),
                StringResources.Literals.e8Z2cyNK3(39322), StringResources.Literals.e8Z2cyNK3(39350), StringResources.Literals.e8Z2cyNK3(43062), StringResources.Literals.e8Z2cyNK3(39414),
                StringResources.Literals.e8Z2cyNK3(39450), StringResources.Literals.e8Z2cyNK3(39466), StringResources.Literals.e8Z2cyNK3(43154), StringResources.Literals.e8Z2cyNK3(43186),
                StringResources.Literals.e8Z2cyNK3(39592), StringResources.Literals.e8Z2cyNK3(39630), StringResources.Literals.e8Z2cyNK3(39660), StringResources.Literals.e8Z2cyNK3(43272),
                StringResources.Literals.e8Z2cyNK3(43284), StringResources.Literals.e8Z2cyNK3(39746), StringResources.Literals.e8Z2cyNK3(39770), StringResources.Literals.e8Z2cyNK3(39796),
                StringResources.Literals.e8Z2cyNK3(39830), StringResources.Literals.e8Z2cyNK3(43346), StringResources.Literals.e8Z2cyNK3(39888), StringResources.Literals.e8Z2cyNK3(39924),
                StringResources.Literals.e8Z2cyNK3(39954), StringResources.Literals.e8Z2cyNK3(39998), StringResources.Literals.e8Z2cyNK3(43836), StringResources.Literals.e8Z2cyNK3(43852),
                StringResources.Literals.e8Z2cyNK3(43870), StringResources.Literals.e8Z2cyNK3(43892), StringResources.Literals.e8Z2cyNK3(43908), StringResources.Literals.e8Z2cyNK3(43924),
                StringResources.Literals.e8Z2cyNK3(43940), StringResources.Literals.e8Z2cyNK3(43954), StringResources.Literals.e8Z2cyNK3(43940), StringResources.Literals.e8Z2cyNK3(43970),
                StringResources.Literals.e8Z2cyNK3(40028), StringResources.Literals.e8Z2cyNK3(43986), StringResources.Literals.e8Z2cyNK3(44010), StringResources.Literals.e8Z2cyNK3(44034),
                StringResources.Literals.e8Z2cyNK3(44058), StringResources.Literals.e8Z2cyNK3(44082), StringResources.Literals.e8Z2cyNK3(44082), StringResources.Literals.e8Z2cyNK3(44106),
                StringResources.Literals.e8Z2cyNK3(44122), StringResources.Literals.e8Z2cyNK3(44138), StringResources.Literals.e8Z2cyNK3(44154), StringResources.Literals.e8Z2cyNK3(43908),
                StringResources.Literals.e8Z2cyNK3(44170), StringResources.Literals.e8Z2cyNK3(44186)};
            string[] colors = {
                StringResources.Literals.e8Z2cyNK3(44202), StringResources.Literals.e8Z2cyNK3(44218), StringResources.Literals.e8Z2cyNK3(44234), StringResources.Literals.e8Z2cyNK3(6200),
                StringResources.Literals.e8Z2cyNK3(6072), StringResources.Literals.e8Z2cyNK3(6104), StringResources.Literals.e8Z2cyNK3(6338), StringResources.Literals.e8Z2cyNK3(40064),
                StringResources.Literals.e8Z2cyNK3(6400), StringResources.Literals.e8Z2cyNK3(6152), StringResources.Literals.e8Z2cyNK3(6382), StringResources.Literals.e8Z2cyNK3(6136),
                StringResources.Literals.e8Z2cyNK3(6364), StringResources.Literals.e8Z2cyNK3(6160), StringResources.Literals.e8Z2cyNK3(40074), StringResources.Literals.e8Z2cyNK3(6312),
                StringResources.Literals.e8Z2cyNK3(6144), StringResources.Literals.e8Z2cyNK3(40084), StringResources.Literals.e8Z2cyNK3(6268), StringResources.Literals.e8Z2cyNK3(6284),
                StringResources.Literals.e8Z2cyNK3(6234), StringResources.Literals.e8Z2cyNK3(6320), StringResources.Literals.e8Z2cyNK3(6224), StringResources.Literals.e8Z2cyNK3(6242),
                StringResources.Literals.e8Z2cyNK3(6390), StringResources.Literals.e8Z2cyNK3(40092), StringResources.Literals.e8Z2cyNK3(40102), StringResources.Literals.e8Z2cyNK3(40112),
                StringResources.Literals.e8Z2cyNK3(6408), StringResources.Literals.e8Z2cyNK3(6088), StringResources.Literals.e8Z2cyNK3(6258), StringResources.Literals.e8Z2cyNK3(6374),
                StringResources.Literals.e8Z2cyNK3(6216), StringResources.Literals.e8Z2cyNK3(6400), StringResources.Literals.e8Z2cyNK3(40122), StringResources.Literals.e8Z2cyNK3(6168),
                StringResources.Literals.e8Z2cyNK3(6080), StringResources.Literals.e8Z2cyNK3(6112), StringResources.Literals.e8Z2cyNK3(44250), StringResources.Literals.e8Z2cyNK3(44258),
                StringResources.Literals.e8Z2cyNK3(44268), StringResources.Literals.e8Z2cyNK3(43506), StringResources.Literals.e8Z2cyNK3(40132), StringResources.Literals.e8Z2cyNK3(44298),
                StringResources.Literals.e8Z2cyNK3(44326), StringResources.Literals.e8Z2cyNK3(44356), StringResources.Literals.e8Z2cyNK3(44388), StringResources.Literals.e8Z2cyNK3(44418),
                StringResources.Literals.e8Z2cyNK3(44446), StringResources.Literals.e8Z2cyNK3(44478), StringResources.Literals.e8Z2cyNK3(44510), StringResources.Literals.e8Z2cyNK3(44540),
                StringResources.Literals.e8Z2cyNK3(44566), StringResources.Literals.e8Z2cyNK3(44582), StringResources.Literals.e8Z2cyNK3(44298), StringResources.Literals.e8Z2cyNK3(44608),
                StringResources.Literals.e8Z2cyNK3(11532), StringResources.Literals.e8Z2cyNK3(44638), StringResources.Literals.e8Z2cyNK3(44668), StringResources.Literals.e8Z2cyNK3(44700),
                StringResources.Literals.e8Z2cyNK3(44722), StringResources.Literals.e8Z2cyNK3(44750)};

            //颜色名 对应的颜色值
            string strColor = "";
            // Linear search on the trimmed strNew1 with case-sensitive equality. The first hit
            // wins, so an entry repeated later in colors never supplies its own strOut value. With
            // no hit, strColor stays empty.
            for (int i = 0; i < colors.Length; i++)
            {
                if (colors[i] == strNew1.Trim())
                {
                    strColor = strOut[i];
                    break;
                }
            }

                try
                {
                    if (strOld == StringResources.Literals.e8Z2cyNK3(44780))
                    { //十六进制颜色值  
                        // strNew2 is read as three 3-digit decimal groups at offsets 4, 7 and 10,
                        // so its trimmed length must be at least 13. They are combined as
                        // first*65536 + second*256 + third: groups 255, 000 and 128 give 16711680
                        // + 0 + 128 = 16711808.
                        strNew2 = Convert.ToString(Convert.ToDouble(strNew2.Trim().Substring(10, 3)) + Convert.ToDouble(strNew2.Trim().Substring(7, 3)) * 256 + Convert.ToDouble(strNew2.Trim().Substring(4, 3)) * 256 * 256); //255,255,255 三位一组 ;  转十进制 
                        Convert.ToInt32(strNew2);
                        // x6 pads to six lowercase hex digits, so 16711808 becomes "ff0080" and a
                        // value of 255 becomes "0000ff".
                        string hex = Convert.ToInt32(strNew2).ToString("x6");
                        strNew2 = hex;
                    }
                    bool bExit = false;
                    // Rows and columns run inclusively from start to end. bExit is set only in the
                    // cell-property branch; breaking the inner loop there and failing this
                    // condition ends the whole scan at the first cell without a fill.
                    for (int y = Convert.ToInt32(ns[1]); y <= Convert.ToInt32(ne[1]) && !bExit; y++)
                    {
                        for (int x = Convert.ToInt32(ns[2]); x <= Convert.ToInt32(ne[2]); x++)
                        {
                            TableCell tc;
                            // Row y and column x are fetched within the table named by the start's
                            // first part.
                            tc = GetTable(wd, Convert.ToInt32(ns[0]), y, x);
                            // Missing cells and cells without properties are skipped in both modes
                            // rather than ending the scan, even in paragraph-mark mode, which
                            // never reads the cell properties.
                            if (tc == null||tc.TableCellProperties==null)
                            {
                                continue;
                            }
                            //
                            if (strOld == StringResources.Literals.e8Z2cyNK3(40330))
                            {
                                // Elements returns only direct children, so paragraphs inside
                                // tables nested in this cell are not examined.
                                IEnumerable<Paragraph> p = tc.Elements<Paragraph>();
                                if (p.Count() > 0)
                                {
                                    foreach (Paragraph para in p)
                                    {
                                        if (para.ParagraphProperties == null)
                                            continue;
                                        // Only the first paragraph-mark run properties and its
                                        // first Shading child are looked at; a paragraph lacking
                                        // either is skipped.
                                        IEnumerable<ParagraphMarkRunProperties> runs = para.ParagraphProperties.Elements<ParagraphMarkRunProperties>();
                                        if (runs.Count() <= 0)
                                            continue;
                                        IEnumerable<Shading> par = runs.FirstOrDefault().Elements<Shading>();
                                        if (par.Count() <= 0)
                                            continue;

                                        Shading tcShading = par.FirstOrDefault();

                                        //判断tcShading是否为空
                                        if (tcShading == null || tcShading.Fill == null)
                                        {
                                            continue;
                                        }
                                        String sDiwen = tcShading.Fill.Value;
                                        // PatternValues is the ThemeFill enum name, or empty when
                                        // the shading has no theme fill; this mode never reads the
                                        // pattern Val.
                                        String PatternValues = tcShading.ThemeFill == null ? "" : tcShading.ThemeFill.Value.ToString();

                                        // With no expected pattern only the fill is compared:
                                        // against strColor when strNew2 is empty, otherwise
                                        // against Shading_ToPai applied to strNew2.
                                        if (strNew3 == null || strNew3 == "")
                                        {
                                            if (strNew2 == null || strNew2 == "")
                                            {
                                                if (sDiwen == strColor)
                                                    b = true;
                                            }
                                            else if (sDiwen == Shading_ToPai(strNew2))
                                                b = true;
                                        }
                                        else
                                        {
                                            // With a pattern but no explicit value, the fill is
                                            // also required only when the color name resolved to a
                                            // non-empty strColor; otherwise the theme fill name
                                            // alone decides.
                                            if (strNew2 == null || strNew2 == "")
                                            {
                                                if (strColor != "")
                                                {
                                                    if (sDiwen == strColor && PatternValues == strNew3)
                                                        b = true;
                                                }
                                                else if (PatternValues == strNew3)
                                                    b = true;
                                            }
                                            else if (sDiwen == Shading_ToPai(strNew2) && PatternValues == strNew3)
                                                b = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Cell-property mode reads the shading on the cell itself; a cell
                                // whose shading or fill is absent stops the scan, though any match
                                // already found is kept.
                                Shading tcShading = (Shading)tc.TableCellProperties.Shading;
                                //判断tcShading是否为null
                                if (tcShading == null || tcShading.Fill == null)
                                {
                                    bExit = true;
                                    break;
                                }
                                {
                                    String sDiwen = tcShading.Fill.Value;
                                    String PatternValues = "";
                                    // PatternValues holds the Val name when there is no theme fill
                                    // and the theme fill name otherwise, so the general
                                    // comparisons below match whichever one the cell carries.
                                    if (tcShading.ThemeFill == null)
                                    {
                                        PatternValues = tcShading.Val.Value.ToString();

                                    }
                                    else
                                    {
                                        ThemeColorValues bgcolor = tcShading.ThemeFill.Value;
                                        PatternValues = bgcolor.ToString();
                                    }

                                    if (strNew3 == null || strNew3 == "")
                                    {
                                        if (strNew2 == null || strNew2 == "")
                                        {
                                            if (sDiwen == strColor)
                                                b = true;
                                        }
                                        else if (sDiwen == Shading_ToPai(strNew2))
                                            b = true;
                                    }
                                    else if (strNew2 == null || strNew2 == "")
                                    {
                                        // When strNew3 contains this literal, it is compared with
                                        // the Val name directly, bypassing PatternValues, so a
                                        // cell with a theme fill can still match on its pattern.
                                        if (strNew3.Contains(StringResources.Literals.e8Z2cyNK3(44790)))
                                        {
                                            if (strColor != "")
                                            {
                                                if (sDiwen == strColor)
                                                {
                                                    if (tcShading.Val.Value.ToString() == strNew3)
                                                        b = true;
                                                }
                                            }
                                            else if (tcShading.Val.Value.ToString() == strNew3)
                                                b = true;
                                        }
                                        else if (strColor != "")
                                        {
                                            // Otherwise the combined PatternValues is used, and
                                            // the fill is checked only when strColor resolved.
                                            if (sDiwen == strColor && PatternValues == strNew3)
                                                b = true;
                                        }
                                        else if (PatternValues == strNew3)
                                            b = true;
                                    }
                                    else if (strNew3.Contains(StringResources.Literals.e8Z2cyNK3(44790)))
                                    {
                                        // With both an explicit value and a pattern, the fill must
                                        // equal Shading_ToPai(strNew2), and the pattern test
                                        // follows the same literal rule as above.
                                        if (sDiwen == Shading_ToPai(strNew2))
                                        {
                                            if (tcShading.Val.Value.ToString() == strNew3)
                                                b = true;
                                        }
                                    }
                                    else if (sDiwen == Shading_ToPai(strNew2) && PatternValues == strNew3)
                                        b = true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Failures in conversion or traversal report through WriteError and score 0,
                    // even if a cell had already matched before the exception.
                    WriteError(strBackError,strError);
                    return 0;
                }
                if (b)
                {
                    // One matching cell earns the whole fltScor; there is no partial credit per
                    // cell.
                    return fltScor;
                }

            // Reached only when no cell matched, including when every cell was skipped or the scan
            // stopped at the first cell without a fill.
            WriteError(strBackError,strError);
            
            return 0;
     
        }
    }
}
