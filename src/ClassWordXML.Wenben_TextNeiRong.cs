/*
 * Awards a score point's value when a Word document's paragraphs match a rule, or logs an error
 * and returns 0. Wenben_TextNeiRong calls getruler first, then reads the shared fields strNew1,
 * strNew2, strOld and fltScor, which it never sets itself. strNew1 holds '|'-separated candidate
 * texts, strNew2 a fragment sought in each paragraph's XML, and strOld picks the match mode. Every
 * failure path calls WriteError with strBackError and strError before returning 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    partial class ClassWordXML
    {
            [MethodImpl(MethodImplOptions.NoInlining)]
            private float Wenben_TextNeiRong(WordprocessingDocument wd, Word_ScorePoint r)
            {
                bool isIncludeOldStr = false;
                Paragraph[] tabls = null;
                int i = 0;
                Paragraph p = null;
                string[] rowvsarr;
                string old = null;
                // A null score point is reported and scores 0 without getruler being called.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                }

            try
            {
                tabls = GetDocParagraphs(wd);
                // With no paragraph array the flag stays false, so the result is 0 in every mode,
                // including the one at id 22218.
                if (tabls != null)
                {
                    // The scan stops at the first paragraph that satisfies a positive mode, or
                    // when the paragraphs run out.
                    while (i < tabls.Length && isIncludeOldStr == false)
                    {
                        p = tabls[i];
                        // For example, strNew1 "a|b" gives two candidates, and each is tested
                        // against the same paragraph.
                        rowvsarr = (string[])SplitText(strNew1, new Char[] { '|' });
                        for (int k = 0; k < rowvsarr.Length; k++)
                        {
                            string rowvs = rowvsarr[k];
                            old = strOld;
                            // Empty text skips only the current candidate; each later candidate
                            // meets the same check.
                            if (p.InnerText == "" || p.InnerText == null)
                            {
                                continue;
                            }

                            if (old == StringResources.Literals.GetString(6010))
                            {
                                // The mode at id 6010 needs the lowered text to equal the
                                // candidate exactly and the lowered XML to contain strNew2.
                                if (StringEquals(ReplaceText(ToLowerText(p.InnerText.ToString()), "", ""), ReplaceText(ToLowerText(rowvs), "", ""))
                                    && StringContains(ReplaceText(ToLowerText(GetElementXml(p).ToString()), "", ""), ReplaceText(ToLowerText(strNew2), "", "")))
                                {
                                    isIncludeOldStr = true;
                                    break;
                                }
                            }
                            else if (old == StringResources.Literals.GetString(6018))
                            {
                                // The mode at id 6018 relaxes the text test to containment.
                                if (StringContains(ReplaceText(ToLowerText(p.InnerText.ToString()), "", ""), ReplaceText(ToLowerText(rowvs.ToString()), "", ""))
                                    && StringContains(ReplaceText(ToLowerText(GetElementXml(p).ToString()), "", ""), ReplaceText(ToLowerText(strNew2.ToString()), "", "")))
                                {
                                    isIncludeOldStr = true;
                                    break;
                                }
                            }
                            else if (old == StringResources.Literals.GetString(22218))
                            {
                                // The mode at id 22218 is a negative rule: a paragraph passes only
                                // when neither its text holds the candidate nor its XML holds
                                // strNew2; any other case scores 0 at once.
                                if (!StringContains(ReplaceText(ToLowerText(p.InnerText.ToString()), "", ""), ReplaceText(ToLowerText(rowvs.ToString()), "", ""))
                                    && !StringContains(ReplaceText(ToLowerText(GetElementXml(p).ToString()), "", ""), ReplaceText(ToLowerText(strNew2.ToString()), "", "")))
                                {
                                    continue;
                                }
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        i++;
                    }
                    // Reaching here without an early return means the negative mode held for every
                    // paragraph.
                    if (strOld == StringResources.Literals.GetString(22218)) isIncludeOldStr = true;
                }
            }
            catch
            {
                // Any exception during the scan scores 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (isIncludeOldStr == true)
            {
                return fltScor;
            }
            else
            {
                // Reached when no paragraph matched, or when strOld names none of the three modes.
                WriteError(strBackError, strError);
                return 0;
            }
        }

    }
}
