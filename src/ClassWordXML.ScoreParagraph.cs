/*
 * Scores one formatting check: whether the before-paragraph or after-paragraph spacing of selected
 * paragraphs equals an expected value. The expected value is text in strNew2 with a unit literal
 * stripped off. strNew3 lists paragraph indices that are looked up with strOld. For each paragraph
 * the effective spacing is resolved from its style, or from the default style when it has no style
 * id, and then overridden by the paragraph's own setting. The first match returns fltScor; a
 * missing rule, an unparsable value, an exception or no match calls WriteError and returns 0.
 */
using System;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using GalneRa;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 1.格式检查-段落相关格式--段前段后间距
        /// <summary>
        /// Returns fltScor when any listed paragraph matches and 0 otherwise; getruler(r) must run
        /// before the fields it reads are used.
        /// </summary>
        private float ScoreParagraph(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // Set only when a paragraph's resolved spacing equals the expected value; checked
            // after the try block to choose between the score and 0.
            bool flag;
            // Holds whichever unit literal was found in strNew2; it stays empty if none was found,
            // and that rejects the rule further down.
            string messageStr = null;
            float fltDudu = 0;
            string[] strNew3Array = null;
            // Without a rule there is nothing to compare, so the error is recorded and no score is
            // given.
            if (null == r)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Called before any of strNew1, strNew2, strNew3, strOld or strStar is read below.
            getruler(r);
            flag = false;
            try
            {
                int ichar = 0;
                string strValue = "";
                var val = "";
                StyleParagraphProperties pStyle = null;
                Style so = null;
                Paragraph p = null;
                messageStr = "";
                strValue = strNew2.ToString().Replace(StringResources.Literals.Get(40338), "");
                // A shorter trimmed result means the literal really occurred, not just that
                // Replace returned the same text.
                if (strValue.Trim().Length < strNew2.ToString().Trim().Length)
                {
                    messageStr = StringResources.Literals.Get(40338);
                }
                // Each later literal is tried only while nothing has been stripped, so only the
                // first literal found in this order takes effect.
                if (strValue == strNew2.ToString())
                {
                    strValue = strNew2.ToString().Replace(StringResources.Literals.Get(40894), "");
                    if (strValue.Trim().Length < strNew2.ToString().Trim().Length)
                    {
                        messageStr = StringResources.Literals.Get(40894);
                    }
                }
                if (strValue == strNew2.ToString())
                {
                    strValue = strNew2.ToString().Replace(StringResources.Literals.Get(41002), "");
                    if (strValue.Trim().Length < strNew2.ToString().Trim().Length)
                    {
                        messageStr = StringResources.Literals.Get(41002);
                    }
                }
                // The last unit is also the fallback; if no literal occurs, the whole text is
                // converted here and a non-numeric value throws into the catch, returning 0.
                if (strValue == strNew2.ToString())
                {
                    strValue = strNew2.ToString().Replace(StringResources.Literals.Get(40346), "");
                    if (strValue.Trim().Length < strNew2.ToString().Trim().Length)
                    {
                        messageStr = StringResources.Literals.Get(40346);
                    }
                    // Values in this unit are scaled by 0.2 to match the other units, e.g. "5"
                    // becomes 1, which matches a resolved ichar of 100.
                    strValue = (Convert.ToDouble(strValue) * 0.2).ToString();
                }
                // A numeric strNew2 without any known unit leaves messageStr empty and is rejected
                // here, even though it converted above.
                if (strValue == "" || messageStr == "")
                {
                    WriteError(strBackError, strError);
                    fltDudu = 0f;
                    return fltDudu;
                }
                // strNew3 is a '|'-separated list of paragraph indices; any one of them matching
                // is enough for the score.
                strNew3Array = strNew3.ToString().Split('|');
                for (int i = 0; i < strNew3Array.Length; i++)
                {
                    val = strNew3Array[i];
                    // A non-numeric entry makes Convert.ToInt32 throw, which ends the whole check
                    // through the catch with 0.
                    p = (Paragraph)GetParagraphByText(doc, strOld, Convert.ToInt32(val));
                    // strNew1 selects the side: this literal checks spacing before the paragraph,
                    // anything else checks spacing after.
                    if (Convert.ToString(strNew1) == StringResources.Literals.Get(31822))
                    {
                        if (null != p)
                        {
                            if (null != p.ParagraphProperties)
                            {
                                if (null != p.ParagraphProperties.ParagraphStyleId)
                                {
                                    // The named style gives the starting value; ichar is not reset
                                    // between iterations, so when nothing is found it keeps the
                                    // previous paragraph's value, or 0 for the first.
                                    pStyle = (StyleParagraphProperties)GetStyleParagraphProperties(doc, p.ParagraphProperties.ParagraphStyleId.Val.Value);
                                    // The Lines attribute (hundredths of a line) is preferred; the
                                    // plain Before value is used only when BeforeLines is absent.
                                    if (null != pStyle && null != pStyle.SpacingBetweenLines && null != pStyle.SpacingBetweenLines.BeforeLines)
                                    {
                                        ichar = pStyle.SpacingBetweenLines.BeforeLines.Value;
                                    }
                                    else if (null != pStyle && null != pStyle.SpacingBetweenLines)
                                    {
                                        if (null != pStyle.SpacingBetweenLines.Before)
                                        {
                                            ichar = Convert.ToInt32(pStyle.SpacingBetweenLines.Before.Value);
                                        }
                                    }
                                }
                                else
                                {
                                    // A paragraph with no style id falls back to the default style
                                    // fetched with strStar.
                                    so = (Style)GetTypeDefaultStyle(doc, strStar);
                                    if (null != so)
                                    {
                                        if (null != so.StyleParagraphProperties)
                                        {
                                            if (null != so.StyleParagraphProperties.SpacingBetweenLines && null != so.StyleParagraphProperties.SpacingBetweenLines.BeforeLines)
                                            {
                                                ichar = so.StyleParagraphProperties.SpacingBetweenLines.BeforeLines.Value;
                                            }
                                            else if (null != so.StyleParagraphProperties.SpacingBetweenLines)
                                            {
                                                if (null != so.StyleParagraphProperties.SpacingBetweenLines.Before)
                                                {
                                                    ichar = Convert.ToInt32(so.StyleParagraphProperties.SpacingBetweenLines.Before.Value);
                                                }
                                            }
                                        }
                                    }
                                }
                                //段落自身的设置优先于样式
                                if (null != p.ParagraphProperties.SpacingBetweenLines && null != p.ParagraphProperties.SpacingBetweenLines.BeforeLines)
                                {
                                    ichar = p.ParagraphProperties.SpacingBetweenLines.BeforeLines.Value;
                                }
                                else if (null != p.ParagraphProperties.SpacingBetweenLines)
                                {
                                    // As in the styles, the paragraph's own Before value is used
                                    // only when its BeforeLines is absent.
                                    if (null != p.ParagraphProperties.SpacingBetweenLines.Before)
                                    {
                                        ichar = Convert.ToInt32(p.ParagraphProperties.SpacingBetweenLines.Before.Value);
                                    }
                                }
                                // Both forms are divided by 100 before comparing, e.g. expected
                                // "1.5" matches BeforeLines 150, since 150 / 100.0 = 1.5 and the
                                // difference is within 0.00001.
                                if (Math.Abs(Convert.ToDouble(strValue) - ichar / 100.0) < 0.00001)
                                {
                                    flag = true;
                                    // Stops at the first matching paragraph; later indices are not
                                    // examined.
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same resolution as the before branch, using AfterLines and After: named
                        // style or default style first, then the paragraph's own setting
                        // overrides.
                        if (null != p)
                        {
                            if (null != p.ParagraphProperties)
                            {
                                if (null != p.ParagraphProperties.ParagraphStyleId)
                                {
                                    pStyle = (StyleParagraphProperties)GetStyleParagraphProperties(doc, p.ParagraphProperties.ParagraphStyleId.Val.Value);
                                    // AfterLines is preferred over the plain After value, the same
                                    // order as on the before side.
                                    if (null != pStyle && null != pStyle.SpacingBetweenLines && null != pStyle.SpacingBetweenLines.AfterLines)
                                    {
                                        ichar = pStyle.SpacingBetweenLines.AfterLines.Value;
                                    }
                                    else if (null != pStyle && null != pStyle.SpacingBetweenLines)
                                    {
                                        if (null != pStyle.SpacingBetweenLines.After)
                                        {
                                            ichar = Convert.ToInt32(pStyle.SpacingBetweenLines.After.Value);
                                        }
                                    }
                                }
                                else
                                {
                                    so = (Style)GetTypeDefaultStyle(doc, strStar);
                                    if (null != so)
                                    {
                                        if (null != so.StyleParagraphProperties)
                                        {
                                            if (null != so.StyleParagraphProperties.SpacingBetweenLines && null != so.StyleParagraphProperties.SpacingBetweenLines.AfterLines)
                                            {
                                                ichar = so.StyleParagraphProperties.SpacingBetweenLines.AfterLines.Value;
                                            }
                                            else if (null != so.StyleParagraphProperties.SpacingBetweenLines)
                                            {
                                                if (null != so.StyleParagraphProperties.SpacingBetweenLines.After)
                                                {
                                                    ichar = Convert.ToInt32(so.StyleParagraphProperties.SpacingBetweenLines.After.Value);
                                                }
                                            }
                                        }
                                    }
                                }
                                //段落自身的设置优先于样式
                                if (null != p.ParagraphProperties.SpacingBetweenLines && null != p.ParagraphProperties.SpacingBetweenLines.AfterLines)
                                {
                                    ichar = p.ParagraphProperties.SpacingBetweenLines.AfterLines.Value;
                                }
                                else if (null != p.ParagraphProperties.SpacingBetweenLines)
                                {
                                    if (null != p.ParagraphProperties.SpacingBetweenLines.After)
                                    {
                                        ichar = Convert.ToInt32(p.ParagraphProperties.SpacingBetweenLines.After.Value);
                                    }
                                }
                                // Same tolerance and divide-by-100 scale as the before branch, so
                                // "2" matches AfterLines 200.
                                if (Math.Abs(Convert.ToDouble(strValue) - ichar / 100.0) < 0.00001)
                                {
                                    flag = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any conversion failure or null access while resolving styles lands here and
                // yields 0 instead of propagating.
                WriteError(strBackError, strError);
                fltDudu = 0f;
                return fltDudu;
            }
            // Reached after every listed paragraph was tried without a match, including when all
            // lookups returned null.
            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The score returned is the field fltScor, not a value computed in this method.
            return fltScor;
        }
        #endregion
    }
}
