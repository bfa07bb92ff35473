/*
 * Scores one check on a Word document: within a range of non-empty paragraphs, every run
 * containing the target text must carry an emphasis mark whose name equals a resource string. The
 * method returns fltScor if at least one such run exists and all of them pass. Otherwise, or on
 * any exception, it calls WriteError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        private float Wenben_GStihuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            float cy = 0;
            int c = 0;
            bool matched = false;
            EmphasisMarkValues cx = default(EmphasisMarkValues);
            // A null score point returns 0 at once and writes no error.
            if (r == null)
            {
                return 0f;
            }
            // getruler(r) runs before strStar, strEnd, strOld and the error strings are read.
            getruler(r);
            try
            {
                // If strStar or strEnd does not parse as an integer, the catch block scores 0.
                int startPar = int.Parse((strStar).ToString());
                int endPar = int.Parse((strEnd).ToString());
                Paragraph[] allPara;
                allPara = GetAllParagraph(wd);
                // allPara.Count() is at least the number of non-empty paragraphs, so the range
                // reaches the last one.
                if (endPar == 0)//如果结束段落编号是0 则进行全部搜索
                {
                    endPar = allPara.Count();//段落数目
                }
                foreach (Paragraph p in allPara)
                {
                    if (p.InnerText != null)
                    {
                        if (p.InnerText.ToString() != "")
                        {
                            // c counts only non-empty paragraphs and starts at 1. For "", "A",
                            // "B", "C" with range 2 to 3, "A" gets c=1, so only "B" and "C" are
                            // checked.
                            c = c + 1;
                            if (c >= startPar
                                && c <= endPar)
                            {
                                if (p == null)
                                {
                                    break;
                                }
                                Run run2 = new Run();
                                List<OpenXmlElement> list2 = new List<OpenXmlElement>();
                                GetAppointedSlidePartElementList(p, ref list2, typeof(Run));
                                // A paragraph with no runs still uses up its number in c.
                                if (list2.Count() < 1)
                                {
                                    continue;
                                }
                                Run run = null;
                                foreach (OpenXmlElement ope in list2)
                                {
                                    run2 = ope as Run;
                                    if (run2.InnerText.Contains((string)strOld))
                                    {
                                        run = run2;
                                        if (run != null)
                                        {
                                            Emphasis em = run.RunProperties?.GetFirstChild<Emphasis>();
                                            // A run with no Emphasis element or no Val gets the
                                            // enum default, which then fails the check.
                                            cx = (em != null && em.Val != null) ? em.Val.Value : default(EmphasisMarkValues);
                                            // The enum value's name is compared as text with the
                                            // resource literal.
                                            if (em != null && em.Val != null && cx.ToString().Equals(StringResources.Literals.e8Z2cyNK3(42216)))
                                            {
                                                matched = true;
                                            }
                                            else
                                            {
                                                // The first matching run that fails ends the whole
                                                // check with 0, even if earlier runs passed.
                                                WriteError((string)strBackError, (string)strError);
                                                cy = 0;
                                                return cy;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // Runs that passed but contained no target text do not count, so no match at all
                // also scores 0.
                if (matched == false)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                cy = 0;
                return cy;
            }
        }
    }
}
