/*
 * Grades two kinds of score point against a candidate's word-processing document. Each method
 * returns the point's score fltScor on a match, and otherwise returns 0 after logging through
 * WriteError. Both methods call getruler(r) first and only then read the shared fields strNew1,
 * strNew2, strNew3, strOld, strStar and strEnd. ScoreFontSizeRatio finds run properties from
 * strNew1 and strNew2 and compares a numeric val attribute with a doubled expected value under a
 * chosen comparison. Yemian_BanShiymyj follows one section's header reference to its header and
 * searches that header's content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor when the run property element's val satisfies the comparison chosen by
        /// strOld, and 0 otherwise. strNew3 sets the sign of the expected value: the literal string
        /// compares against strStar times 2, and the resource text compares against strStar times
        /// -2. Any other strNew3 never scores.
        /// </summary>
        private float ScoreFontSizeRatio(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }
            // Must run before any of the shared fields below are read, because every lookup and
            // comparison uses them.
            getruler(r);
            bool isTrue = false;
            try
            {
                RunProperties oRunPro = (RunProperties)GetParagraphRunProperties(wd, strNew1, ParseInt(strNew2));
                // If the run properties or the property element are missing, both branches are
                // skipped, isTrue stays false, and the point scores 0.
                if (oRunPro != null && GetRunPropertyElement(oRunPro) != null)
                {
                    string sImage = strNew3;
                    int iOption;
                    if (sImage == ("清除标记"))
                    {//清除标记
                        iOption = ParseInt(strOld);
                        // strOld picks the comparison: 0 means equal, 1 greater, 2 less, 3 at
                        // least and 4 at most. Any other number leaves isTrue false.
                        switch (iOption)
                        {
                            case 0:
                                // Example: strStar "3" gives 6, so a val of "6" matches option 0,
                                // and "8" matches options 1 and 3. If GetValAttribute yields null,
                                // the cast gives null and reading .Value throws, which goes to the
                                // catch.
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) == ParseDouble(strStar) * 2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 1:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) > ParseDouble(strStar) * 2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 2:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) < ParseDouble(strStar) * 2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 3:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) >= ParseDouble(strStar) * 2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 4:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) <= ParseDouble(strStar) * 2)
                                {
                                    isTrue = true;
                                }
                                break;
                        }
                    }
                    else if (sImage == StringResources.Texts.e8Z2cyNK3(47178))
                    {
                        iOption = ParseInt(strOld);
                        switch (iOption)
                        {
                            case 0:
                                // Here strStar "3" gives -6, so option 2 (less) matches a val of
                                // "-8" and option 1 (greater) matches "-4".
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) == ParseDouble(strStar) * -2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 1:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) > ParseDouble(strStar) * -2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 2:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) < ParseDouble(strStar) * -2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 3:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) >= ParseDouble(strStar) * -2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 4:
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) <= ParseDouble(strStar) * -2)
                                {
                                    isTrue = true;
                                }
                                break;
                            case 5:
                                // Option 5 ignores strStar and matches any negative val.
                                if (ParseDouble(((OpenXmlComparableSimpleReference<string>)GetValAttribute(GetRunPropertyElement(oRunPro))).Value) < 0)
                                {
                                    isTrue = true;
                                }
                                break;
                        }
                    }
                }
            }
            catch
            { //发现错误
                WriteError(strBackError, strError);
                return 0;
            }
            if (isTrue)
            { //使用新值
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Returns fltScor when section strNew1 has a header reference of type strNew2 whose header
        /// content passes the checks below. The method logs an error and returns 0 when the point
        /// is null, a lookup fails, or an exception is thrown.
        /// </summary>
        private float Yemian_BanShiymyj(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool isTrue = false;
            // Unlike ScoreFontSizeRatio, a null point is logged here before returning 0.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            try
            { //获取页面合集
                List<SectionProperties> oSectProList = GetSectionPropertiesCollectionInDoc(wd);

                // The document needs at least strNew1 sections. For example, strNew1 "2" with a
                // single section skips the whole search and ends at the error below.
                if (GetElementCount(oSectProList) >= ParseInt(strNew1))
                {
                    MainDocumentPart mainPart = (MainDocumentPart)GetMainDocumentPart(wd);
                    if (mainPart != null)
                    {
                        DocumentSettingsPart documentSettingsPart = (DocumentSettingsPart)GetDocumentSettingsPart2(mainPart);
                        if (documentSettingsPart != null)
                        {
                            Settings documentSettings = (Settings)GetSettings(documentSettingsPart);
                            if (documentSettings != null)
                            {
                                // evenVals is true when the settings hold an EvenAndOddHeaders
                                // element that is on (no value, or a true value). It is passed to
                                // the reference lookup together with section number strNew1 and
                                // reference type strNew2.
                                bool evenVals = false;
                                IEnumerable<EvenAndOddHeaders> evenAndOddHeadersCollection = documentSettings.Elements<EvenAndOddHeaders>();
                                if (evenAndOddHeadersCollection != null && evenAndOddHeadersCollection.Count() > 0)
                                {
                                    evenVals = evenAndOddHeadersCollection.Any(e => e.Val == null || e.Val.Value);
                                }

                                HeaderReference oHeaderReference = GetAppointedTypeHeaderReferenceInAppointedSection(oSectProList, ParseInt(strNew1), strNew2, evenVals);
                                string stringId;
                                Header oHeader;
                                if (oHeaderReference != null && GetHeaderFooterReferenceId(oHeaderReference) != null)
                                {
                                    oHeader = null;
                                    // A reference whose id differs from the resource text is
                                    // resolved through the main part to its HeaderPart. Otherwise
                                    // a new, empty Header is used.
                                    if (StringNotEquals(ToStringValue(GetHeaderFooterReferenceId(oHeaderReference)), StringResources.Texts.e8Z2cyNK3(3590)))
                                    {
                                        stringId = ((OpenXmlComparableSimpleReference<string>)GetHeaderFooterReferenceId(oHeaderReference)).Value;
                                        oHeader = (Header)GetHeader(GetPartByReferenceId(mainPart, stringId) as HeaderPart);
                                    }
                                    else
                                    {
                                        oHeader = new Header();
                                    }

                                    if (oHeader != null)
                                    {
                                        // Both strEnd literals make the same test. The header's
                                        // inner XML is lowercased, one resource text is removed
                                        // from it, and the result must contain another resource
                                        // text.
                                        if (StringEquals(strEnd, ("偶数页页眉/脚")))
                                        {
                                            if (GetInnerText(oHeader) != null && StringContains(ReplaceText(ToLowerText(GetInnerXml(oHeader)), StringResources.Texts.e8Z2cyNK3(630), ""), StringResources.Texts.e8Z2cyNK3(47200)))
                                            {
                                                isTrue = true;
                                            }
                                        }
                                        else if (StringEquals(strEnd, ("首页页眉/脚")))
                                        {
                                            if (GetInnerText(oHeader) != null && StringContains(ReplaceText(ToLowerText(GetInnerXml(oHeader)), StringResources.Texts.e8Z2cyNK3(630), ""), StringResources.Texts.e8Z2cyNK3(47200)))
                                            {
                                                isTrue = true;
                                            }
                                        }

                                        // A non-empty strNew3 is searched for in the header's
                                        // inner text, which is lowercased and has the same
                                        // resource text removed. strNew3 itself is used exactly as
                                        // given.
                                        if (StringNotEquals(strNew3, "") && StringContains(ReplaceText(ToLowerText(GetInnerText(oHeader)), StringResources.Texts.e8Z2cyNK3(630), ""), strNew3))
                                        {
                                            isTrue = true;
                                        }
                                        if (isTrue)
                                        {
                                            return fltScor;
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
                // An exception anywhere in the lookup logs the error once and returns 0.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached when a check above failed or the header content did not match.
            if (isTrue)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
