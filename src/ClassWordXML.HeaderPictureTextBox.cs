/*
 * Both methods score a check on a Word document's header text. After getruler(r), they read shared
 * fields: strNew3 as a section number, strOld as a '|'-separated list of header types, and
 * strNew1, strNew2, strStar and strEnd as texts to find. They take the header of each listed type
 * in that section, allowing for the even/odd header setting, and scan its paragraphs for one
 * holding the required texts. A match returns fltScor. A null rule, a thrown exception, a failed
 * precondition or no match calls WriteError(strBackError, strError) and returns 0.
 */
using DocumentFormat.OpenXml.Wordprocessing;
using Word = DocumentFormat.OpenXml.Wordprocessing;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Office2013.Drawing;
using System.Drawing.Imaging;
namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        ///  专门为标准中的"报头和页匡"格式定制的文本框内容检查方法
        /// </summary>
        float Yemian_HeaderPictureTextBoxContentFormat(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule counts as a failed check, and the document is never opened.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler must run first, because every field read below is used only after this
            // call.
            getruler(r);
            bool isHave = false;
            // The loop body runs once, so each break skips to the isHave test and a missing part
            // counts as failure.
            do
            {
                isHave = false;
                try
                {
                    // Convert.ToInt32 throws on non-numeric strNew3, and the catch turns that into
                    // 0. With strNew3 "2" and one section, the count test breaks and the result is
                    // 0.
                    var sectionPropertiesCollectionInDoc = GetSectionPropertiesCollectionInDoc(wd); //得到文档所有节属性
                    if (sectionPropertiesCollectionInDoc.Count < Convert.ToInt32(strNew3))
                    { break; }
                    MainDocumentPart mainPart = wd.MainDocumentPart;
                    if (mainPart == null)
                    { break; }
                    DocumentSettingsPart documentSettingsPart1 = mainPart.DocumentSettingsPart;
                    if (documentSettingsPart1 == null)
                    { break; }

                    Settings settings = documentSettingsPart1.Settings;
                    if (settings == null)
                    { break; }
                    //文档是否开启了奇偶页不同设置 
                    bool documentHasEvenAndOddHeaders = false;
                    // An EvenAndOddHeaders element with no Val counts as switched on, following
                    // the OOXML on/off default. An explicit false counts as off.
                    var xuiodhs = settings.Elements<EvenAndOddHeaders>();
                    if (xuiodhs != null && xuiodhs.Count() > 0)
                    { documentHasEvenAndOddHeaders = xuiodhs.Any(e => e.Val == null || e.Val.Value); }
                    //其他页眉处理 
                    foreach (var hearderTempType in (strOld.ToString()).Split('|'))
                    {
                        // The header types are tried in the order written in strOld, and the first
                        // header with a matching paragraph ends the search.
                        var headerReference = GetAppointedTypeHeaderReferenceInAppointedSection(sectionPropertiesCollectionInDoc, (Convert.ToInt32(strNew3)), hearderTempType, documentHasEvenAndOddHeaders);
                        if (headerReference != null && headerReference.Id != null)
                        {
                            Header iheader = null;
                            // An Id that is exactly "rId" is replaced by an empty Header with no
                            // paragraphs, so that type can never match and the next type is tried.
                            if ((headerReference.Id).ToString() != "rId")
                            {
                                string rid = headerReference.Id.Value;
                                // If rid resolves to no HeaderPart, the failed lookup or null
                                // Header access throws into the catch and scores 0.
                                iheader = (mainPart.GetPartById(rid) as HeaderPart).Header;
                            }
                            else
                            { iheader = new Header(); }
                            //创建header对象
                            if (iheader != null)
                            {
                                // Only direct child paragraphs are scanned, but each one's
                                // InnerText joins all its descendant text, including text boxes
                                // anchored in it.
                                var paragh = iheader.Elements<Paragraph>();
                                if (paragh != null && paragh.Count() > 0)
                                {
                                    foreach (var para in paragh)
                                    {
                                        // Both sides are lowercased and stripped of spaces, so a
                                        // header reading "Ab C" satisfies strNew1 "abc".
                                        if (!((para.InnerText.ToString()).ToLower().Replace(" ", "").Contains(strNew1.ToString().ToLower().Replace(" ", ""))))
                                        { continue; }
                                        // strNew2 must appear exactly, with case and spaces as
                                        // written.
                                        if (!(para.InnerText.Contains(strNew2.ToString())))
                                        { continue; }
                                        // strStar uses the same case- and space-insensitive
                                        // comparison as strNew1.
                                        if (!((para.InnerText.ToString()).ToLower().Replace(" ", "").Contains(strStar.ToString().ToLower().Replace(" ", ""))))
                                        { continue; }
                                        // strEnd is optional: when it is null or empty, this test
                                        // is skipped.
                                        if (strEnd != "" && strEnd != null)
                                        {
                                            if (!((para.InnerText.ToString()).ToLower().Replace(" ", "").Contains(strEnd.ToString().ToLower().Replace(" ", ""))))
                                            { continue; }
                                        }
                                        // All the tests must pass within one paragraph; texts
                                        // spread over several paragraphs do not match.
                                        isHave = true; break;
                                    }
                                }
                            }
                        }
                        if (isHave)
                        { break; }
                    }
                }
                catch
                {
                    // Any exception in the lookup is scored as failure instead of being passed to
                    // the caller.
                    WriteError(strBackError, strError);
                    return 0;
                }
            } while (false);


            // Reached after a break or after the search ends, so both "not found" and "part
            // missing" land here.
            if (isHave == false)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }

        /// <summary>
        /// Same flow as the method above, but a paragraph only needs to hold strNew2; strNew1,
        /// strStar and strEnd are ignored.
        /// </summary>
        float Yemian_HeaderPictureTextBoxContent(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            bool ishave = false;
            do
            {
                try
                {
                    var sectionPropertiesCollectionInDoc = GetSectionPropertiesCollectionInDoc(wd); //得到文档所有节属性
                    // The section-count check matches the first method, and a non-numeric strNew3
                    // throws into the catch.
                    if (sectionPropertiesCollectionInDoc.Count < Convert.ToInt32(strNew3))
                    { break; }
                    MainDocumentPart mainPart = wd.MainDocumentPart;
                    if (mainPart == null)
                    { break; }
                    DocumentSettingsPart documentSettingsPart1 = mainPart.DocumentSettingsPart;
                    if (documentSettingsPart1 == null)
                    { break; }

                    Settings settings = documentSettingsPart1.Settings;
                    if (settings == null)
                    { break; }
                    //文档是否开启了奇偶页不同设置 
                    bool documentHasEvenAndOddHeaders = false;
                    var xuiodhs = settings.Elements<EvenAndOddHeaders>();
                    if (xuiodhs != null && xuiodhs.Count() > 0)
                    { documentHasEvenAndOddHeaders = xuiodhs.Any(e => e.Val == null || e.Val.Value); }
                    //其他页眉处理 
                    foreach (var hearderTempType in (strOld.ToString()).Split('|'))
                    {
                        // The header reference is resolved with the same helper and even/odd flag
                        // as the first method.
                        var headerReference = GetAppointedTypeHeaderReferenceInAppointedSection(sectionPropertiesCollectionInDoc, (Convert.ToInt32(strNew3)), hearderTempType, documentHasEvenAndOddHeaders);
                        if (headerReference != null && headerReference.Id != null)
                        {
                            Header iheader = null;
                            // An Id of "rId" again gives an empty Header with no paragraphs, so
                            // that type cannot match.
                            if ((headerReference.Id).ToString() != "rId")
                            {
                                string rid = headerReference.Id.Value;
                                iheader = (mainPart.GetPartById(rid) as HeaderPart).Header;
                            }
                            else
                            { iheader = new Header(); }
                            //创建header对象
                            if (iheader != null)
                            {
                                var paragh = iheader.Elements<Paragraph>();
                                if (paragh != null && paragh.Count() > 0)
                                {
                                    foreach (var para in paragh)
                                    {
                                        // This test is the case- and space-insensitive form of
                                        // strNew2.
                                        if (!((para.InnerText.ToString()).ToLower().Replace(" ", "").Contains(strNew2.ToString().ToLower().Replace(" ", ""))))
                                        { continue; }
                                        // This test needs strNew2 exactly as written, case and
                                        // spaces included.
                                        if (!(para.InnerText.Contains(strNew2.ToString())))
                                        { continue; }
                                        ishave = true; break;
                                    }
                                }
                            }
                        }
                        // The first header type with a matching paragraph stops the loop over
                        // strOld.
                        if (ishave)
                        { break; }
                    }
                }
                catch
                {
                    // Any exception during the lookup returns 0 after WriteError.
                    WriteError(strBackError, strError);
                    return 0;
                }
            } while (false);

            if (ishave == false)
            { WriteError(strBackError, strError); return 0; }
            return fltScor;
        }



    }
}
