/*
 * Scores one formatting check on a Word document by finding a named style's run properties and one
 * or more paragraphs chosen by index, then testing their text for marker strings. The loop over
 * the '|'-separated indexes stops at the first paragraph that passes, and only then is the point's
 * score returned. A zero strOld turns every test from "marker present" into "marker absent", and
 * strNew1 picks which marker or pair of markers is examined. An exception, or no passing
 * paragraph, logs strBackError and strError and yields 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <param name="wd">文稿</param>
        /// <param name="r">查错点</param>
        /// <returns>错误点分数</returns>
        private float Wenben_Cuti(WordprocessingDocument wd, Word_ScorePoint r)
        {
            #region 初始化

            // flag records whether any checked index passed; it stays false when every index is
            // skipped or fails, which leads to the logged zero result.
            bool flag = false;
            string[] strString;

            #endregion

            #region 获取标尺

            // A missing score point returns 0 before getruler runs, and unlike the other zero
            // results it writes no error.
            if (r == null)
            {
                return 0;
            }
            // Runs before the style and paragraph lookups, which read the str fields rather than r
            // itself.
            getruler(r);

            #endregion

            try
            {
                // The style is looked up once, outside the loop, so every paragraph index is
                // compared against the same run properties; srp may be null, and the branches
                // below handle that case.
                W.StyleRunProperties srp = (W.StyleRunProperties)GetStyleRunPropertiesByName(wd, strStar, strEnd);

                // strNew3 holds one or more paragraph indexes joined by '|'; for example "1|3"
                // gives two iterations, index 1 and then index 3, each passed through ParseInt.
                strString = (string[])SplitText(strNew3, new char[] { '|' });

                for (int i = 0, j = strString.Length; i < j; i++)
                {
                    // strNew2 and the parsed index locate the paragraph; null means no paragraph
                    // was found for that index.
                    W.Paragraph wp = (W.Paragraph)GetParagraphByText(wd, strNew2, ParseInt(strString[i]));

                    // With neither a paragraph nor a style there is nothing to test, so this index
                    // neither passes nor fails and the loop moves on.
                    if (wp == null && srp == null)
                    {
                        continue;
                    }

                    // Only the style is available: its outer XML, with one literal removed, is
                    // searched for a single marker whatever strNew1 holds.
                    if (wp == null)
                    {
                        object strS = ReplaceText(GetOuterXml(srp), StringResources.Literals.e8Z2cyNK3(630), "");

                        // A nonzero strOld means the check passes when the marker is found; zero
                        // means it passes when the marker is absent.
                        if (ParseInt(strOld) != 0)
                        {
                            if (StringContains(strS, StringResources.Literals.e8Z2cyNK3(57874)))
                            {
                                flag = true;
                                break;
                            }
                        }
                        else if (!StringContains(strS, StringResources.Literals.e8Z2cyNK3(57874)))
                        {
                            flag = true;
                            break;
                        }
                    }
                    else if (srp == null)
                    {
                        // Only the paragraph is available: its plain inner text, with the same
                        // literal removed, is tested, and strNew1 selects one of three modes. If
                        // strNew1 matches none of them, this index cannot pass.
                        object strP = ReplaceText(wp.InnerText, StringResources.Literals.e8Z2cyNK3(630), "");

                        if (ParseInt(strOld) != 0)
                        {
                            if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11272)))
                            {
                                if (StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11280)))
                            {
                                if (StringContains(strP, StringResources.Literals.e8Z2cyNK3(57890)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11288)))
                            {
                                // The third mode in presence form needs both markers in the
                                // paragraph text.
                                if (StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874))
                                    && StringContains(strP, StringResources.Literals.e8Z2cyNK3(57890)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11272)))
                            {
                                if (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11280)))
                            {
                                if (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57890)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11288)))
                            {
                                // The third mode in absence form passes only when neither marker
                                // appears in the paragraph text.
                                if (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874))
                                    && !StringContains(strP, StringResources.Literals.e8Z2cyNK3(57890)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Both the paragraph and the style are present, so each test accepts a
                        // marker from either source; in presence form, a marker found only in the
                        // style XML still passes.
                        object strP = ReplaceText(wp.InnerText, StringResources.Literals.e8Z2cyNK3(630), "");
                        object strS = ReplaceText(GetOuterXml(srp), StringResources.Literals.e8Z2cyNK3(630), "");

                        if (ParseInt(strOld) != 0)
                        {
                            if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11272)))
                            {
                                if (StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874))
                                    || StringContains(strS, StringResources.Literals.e8Z2cyNK3(57874)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11280)))
                            {
                                // In this mode the paragraph text and the style XML are searched
                                // for different literals.
                                if (StringContains(strP, StringResources.Literals.e8Z2cyNK3(57906))
                                    || StringContains(strS, StringResources.Literals.e8Z2cyNK3(57890)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11288)))
                            {
                                // The third mode passes when each of the two markers is found in
                                // at least one source, for example the first marker in the
                                // paragraph and the second only in the style.
                                if ((StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874))
                                        || StringContains(strS, StringResources.Literals.e8Z2cyNK3(57874)))
                                    && (StringContains(strP, StringResources.Literals.e8Z2cyNK3(57906))
                                        || StringContains(strS, StringResources.Literals.e8Z2cyNK3(57890))))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11272)))
                            {
                                if (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874))
                                    && !StringContains(strS, StringResources.Literals.e8Z2cyNK3(57874)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11280)))
                            {
                                if (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57890))
                                    && !StringContains(strS, StringResources.Literals.e8Z2cyNK3(57890)))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                            else if (StringEquals(strNew1, StringResources.Literals.e8Z2cyNK3(11288)))
                            {
                                // The third mode in absence form requires all four lookups to
                                // miss, meaning neither marker appears in either source.
                                if (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57874))
                                    && (!StringContains(strS, StringResources.Literals.e8Z2cyNK3(57874))
                                        && (!StringContains(strP, StringResources.Literals.e8Z2cyNK3(57890))
                                            && !StringContains(strS, StringResources.Literals.e8Z2cyNK3(57890)))))
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception from the lookups, parsing or XML access is swallowed here; the
                // error is logged and the point scores 0.
                WriteError(strBackError, strError);
                return 0;
            }
            // flag is set only just before a break, so a pass on any single index is enough to
            // award the full fltScor.
            if (flag)
            {
                return fltScor;
            }
            else
            {
                // No index passed, so the error is logged and the point scores 0.
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
