/*
 * Checks whether a Word document's footer, in one chosen section, contains the text a scoring rule
 * asks for, and returns that rule's score or zero. The method loads the rule, finds the section
 * properties, and reads the even-and-odd-headers setting from the document settings. It then tries
 * each footer type key listed in the rule until one footer passes a content check. Every failure
 * path, including any exception, logs through WriteError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor only when blnFalg ends true; a null rule, a missing part, no matching
        /// footer or a thrown exception all give 0f.
        /// </summary>
        private float Yemian_FootePosition(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule is rejected before getruler runs, so the rule fields are never read for
            // it.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Must run before strNew1, strNew2, strNew3 and strOld are read below, because every
            // later decision depends on them.
            getruler(r);

            // Stays false unless a content check passes, so any early exit from the nested checks
            // ends in the zero-score branch.
            bool blnFalg = false;
            try
            {
                List<DocumentFormat.OpenXml.Wordprocessing.SectionProperties> lstSetp = GetSectionPropertiesCollectionInDoc(wd);

                // The section count must be at least the number parsed from strNew3. For example,
                // a value of 2 passes with three sections but fails with one, leaving blnFalg
                // false.
                if (GetElementCount(lstSetp) >= ParseInt(strNew3))
                {
                    // Each nested null check silently skips to the final blnFalg test, so a
                    // missing part scores 0 rather than throwing.
                    DocumentFormat.OpenXml.Packaging.MainDocumentPart mainDocPart = (DocumentFormat.OpenXml.Packaging.MainDocumentPart)GetMainDocumentPart(wd);
                    if (mainDocPart != null)
                    {
                        DocumentFormat.OpenXml.Packaging.DocumentSettingsPart setPart = (DocumentFormat.OpenXml.Packaging.DocumentSettingsPart)GetMainDocumentSettingsPart(mainDocPart);
                        if (setPart != null)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.Settings documentSettings = (DocumentFormat.OpenXml.Wordprocessing.Settings)GetDocumentSettings(setPart);
                            if (documentSettings != null)
                            {
                                // In the Open XML standard, an evenAndOddHeaders element with no
                                // val attribute means on, so a null Val counts as true as well as
                                // an explicit true.
                                bool blnIsTwoOdd = false;
                                IEnumerable<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders> lstHAF = documentSettings.Elements<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders>();
                                if (lstHAF != null && lstHAF.Count() > 0)
                                {
                                    blnIsTwoOdd = lstHAF.Any(e => e.Val == null || e.Val.Value);
                                }

                                // strOld holds '|'-separated footer type keys, each tried in order
                                // until one footer passes.
                                string[] strKeyCon = (string[])SplitText(strOld, new char[] { '|' });
                                for (int pp = 0; pp < strKeyCon.Length; pp++)
                                {
                                    // The section index, the key and the even/odd flag together
                                    // pick the footer reference; a null reference just moves on to
                                    // the next key.
                                    DocumentFormat.OpenXml.Wordprocessing.FooterReference footerRefe = GetAppointedTypeFooterReferenceInAppointedSection(lstSetp, ParseInt(strNew3), strKeyCon[pp], blnIsTwoOdd);
                                    if (footerRefe == null)
                                    {
                                        continue;
                                    }
                                    // A reference without an id cannot be resolved to a part, so
                                    // it is skipped.
                                    if (!((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(footerRefe) != (DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)null))
                                    {
                                        continue;
                                    }

                                    DocumentFormat.OpenXml.Wordprocessing.Footer footer = null;
                                    // Ids equal to this literal are not looked up; they get an
                                    // empty Footer, whose empty text makes most contains checks
                                    // fail.
                                    if (StringNotEquals(ConvertStringValue(GetHeaderFooterReferenceId(footerRefe)), StringResources.Literals.GetString(5320)))
                                    {
                                        string strFooterId = ((DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(footerRefe)).Value;
                                        footer = (DocumentFormat.OpenXml.Wordprocessing.Footer)GetFooter(FindPartById(mainDocPart, strFooterId) as DocumentFormat.OpenXml.Packaging.FooterPart);
                                    }
                                    else
                                    {
                                        footer = new DocumentFormat.OpenXml.Wordprocessing.Footer();
                                    }
                                    // FindPartById may return a part that is not a FooterPart, and
                                    // the as cast then yields null, so that key is skipped.
                                    if (footer == null)
                                    {
                                        continue;
                                    }

                                    string CmString;
                                    // The strNew1 check runs first. If it fails, the strNew2 check
                                    // below can still overwrite blnFalg for the same footer.
                                    if (StringNotEquals(strNew1, ""))
                                    {
                                        CmString = strNew1;
                                        // The footer text is lower-cased with one literal removed,
                                        // so the contains tests ignore case and that substring.
                                        object strFooterContent = ToLowerText(ReplaceText(GetInnerText(footer).ToString(), StringResources.Literals.GetString(630), ""));

                                        // Only one branch can match CmString. If none matches,
                                        // blnFalg keeps its earlier false value.
                                        if (StringEquals(CmString, StringResources.Literals.GetString(45770)))
                                        {
                                            blnFalg = StringContains(strFooterContent, StringResources.Literals.GetString(45830));
                                        }
                                        else if (StringEquals(CmString, StringResources.Literals.GetString(45782)))
                                        {
                                            blnFalg = StringContains(strFooterContent, StringResources.Literals.GetString(45846));
                                        }
                                        else if (StringEquals(CmString, StringResources.Literals.GetString(45794)))
                                        {
                                            // These branches require a shared literal plus a
                                            // second, branch-specific literal both to appear.
                                            blnFalg = StringContains(strFooterContent, StringResources.Literals.GetString(45846))
                                                && StringContains(strFooterContent, StringResources.Literals.GetString(45860));
                                        }
                                        else if (StringEquals(CmString, StringResources.Literals.GetString(45806)))
                                        {
                                            blnFalg = StringContains(strFooterContent, StringResources.Literals.GetString(45846))
                                                && StringContains(strFooterContent, StringResources.Literals.GetString(45892));
                                        }
                                        else if (StringEquals(CmString, StringResources.Literals.GetString(45818)))
                                        {
                                            blnFalg = StringContains(strFooterContent, StringResources.Literals.GetString(45846))
                                                && StringContains(strFooterContent, StringResources.Literals.GetString(45922));
                                        }

                                        // The first footer that passes ends the key loop, so later
                                        // keys cannot reset blnFalg to false.
                                        if (blnFalg)
                                        {
                                            break;
                                        }
                                    }

                                    if (StringNotEquals(strNew2, ""))
                                    {
                                        CmString = strNew2;
                                        // This repeats the same normalisation as above, so both
                                        // checks compare against identical text.
                                        object strFooterText = ToLowerText(ReplaceText(GetInnerText(footer).ToString(), StringResources.Literals.GetString(630), ""));

                                        if (StringEquals(CmString, StringResources.Literals.GetString(45956)))
                                        {
                                            // This passes on one literal, or on two others
                                            // appearing together.
                                            blnFalg = StringContains(strFooterText, StringResources.Literals.GetString(45956))
                                                || (StringContains(strFooterText, StringResources.Literals.GetString(45984))
                                                    && StringContains(strFooterText, StringResources.Literals.GetString(45990)));
                                        }
                                        else if (StringEquals(CmString, StringResources.Literals.GetString(45966)))
                                        {
                                            // This requires the first branch's condition and a
                                            // second, similarly built alternative to both hold.
                                            blnFalg = (StringContains(strFooterText, StringResources.Literals.GetString(45956))
                                                    || (StringContains(strFooterText, StringResources.Literals.GetString(45984))
                                                        && StringContains(strFooterText, StringResources.Literals.GetString(45990))))
                                                && (StringContains(strFooterText, StringResources.Literals.GetString(45998))
                                                    || (StringContains(strFooterText, StringResources.Literals.GetString(46006))
                                                        && StringContains(strFooterText, StringResources.Literals.GetString(46012))));
                                        }
                                        else if (StringEquals(CmString, StringResources.Literals.GetString(45078)))
                                        {
                                            // One of two literals is enough here.
                                            blnFalg = StringContains(strFooterText, StringResources.Literals.GetString(5708))
                                                || StringContains(strFooterText, StringResources.Literals.GetString(45078));
                                        }

                                        // A failed strNew2 check leaves blnFalg false, and the
                                        // loop goes on to the next footer key.
                                        if (blnFalg)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, including one from ParseInt or a part lookup, is logged and
                // scored 0.
                WriteError(strBackError, strError);
                return 0f;
            }

            // This is reached when no key produced a passing footer, or when the section or
            // settings checks skipped the loop.
            if (!blnFalg)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // The score returned is fltScor, not a value computed here.
            return fltScor;
        }
    }
}
