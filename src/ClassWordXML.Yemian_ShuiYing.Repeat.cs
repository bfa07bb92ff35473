/*
 * Scores a watermark check by walking the header parts of a word-processing document:
 * Yemian_ShuiYing chooses which sections and header names to test, CheckShuiYingHeader scans each
 * header's paragraphs for runs that hold a picture, and CheckShuiYingRun compares that run's
 * markup against comparison strings kept in instance fields. Results travel back as nullable
 * floats. A value ends the whole search and becomes the score, and null means keep looking. A stop
 * flag shared by reference cuts every loop short when a header lacks the expected structure. Every
 * failure path writes the error through WriteError and yields zero, and fltScor is the only
 * nonzero result.
 */
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Returns the first verdict any header check produces, or zero with the error written if
        /// no check produces one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_ShuiYing(DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, Word_ScorePoint r)
        {
            // A null score point skips getruler and scores zero straight away.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // getruler runs before any of the comparison fields are read below.
            getruler(r);
            try
            {
                // Header names are tried in order; for example "a|b" tests header name a first,
                // then b.
                string[] array = (string[])SplitText(strNew2, new char[] { '|' });
                // Zero means every section is scanned, numbered from 1; any other number tests
                // only that section.
                int sectionIndex = ParseInt(strNew3);
                bool stop = false;
                if (sectionIndex == 0)
                {
                    List<DocumentFormat.OpenXml.Wordprocessing.SectionProperties> sections = GetSectionPropertiesCollectionInDoc(doc);
                    // The condition rechecks stop, so a break out of the inner loop also ends this
                    // outer loop.
                    for (int m = 1; !stop && m <= GetSectionPropertiesCount(sections); m++)
                    {
                        foreach (string name in array)
                        {
                            // Passing true makes CheckShuiYingRun use its strOld mode comparison.
                            float? score = CheckShuiYingHeader(doc, m, name, true, ref stop);
                            if (score.HasValue)
                            {
                                // Either points or zero ends the method here, and the remaining
                                // sections are not checked.
                                return score.Value;
                            }
                            if (stop)
                            {
                                break;
                            }
                        }
                    }
                }
                else
                {
                    foreach (string name in array)
                    {
                        float? score = CheckShuiYingHeader(doc, sectionIndex, name, false, ref stop);
                        if (score.HasValue)
                        {
                            return score.Value;
                        }
                        if (stop)
                        {
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Reached when the loops run out, or stop ends them, without any verdict.
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        /// <summary>
        /// Returns null for "no verdict here" and sets stop when the header lacks the parts it
        /// needs. Only the first picture-bearing run in each paragraph is judged.
        /// </summary>
        private float? CheckShuiYingHeader(DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, int sectionIndex, string name, bool allSections, ref bool stop)
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paragraphs = ((DocumentFormat.OpenXml.OpenXmlElement)GetHeader(GetSectionHeaderPart(doc, sectionIndex, name))).Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
            if (paragraphs == null)
            {
                stop = true;
                return null;
            }
            foreach (DocumentFormat.OpenXml.Wordprocessing.Paragraph paragraph in paragraphs)
            {
                if ((object)paragraph == null)
                {
                    stop = true;
                    return null;
                }
                List<DocumentFormat.OpenXml.OpenXmlElement> list = new List<DocumentFormat.OpenXml.OpenXmlElement>();
                // A paragraph without elements of the resolved type is skipped.
                GetAppointedSlidePartElementList(paragraph, ref list, GetTypeFromHandle(ResolveTypeHandle(16777708)));
                if (GetElementCount(list) < 1)
                {
                    continue;
                }
                foreach (DocumentFormat.OpenXml.OpenXmlElement element in list)
                {
                    DocumentFormat.OpenXml.Wordprocessing.Run run = element as DocumentFormat.OpenXml.Wordprocessing.Run;
                    IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Picture> pictures = ((DocumentFormat.OpenXml.OpenXmlElement)run).Elements<DocumentFormat.OpenXml.Wordprocessing.Picture>();
                    // Runs without a picture are skipped, so text-only runs never decide the
                    // score.
                    if (pictures == null || pictures.FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.Picture>() == null)
                    {
                        continue;
                    }
                    if (((DocumentFormat.OpenXml.OpenXmlElement)pictures.FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.Picture>()).Elements<DocumentFormat.OpenXml.Vml.Shape>() == null)
                    {
                        stop = true;
                        return null;
                    }
                    float? score = CheckShuiYingRun(run, allSections);
                    if (score.HasValue)
                    {
                        return score;
                    }
                    // Once a picture run returns null, the rest of this paragraph is skipped and
                    // the next paragraph is tried.
                    break;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns fltScor only when every non-empty comparison string is found and at least one
        /// was checked. It returns zero with the error at the first miss, and null when the run is
        /// not a candidate.
        /// </summary>
        private float? CheckShuiYingRun(DocumentFormat.OpenXml.Wordprocessing.Run run, bool allSections)
        {
            // Comparisons below, except the strOld check, use the run's inner XML with two fixed
            // strings removed, not only its visible text.
            object runText = ReplaceText(ReplaceText(GetInnerXml(run), StringResources.Texts.e8Z2cyNK3(630), ""), StringResources.Texts.e8Z2cyNK3(9828), "");
            bool found = false;
            // In all-sections mode strOld picks one of two comparison modes; any other value
            // returns null.
            if (allSections)
            {
                if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(29476)))
                {
                    if (NotEqualStrings(strStar, ""))
                    {
                        // When the separator sits past position 0, the check fails only if neither
                        // half appears. For index 3 in a 7-character strStar, the halves are
                        // characters 0–2 and 4–6, with length 7−3−1=3.
                        int index = IndexOfText(strStar, StringResources.Texts.e8Z2cyNK3(608));
                        if (index > 0)
                        {
                            if (!StringContains(runText.ToString(), Substring2(strStar, 0, index))
                                && !StringContains(runText.ToString(), Substring2(strStar, index + 1, GetStringLength(strStar) - index - 1)))
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                        }
                        else if (!StringContains(runText.ToString(), strStar))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                        // found records that at least one comparison actually ran.
                        found = true;
                    }
                }
                else if (StringEquals(strOld, StringResources.Texts.e8Z2cyNK3(19960)))
                {
                    if (NotEqualStrings(strStar, ""))
                    {
                        if (!StringContains(runText.ToString(), strStar))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                        found = true;
                    }
                }
                else
                {
                    return null;
                }
            }
            else
            {
                // In single-section mode the run's visible text must contain strOld. Otherwise
                // null lets the search move to other paragraphs or header names.
                if (!StringContains(GetInnerText(run), strOld))
                {
                    return null;
                }
                if (NotEqualStrings(strStar, ""))
                {
                    if (!StringContains(runText, strStar))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    found = true;
                }
            }
            // strNew1 and strEnd are extra required fragments in both modes, and each is skipped
            // when it is empty.
            if (NotEqualStrings(strNew1, ""))
            {
                if (!StringContains(runText, strNew1))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                found = true;
            }
            if (NotEqualStrings(strEnd, ""))
            {
                if (!StringContains(runText, strEnd))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                found = true;
            }
            // If every comparison string was empty, nothing was verified, so the item scores zero.
            if (!found)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            return fltScor;
        }
    }
}
