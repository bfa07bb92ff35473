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
            private float Wenben_NeiRong(WordprocessingDocument wd,Word_ScorePoint r)
            {
                bool isIncludeOldStr = false;
                Paragraph p1 = null;
                string old = null;
                int j = 0;
                int oldindex = 0;
                int intnumber = 0;

                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                }

                try
                {
                    IEnumerable<Paragraph> ips = GetAppointedParagraphCollectionByText(wd, (string)this.strNew1);
                    if (ips != null && Convert.ToInt32(strNew3) <= ips.Count())
                    {
                        p1 = ips.ElementAt(Convert.ToInt32(strNew3) - 1);

                        if (strNew2 == null || strNew2.ToString() == "")
                        {
                            old = (string)strOld;
                            if (old == StringResources.Literals.GetString(6018))
                            {
                                if (p1 != null)
                                {
                                    isIncludeOldStr = true;
                                }
                            }
                            else if (old == StringResources.Literals.GetString(6010))
                            {
                                if (p1.InnerText == (string)strNew1)
                                {
                                    isIncludeOldStr = true;
                                }
                            }
                            else if (old == StringResources.Literals.GetString(22218))
                            {
                                if (p1 == null)
                                {
                                    isIncludeOldStr = true;
                                }
                            }
                        }
                        else
                        {
                            Paragraph[] pc = (Paragraph[])GetDocParagraphs(wd);
                            if (pc != null)
                            {
                                for (int i = 0; i < pc.Length; i++)
                                {
                                    Paragraph p = pc[i];
                                    if (p.InnerText != "")
                                    {
                                        j++;
                                        if (p.InnerText != null && ContainsText(p.InnerText, strNew1))
                                        {
                                            oldindex = j;
                                        }
                                        if (p.InnerText != null && ContainsText(p.InnerText, strNew2))
                                        {
                                            intnumber = j;
                                        }
                                    }
                                }

                                Int32 intend = Convert.ToInt32(strEnd);
                                Int32 intstar = Convert.ToInt32(strStar);
                                if ((intnumber - oldindex) == (intend - intstar))
                                {
                                    isIncludeOldStr = true;
                                }
                            }
                        }
                    }
                }
                catch
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                if (isIncludeOldStr == true)
                {
                    return fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            private float Wenben_TextNeiRong(WordprocessingDocument wd, Word_ScorePoint r)
            {
                bool isIncludeOldStr = false;
                Paragraph[] tabls = null;
                int i = 0;
                Paragraph p = null;
                string[] rowvsarr;
                string old = null;
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                else
                {
                    getruler(r);
                }

            try
            {
                tabls = (Paragraph[])GetDocParagraphs(wd);
                if (tabls != null)
                {
                    while (i < tabls.Length && isIncludeOldStr == false)
                    {
                        p = tabls[i];
                        rowvsarr = (string[])SplitText(strNew1, new Char[] { '|' });
                        for (int k = 0; k < rowvsarr.Length; k++)
                        {
                            string rowvs = rowvsarr[k];
                            old = (string)strOld;
                            if (p.InnerText == "" || p.InnerText == null)
                            {
                                continue;
                            }

                            if (old == StringResources.Literals.GetString(6010))
                            {
                                if (StringEquals(ReplaceText(ToLowerText(p.InnerText.ToString()), "", ""), ReplaceText(ToLowerText(rowvs), "", ""))
                                    && ContainsText(ReplaceText(ToLowerText(GetParagraphFormatText(p).ToString()), "", ""), ReplaceText(ToLowerText(strNew2), "", "")))
                                {
                                    isIncludeOldStr = true;
                                    break;
                                }
                            }
                            else if (old == StringResources.Literals.GetString(6018))
                            {
                                if (ContainsText(ReplaceText(ToLowerText(p.InnerText.ToString()), "", ""), ReplaceText(ToLowerText(rowvs.ToString()), "", ""))
                                    && ContainsText(ReplaceText(ToLowerText(GetParagraphFormatText(p).ToString()), "", ""), ReplaceText(ToLowerText(strNew2.ToString()), "", "")))
                                {
                                    isIncludeOldStr = true;
                                    break;
                                }
                            }
                            else if (old == StringResources.Literals.GetString(22218))
                            {
                                if (!ContainsText(ReplaceText(ToLowerText(p.InnerText.ToString()), "", ""), ReplaceText(ToLowerText(rowvs.ToString()), "", ""))
                                    && !ContainsText(ReplaceText(ToLowerText(GetParagraphFormatText(p).ToString()), "", ""), ReplaceText(ToLowerText(strNew2.ToString()), "", "")))
                                {
                                    isIncludeOldStr = true;
                                    break;
                                }
                            }
                        }
                        i++;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (isIncludeOldStr == true)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

    }
}
