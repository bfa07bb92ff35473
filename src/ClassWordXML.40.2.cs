/*
 * Scores three kinds of Word marking points, and each method follows the same pattern. It returns
 * 0 at once for a null point, otherwise calls getruler(r) before reading the shared fields
 * strNew1, strNew2, strNew3, strOld, strEnd, fltScor, strBackError and strError. A passing check
 * returns fltScor, while a failing check or any exception calls WriteError with strBackError and
 * strError and returns 0. The numbering check walks from the matched paragraph's properties, or
 * its style, through the numbering instance and abstract definition to one level, then compares
 * that level's format and text. The two picture checks share one collection step over the body,
 * then compare either the number of collected elements or their inner text against the rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using Section = DocumentFormat.OpenXml.Wordprocessing.SectionProperties;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using System.Windows.Forms;
namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Passes when the paragraph found from strNew1 and strNew3 resolves to a numbering level
        /// whose format text equals the mapped strNew2 and whose level text holds strEnd. When
        /// strEnd holds the qy marker after its first character, the level text need only hold one
        /// of the two parts around the marker.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_xianmufh(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool istrue = false;
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            try
            {
                // strCs and strC are parallel 17-entry tables: a rule value equal to strCs[i] is
                // swapped for strC[i] before it is compared with the level's NumberingFormat text
                // below. Several strC entries repeat, so different rule values can map to the same
                // target.
                string[] strC = { LanguageHelper.Get("D:"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("Up0"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("Down0"), LanguageHelper.Get("Down0a"), LanguageHelper.Get("Down0b"), LanguageHelper.Get("D1"), LanguageHelper.Get("Down1"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp"), LanguageHelper.Get("pointUp") };
                string[] strCs = { LanguageHelper.Get("Up5"), LanguageHelper.Get("Up1"), LanguageHelper.Get("Up2"), LanguageHelper.Get("Up3"), LanguageHelper.Get("Up4"), LanguageHelper.Get("Up5"), LanguageHelper.Get("Up6"), LanguageHelper.Get("Up7"), LanguageHelper.Get("Up8"), LanguageHelper.Get("Up9"), LanguageHelper.Get("Up9a"), LanguageHelper.Get("Up9b"), LanguageHelper.Get("Up10"), LanguageHelper.Get("Up11"), LanguageHelper.Get("Down11"), LanguageHelper.Get("Up12"), LanguageHelper.Get("Up13") };
                // The loop has no break, and each test uses the value as already replaced, so a
                // replaced value can match again at a later index and the last match wins. A value
                // that matches no entry is left as it is. The bound 16 must stay in step with both
                // array lengths.
                for (int i = 0; i <= 16; i++)
                {
                    if (strCs[i] == (string)strNew2)
                    {
                        strNew2 = strC[i];
                    }
                }
                // A null result leaves istrue false, so the point scores 0.
                DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties pPr = (DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties)FindParagraphPropertiesByText(wd, strNew1, ParseInt(strNew3));
                if (pPr != null)
                {
                    int numberingInstance = -1;
                    DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference numberingLevelReference = null;
                    DocumentFormat.OpenXml.Wordprocessing.NumberingId numberingIdElement = null;
                    // Direct numbering on the paragraph takes precedence. The style's numbering is
                    // read only when the paragraph has no NumberingProperties at all, so a
                    // paragraph with only a level reference and no id does not fall back to its
                    // style.
                    if (pPr.NumberingProperties != null)
                    {
                        numberingLevelReference = (DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference)pPr.NumberingProperties.NumberingLevelReference;
                        numberingIdElement = (DocumentFormat.OpenXml.Wordprocessing.NumberingId)pPr.NumberingProperties.NumberingId;
                    }
                    else if (pPr.ParagraphStyleId != null)
                    {
                        // If the style reference has no Val, the Value access throws and the catch
                        // scores 0.
                        DocumentFormat.OpenXml.Wordprocessing.Style styles = (DocumentFormat.OpenXml.Wordprocessing.Style)FindStyleById(wd, pPr.ParagraphStyleId.Val.Value);
                        if (styles != null)
                        {
                            if (styles.StyleParagraphProperties != null)
                            {
                                if (styles.StyleParagraphProperties.NumberingProperties != null)
                                {
                                    numberingIdElement = (DocumentFormat.OpenXml.Wordprocessing.NumberingId)styles.StyleParagraphProperties.NumberingProperties.NumberingId;
                                    numberingLevelReference = (DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference)styles.StyleParagraphProperties.NumberingProperties.NumberingLevelReference;
                                }
                            }
                        }
                    }
                    // The lookup follows the WordprocessingML chain: numId picks a numbering
                    // instance, its abstractNumId picks the abstract definition, and the level
                    // index picks one level inside it. An absent id at any step leaves istrue
                    // false.
                    if (numberingIdElement != null && numberingIdElement.Val != null)
                    {
                        numberingInstance = numberingIdElement.Val.Value;
                        DocumentFormat.OpenXml.Wordprocessing.NumberingInstance numberingInstances = (DocumentFormat.OpenXml.Wordprocessing.NumberingInstance)FindNumberingInstanceById(wd, numberingInstance);
                        if (numberingInstances != null && numberingInstances.AbstractNumId != null && numberingInstances.AbstractNumId.Val != null)
                        {
                            int abstractNumId = numberingInstances.AbstractNumId.Val.Value;
                            // If this returns null, the Elements call below throws and the catch
                            // scores 0.
                            var abstractNum = FindAbstractNumObjectById(wd, abstractNumId);
                            int numberingLevel;
                            // No level reference means level 0. A reference without a value
                            // becomes -1, which matches no level with a non-negative index, so the
                            // check then fails.
                            if (numberingLevelReference == null)
                            {
                                numberingLevel = 0;
                            }
                            else
                            {
                                if (numberingLevelReference.Val != null)
                                {
                                    numberingLevel = numberingLevelReference.Val.Value;
                                }
                                else
                                {
                                    numberingLevel = -1;
                                }
                            }
                            var level = ((DocumentFormat.OpenXml.OpenXmlElement)abstractNum).Elements<W.Level>();
                            if (level != null)
                            {
                                W.Level levelM = null;
                                // Takes the first level whose index equals numberingLevel, and
                                // skips levels that carry no index.
                                foreach (var le in level)
                                {
                                    if (le.LevelIndex == null)
                                    {
                                        continue;
                                    }
                                    if (le.LevelIndex.Value == numberingLevel)
                                    {
                                        levelM = le;
                                        break;
                                    }
                                }
                                if (levelM != null && levelM.NumberingFormat != null && levelM.LevelText != null)
                                {
                                    string numFormat = levelM.NumberingFormat.Val.Value.ToString();
                                    string text = levelM.LevelText.Val.Value;
                                    string strEndText = (string)strEnd;
                                    // IndexOf returns -1 when the marker is absent, and a marker
                                    // at index 0 also sends the whole strEnd to the plain Contains
                                    // test. For a 7-character strEnd with the marker at index 3,
                                    // the first part is characters 0 to 1 and the second is
                                    // characters 4 to 6. Either part appearing in the level text
                                    // passes, as long as the format matches.
                                    if (strEndText.IndexOf(LanguageHelper.Get("qy")) > 0)
                                    {
                                        if (numFormat == (string)strNew2 && (text.Contains(strEndText.Substring(0, strEndText.IndexOf(LanguageHelper.Get("qy")) - 1)) || text.Contains(strEndText.Substring(strEndText.IndexOf(LanguageHelper.Get("qy")) + 1, strEndText.Length - strEndText.IndexOf(LanguageHelper.Get("qy")) - 1))))
                                        {
                                            istrue = true;
                                        }
                                    }
                                    else
                                    {
                                        if (numFormat == (string)strNew2 && text.Contains(strEndText))
                                        {
                                            istrue = true;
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
                // Any exception while walking the document logs the error and scores 0, the same
                // as a failed check.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (istrue == true)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
        /// <summary>
        /// Passes when the number of elements collected from the body compares with
        /// ParseInt(strNew1) as strOld selects. The key D: needs equal, dydy needs greater, lsfx
        /// needs greater or equal, zy needs less, and Down0 needs less or equal. Any other key
        /// fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float Duanluo_Picture(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool istrue = false;
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            try
            {
                // The main part, document and body must all exist. If any one is null, istrue
                // stays false and the point scores 0.
                MainDocumentPart mainPart = wd.MainDocumentPart;
                if (mainPart != null)
                {
                    DocumentFormat.OpenXml.Wordprocessing.Document document = mainPart.Document;
                    if (document != null)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Body body = document.Body;
                        if (body != null)
                        {
                            // GetAppointedSlidePartElementListpicsize fills totalEle through the
                            // ref list from the body, with a fresh empty Drawing passed in. The
                            // LongCount of that list is the count compared below.
                            System.Collections.Generic.List<DocumentFormat.OpenXml.OpenXmlElement> totalEle = new System.Collections.Generic.List<DocumentFormat.OpenXml.OpenXmlElement>();
                            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = new DocumentFormat.OpenXml.Wordprocessing.Drawing();
                            GetAppointedSlidePartElementListpicsize(body, ref totalEle, drawing);
                            // Every branch below runs only when the count is at least
                            // ParseInt(strNew1). For example, with a required 2 and 3 collected
                            // elements, the key D: fails because 3 is not 2, while dydy and lsfx
                            // both pass.
                            if (totalEle.LongCount() >= ParseInt(strNew1))
                            {
                                string strTempCws = (string)strOld;
                                if (strTempCws == LanguageHelper.Get("D:"))
                                {
                                    if (totalEle.LongCount() == ParseInt(strNew1))
                                    {
                                        istrue = true;
                                    }
                                }
                                else if (strTempCws == LanguageHelper.Get("dydy"))
                                {
                                    if (totalEle.LongCount() > ParseInt(strNew1))
                                    {
                                        istrue = true;
                                    }
                                }
                                else if (strTempCws == LanguageHelper.Get("lsfx"))
                                {
                                    if (totalEle.LongCount() >= ParseInt(strNew1))
                                    {
                                        istrue = true;
                                    }
                                }
                                else if (strTempCws == LanguageHelper.Get("zy"))
                                {
                                    if (totalEle.LongCount() < ParseInt(strNew1))
                                    {
                                        istrue = true;
                                    }
                                }
                                else if (strTempCws == LanguageHelper.Get("Down0"))
                                {
                                    if (totalEle.LongCount() <= ParseInt(strNew1))
                                    {
                                        istrue = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception leaves istrue false, so the method still goes on to the failing
                // return of 0.
                WriteError((string)strBackError, (string)strError);
            }
            if (istrue)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
        /// <summary>
        /// For the key dydy in strOld, passes when any collected element's inner text holds
        /// strNew2. For the key D:, passes only when none does. Both texts are lowercased and
        /// stripped of every occurrence of the line11 text before Contains, so case and that text
        /// do not affect the match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float Duanluo_PictureName(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool istrue = false;
            string strTempCws = null;
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            try
            {
                MainDocumentPart mainPart = wd.MainDocumentPart;
                if (mainPart != null)
                {
                    DocumentFormat.OpenXml.Wordprocessing.Document document = mainPart.Document;
                    if (document != null)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.Body body = document.Body;
                        if (body != null)
                        {
                            System.Collections.Generic.List<DocumentFormat.OpenXml.OpenXmlElement> totalEle = new System.Collections.Generic.List<DocumentFormat.OpenXml.OpenXmlElement>();
                            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = new DocumentFormat.OpenXml.Wordprocessing.Drawing();
                            GetAppointedSlidePartElementListpicsize(body, ref totalEle, drawing);
                            // The same count gate as in the picture count check applies, so too
                            // few collected elements fail either key before any text is read. With
                            // no collected elements, even when the gate passes, the loop does not
                            // run and istrue stays false, so D: fails too.
                            if (totalEle.LongCount() >= ParseInt(strNew1))
                            {
                                foreach (var item in totalEle)
                                {
                                    // strOld is read on each pass but never changes within the
                                    // loop, so one key governs every element. Any other key leaves
                                    // istrue false.
                                    strTempCws = (string)strOld;
                                    if (strTempCws == LanguageHelper.Get("dydy"))
                                    {
                                        if (item.InnerText.ToLower().Replace(LanguageHelper.Get("line11"), "").Contains(((string)strNew2).ToLower().Replace(LanguageHelper.Get("line11"), "")))
                                        {
                                            istrue = true;
                                            break;
                                        }
                                    }
                                    else if (strTempCws == LanguageHelper.Get("D:"))
                                    {
                                        // A match sets false and stops at once, while each
                                        // non-matching element sets true. The result is therefore
                                        // true only when the loop ends with no match. For texts A,
                                        // B and C with strNew2 inside B, the loop stops at B with
                                        // false.
                                        if (item.InnerText.ToLower().Replace(LanguageHelper.Get("line11"), "").Contains(((string)strNew2).ToLower().Replace(LanguageHelper.Get("line11"), "")))
                                        {
                                            istrue = false;
                                            break;
                                        }
                                        istrue = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // As in the count check, an exception leaves istrue false and the method falls
                // through to return 0.
                WriteError((string)strBackError, (string)strError);
            }
            if (istrue)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0;
        }
    }
}
