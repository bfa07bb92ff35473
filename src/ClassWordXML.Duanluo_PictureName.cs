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
                                    strTempCws = strOld;
                                    if (strTempCws == LanguageHelper.Get("dydy"))
                                    {
                                        if (item.InnerText.ToLower().Replace(LanguageHelper.Get("line11"), "").Contains(strNew2.ToLower().Replace(LanguageHelper.Get("line11"), "")))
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
                                        if (item.InnerText.ToLower().Replace(LanguageHelper.Get("line11"), "").Contains(strNew2.ToLower().Replace(LanguageHelper.Get("line11"), "")))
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
                WriteError(strBackError, strError);
            }
            if (istrue)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
