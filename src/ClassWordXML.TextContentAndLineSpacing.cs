/*
 * Scores two kinds of Word edit by reading the candidate's document through the Open XML SDK. Each
 * scoring method first passes the score point to getruler, then reads the shared fields strNew1,
 * strNew2, strNew3, strOld, strStar and strEnd to drive its check. The method returns fltScor on a
 * pass. On a miss it calls WriteError with strBackError and strError and returns 0. Both methods
 * treat any exception during checking as a miss.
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
        /// <summary>
        /// Checks paragraph text in one of two modes. When strNew2 is empty, it tests a single
        /// paragraph against a kind held in strOld. Otherwise it compares where two keyword sets
        /// last occur.
        /// </summary>
        private float Wenben_NeiRong(WordprocessingDocument wd, Word_ScorePoint r) 
        {
            // A null score point is logged and scored 0 without reading any shared fields.
            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError); return 0;
            }
            bool judge = false;
            try
            {
                #region ----------------关键字匹配--------------
                // strNew2 and strNew1 may hold several alternatives separated by '|'. Any one
                // alternative is enough to match.
                String[] substr = strNew2.ToString().Split('|');
                string[] sArray = strNew1.ToString().Split('|');
                // strNew3 is a 1-based occurrence number among the paragraphs found for strNew1.
                // For example, 2 selects the second match, and it must not exceed the match count.
                IEnumerable<Paragraph> een = GetAppointedParagraphCollectionByText(wd, strNew1);
                bool hasEp = een != null && Int32.Parse(strNew3.ToString()) <= Enumerable.Count(een);
                if (hasEp || strNew2.ToString() == "")
                {
                    Paragraph ep = hasEp ? een.ElementAt(Int32.Parse(strNew3.ToString()) - 1) : null;
                    // An empty strNew2 selects the single-paragraph checks. The branch depends on
                    // which resource string strOld equals.
                    if (strNew2 == null || strNew2.ToString() == "")
                    {
                        string kind = strOld;
                        if (kind == StringResources.Texts.e8Z2cyNK3(43234))
                        {
                            if (ep != null)
                                judge = true;
                        }
                        else if (kind == StringResources.Texts.e8Z2cyNK3(43242))
                        {
                            // Passes only if the whole paragraph text equals one alternative.
                            // Spaces are removed and case is ignored before comparing, so "Ab c"
                            // matches "abc".
                            foreach (string i in sArray)
                            {
                                if (ep.InnerText.ToString().Replace(" ", "").ToLower() == i.ToString().Replace(" ", "").ToLower())
                                {
                                    judge = true;
                                    break;
                                }
                            }
                        }
                        else if (kind == StringResources.Texts.e8Z2cyNK3(16636))
                        {
                            if (ep == null)
                                judge = true;
                        }
                    }
                    else
                    {
                        // by counts non-empty paragraphs from 1. cg and cq keep the last such
                        // position that contains any strNew1 keyword and any strNew2 keyword.
                        // Either stays 0 if its keywords never appear.
                        int by = 0;
                        int cg = 0;
                        int cq = 0;
                        Paragraph[] pp = GetDocParagraphs(wd);
                        if (pp != null)
                        {
                            foreach (Paragraph p in pp)
                            {
                                // Empty paragraphs are not counted, so blank lines do not change
                                // the distance between keywords.
                                if (p.InnerText != "")
                                {
                                    by++;
                                    foreach (string cut in sArray)
                                    {
                                        if (p.InnerText != null && p.InnerText.ToString().Replace(" ", "").ToLower().Contains(cut.ToString().Replace(" ", "").ToLower()))
                                        {
                                            cg = by;
                                            break;
                                        }
                                    }
                                    foreach (string cut in substr)
                                    {
                                        if (p.InnerText != null && p.InnerText.ToString().Replace(" ", "").ToLower().Contains(cut.ToString().Replace(" ", "").ToLower()))
                                        {
                                            cq = by;
                                            break;
                                        }
                                    }
                                }
                            }
                            // Passes when the paragraph gap equals strEnd minus strStar. For
                            // example, strNew1 last found in paragraph 2 and strNew2 in paragraph
                            // 5 gives 3, which matches strStar 1 and strEnd 4.
                            if (cg > 0 && cq > 0 && cq - cg == Int32.Parse(strEnd.ToString()) - Int32.Parse(strStar.ToString()))
                            {
                                judge = true;
                            }
                        }
                    }
                }
                #endregion
            }
            catch
            { WriteError(strBackError, strError); return 0; }
            // Covers a too-large strNew3, a failed kind check and a wrong gap alike.
            if (!judge)
            { 
                WriteError(strBackError, strError); return 0; }
            return fltScor;

        }





        // 段落间距的问题
        private float Duanluo_hangjj(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Compares the line spacing of one paragraph with the number in strNew2. strEnd
            // chooses the unit used for the comparison.
            if (r != null)
                getruler(r);
            else
            {
                WriteError(strBackError, strError); return 0;
            }
            bool judge = false;

            try
            {
                #region ------------段落检测---------------
                // Each label in val maps to the code name at the same index in val2. Only the
                // LineMin20Point code is tested below.
                string[] val = new string[6] { "行距20磅", "1.5行距", "固定行距20磅", "单倍行距", "多倍行距1.2", "0.5行" };
                string[] val2 = new string[6] { "LineMin20Point", "Line15", "LineExact20Point", "Line10", "LineMult1.2", "Line05" };
                for (int j = 0; j < 6; j++)
                {
                    if (val[j].ToString().Trim() == (strNew1.ToString().Trim()))
                    {
                        // Overwrites the shared field strNew1, so it holds the code name for the
                        // rest of this call and afterwards.
                        strNew1 = val2[j].ToString();
                        break;
                    }
                }
                // The paragraph is found by its text in strOld, at the occurrence number given in
                // strNew3.
                Paragraph p = (Paragraph)GetParagraphByText(wd, strOld, Int32.Parse(strNew3.ToString()));
                double js = 0;
                SpacingBetweenLines spacing = null;
                StyleParagraphProperties sty = null;
                if (p != null && p.ParagraphProperties != null)
                {
                    // A paragraph with a style id takes that style's properties. Otherwise the
                    // default style chosen by strStar is used.
                    if (p.ParagraphProperties.ParagraphStyleId != null)
                    {
                        sty = (StyleParagraphProperties)GetStyleParagraphProperties(wd, p.ParagraphProperties.ParagraphStyleId.Val.Value);
                    }
                    else
                    {
                        Style s = (Style)GetTypeDefaultStyle(wd, strStar);
                        if ((s != null) && (s.StyleParagraphProperties != null))
                            sty = s.StyleParagraphProperties;
                    }



                    // Spacing from the style is read first, so that the paragraph's own spacing,
                    // read next, replaces it when present.
                    if ((sty != null) && (sty.SpacingBetweenLines != null))
                    {
                        spacing = sty.SpacingBetweenLines;
                        if (spacing.Line != null)
                        {
                            try
                            {
                                js = Int32.Parse(spacing.Line.Value);
                            }
                            catch (Exception e6)
                            {
                                js = 0;
                            }
                        }
                        else
                        {
                            // A spacing element with no line value passes at once when the
                            // expected setting is LineMin20Point.
                            if (strNew1.ToString() == "LineMin20Point")
                            {
                                return fltScor;
                            }
                        }

                    }
                    // Direct paragraph spacing takes priority because it overwrites js. If no line
                    // value is found anywhere, js stays 0.
                    if (p.ParagraphProperties.SpacingBetweenLines != null)
                    {
                        spacing = p.ParagraphProperties.SpacingBetweenLines;
                        if (spacing.Line != null)
                        {
                            try
                            {
                                js = Double.Parse(spacing.Line.Value);
                            }
                            catch (Exception e6)
                            {
                                js = 0;
                            }
                        }
                        else
                        {
                            if (strNew1.ToString() == "LineMin20Point")
                            {
                                return fltScor;
                            }
                        }
                    }
                    // Any strEnd other than 0 or 1 leaves judge false. The score is then 0.
                    switch (Int32.Parse(strEnd.ToString()))
                    {
                        // Divides the line value by 20, converting twentieths of a point to
                        // points. For example, 400 becomes 20 points.
                        case 0:
                            if (Math.Abs(Double.Parse(strNew2.ToString()) - (double)(js / 20)) < 0.01)
                            {
                                judge = true;
                            }
                            break;
                        // Divides by 240, converting 240ths of a line to lines. For example, 360
                        // becomes 1.5, which matches strNew2 "1.5" within 0.01.
                        case 1:
                            if (Math.Abs(Double.Parse(strNew2.ToString()) - js / 240) < 0.01)
                            {
                                judge = true;
                            }
                            break;
                    }
                }
                #endregion
            }
            catch
            {

            }
            // A missing paragraph, missing paragraph properties or an exception caught above all
            // end here as a miss.
            if (!judge)
            { WriteError(strBackError, strError); return 0; }
            return fltScor;

        }
    }
}
