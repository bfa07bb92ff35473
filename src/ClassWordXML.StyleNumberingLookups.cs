/*
 * Looks up parts of a WordprocessingML document through the Open XML SDK, and each method returns
 * the first matching element or null. The table-cell, style, numbering-instance,
 * abstract-numbering and style-run-property lookups start from the document object wd. They walk
 * down through the main document part to the part they need using shared helpers such as
 * GetMainDocumentPart, and stop at the first null link. The footer lookup takes a list of section
 * properties instead, and calls itself to try another footer type in the same section or the
 * previous section. Table rows, table columns and sections are all counted from 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocxN = DocumentFormat.OpenXml;
using DocxPackage = DocumentFormat.OpenXml.Packaging;
using DocxWord = DocumentFormat.OpenXml.Wordprocessing;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    /// <summary>
    /// WordOpenXML 相關操作
    /// 
    /// WordOpenXML-related operations
    /// </summary>
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns the cell at row rowIndex and column columnIndex of the table that GetTableInDoc2
        /// gives for tableIndex, or null. Only direct TableRow children of the table and direct
        /// TableCell children of the row are counted. Every exception inside the try is swallowed
        /// and gives null, including a failed cast or a zero or negative index reaching ElementAt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Wordprocessing.TableCell GetAppointedTableCellInAppointedeTable(object wd, int tableIndex, int rowIndex, int columnIndex)
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.TableRow> trl;

            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.TableCell> tcl;

            DocumentFormat.OpenXml.Wordprocessing.TableCell atc = null;

            try
            {
                DocumentFormat.OpenXml.Wordprocessing.Table dt = (DocumentFormat.OpenXml.Wordprocessing.Table)GetTableInDoc2(wd, tableIndex);

                if (dt != null)
                {
                    trl = dt.Elements<DocumentFormat.OpenXml.Wordprocessing.TableRow>();

                    // Bounds check for the 1-based row. With 3 rows, rowIndex 3 passes and the
                    // next step takes ElementAt(2), while rowIndex 4 fails and atc stays null. A
                    // rowIndex of 0 passes this check, but then ElementAt(-1) throws and the catch
                    // turns that into null.
                    if (trl != null && trl.Count<DocumentFormat.OpenXml.Wordprocessing.TableRow>() >= rowIndex)
                    {
                        tcl = (trl.ElementAt<DocumentFormat.OpenXml.Wordprocessing.TableRow>(rowIndex - 1)).Elements<DocumentFormat.OpenXml.Wordprocessing.TableCell>();

                        // Same 1-based check for the column: a row with fewer TableCell children
                        // than columnIndex leaves atc null.
                        if (tcl != null && tcl.Count<DocumentFormat.OpenXml.Wordprocessing.TableCell>() >= columnIndex)
                        {
                            atc = tcl.ElementAt<DocumentFormat.OpenXml.Wordprocessing.TableCell>(columnIndex - 1);
                        }
                    }
                }
            }
            catch
            {
            }

            return atc;
        }

        /// <summary>
        /// Finds the footer reference of type footerType for section sectionIndex in sectionList. A
        /// reference of that type in the section itself is returned at once. Otherwise the method
        /// calls itself, moving either to the previous section or to the e8Z2cyNK3(47444) type; the
        /// title-page flag and isEvenAndOddHeaders decide which. footerType must be a string or
        /// null, because it is cast with (string). A type equal to none of the three constants
        /// gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Wordprocessing.FooterReference GetAppointedTypeFooterReferenceInAppointedSection(List<DocumentFormat.OpenXml.Wordprocessing.SectionProperties> sectionList, int sectionIndex, object footerType, bool isEvenAndOddHeaders)
        {
            DocumentFormat.OpenXml.Wordprocessing.FooterReference afr = null;
            // sectionIndex is 1-based. A value of 0 or above sectionList.Count makes the List
            // indexer throw ArgumentOutOfRangeException, which is not caught here.
            DocumentFormat.OpenXml.Wordprocessing.SectionProperties sp = sectionList[sectionIndex - 1];

            bool hasTitlePage = false;

            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.TitlePage> tpl = sp.Elements<DocumentFormat.OpenXml.Wordprocessing.TitlePage>();

            // hasTitlePage is worked out again for each section a recursive call looks at, so
            // every title-page test applies to that section and not to the one first asked for.
            if (tpl != null && tpl.Count<DocumentFormat.OpenXml.Wordprocessing.TitlePage>() > 0)
            {
                hasTitlePage = true;
            }

            foreach (DocumentFormat.OpenXml.Wordprocessing.FooterReference fr in sp.Elements<DocumentFormat.OpenXml.Wordprocessing.FooterReference>())
            {
                // A reference without a Type attribute never matches. The text of its Type value
                // is compared with footerType, and the first match in element order is returned.
                if (fr.Type != null && fr.Type.Value.ToString() == (string)footerType)
                {
                    afr = fr;
                    return afr;
                }
            }

            // The recursion always ends. Each branch either lowers sectionIndex or switches to the
            // 47444 type in the same section, and that type only lowers sectionIndex until section
            // 1 returns a found or newly built reference. Example: sectionIndex 3, footerType
            // 47430, no title page and no match in section 3. The call goes to (3, 47444), then to
            // (2, 47444), which returns section 2's reference if it has one.
            if (sectionIndex > 1)
            {
                if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47430) && afr == null && hasTitlePage)
                {
                    // With a title page, the 47430 type is looked up in the previous section
                    // instead of switching to the 47444 type.
                    afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex - 1, footerType, isEvenAndOddHeaders);
                }
                else if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47430) && afr == null && !hasTitlePage)
                {
                    // Without a title page, the 47430 type falls back to this section's 47444 type
                    // before any earlier section is searched.
                    afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, StringResources.Texts.e8Z2cyNK3(47444), isEvenAndOddHeaders);
                }
                else if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47462) && afr == null && isEvenAndOddHeaders)
                {
                    // The 47462 type follows the same pattern, keyed on isEvenAndOddHeaders
                    // instead of the title-page flag.
                    afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex - 1, footerType, isEvenAndOddHeaders);
                }
                else if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47462) && afr == null && !isEvenAndOddHeaders)
                {
                    afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, StringResources.Texts.e8Z2cyNK3(47444), isEvenAndOddHeaders);
                }
                else if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47444) && afr == null)
                {
                    // The 47444 type only moves back one section and never switches to another
                    // type.
                    afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex - 1, StringResources.Texts.e8Z2cyNK3(47444), isEvenAndOddHeaders);
                }
            }
            else if (sectionIndex == 1)
            {
                if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47430))
                {
                    if (afr == null)
                    {
                        if (hasTitlePage)
                        {
                            // Section 1 has no earlier section to take a reference from, so a new
                            // FooterReference is built with Id set to the e8Z2cyNK3(3590) string.
                            // Its Type is left unset, and it is not added to sp.
                            afr = new DocumentFormat.OpenXml.Wordprocessing.FooterReference();
                            afr.Id = StringResources.Texts.e8Z2cyNK3(3590);
                        }
                        else
                        {
                            afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, StringResources.Texts.e8Z2cyNK3(47444), isEvenAndOddHeaders);
                        }
                    }
                }
                else if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47462))
                {
                    if (afr == null)
                    {
                        if (isEvenAndOddHeaders)
                        {
                            afr = new DocumentFormat.OpenXml.Wordprocessing.FooterReference();
                            afr.Id = StringResources.Texts.e8Z2cyNK3(3590);
                        }
                        else
                        {
                            afr = GetAppointedTypeFooterReferenceInAppointedSection(sectionList, sectionIndex, StringResources.Texts.e8Z2cyNK3(47444), isEvenAndOddHeaders);
                        }
                    }
                }
                else if ((string)footerType == StringResources.Texts.e8Z2cyNK3(47444) && afr == null)
                {
                    // Section 1 with no 47444 reference ends every fallback chain here with the
                    // same kind of newly built reference.
                    afr = new DocumentFormat.OpenXml.Wordprocessing.FooterReference();
                    afr.Id = StringResources.Texts.e8Z2cyNK3(3590);
                }
            }

            return afr;
        }

        /// <summary>
        /// Returns the first style whose id satisfies StringEquals with id. It returns null when
        /// any part in the chain from wd is missing, the styles list is empty, or nothing matches.
        /// Unlike the table lookup, exceptions are not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Wordprocessing.Style GetAppointedStyleById(object wd, object id)
        {
            DocumentFormat.OpenXml.Wordprocessing.Style styl = null;

            DocumentFormat.OpenXml.Packaging.MainDocumentPart mdp;

            DocumentFormat.OpenXml.Packaging.StyleDefinitionsPart sdp;

            DocumentFormat.OpenXml.Wordprocessing.Styles styls;

            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Style> stl;

            IEnumerator<DocumentFormat.OpenXml.Wordprocessing.Style> se;

            mdp = (DocumentFormat.OpenXml.Packaging.MainDocumentPart)GetMainDocumentPart(wd);

            if (mdp == null)
            {
                return styl;
            }

            sdp = (DocumentFormat.OpenXml.Packaging.StyleDefinitionsPart)GetStyleDefinitionsPart(mdp);

            if (sdp == null)
            {
                return styl;
            }

            styls = (DocumentFormat.OpenXml.Wordprocessing.Styles)GetStyles(sdp);

            if (styls == null)
            {
                return styl;
            }

            stl = styls.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>();

            // Count enumerates the children once before the loop enumerates them again. An empty
            // list returns null before any enumerator is created.
            if (stl == null || stl.Count<DocumentFormat.OpenXml.Wordprocessing.Style>() < 1)
            {
                return styl;
            }

            se = stl.GetEnumerator();
            try
            {
                while (MoveNextElement(se))
                {
                    DocumentFormat.OpenXml.Wordprocessing.Style st = se.Current;

                    DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string> sid = (DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetStyleId(st);

                    // Styles without an id are skipped rather than compared.
                    if (sid == null)
                    {
                        continue;
                    }

                    if (StringEquals(sid.Value, id))
                    {
                        styl = st;
                        // break keeps the first match in document order, so when two styles share
                        // an id the earlier one is returned.
                        break;
                    }
                }
            }
            finally
            {
                // The enumerator is passed to DisposeObject in finally, so it is handled both
                // after break and when a helper throws inside the loop.
                if (se != null)
                {
                    DisposeObject(se);
                }
            }

            return styl;
        }

        /// <summary>
        /// Walks from wd to the Numbering root of the numbering definitions part and returns the
        /// first NumberingInstance whose number id from GetNumberId equals numId. A missing link,
        /// an empty list or no match gives null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Wordprocessing.NumberingInstance GetAppointedNumbringInstanceById(object wd, int numId)
        {
            DocumentFormat.OpenXml.Wordprocessing.NumberingInstance nst = null;

            DocumentFormat.OpenXml.Packaging.MainDocumentPart mdp;

            DocumentFormat.OpenXml.Packaging.NumberingDefinitionsPart ndp;

            DocumentFormat.OpenXml.Wordprocessing.Numbering nb;

            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.NumberingInstance> nil;

            IEnumerator<DocumentFormat.OpenXml.Wordprocessing.NumberingInstance> nie;

            mdp = (DocumentFormat.OpenXml.Packaging.MainDocumentPart)GetMainDocumentPart(wd);

            if (mdp == null)
            {
                return nst;
            }

            ndp = (DocumentFormat.OpenXml.Packaging.NumberingDefinitionsPart)GetNumberingDefinitionsPart(mdp);

            if (ndp == null)
            {
                return nst;
            }

            nb = (DocumentFormat.OpenXml.Wordprocessing.Numbering)GetNumbering(ndp);

            if (nb == null)
            {
                return nst;
            }

            nil = nb.Elements<DocumentFormat.OpenXml.Wordprocessing.NumberingInstance>();

            if (nil == null || nil.Count<DocumentFormat.OpenXml.Wordprocessing.NumberingInstance>() < 1)
            {
                return nst;
            }

            nie = nil.GetEnumerator();
            try
            {
                while (MoveNextElement(nie))
                {
                    DocumentFormat.OpenXml.Wordprocessing.NumberingInstance iu = nie.Current;

                    DocumentFormat.OpenXml.OpenXmlComparableSimpleValue<int> nid = (DocumentFormat.OpenXml.OpenXmlComparableSimpleValue<int>)GetNumberId(iu);

                    if (nid == null)
                    {
                        continue;
                    }

                    // Plain integer comparison; when two instances share numId, the earlier one
                    // wins.
                    if (nid.Value == numId)
                    {
                        nst = iu;
                        break;
                    }
                }
            }
            finally
            {
                if (nie != null)
                {
                    DisposeObject(nie);
                }
            }

            return nst;
        }

        /// <summary>
        /// Same walk as the numbering-instance lookup, but over AbstractNum children, matching the
        /// value from GetAbstractNumberId against abstractNumId.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Wordprocessing.AbstractNum GetAppointedAbstractNumObjectById(object wd, int abstractNumId)
        {
            DocumentFormat.OpenXml.Wordprocessing.AbstractNum an = null;

            DocumentFormat.OpenXml.Packaging.MainDocumentPart mdp;

            DocumentFormat.OpenXml.Packaging.NumberingDefinitionsPart ndp;

            DocumentFormat.OpenXml.Wordprocessing.Numbering nb;

            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.AbstractNum> ab;

            IEnumerator<DocumentFormat.OpenXml.Wordprocessing.AbstractNum> ae;

            mdp = (DocumentFormat.OpenXml.Packaging.MainDocumentPart)GetMainDocumentPart(wd);

            if (mdp == null)
            {
                return an;
            }

            ndp = (DocumentFormat.OpenXml.Packaging.NumberingDefinitionsPart)GetNumberingDefinitionsPart(mdp);

            if (ndp == null)
            {
                return an;
            }

            nb = (DocumentFormat.OpenXml.Wordprocessing.Numbering)GetNumbering(ndp);

            if (nb == null)
            {
                return an;
            }

            ab = nb.Elements<DocumentFormat.OpenXml.Wordprocessing.AbstractNum>();

            if (ab == null || ab.Count<DocumentFormat.OpenXml.Wordprocessing.AbstractNum>() < 1)
            {
                return an;
            }

            ae = ab.GetEnumerator();
            try
            {
                while (MoveNextElement(ae))
                {
                    DocumentFormat.OpenXml.Wordprocessing.AbstractNum abn = ae.Current;

                    DocumentFormat.OpenXml.OpenXmlComparableSimpleValue<int> aid = (DocumentFormat.OpenXml.OpenXmlComparableSimpleValue<int>)GetAbstractNumberId(abn);

                    if (aid == null)
                    {
                        continue;
                    }

                    if (aid.Value == abstractNumId)
                    {
                        an = abn;
                        break;
                    }
                }
            }
            finally
            {
                if (ae != null)
                {
                    DisposeObject(ae);
                }
            }

            return an;
        }

        /// <summary>
        /// Returns the run properties of the first style whose type text and name both satisfy
        /// StringEquals with styleType and styleName. A style is skipped when its Type, its name
        /// element or the name's value is null. The search stops at the first style that matches
        /// both, even if GetStyleRunProperties gives null for it, so a later style with the same
        /// type and name is never checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties GetAppointedStyleFontRunPropertiesByStyleTypeAndName(object wd, object styleType, object styleName)
        {
            DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties srp = null;

            DocumentFormat.OpenXml.Packaging.MainDocumentPart mdp;

            DocumentFormat.OpenXml.Packaging.StyleDefinitionsPart sdp;

            DocumentFormat.OpenXml.Wordprocessing.Styles styls;

            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Style> stl;

            IEnumerator<DocumentFormat.OpenXml.Wordprocessing.Style> se;

            DocumentFormat.OpenXml.Wordprocessing.StyleValues stype;

            mdp = (DocumentFormat.OpenXml.Packaging.MainDocumentPart)GetMainDocumentPart(wd);

            if (mdp == null)
            {
                return srp;
            }

            sdp = (DocumentFormat.OpenXml.Packaging.StyleDefinitionsPart)GetStyleDefinitionsPart(mdp);

            if (sdp == null)
            {
                return srp;
            }

            styls = (DocumentFormat.OpenXml.Wordprocessing.Styles)GetStyles(sdp);

            if (styls == null)
            {
                return srp;
            }

            stl = styls.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>();

            if (stl == null || stl.Count<DocumentFormat.OpenXml.Wordprocessing.Style>() < 1)
            {
                return srp;
            }

            se = stl.GetEnumerator();
            try
            {
                while (MoveNextElement(se))
                {
                    DocumentFormat.OpenXml.Wordprocessing.Style stlt = se.Current;

                    if (stlt.Type == null)
                    {
                        continue;
                    }

                    stype = stlt.Type.Value;

                    // The StyleValues value is turned into text before comparing, so styleType is
                    // matched against that text and not against the enum itself.
                    if (!StringEquals(stype.ToString(), styleType))
                    {
                        continue;
                    }

                    // GetStyleName is called twice: here to skip styles without a name, and again
                    // in the next step to read the name's value.
                    if (GetStyleName(stlt) == null)
                    {
                        continue;
                    }

                    DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string> sname = (DocumentFormat.OpenXml.OpenXmlComparableSimpleReference<string>)GetStyleNameValue(GetStyleName(stlt));

                    if (sname == null)
                    {
                        continue;
                    }

                    if (!StringEquals(sname.Value, styleName))
                    {
                        continue;
                    }

                    srp = (DocumentFormat.OpenXml.Wordprocessing.StyleRunProperties)GetStyleRunProperties(stlt);
                    break;
                }
            }
            finally
            {
                if (se != null)
                {
                    DisposeObject(se);
                }
            }

            return srp;
        }
    }
}
