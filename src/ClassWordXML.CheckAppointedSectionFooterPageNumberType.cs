/*
 * Scores one point of a Word document check: it looks for a page-number type with a given format,
 * and optionally a given start number, in the document's section properties. getruler(r) runs
 * first, and only then are the fields strNew1, strNew2 and strStar read. strNew1 picks one section
 * by its 1-based position, or, when it is zero, allows any section. A match returns fltScor;
 * otherwise WriteError is called and 0 is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 节点

        //判断文档页码样式是否为指定类型
        public float CheckAppointedSectionFooterPageNumberType(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false unless a branch below finds a matching page-number type, so every path
            // without a match falls through to the error report at the end.
            bool isHaveAppointedPageNumberType = false;
            try
            {
                // A null score point returns 0 at once, without calling WriteError.
                if (r == null)
                {
                    return 0;
                }
                // Runs before strNew1, strNew2 and strStar are read below.
                getruler(r);
                NumberFormatValues v_paraEachApppointedIndentType;
                int indexEachPageNumberFormat;

                List<SectionProperties> listSectionColletion = GetSectionPropertiesCollectionInDoc(wd);
                // A non-numeric strNew1 makes Convert.ToInt32 throw, which lands in the catch and
                // returns 0.
                if (Convert.ToInt32(strNew1) != 0)
                {
                    // strNew1 is 1-based: for "2" the list needs at least two sections and the
                    // check reads index 1. A shorter list leaves the result false.
                    if (listSectionColletion != null && listSectionColletion.Count >= Convert.ToInt32(strNew1))
                    {
                        IEnumerable<PageNumberType> v_paraLastFooterPageNumberTypeCollection = listSectionColletion[Convert.ToInt32(strNew1) - 1].Elements<PageNumberType>();
                        if (v_paraLastFooterPageNumberTypeCollection != null && v_paraLastFooterPageNumberTypeCollection.Count() > 0)
                        {
                            // Only the first PageNumberType of the section is checked.
                            PageNumberType v_paraLastFooterPageNumberType = v_paraLastFooterPageNumberTypeCollection.FirstOrDefault();
                            if (v_paraLastFooterPageNumberType.Format != null)
                            {
                                if (strStar != "" && strStar != null)
                                {
                                    v_paraEachApppointedIndentType = v_paraLastFooterPageNumberType.Format.Value;
                                    // Both texts are lowered, so the match ignores case.
                                    if (v_paraEachApppointedIndentType.ToString().ToLower() == strNew2.ToLower())
                                    {
                                        // If the element has no start value, reading Value throws
                                        // and the catch returns 0. Otherwise a start of 1 becomes
                                        // "1" and is compared with strStar.
                                        indexEachPageNumberFormat = v_paraLastFooterPageNumberType.Start.Value;
                                        if (indexEachPageNumberFormat.ToString().ToLower() == strStar.ToLower())
                                        {
                                            isHaveAppointedPageNumberType = true;
                                        }
                                    }
                                }
                                else
                                {
                                    v_paraEachApppointedIndentType = v_paraLastFooterPageNumberType.Format.Value;
                                    if (v_paraEachApppointedIndentType.ToString().ToLower() == strNew2.ToLower())
                                    {
                                        isHaveAppointedPageNumberType = true;
                                    }
                                }
                            }
                            else if (strNew2 == StringResources.Literals.e8Z2cyNK3(41694))
                            {
                                // Reached when the first page-number type has no format. It passes
                                // only when strNew2 equals the resource string.
                                isHaveAppointedPageNumberType = true;
                            }
                        }
                    }
                }
                else
                {
                    // With strNew1 zero, sections are scanned in order and the first match stops
                    // the loop. Sections with no page-number type or no format are skipped.
                    for (int j = 0; j < listSectionColletion.Count; j++)
                    {
                        IEnumerable<PageNumberType> v_paraEachFooterPageNumberTypeCollection = listSectionColletion[j].Elements<PageNumberType>();
                        if (v_paraEachFooterPageNumberTypeCollection == null)
                        {
                            continue;
                        }
                        if (v_paraEachFooterPageNumberTypeCollection.Count() <= 0)
                        {
                            continue;
                        }
                        PageNumberType v_paraEachFooterPageNumberType = v_paraEachFooterPageNumberTypeCollection.FirstOrDefault();
                        if (v_paraEachFooterPageNumberType.Format == null)
                        {
                            continue;
                        }
                        // An empty or null strStar means only the format is compared; otherwise
                        // the start number must match as well.
                        if (strStar != "" && strStar != null)
                        {
                            v_paraEachApppointedIndentType = v_paraEachFooterPageNumberType.Format.Value;
                            if (v_paraEachApppointedIndentType.ToString().ToLower() != strNew2.ToLower())
                            {
                                continue;
                            }
                            indexEachPageNumberFormat = v_paraEachFooterPageNumberType.Start.Value;
                            if (indexEachPageNumberFormat.ToString().ToLower() == strStar.ToLower())
                            {
                                isHaveAppointedPageNumberType = true;
                                break;
                            }
                        }
                        else
                        {
                            v_paraEachApppointedIndentType = v_paraEachFooterPageNumberType.Format.Value;
                            if (v_paraEachApppointedIndentType.ToString().ToLower() != strNew2.ToLower())
                            {
                                continue;
                            }
                            isHaveAppointedPageNumberType = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the check, including a null section list, reports the error
                // and scores 0.
                WriteError(strBackError, strError); return 0;
            }
            // fltScor is the score returned for a match.
            if (isHaveAppointedPageNumberType)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        #endregion
    }
}
