/*
 * Scores one rule about page borders in a Word document. It picks a section's properties, reads
 * the first page-border container there, and checks each border side against expected values held
 * in the class's shared fields. Yemian_BianKuan calls getruler with the score point before it
 * reads strEnd, strOld, strStar, strNew1, strNew2, strNew3 or fltScor. Every failed check calls
 * WriteError with strBackError and strError and returns 0, and passing every check returns
 * fltScor. The size and color checks turn a display name into a stored value through two parallel
 * arrays and write the result back into the shared field.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor when the selected section's page borders satisfy the rule, and 0
        /// otherwise, logging through WriteError on each 0. Exceptions raised by any check are
        /// caught and also give 0. A null score point fails at once, before getruler runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_BianKuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The fields read below are class state, and getruler(r) is called first so that they
            // are read only after it has run.
            getruler(r);
            // Set once any border side carries a Shadow or Val attribute. If it stays false, the
            // document has no effective page border and the method returns 0 at the end.
            bool isWord = false;

            try
            {
                SectionProperties sgpw = null;
                // When strEnd is not empty it is a 1-based section number, so "2" becomes index 1
                // for FindSectionPropertiesByIndex. A value that is not a number makes
                // Convert.ToInt32 throw, which the catch turns into 0. When strEnd is empty,
                // FindFinalSectionProperties supplies the properties.
                if (strEnd != "")
                {
                    sgpw = (SectionProperties)FindSectionPropertiesByIndex(wd, Convert.ToInt32(strEnd) - 1);//處理章
                }
                else
                {
                    sgpw = (SectionProperties)FindFinalSectionProperties(wd);//處理內文
                }

                // With no section properties found there is nothing to check, so the rule fails.
                if (sgpw == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                IEnumerable<DocumentFormat.OpenXml.Wordprocessing.PageBorders> pageBorders = sgpw.Elements<PageBorders>();//取出page boarders容器
                // Only the first PageBorders child of the section is checked, and a section
                // without one fails.
                if (pageBorders == null || pageBorders.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                PageBorders pageBorder = pageBorders.FirstOrDefault();//第一個節點
                // Each BorderType child, such as a top, bottom, left or right border, is checked
                // in document order. A failing side ends the method at once with 0.
                foreach (BorderType pageboader in pageBorder.Elements<DocumentFormat.OpenXml.Wordprocessing.BorderType>())
                {
                    // Sides with neither Shadow nor Val are skipped and do not count toward
                    // isWord.
                    if (pageboader.Shadow == null && pageboader.Val == null)
                    {
                        continue;
                    }
                    isWord = true;

                    // strOld picks one of several fixed checks by comparing with resource
                    // literals. A value that matches none of them adds no check in this block.
                    if (strOld.Trim() != "")
                    {
                        // This key requires Shadow to be true on every side that reaches it.
                        if (strOld == StringResources.Literals.e8Z2cyNK3(40902))
                        {
                            if (!pageboader.Shadow.Value)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strOld == StringResources.Literals.e8Z2cyNK3(44780))
                        {
                            // This key and the next both fail when a side has its shadow flag set.
                            // A missing Shadow counts as no shadow.
                            if (pageboader.Shadow != null && pageboader.Shadow.Value)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strOld == StringResources.Literals.e8Z2cyNK3(40918))
                        {
                            if (pageboader.Shadow != null && pageboader.Shadow.Value)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strOld == StringResources.Literals.e8Z2cyNK3(40910))
                        {
                            // Val is normalized by lowercasing and removing one literal fragment,
                            // so border styles compare without regard to case or that fragment.
                            string val = pageboader.Val.ToString().ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), "");
                            // When strNew3 is given, the side may have either the fixed literal
                            // style or the requested style, normalized the same way. Without
                            // strNew3, only the fixed style passes.
                            if (!string.IsNullOrEmpty(strNew3))
                            {
                                if (val != StringResources.Literals.e8Z2cyNK3(57550)
                                    && val != strNew3.ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), ""))
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                            }
                            else if (val != StringResources.Literals.e8Z2cyNK3(57550))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strOld == StringResources.Literals.e8Z2cyNK3(11224))
                        {
                            // This key reads all four sides of the container rather than the
                            // current side, and every one of them must have the same fixed style.
                            // Because it reads pageBorder directly, each side in the loop repeats
                            // the same check. A missing side leaves its property null, and the
                            // read throws into the catch, giving 0.
                            if (pageBorder.TopBorder.Val.ToString().ToLower() != StringResources.Literals.e8Z2cyNK3(57566)
                                || pageBorder.BottomBorder.Val.ToString().ToLower() != StringResources.Literals.e8Z2cyNK3(57566)
                                || pageBorder.LeftBorder.Val.ToString().ToLower() != StringResources.Literals.e8Z2cyNK3(57566)
                                || pageBorder.RightBorder.Val.ToString().ToLower() != StringResources.Literals.e8Z2cyNK3(57566))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strOld == StringResources.Literals.e8Z2cyNK3(57542))
                        {
                            // This key requires every checked side's normalized style to equal one
                            // fixed literal.
                            if (pageboader.Val.ToString().ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), "") != StringResources.Literals.e8Z2cyNK3(57644))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strOld == StringResources.Literals.e8Z2cyNK3(57530))
                        {
                            // For two of its values, strStar limits the check to one side by
                            // LocalName. For those, a matching side with the required style
                            // returns fltScor at once, skipping the size, color and style checks
                            // and the remaining sides, while a non-matching side simply passes on.
                            // For any other strStar, every side must have that style.
                            if (strStar == StringResources.Literals.e8Z2cyNK3(43668))
                            {
                                if (pageboader.LocalName == StringResources.Literals.e8Z2cyNK3(57578)
                                    && pageboader.Val.ToString().ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), "") == StringResources.Literals.e8Z2cyNK3(57602))
                                {
                                    return fltScor;
                                }
                            }
                            else if (strStar == StringResources.Literals.e8Z2cyNK3(43678))
                            {
                                if (pageboader.LocalName == StringResources.Literals.e8Z2cyNK3(57618)
                                    && pageboader.Val.ToString().ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), "") == StringResources.Literals.e8Z2cyNK3(57602))
                                {
                                    return fltScor;
                                }
                            }
                            else if (pageboader.Val.ToString().ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), "") != StringResources.Literals.e8Z2cyNK3(57602))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                    }

                    //邊框粗細
                    if (strNew1 != "")
                    {
                        // sizeValues and sizeNames are parallel arrays, so the name at index i
                        // maps to the value at index i.
                        string[] sizeValues = {
                            StringResources.Literals.e8Z2cyNK3(10866), StringResources.Literals.e8Z2cyNK3(10812), StringResources.Literals.e8Z2cyNK3(6004),
                            StringResources.Literals.e8Z2cyNK3(22576), StringResources.Literals.e8Z2cyNK3(27672), StringResources.Literals.e8Z2cyNK3(28562),
                            StringResources.Literals.e8Z2cyNK3(28808), StringResources.Literals.e8Z2cyNK3(40524), StringResources.Literals.e8Z2cyNK3(40532),
                            StringResources.Literals.e8Z2cyNK3(55632), StringResources.Literals.e8Z2cyNK3(27656), StringResources.Literals.e8Z2cyNK3(41540) };
                        string[] sizeNames = {
                            StringResources.Literals.e8Z2cyNK3(57660), StringResources.Literals.e8Z2cyNK3(57674), StringResources.Literals.e8Z2cyNK3(57686),
                            StringResources.Literals.e8Z2cyNK3(57700), StringResources.Literals.e8Z2cyNK3(57708), StringResources.Literals.e8Z2cyNK3(57720),
                            StringResources.Literals.e8Z2cyNK3(57734), StringResources.Literals.e8Z2cyNK3(57742), StringResources.Literals.e8Z2cyNK3(57754),
                            StringResources.Literals.e8Z2cyNK3(57762), StringResources.Literals.e8Z2cyNK3(57772), StringResources.Literals.e8Z2cyNK3(57782) };
                        // The loop has no break, so with duplicate names the last match wins. The
                        // mapped value is stored back into the shared field strNew1, so later
                        // sides compare against it directly. A strNew1 that matches no name is
                        // compared as given.
                        for (int i = 0; i < sizeNames.Length; i++)
                        {
                            if (sizeNames[i] == strNew1)
                            {
                                strNew1 = sizeValues[i];
                            }
                        }

                        // Size is compared as the decimal text of its stored number, so a border
                        // with Size 4 matches only the string "4". As above, two strStar values
                        // restrict the check to one side by LocalName, and other sides are not
                        // compared.
                        if (strStar == StringResources.Literals.e8Z2cyNK3(43668))
                        {
                            if (pageboader.LocalName == StringResources.Literals.e8Z2cyNK3(57578)
                                && pageboader.Size.Value.ToString() != strNew1)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strStar == StringResources.Literals.e8Z2cyNK3(43678))
                        {
                            if (pageboader.LocalName == StringResources.Literals.e8Z2cyNK3(57618)
                                && pageboader.Size.Value.ToString() != strNew1)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (pageboader.Size.Value.ToString() != strNew1)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }

                    //邊框顏色
                    if (strNew2.Trim() != "")
                    {
                        // colorValues and colorNames are parallel arrays, matched by index.
                        string[] colorValues = {
                            StringResources.Literals.e8Z2cyNK3(42850), StringResources.Literals.e8Z2cyNK3(57792), StringResources.Literals.e8Z2cyNK3(42864),
                            StringResources.Literals.e8Z2cyNK3(42884), StringResources.Literals.e8Z2cyNK3(42910), StringResources.Literals.e8Z2cyNK3(43712),
                            StringResources.Literals.e8Z2cyNK3(42924), StringResources.Literals.e8Z2cyNK3(57812), StringResources.Literals.e8Z2cyNK3(42964),
                            StringResources.Literals.e8Z2cyNK3(42984), StringResources.Literals.e8Z2cyNK3(43008), StringResources.Literals.e8Z2cyNK3(43020),
                            StringResources.Literals.e8Z2cyNK3(43732), StringResources.Literals.e8Z2cyNK3(43046), StringResources.Literals.e8Z2cyNK3(43062),
                            StringResources.Literals.e8Z2cyNK3(43082), StringResources.Literals.e8Z2cyNK3(43104), StringResources.Literals.e8Z2cyNK3(43128),
                            StringResources.Literals.e8Z2cyNK3(43154), StringResources.Literals.e8Z2cyNK3(43186), StringResources.Literals.e8Z2cyNK3(43212),
                            StringResources.Literals.e8Z2cyNK3(43236), StringResources.Literals.e8Z2cyNK3(43252), StringResources.Literals.e8Z2cyNK3(43272),
                            StringResources.Literals.e8Z2cyNK3(43284), StringResources.Literals.e8Z2cyNK3(31772), StringResources.Literals.e8Z2cyNK3(43296),
                            StringResources.Literals.e8Z2cyNK3(43308), StringResources.Literals.e8Z2cyNK3(43328), StringResources.Literals.e8Z2cyNK3(43346),
                            StringResources.Literals.e8Z2cyNK3(43358), StringResources.Literals.e8Z2cyNK3(43380), StringResources.Literals.e8Z2cyNK3(43396),
                            StringResources.Literals.e8Z2cyNK3(43410), StringResources.Literals.e8Z2cyNK3(43836), StringResources.Literals.e8Z2cyNK3(43836),
                            StringResources.Literals.e8Z2cyNK3(57828) };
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
                            StringResources.Literals.e8Z2cyNK3(6112), StringResources.Literals.e8Z2cyNK3(44250), StringResources.Literals.e8Z2cyNK3(57530),
                            StringResources.Literals.e8Z2cyNK3(57844) };
                        // Unlike the size lookup, this loop stops at the first match, and the
                        // mapped value replaces strNew2 for the later sides. An unmatched strNew2
                        // is compared as it is.
                        for (int i = 0; i < colorNames.Length; i++)
                        {
                            if (colorNames[i] == strNew2.Trim())
                            {
                                strNew2 = colorValues[i];
                                break;
                            }
                        }

                        // The color text must equal strNew2 exactly, in case and spelling, for the
                        // side or sides chosen by strStar.
                        if (strStar == StringResources.Literals.e8Z2cyNK3(43668))
                        {
                            if (pageboader.LocalName == StringResources.Literals.e8Z2cyNK3(57578))
                            {
                                if (pageboader.Color.ToString() != strNew2)
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                                isWord = true;
                            }
                        }
                        else if (strStar == StringResources.Literals.e8Z2cyNK3(43678))
                        {
                            if (pageboader.LocalName == StringResources.Literals.e8Z2cyNK3(57618))
                            {
                                if (pageboader.Color.ToString() != strNew2)
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                                isWord = true;
                            }
                        }
                        else
                        {
                            if (pageboader.Color.ToString() != strNew2)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            isWord = true;
                        }
                    }

                    //邊框樣式
                    if (strNew3 != "")
                    {
                        // The style check applies to every side whenever strNew3 is given,
                        // regardless of strStar. Both values are normalized the same way as above.
                        if (pageboader.Val.ToString().ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), "")
                            != strNew3.ToLower().Replace(StringResources.Literals.e8Z2cyNK3(630), ""))
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                        isWord = true;
                    }
                }
            }
            catch
            {
                // Any exception thrown by the checks, for example from reading an attribute that
                // is absent, is logged and scored 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // Reached only when no check failed. Without at least one side carrying Shadow or Val,
            // there was no border to grade.
            if (!isWord)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // All checked sides passed, so the full score is returned.
            return fltScor;
        }
    }
}
