/*
 * Scores one page-setup check of a Word document read with the Open XML SDK, returning the point's
 * score or 0. The margin check reads the expected value and unit from strNew2, picks a margin side
 * by strNew1 and compares them under the mode in strOld. The alignment check compares the
 * section's vertical text alignment with strNew1, where strOld set to "整页" means the setting must
 * match. Both methods call getruler(r) before reading the shared str fields and fltScor, and every
 * failing path calls WriteError before returning 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 纸张边距
        /// </summary>
        private float Yemian_bianju(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // A null point scores 0 and logs the error before getruler or any field is read.
            if (r == null)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0F;
            }
            // getruler(r) runs before strNew1, strNew2, strOld and fltScor are read below, so this
            // call must stay first.
            getruler(r);
            try   //当页面设置错误的时候
            {
                string sten = "";
                string enst = "";
                // When strNew2 ends in "cm", removing it makes sten shorter, so enst is set and
                // sten keeps the bare number, e.g. "3.17cm" gives "3.17".
                sten = strNew2.ToString().Trim().Replace("cm", "");
                if (sten.Trim().Length < strNew2.ToString().Trim().Length)
                {
                    enst = StringResources.Texts.e8Z2cyNK3(29492);
                }
                // sten is unchanged only when strNew2 had no "cm", so this branch tries the
                // e8Z2cyNK3(29492) suffix instead.
                if (sten == strNew2.ToString().Trim())
                {
                    sten = strNew2.ToString().Replace(StringResources.Texts.e8Z2cyNK3(29492), "");
                    if (sten.Trim().Length < strNew2.ToString().Trim().Length)
                    {
                        // The number is divided by 28.35 and reformatted with the e8Z2cyNK3(29498)
                        // format string, e.g. 85.05 becomes 3.
                        double yd = Convert.ToDouble(sten) / 28.35;
                        sten = yd.ToString(StringResources.Texts.e8Z2cyNK3(29498));
                        enst = StringResources.Texts.e8Z2cyNK3(29492);
                    }
                }
                // A value with neither suffix leaves enst empty, so a unitless expectation always
                // fails here.
                if (sten == "" || enst == "")
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                SectionProperties secpr = null;
                // Only the first SectionProperties in document order is checked, so later sections
                // never affect the score.
                secpr = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().FirstOrDefault();
                if (secpr == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                IEnumerable<PageMargin> pm = secpr.Elements<PageMargin>();
                if (pm == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                PageMargin rangepm = pm.FirstOrDefault();
                if (rangepm == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                // roinum stays 0 when strNew1 names no known side or the chosen attribute is
                // absent, so xd becomes 0.
                int roinum = 0;
                double xd = 0;
                string qw = strNew1.ToString().Trim();
                if (qw == StringResources.Texts.e8Z2cyNK3(29514))
                {
                    if (rangepm.Left != null)
                    {
                        // Left, Right, Header and Footer are unsigned in the SDK and need the int
                        // cast, while Top and Bottom are already signed.
                        roinum = (int)rangepm.Left.Value;
                    }
                }
                else if (qw == StringResources.Texts.e8Z2cyNK3(29528))
                {
                    if (rangepm.Right != null)
                    {
                        roinum = (int)rangepm.Right.Value;
                    }
                }
                else if (qw == StringResources.Texts.e8Z2cyNK3(29542))
                {
                    if (rangepm.Top != null)
                    {
                        roinum = rangepm.Top.Value;
                    }
                }
                else if (qw == StringResources.Texts.e8Z2cyNK3(29556))
                {
                    if (rangepm.Bottom != null)
                    {
                        roinum = rangepm.Bottom.Value;
                    }
                }
                else if (qw == StringResources.Texts.e8Z2cyNK3(29570))
                {
                    if (rangepm.Header != null)
                    {
                        roinum = (int)rangepm.Header.Value;
                    }
                }
                else if (qw == StringResources.Texts.e8Z2cyNK3(29584))
                {
                    if (rangepm.Footer != null)
                    {
                        roinum = (int)rangepm.Footer.Value;
                    }
                }
                // Margins are stored in twentieths of a point, so dividing by 567 gives centimetres,
                // the unit sten is held in. For example Left = 1800 gives 3.17 after rounding to
                // two places.
                xd = Math.Round(roinum / 567.0, 2);
                // strOld selects the comparison: 0 means equal within 0.00001, 1 means greater and
                // 3 means less. Any other number falls through to failure, and a non-numeric
                // strOld throws into the catch.
                switch (Convert.ToInt32(strOld))
                {
                    case 0:
                        if (Math.Abs(xd - Convert.ToDouble(sten)) < 0.00001)
                        {
                            return fltScor;
                        }
                        break;
                    case 1:
                        if (xd > Convert.ToDouble(sten))
                        {
                            return fltScor;
                        }
                        break;
                    case 3:
                        if (xd < Convert.ToDouble(sten))
                        {
                            return fltScor;
                        }
                        break;
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0F;
            }
            // Reached when the comparison fails or strOld is not 0, 1 or 3.
            WriteError(strBackError.ToString(), strError.ToString());
            return 0F;
        }
        /// <summary>
        /// Scores the page's vertical text alignment against the option in strNew1. When strOld is
        /// "整页" the document's setting must match that option, otherwise it must differ. A missing
        /// alignment element passes only for option e8Z2cyNK3(29598) with "整页".
        /// </summary>
        private float Yemian_BanShidqfs(WordprocessingDocument doc, Word_ScorePoint r)//页面版式
        {
            if (r == null)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0F;
            }
            getruler(r);
            try
            {
                SectionProperties secpr = null;
                // As with the margin check, only the first section's properties in document order
                // are read.
                secpr = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().FirstOrDefault();
                if (secpr == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                IEnumerable<VerticalTextAlignmentOnPage> vp = secpr.Elements<VerticalTextAlignmentOnPage>();
                string ab;
                if (vp == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                VerticalTextAlignmentOnPage vtp = vp.FirstOrDefault();
                // No alignment element in that section is accepted only for the e8Z2cyNK3(29598)
                // option under "整页". Every other option fails here, so Val is never read when the
                // element is absent.
                if (vtp == null)
                {
                    if (strNew1.ToString() == StringResources.Texts.e8Z2cyNK3(29598) && strOld.ToString() == "整页")
                    {
                        return fltScor;
                    }
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0F;
                }
                VerticalJustificationValues qd;
                ab = strNew1.ToString().Trim();
                // When the element is present, e8Z2cyNK3(29598) passes only when strOld is not
                // "整页", so an explicit alignment counts as a difference from this option.
                if (ab == StringResources.Texts.e8Z2cyNK3(29598))
                {
                    if (strOld.ToString() != "整页")
                    {
                        return fltScor;
                    }
                }
                else if (ab == StringResources.Texts.e8Z2cyNK3(9136))
                {
                    if (strOld.ToString() == "整页")
                    {
                        // Val.Value throws if the element has no val attribute, which lands in the
                        // catch and scores 0. The comparison uses Val's string form against the
                        // e8Z2cyNK3(29634) string.
                        qd = vtp.Val.Value;
                        if (qd.ToString() == StringResources.Texts.e8Z2cyNK3(29634))
                        {
                            return fltScor;
                        }
                    }
                    else
                    {
                        qd = vtp.Val.Value;
                        if (qd.ToString() != StringResources.Texts.e8Z2cyNK3(29634))
                        {
                            return fltScor;
                        }
                    }
                }
                else if (ab == StringResources.Texts.e8Z2cyNK3(29610))
                {
                    if (strOld.ToString() == "整页")
                    {
                        // Same match-or-differ rule as the branch above, against the
                        // e8Z2cyNK3(29650) string.
                        qd = vtp.Val.Value;
                        if (qd.ToString() == StringResources.Texts.e8Z2cyNK3(29650))
                        {
                            return fltScor;
                        }
                    }
                    else
                    {
                        qd = vtp.Val.Value;
                        if (qd.ToString() != StringResources.Texts.e8Z2cyNK3(29650))
                        {
                            return fltScor;
                        }
                    }
                }
                else if (ab == StringResources.Texts.e8Z2cyNK3(29622))
                {
                    if (strOld.ToString() == "整页")
                    {
                        // Same rule again, against the e8Z2cyNK3(9294) string.
                        qd = vtp.Val.Value;
                        if (qd.ToString() == StringResources.Texts.e8Z2cyNK3(9294))
                        {
                            return fltScor;
                        }
                    }
                    else
                    {
                        qd = vtp.Val.Value;
                        if (qd.ToString() != StringResources.Texts.e8Z2cyNK3(9294))
                        {
                            return fltScor;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0F;
            }
            // Reached when strNew1 matches no option or the match-or-differ test fails.
            WriteError(strBackError.ToString(), strError.ToString());
            return 0F;
        }
    }
}
