/*
 * Scores two kinds of paragraph checkpoint in a Word document: the effective text colour or the
 * effective alignment of a paragraph found by text and index. Both methods call getruler on the
 * point and then work only from shared fields. strNew2 and strNew3 locate the paragraph, strNew1
 * holds the expected value, and strBackError and strError are passed to WriteError. Each method
 * reads formatting from the most specific source to the most general and returns fltScor on a
 * match. On a mismatch, or if anything throws, it logs one error and returns zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_yanse(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // A null point returns zero without logging, unlike every other failure path.
            if (r == null)
            {
                return 0;
            }

            // This must run first, because everything after it reads fields rather than r.
            getruler(r);

            try
            {
                // useMark only enables the paragraph-mark fallback further down.
                bool useMark = strStar == StringResources.Texts.GetString(29476);

                RunProperties rPr = (RunProperties)GetParagraphRunProperties(doc, strNew2, Convert.ToInt32(strNew3));
                Paragraph p = (Paragraph)GetParagraphByText(doc, strNew2, Convert.ToInt32(strNew3));
                Color clr = null;

                // The direct run colour comes first. Otherwise the style's run colour is used when
                // a style id exists. Only when there is no style id is the paragraph mark read. A
                // style with no colour leaves clr null and does not fall through to the mark.
                if (rPr != null && rPr.Color != null)
                {
                    clr = rPr.Color;
                }
                else if (p != null && p.ParagraphProperties != null && p.ParagraphProperties.ParagraphStyleId != null)
                {
                    StyleRunProperties aa = (StyleRunProperties)GetStyleRunProperties(doc, p.ParagraphProperties.ParagraphStyleId.Val.Value);
                    if (aa != null)
                    {
                        clr = aa.Color;
                    }
                }
                else if (useMark && p != null && p.ParagraphProperties != null)
                {
                    ParagraphMarkRunProperties ee = p.ParagraphProperties.Elements<ParagraphMarkRunProperties>().FirstOrDefault();
                    IEnumerable<Color> cc = ee.Elements<Color>();

                    String strEnd1 = strEnd;
                    // When strEnd is set, the mark's XML, with one resource string removed, must
                    // contain it, or the point fails before any colour comparison.
                    if (strEnd1 != "" && strEnd1 != null && !ee.InnerXml.Replace(StringResources.Texts.GetString(630), "").Contains(strEnd1))
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }

                    clr = cc.FirstOrDefault();
                }

                // A missing colour compares as an empty string.
                string strColor = string.Empty;
                if (clr != null && clr.Val != null)
                {
                    strColor = clr.Val.Value;
                }

                // Mode 0 needs equality and mode 5 needs inequality, so any other mode scores
                // zero. For example, expected FF0000 and found FF0000 scores under mode 0 and
                // fails under mode 5.
                int mode = Convert.ToInt32(strOld);
                if (mode == 0)
                {
                    if (strColor == strNew1)
                    {
                        return fltScor;
                    }
                }
                else if (mode == 5)
                {
                    if (strColor != strNew1)
                    {
                        return fltScor;
                    }
                }
            }
            catch
            {
                // Exceptions end here with zero, including FormatException from a non-numeric
                // strNew3 or strOld.
                WriteError(strBackError, strError);
                return 0;
            }

            WriteError(strBackError, strError);
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_duiq(WordprocessingDocument doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }

            getruler(r);

            try
            {
                // These are parallel tables: an expected name at index i is replaced by the entry
                // at the same index in strs.
                String[] strNames =
                {
                    StringResources.Texts.GetString(29976),
                    StringResources.Texts.GetString(9136),
                    StringResources.Texts.GetString(29986),
                    StringResources.Texts.GetString(29610),
                    StringResources.Texts.GetString(29996)
                };
                String[] strs =
                {
                    StringResources.Texts.GetString(9320),
                    StringResources.Texts.GetString(29634),
                    StringResources.Texts.GetString(9332),
                    StringResources.Texts.GetString(30008),
                    StringResources.Texts.GetString(30026)
                };

                // The first match wins, and with no match strNew1 keeps its value. The replacement
                // is written back to the field, so it stays in effect after this call.
                for (int i = 0; i <= 4; i++)
                {
                    if (strNames[i].Trim() == strNew1.Trim())
                    {
                        strNew1 = strs[i].ToString();
                        break;
                    }
                }

                Paragraph p = (Paragraph)GetParagraphByText(doc, strNew2, Convert.ToInt32(strNew3));
                string ss = string.Empty;
                StyleParagraphProperties styp = null;

                // A missing paragraph, or one without properties, scores zero with an error.
                if (p != null && p.ParagraphProperties != null)
                {
                    ParagraphStyleId styleId = p.ParagraphProperties.ParagraphStyleId;
                    // A style id equal to this resource value is treated like no style, so the
                    // default style of the type named by strStar is used instead.
                    if (styleId != null && styleId.Val.ToString() != StringResources.Texts.GetString(30050))
                    {
                        styp = (StyleParagraphProperties)GetStyleParagraphProperties(doc, styleId.Val.ToString());
                    }
                    else
                    {
                        Style aaa = (Style)GetTypeDefaultStyle(doc, strStar);
                        if (aaa != null && aaa.StyleParagraphProperties != null)
                        {
                            styp = aaa.StyleParagraphProperties;
                        }
                    }

                    // ss starts empty, so when no justification is found anywhere, only this
                    // expected value can match.
                    if (strNew1 == StringResources.Texts.GetString(29650))
                    {
                        ss = StringResources.Texts.GetString(29650);
                    }

                    // Later assignments override earlier ones: style justification replaces the
                    // fallback, and the paragraph's own justification replaces the style's. For
                    // example, a style set to centre with a paragraph set to both yields the
                    // paragraph's value.
                    if (styp != null && styp.Justification != null && styp.Justification.Val != null)
                    {
                        ss = styp.Justification.Val.Value.ToString();
                    }

                    Justification jc = p.ParagraphProperties.Justification;
                    if (jc != null && jc.Val != null)
                    {
                        ss = jc.Val.Value.ToString();
                    }

                    if (ss == strNew1)
                    {
                        return fltScor;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            WriteError(strBackError, strError);
            return 0;
        }
    }
}
