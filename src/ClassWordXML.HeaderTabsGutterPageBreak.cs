/*
 * Scores one exam item by reading a candidate's Word package through the Open XML SDK. Each public
 * check reads the item's expected values from shared fields such as strNew1, strNew2, strNew3,
 * strOld and strStar. It then walks sections, headers or paragraphs and reduces the outcome to one
 * flag. A true flag returns the item's score in fltScor. A false flag, or any exception, logs
 * strError through WriteError and returns 0. Three of the checks load those fields with
 * getruler(r) first, while the header check reads them as they already stand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 檢查指定節之頁首第一段落中各定位點的對齊方式。
        /// </summary>
        /// <param name="wd">Word 文件</param>
        /// <param name="r">配分</param>
        /// <returns>得分</returns>
        public float CheckAppointedSectionHeaderReferenceStyle(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool chkResult = false;
            // Expected header tab alignments, pipe-separated and in document order. A value with
            // one pipe yields two entries, so exactly two tabs must be found.
            string[] strWordNumStyle = strNew3.Split(new char[] { '|' });

            try
            {
                // strNew1 is a 1-based section number. A document with fewer sections than that
                // fails at once.
                List<SectionProperties> sectionProperties = GetSectionPropertiesCollectionInDoc(wd);
                if (sectionProperties.Count < int.Parse(strNew1))
                {
                    return GetScoreOrWriteError(chkResult);
                }

                MainDocumentPart mainDocumentPart = wd.MainDocumentPart;

                if (mainDocumentPart == null)
                {
                    return GetScoreOrWriteError(chkResult);
                }

                DocumentSettingsPart documentSettingsPart = mainDocumentPart.DocumentSettingsPart;
                if (documentSettingsPart == null)
                {
                    return GetScoreOrWriteError(chkResult);
                }

                Settings settings = documentSettingsPart.Settings;
                if (settings == null)
                {
                    return GetScoreOrWriteError(chkResult);
                }

                bool evenAndOddHeaders = false;

                // Elements never yields null here. A non-empty result means the settings hold an
                // evenAndOddHeaders element; the flag passed to the lookup below is set only when
                // that element is on (no value, or a true value).
                IEnumerable<EvenAndOddHeaders> evenAndOddHeaderss = settings.Elements<EvenAndOddHeaders>();
                if (evenAndOddHeaderss != null && evenAndOddHeaderss.Count() > 0)
                {
                    evenAndOddHeaders = evenAndOddHeaderss.Any(e => e.Val == null || e.Val.Value);
                }


                // The helper picks a header reference from the chosen section using the type name
                // in strNew2 and the even/odd flag. A null result or a missing id fails the item.
                HeaderReference headerReference =
                    GetAppointedTypeHeaderReferenceInAppointedSection(sectionProperties,
                                                                        int.Parse(strNew1),
                                                                        strNew2,
                                                                        evenAndOddHeaders);

                if (headerReference == null || headerReference.Id == null) { return GetScoreOrWriteError(chkResult); }

                // The cast yields null when the id names a part that is not a header, and then the
                // flag stays false. A lookup failure ends in the catch.
                var headerPart = mainDocumentPart.GetPartById(headerReference.Id.Value) as HeaderPart;
                if (headerPart != null)
                {
                    var header = headerPart.Header;
                    if (header != null)
                    {
                        IEnumerable<Paragraph> paragraphs = header.Elements<Paragraph>(); //Only the first paragraph is checked.
                        if (paragraphs == null || paragraphs.Count() < 1)
                        {
                            return GetScoreOrWriteError(chkResult);
                        }

                        Paragraph firstP = paragraphs.FirstOrDefault();

                        PositionalTab piPositionalTab = new PositionalTab();
                        List<OpenXmlElement> lisPositionalTabs = new List<OpenXmlElement>();

                        // Fills the list passed by ref with elements found in the first paragraph.
                        // The loop below casts each one to PositionalTab, so any other element
                        // type would end in the catch.
                        GetAppointedSlidePartElementListParagraph(firstP, ref lisPositionalTabs, piPositionalTab);

                        // A different tab count fails before any alignment is compared.
                        if (lisPositionalTabs.Count != strWordNumStyle.Length)
                        {
                            return GetScoreOrWriteError(chkResult);
                        }

                        int k = 0;
                        // k advances only when a tab matches the entry at its own position, and a
                        // tab without an alignment is skipped without advancing. Because the
                        // counts are equal, k reaches the length only if every tab has an
                        // alignment equal to the expected entry in the same order. For example,
                        // expected [A,B] against tabs [B,B] leaves k at 0 and then 1.
                        foreach (PositionalTab pos in lisPositionalTabs)
                        {
                            if (pos.Alignment == null)
                            {
                                continue;
                            }

                            if (pos.Alignment.Value.ToString() == strWordNumStyle[k])
                            {
                                k++;
                            }
                        }

                        if (k == strWordNumStyle.Length)
                        {
                            chkResult = true;
                        }
                    }
                }
            }
            catch
            {
                // Any parse, cast or lookup exception scores 0 and logs the item's error text.
                WriteError(strBackError, strError);
                return 0;
            }

            return GetScoreOrWriteError(chkResult);
        }

        /// <summary>
        /// Shared exit for the header check: a true flag returns fltScor, and a false flag logs the
        /// error and returns 0.
        /// </summary>
        private float GetScoreOrWriteError(bool chkResult)
        {
            if (chkResult)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }


            return 0;
        }

        /// <summary>
        /// 檢查頁面邊界之裝訂邊寬度。
        /// </summary>
        /// <param name="wd">Word 文件</param>
        /// <param name="r">配分</param>
        /// <returns>得分</returns>
        public float CheckPageMarginGutter(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool chkResult = false;
            try
            {
                if (r == null) { return 0; }
                getruler(r);

                //get page setup
                SectionProperties sectionProperties
                    = wd.MainDocumentPart.Document.Body.Descendants<SectionProperties>().LastOrDefault();
                if (sectionProperties != null)
                {
                    IEnumerable<PageMargin> pgSetupCollection = sectionProperties.Elements<PageMargin>();

                    if (pgSetupCollection != null && pgSetupCollection.Count() >= 1)
                    {
                        PageMargin pgMar = pgSetupCollection.FirstOrDefault();
                        if (pgMar.Gutter != null)
                        {
                            // The gutter is rounded to one decimal. For example, 851 twips gives
                            // 851 / 567 ≈ 1.501, which rounds to 1.5 and then compares equal to an
                            // expected "1.5".
                            double Gutter = Math.Round((pgMar.Gutter.Value) / 567D, 1);//twips to cm (567 twips = 1 cm)
                            // strOld selects the comparison: 0 means equal within 1e-5 and 1 means
                            // strictly greater than strNew1. Any other mode leaves the flag false.
                            int compareMode = int.Parse(strOld);
                            if (compareMode == 0)
                            {
                                if (Math.Abs(Gutter - double.Parse(strNew1)) < 0.00001)
                                {
                                    chkResult = true;
                                }
                            }
                            else if (compareMode == 1)
                            {
                                if (Gutter > double.Parse(strNew1))
                                {
                                    chkResult = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (chkResult)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }


            return 0;
        }

        /// <summary>
        /// 檢查含指定文字且含指定標記之段落數量。
        /// </summary>
        /// <param name="wd">Word 文件</param>
        /// <param name="r">配分</param>
        /// <returns>得分</returns>
        public float CheckAppointedParagraphIsPageBreak(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool chkResult = false;
            try
            {
                int seq = 0;

                Paragraph[] tlis;

                if (r != null)
                {
                    getruler(r);
                }
                else
                {
                    return 0;
                }

                // A null array skips the count entirely, so the item fails.
                tlis = GetDocParagraphs(wd);
                if (tlis != null)
                {
                    string strMark = strNew3;
                    // Three alternative spellings of the mark are folded into one value. The fold
                    // overwrites the strNew3 field itself, so the later comparison and any later
                    // reader see the folded value.
                    if (strMark == StringResources.Texts.e8Z2cyNK3(47078)
                        || strMark == StringResources.Texts.e8Z2cyNK3(9136)
                        || strMark == StringResources.Texts.e8Z2cyNK3(29986))
                    {
                        strNew3 = StringResources.Texts.e8Z2cyNK3(47086);
                    }

                    Paragraph[] pList = tlis;
                    for (int i = 0; i < pList.Length; i++)
                    {
                        Paragraph p = pList[i];
                        if (p == null) { continue; }

                        // Only paragraphs whose visible text contains strNew1 are candidates.
                        if (!p.InnerText.Contains(strNew1)) { continue; }

                        // The mark is searched for in the paragraph's raw XML after a fixed
                        // fragment is removed. It therefore matches element markup rather than
                        // visible text, and each candidate paragraph counts at most once.
                        if (p.InnerXml.Replace(StringResources.Texts.e8Z2cyNK3(630), "").Contains(strNew3))
                        {
                            seq++;
                        }
                    }

                    // Passes only in mode 0 and only when the count equals strNew2 exactly. For
                    // example, strNew2 "2" with three marked paragraphs fails.
                    if (int.Parse(strOld) == 0 && seq == int.Parse(strNew2))
                    {
                        chkResult = true;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            if (chkResult)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }


            return 0f;
        }



    }
}
