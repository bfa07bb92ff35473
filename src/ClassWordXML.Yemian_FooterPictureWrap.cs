/*
 * Scores one rule by checking the footer text of one section of a Word document. After
 * getruler(r), the section number comes from strNew3, the page types from the '|'-separated
 * strOld, and the keyword test from strNew1. Even/odd footer handling is read from the document
 * settings and passed, with each page type, to GetAppointedTypeFooterReferenceInAppointedSection.
 * Each footer found is flattened to lowercase text and searched for string-table keywords. If any
 * page type's footer passes, fltScor is returned; otherwise, or on any exception, WriteError is
 * called and 0 is returned.
 */
using System;
using System.Windows;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Linq;
using System.Xml.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;



namespace GalneRa
{
    partial class ClassWordXML
    {
     private float Yemian_FooterPictureWrap(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
    {
        // A null rule logs the error and scores zero without opening any part of the document.
        if (r == null)
        {
            WriteError(strBackError, strError);
            return 0.0f;
        }
        // getruler(r) runs before strNew3, strOld, strNew1 and fltScor are read below, so this
        // order must be kept.
        getruler(r);
        // Only ever set to true, so one passing page type decides the result and later page types
        // cannot undo it.
        bool matched = false;
        try
        {
            List<DocumentFormat.OpenXml.Wordprocessing.SectionProperties> sections = GetSectionPropertiesCollectionInDoc(wd);
            // The section number must not exceed the number of sections: with 3 sections, a value
            // of 3 proceeds but 4 skips all checks and scores zero. A non-numeric value throws and
            // is scored zero by the catch.
            if (sections.Count >= Convert.ToInt32(strNew3))
            {
                //注：MainDocumentPart對像，表示wd的主文...
                DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart = wd.MainDocumentPart;
                if (null != mainPart)
                {
                    DocumentFormat.OpenXml.Packaging.DocumentSettingsPart settingsPart = mainPart.DocumentSettingsPart;
                    if (null != settingsPart)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Settings settings = settingsPart.Settings;
                        if (null != settings)
                        {
                            // Stays false when settings have no EvenAndOddHeaders element.
                            bool oddeven = false;
                            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders> evenOddItems = settings.Elements<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders>();
                            if (null != evenOddItems)
                            {
                                // An element with no Val attribute counts as switched on, as does
                                // one whose Val is true.
                                if (evenOddItems.Count<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders>() > 0) { oddeven = evenOddItems.Any(e => e.Val == null || e.Val.Value); }
                            }

                            // For example, "a|b" gives two passes, and each page type is looked up
                            // independently.
                            string[] pageTypes = strOld.Split(new char[] { '|' });
                            for (int index = 0; index < pageTypes.Length; index++)
                            {
                                string FstPage = pageTypes[index];
                                DocumentFormat.OpenXml.Wordprocessing.FooterReference footerReference = GetAppointedTypeFooterReferenceInAppointedSection(sections, Convert.ToInt32(strNew3), FstPage, oddeven);
                                // A page type with no footer reference, or with a reference
                                // lacking an id, is skipped and cannot fail the rule.
                                if (null == footerReference || null == footerReference.Id)
                                {
                                    continue;
                                }

                                DocumentFormat.OpenXml.Wordprocessing.Footer headerpart = null;
                                // When the id equals this string-table value, no part is looked
                                // up; a new empty Footer is used instead.
                                if (footerReference.Id.Value != StringTable.Strings.GetString(5320))
                                {
                                    string valueid = footerReference.Id.Value;
                                    // The part found by id is cast to FooterPart; any exception
                                    // here ends in the catch and scores zero.
                                    headerpart = (mainPart.GetPartById(valueid) as DocumentFormat.OpenXml.Packaging.FooterPart).Footer;
                                }
                                else
                                {
                                    headerpart = new DocumentFormat.OpenXml.Wordprocessing.Footer();
                                }
                                if (null == headerpart)
                                {
                                    continue;
                                }

                                string pageSetting = strNew1;
                                // One string-table value is removed from the text, which is then
                                // lowercased, so the Contains checks below see lowercase footer
                                // text.
                                string content = GetInnerText(headerpart).ToString().Replace(StringTable.Strings.GetString(630), "").ToLower();

                                // strNew1 selects one of seven tests. Some need two keywords both
                                // present, others need only one. A value matching no branch leaves
                                // matched unchanged.
                                if (pageSetting == StringTable.Strings.GetString(45332))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45540)) && content.Contains(StringTable.Strings.GetString(45566))) { matched = true; }
                                }
                                else if (pageSetting == StringTable.Strings.GetString(45364))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45626))) { matched = true; }
                                }
                                else if (pageSetting == StringTable.Strings.GetString(45302))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45384)) && content.Contains(StringTable.Strings.GetString(45396))) { matched = true; }
                                }
                                else if (pageSetting == StringTable.Strings.GetString(45312))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45418))) { matched = true; }
                                }
                                else if (pageSetting == StringTable.Strings.GetString(45348))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45540)) && content.Contains(StringTable.Strings.GetString(45596))) { matched = true; }
                                }
                                else if (pageSetting == StringTable.Strings.GetString(45322))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45480))) { matched = true; }
                                }
                                else if (pageSetting == StringTable.Strings.GetString(45374))
                                {
                                    if (content.Contains(StringTable.Strings.GetString(45662))) { matched = true; }
                                }
                            }
                        }
                    }
                }
            }
        }
        catch
        {
		   /////////////////////////////////////////////////////////////////
			   WriteError(strBackError, strError);
			   /////////////////////////////////////////////////////////////////
		           return 0.0f;
        }
        // Passing in any page type returns the full fltScor; there is no partial score.
        if (matched)
        {
            return fltScor;
        }
        WriteError(strBackError, strError);
        return 0.0f;
    }
    }
}
