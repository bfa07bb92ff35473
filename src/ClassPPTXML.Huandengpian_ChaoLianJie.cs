/*
 * Scores a hyperlink-jump slide check from a candidate's PresentationDocument against the fields of a PPT_ScorePoint. Each method follows the
 * same path: it fails a null score point at once, calls getruler(r), and only then reads the
 * shared rule fields strSlider, strOld, strNew1 to strNew3 and fltScor. The helper lookups find
 * the slide, diagram points, paragraph or run properties. Each method sets a single pass flag and
 * returns fltScor when it is set. A missing element, a failed comparison or any exception leads to
 * WriteError and a score of zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        #region 幻灯片管理
        /// <summary>
        /// 幻灯片管理_超链接
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_ChaoLianJie(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Starts false and is only ever set to true, so any one match makes the whole check
            // pass.
            bool blnTab = false;
            // A null score point is rejected before getruler, because the rule fields would
            // otherwise hold nothing for this point.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Must run before any of the rule fields are read below.
            getruler(r);
            try
            {
                // When the slide is not found, blnTab stays false and the method falls through to
                // the logged error and zero.
                SlidePart sp_Current = GetSlidePart(pd, strSlider);
                if (sp_Current != null)
                {
                    string g_SlideId;
                    OpenXmlPart p_SlideId = null;
                    // strOld selects the mode: "#11" searches the slide's diagram points, and any
                    // other value searches a text paragraph on the slide.
                    if (strOld == "#11")//超链接
                    {
                        IEnumerable<DocumentFormat.OpenXml.Drawing.Diagrams.Point> document_rsids_Exist = GetAppointedSlidePartSmartArtPointCollection(pd, strSlider);
                        // An empty or null collection leaves blnTab false.
                        if (document_rsids_Exist != null && document_rsids_Exist.Count() >= 1)
                        {
                            foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point r_Exist in document_rsids_Exist)
                            {
                                // Only the point whose ModelId equals strNew1 is examined; every
                                // other point is skipped.
                                if (r_Exist.ModelId == null || r_Exist.ModelId.Value != strNew1)
                                {
                                    continue;
                                }
                                List<OpenXmlElement> elementList_Exist = new List<OpenXmlElement>();
                                DocumentFormat.OpenXml.Drawing.HyperlinkOnClick run_Exist_Hy = new DocumentFormat.OpenXml.Drawing.HyperlinkOnClick();
                                GetAppointedSlidePartElementListPic(r_Exist, ref elementList_Exist, run_Exist_Hy);

                                // If the matching point has no hyperlink, the loop stops instead
                                // of trying later points.
                                if (elementList_Exist.Count < 1)
                                {
                                    break;
                                }
                                string hyid;
                                string urlid;
                                // Only the first collected element is checked, and it is cast to
                                // HyperlinkOnClick; an element of another type throws, which the
                                // catch turns into zero.
                                run_Exist_Hy = (DocumentFormat.OpenXml.Drawing.HyperlinkOnClick)elementList_Exist.FirstOrDefault();
                                if (run_Exist_Hy.Action == null || run_Exist_Hy.Id == null)
                                {
                                    continue;
                                }
                                hyid = run_Exist_Hy.Id;
                                urlid = run_Exist_Hy.Action;

                                // The link's Action must equal strNew3 exactly, a case-sensitive
                                // comparison.
                                if (urlid != strNew3)
                                {
                                    continue;
                                }
                                // The hyperlink Id is a relationship id, so it is resolved against
                                // the relationships of the slide's diagram data parts to reach the
                                // target part.
                                p_SlideId = sp_Current.DiagramDataParts
                                    .SelectMany(d => d.Parts)
                                    .Where(pp => pp.RelationshipId == hyid)
                                    .Select(pp => pp.OpenXmlPart)
                                    .FirstOrDefault();
                                if (p_SlideId == null || p_SlideId.Uri == null)
                                {
                                    continue;
                                }
                                g_SlideId = p_SlideId.Uri.ToString();
                                string slide = "slide";
                                // For "/ppt/slides/slide3.xml" the last slash is at 11 and the dot
                                // at 18, so the substring starts at 11+5+1=17 with length 1 and
                                // gives "3".
                                int slidestart = g_SlideId.LastIndexOf('/');
                                int slideend = g_SlideId.LastIndexOf('.');
                                if (slidestart < 0 || slideend < 0 || slideend < slidestart)
                                {
                                    break;
                                }
                                // The slide number taken from the target file name must equal
                                // strNew2. A file name shorter than "slide" makes Substring throw,
                                // and the catch scores that as zero.
                                if (g_SlideId.Substring(slidestart + slide.Length + 1, slideend - (slidestart + slide.Length + 1)) == strNew2)
                                {
                                    blnTab = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The paragraph is chosen by its text strNew1 on slide strSlider, and the
                        // same hyperlink checks run on it once with no loop.
                        DocumentFormat.OpenXml.Drawing.Paragraph p = (DocumentFormat.OpenXml.Drawing.Paragraph)ResolveTextBodyParagraphByText(pd, strSlider, strNew1);
                        if (p != null)
                        {
                            List<OpenXmlElement> elementList_Exist = new List<OpenXmlElement>();
                            DocumentFormat.OpenXml.Drawing.HyperlinkOnClick run_Exist_Hy = new DocumentFormat.OpenXml.Drawing.HyperlinkOnClick();
                            GetAppointedSlidePartElementListPic(p, ref elementList_Exist, run_Exist_Hy);
                            if (elementList_Exist.Count >= 1)
                            {
                                string hyid;
                                string urlid;
                                run_Exist_Hy = (DocumentFormat.OpenXml.Drawing.HyperlinkOnClick)elementList_Exist.FirstOrDefault();
                                if (run_Exist_Hy.Action != null && run_Exist_Hy.Id != null)
                                {
                                    hyid = run_Exist_Hy.Id;
                                    urlid = run_Exist_Hy.Action;
                                    if (urlid == strNew3)
                                    {
                                        p_SlideId = sp_Current.GetPartById(hyid);
                                        if (p_SlideId != null)
                                        {
                                            if (p_SlideId.Uri != null)
                                            {
                                                string slideid;
                                                string slide = "slide";
                                                slideid = p_SlideId.Uri.ToString();
                                                int lastSlashIndex = slideid.LastIndexOf('/');
                                                int lastDotIndex = slideid.LastIndexOf('.');
                                                // This is the same slash and dot check as the
                                                // diagram branch, but here a failed check simply
                                                // leaves blnTab false.
                                                if (lastSlashIndex >= 0 && lastDotIndex >= 0 && lastDotIndex >= lastSlashIndex)
                                                {
                                                    if (slideid.Substring(lastSlashIndex + slide.Length + 1, lastDotIndex - (lastSlashIndex + slide.Length + 1)) == strNew2)
                                                    {
                                                        blnTab = true;
                                                    }
                                                }
                                            }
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
                WriteError(strBackError, strError);
                return 0;
            }
            // The full fltScor is awarded or nothing at all; there is no partial credit.
            if (blnTab == true)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }


        #endregion
    }
}
