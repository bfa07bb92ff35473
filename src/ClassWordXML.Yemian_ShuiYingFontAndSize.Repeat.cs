/*
 * Scores one watermark check on a Word document's page header and returns the score point's value
 * or zero. The main method loads the rule with getruler and picks either every section or one
 * numbered section. It then walks the header's paragraphs looking for the first run that holds a
 * picture. That run's XML, with two resource strings removed by GetCleanRunText, is tested by
 * CheckRunText against up to three marker texts, and GetFinalScore turns the shared blnMatched
 * flag into the result. Every failing path records the same error through WriteError before
 * returning zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using OpenXmlPowerTools;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// 检查页眉中的水印图片及其文字是否符合评分标准，符合时返回所得分值
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_ShuiYingFontAndSize(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // A missing score point is logged and scores zero before any rule field is read.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // The rule fields read below, such as strNew3, strNew2, strOld, strStar, strNew1,
            // strEnd and fltScor, are only used after this call with r.
            getruler(r);
            // blnMatched stays false until CheckRunText finds a marker, so every GetFinalScore
            // call before that point yields zero with an error.
            bool blnMatched = false;
            try
            {
                // A value of 0 searches every section, and any other number selects that one
                // section. A non-numeric value throws and falls into the catch, which scores zero.
                if (Convert.ToInt32(strNew3) == 0)
                {
                    List<SectionProperties> sectionPropertiesCollectionInDoc = GetSectionPropertiesCollectionInDoc(doc);
                    // Sections are counted from 1, so with three sections i takes 1, 2 and 3.
                    for (int i = 1; i <= sectionPropertiesCollectionInDoc.Count<SectionProperties>(); i++)
                    {
                        IEnumerable<Paragraph> enumerable = ((OpenXmlElement)GetHeader(GetSectionHeaderPart(doc, i, strNew2))).Elements<Paragraph>();
                        if (enumerable == null)
                        {
                            return GetFinalScore(blnMatched);
                        }
                        foreach (Paragraph current in enumerable)
                        {
                            if (current == null)
                            {
                                return GetFinalScore(blnMatched);
                            }
                            Run run = new Run();
                            List<OpenXmlElement> list = new List<OpenXmlElement>();
                            // Collects the paragraph's elements of the type resolved from the
                            // handle. A paragraph without any such elements is skipped.
                            GetAppointedSlidePartElementList(current, ref list, GetTypeFromHandle(ResolveTypeHandle(16777708)));
                            if (list.Count<OpenXmlElement>() < 1)
                            {
                                continue;
                            }
                            foreach (OpenXmlElement current2 in list)
                            {
                                run = current2 as Run;
                                IEnumerable<Picture> bps = run.Elements<Picture>();
                                // Runs without a picture are skipped, so the first run holding a
                                // picture decides the outcome for this paragraph.
                                if (bps == null || !bps.Any())
                                {
                                    continue;
                                }
                                if (bps.FirstOrDefault<Picture>().Elements<DocumentFormat.OpenXml.Vml.Shape>() == null)
                                {
                                    return GetFinalScore(blnMatched);
                                }
                                // Unless strOld equals one of the two resource strings, this
                                // paragraph is abandoned and the search moves on to the next one.
                                if ((string)strOld != StringResources.Texts.e8Z2cyNK3(29476) && (string)strOld != StringResources.Texts.e8Z2cyNK3(19960))
                                {
                                    break;
                                }
                                // CheckRunText has already logged its error on failure, so zero is
                                // returned directly rather than through GetFinalScore.
                                if (!CheckRunText(GetCleanRunText(run), ref blnMatched))
                                {
                                    return 0f;
                                }
                                // At this point blnMatched is true if any marker was set. If all
                                // three markers are empty it is still false, and the result is
                                // zero.
                                return GetFinalScore(blnMatched);
                            }
                        }
                    }
                }
                else
                {
                    // The same search as above, limited to the section numbered strNew3.
                    IEnumerable<Paragraph> enumerable2 = ((OpenXmlElement)GetHeader(GetSectionHeaderPart(doc, Convert.ToInt32(strNew3), strNew2))).Elements<Paragraph>();
                    if (enumerable2 == null)
                    {
                        return GetFinalScore(blnMatched);
                    }
                    foreach (Paragraph current3 in enumerable2)
                    {
                        if (current3 == null)
                        {
                            return GetFinalScore(blnMatched);
                        }
                        Run run2 = new Run();
                        List<OpenXmlElement> list2 = new List<OpenXmlElement>();
                        GetAppointedSlidePartElementList(current3, ref list2, GetTypeFromHandle(ResolveTypeHandle(16777708)));
                        if (list2.Count<OpenXmlElement>() < 1)
                        {
                            continue;
                        }
                        foreach (OpenXmlElement current4 in list2)
                        {
                            run2 = current4 as Run;
                            IEnumerable<Picture> cps = run2.Elements<Picture>();
                            if (cps == null || !cps.Any())
                            {
                                continue;
                            }
                            if (cps.FirstOrDefault<Picture>().Elements<DocumentFormat.OpenXml.Vml.Shape>() == null)
                            {
                                return GetFinalScore(blnMatched);
                            }
                            // In this branch the picture run's own text must contain strOld. If it
                            // does not, the next paragraph is tried.
                            if (!run2.InnerText.Contains((string)strOld))
                            {
                                break;
                            }
                            if (!CheckRunText(GetCleanRunText(run2), ref blnMatched))
                            {
                                return 0f;
                            }
                            return GetFinalScore(blnMatched);
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Reached only when no paragraph yielded a deciding picture run, so blnMatched is
            // false and the result is zero with an error.
            return GetFinalScore(blnMatched);
        }

        /// <summary>
        /// Works on InnerXml, so the marker searches also see the run's markup, apart from the two
        /// removed resource strings.
        /// </summary>
        private string GetCleanRunText(Run run)
        {
            return run.InnerXml.Replace(StringResources.Texts.e8Z2cyNK3(630), "").Replace(StringResources.Texts.e8Z2cyNK3(9828), "");
        }

        /// <summary>
        /// Each non-empty marker must appear in the text, and empty markers are ignored. For
        /// example, with strStar "A", strNew1 empty and strEnd "B", text containing both "A" and
        /// "B" sets blnMatched and returns true. Text lacking "B" logs an error and returns false.
        /// </summary>
        private bool CheckRunText(string strRunText, ref bool blnMatched)
        {
            if ((string)strStar != "")
            {
                if (!strRunText.Contains((string)strStar))
                {
                    WriteError((string)strBackError, (string)strError);
                    return false;
                }
                blnMatched = true;
            }
            if ((string)strNew1 != "")
            {
                if (!strRunText.Contains((string)strNew1))
                {
                    WriteError((string)strBackError, (string)strError);
                    return false;
                }
                blnMatched = true;
            }
            if ((string)strEnd != "")
            {
                if (!strRunText.Contains((string)strEnd))
                {
                    WriteError((string)strBackError, (string)strError);
                    return false;
                }
                blnMatched = true;
            }
            return true;
        }

        /// <summary>
        /// Converts the flag into the result: fltScor when matched, otherwise an error entry and
        /// zero.
        /// </summary>
        private float GetFinalScore(bool blnMatched)
        {
            if (!blnMatched)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            return fltScor;
        }
    }
}
