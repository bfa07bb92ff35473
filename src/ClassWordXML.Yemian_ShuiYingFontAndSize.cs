/*
 * Scores one watermark rule against a Word document's section headers and returns either the
 * rule's score or 0. After a null check, getruler(r) is called, and the method then reads the
 * class's string fields as the rule's settings. strNew3 picks the mode: 0 walks the sections from
 * index 1 upward, and any other number checks only that section's header. In each header
 * paragraph, the first run that has a Picture with a VML shape and passes the strOld test decides
 * the result. Its text must contain every non-empty fragment among strStar, strNew1 and strEnd.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Microsoft.VisualBasic.CompilerServices;
namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// strStar, strNew1 and strEnd each name a text fragment that the watermark run must
        /// contain; an empty value skips that check.
        /// </summary>
        private string strStar;

        private string strEnd;

        /// <summary>
        /// In mode 0, strOld must equal one of two resource literals; in section mode it must
        /// appear inside the run's inner text.
        /// </summary>
        private string strOld;

        private string strNew1;

        /// <summary>
        /// strNew2 is passed with the section index to FindSectionHeaderPart.
        /// </summary>
        private string strNew2;

        /// <summary>
        /// strNew3 is parsed as an integer: 0 means scan the sections, and any other value is the
        /// section index to check.
        /// </summary>
        private string strNew3;

        /// <summary>
        /// strBackError and strError are passed to WriteError on every path that returns 0.
        /// </summary>
        private string strError;

        private string strBackError;

        /// <summary>
        /// fltScor is the value returned when the watermark text matches.
        /// </summary>
        private float fltScor;

        private float Yemian_ShuiYingFontAndSize(WordprocessingDocument doc, Word_ScorePoint r)
        {
            bool isFindNew = false;
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Picture> listPicture;

            // A null rule is reported before getruler runs, so WriteError receives whatever the
            // fields hold at that moment.
            if (r == null)
            {
                WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                return 0f;
            }
            getruler(r);

            // A non-numeric strNew3 makes Conversions.ToInteger throw, and the catch below turns
            // that into an error and a 0 score.
            try
            {
                //获得水印
                if (Conversions.ToInteger(strNew3) == 0)
                {
                    var listSection = GetSectionPropertiesCollectionInDoc(doc);
                    bool isStop = false;
                    // Section indexes are 1-based, so the loop runs from 1 through
                    // listSection.Count inclusive.
                    int i = 1;
                    while (!isStop && i <= listSection.Count)
                    {
                        IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> listParagraph = ((OpenXmlElement)GetHeader(FindSectionHeaderPart(doc, i, strNew2))).Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                        // A null paragraph list ends the section scan entirely, not just this
                        // section.
                        if (listParagraph == null)
                            break;
                        foreach (var item in listParagraph)
                        {
                            if (item == null)
                            {
                                // isStop also ends the outer section loop, through its while
                                // condition.
                                isStop = true;
                                break;
                            }

                            var run = new DocumentFormat.OpenXml.Wordprocessing.Run();
                            var elemList = new List<OpenXmlElement>();
                            // elemList is filled through the ref parameter, and an empty result
                            // moves on to the next paragraph.
                            GetAppointedSlidePartElementListpicsize(item, ref elemList, new DocumentFormat.OpenXml.Wordprocessing.Run());
                            if (elemList.Count < 1)
                            {
                                continue;
                            }

                            foreach (var element in elemList)
                            {
                                run = element as DocumentFormat.OpenXml.Wordprocessing.Run;

                                //获取图片水印
                                listPicture = run.Elements<Picture>();
                                if (listPicture == null || !listPicture.Any())
                                    continue;
                                // When this check is true, the scan stops; when it is false, the
                                // run goes on to be checked as a watermark.
                                if (listPicture.FirstOrDefault().Elements<DocumentFormat.OpenXml.Vml.Shape>() == null)
                                {
                                    isStop = true;
                                    break;
                                }
                                // If strOld matches neither literal, the break leaves only this
                                // paragraph's element loop, so later paragraphs hit the same
                                // break, and the method falls through to the final error.
                                if (!StringEquals(strOld, StringResources.Literals.Get(40330)) && !StringEquals(strOld, StringResources.Literals.Get(27122)))
                                    break;

                                // Both resource literals are removed from the run's text before
                                // matching. The fragment checks therefore ignore them.
                                string runText = ReplaceText(ReplaceText(GetInnerText(run), StringResources.Literals.Get(630), ""), StringResources.Literals.Get(11846), "").ToString();
                                // Worked case: strStar "A", strNew1 "", strEnd "C" and runText
                                // "ABC". The first and third checks pass, the middle one is
                                // skipped, and fltScor is returned.
                                if (StringNotEquals(strStar, ""))
                                {
                                    if (!StringContains(runText, strStar))
                                    {
                                        WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                        return 0f;
                                    }
                                    isFindNew = true;
                                }
                                if (StringNotEquals(strNew1, ""))
                                {
                                    if (!StringContains(runText, strNew1))
                                    {
                                        WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                        return 0f;
                                    }
                                    isFindNew = true;
                                }
                                if (StringNotEquals(strEnd, ""))
                                {
                                    if (!StringContains(runText, strEnd))
                                    {
                                        WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                        return 0f;
                                    }
                                    isFindNew = true;
                                }
                                // If all three fragments are empty, isFindNew stays false, so this
                                // run still scores 0.
                                if (isFindNew)
                                    return fltScor;
                                WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                return 0f;
                            }
                            if (isStop)
                                break;
                        }
                        i = i + 1;
                    }
                }
                else
                {
                    // In section mode only one header is read. For example, strNew3 "2" checks
                    // just the second section's header.
                    IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> listParagraph = ((OpenXmlElement)GetHeader(FindSectionHeaderPart(doc, Conversions.ToInteger(strNew3), strNew2)))
                            .Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                    if (listParagraph != null)
                    {
                        foreach (var item in listParagraph)
                        {
                            if (item == null)
                                break;

                            var run = new DocumentFormat.OpenXml.Wordprocessing.Run();
                            var elemList = new List<OpenXmlElement>();
                            GetAppointedSlidePartElementListpicsize(item, ref elemList, new DocumentFormat.OpenXml.Wordprocessing.Run());
                            if (elemList.Count < 1)
                                continue;

                            // Here isStop is local to each paragraph, and setting it ends the
                            // paragraph loop.
                            bool isStop = false;
                            foreach (var element in elemList)
                            {
                                run = element as DocumentFormat.OpenXml.Wordprocessing.Run;
                                listPicture = run.Elements<Picture>();
                                if (listPicture == null || !listPicture.Any())
                                    continue;
                                if (listPicture.FirstOrDefault().Elements<DocumentFormat.OpenXml.Vml.Shape>() == null)
                                {
                                    isStop = true;
                                    break;
                                }
                                // Unlike mode 0, strOld is tested as a substring of the run's raw
                                // inner text, before the two literals are removed.
                                if (!StringContains(GetInnerText(run), strOld))
                                    break;

                                // This repeats mode 0's fragment checks, so both modes grade the
                                // watermark text the same way.
                                string runText = ReplaceText(ReplaceText(GetInnerText(run), StringResources.Literals.Get(630), ""), StringResources.Literals.Get(11846), "").ToString();
                                if (StringNotEquals(strStar, ""))
                                {
                                    if (!StringContains(runText, strStar))
                                    {
                                        WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                        return 0f;
                                    }
                                    isFindNew = true;
                                }
                                if (StringNotEquals(strNew1, ""))
                                {
                                    if (!StringContains(runText, strNew1))
                                    {
                                        WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                        return 0f;
                                    }
                                    isFindNew = true;
                                }
                                if (StringNotEquals(strEnd, ""))
                                {
                                    if (!StringContains(runText, strEnd))
                                    {
                                        WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                        return 0f;
                                    }
                                    isFindNew = true;
                                }
                                if (isFindNew)
                                    return fltScor;
                                WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                                return 0f;
                            }
                            if (isStop)
                                break;
                        }
                    }
                }
            }
            catch
            {
                WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                return 0f;
            }
            // This point is reached when no picture run settled the result, for example when no
            // header paragraph held a Picture run or a loop stopped early.
            if (isFindNew)
            {
                return fltScor;
            }
            else
            {
                WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
                return 0f;
            }
        }
    }
}
