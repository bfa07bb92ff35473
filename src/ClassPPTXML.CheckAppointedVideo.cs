/*
 * Scores one rule by checking whether a picture element on the rule's slide holds three given
 * texts in its inner XML, returning fltScor on a match and 0 otherwise. It finds the slide through
 * GetSlidePart and GetSlide, then collects candidates with GetAppointedSlidePartElementListPic.
 * Every failure path, including any exception, calls WriteError with strBackError and strError and
 * returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region 0524 轉為抓xml檔查核項目

        /// <summary>
        /// 查核是否插入指定影片
        /// </summary>
        /// <param name="pd"></param>
        /// <param name="r">評分點</param>
        /// <returns>分數</returns>
        public float CheckAppointedVideo(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool tf = false;
            try
            {
                // A null score point ends the check before getruler receives it.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                getruler(r);
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Slide slide = (Slide)GetSlide(slidePart);
                if (slide == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                Picture objPic = new Picture();
                List<OpenXmlElement> elements = new List<OpenXmlElement>();
                // The helper fills elements in place; an empty list means no candidate picture, so
                // the score is 0.
                GetAppointedSlidePartElementListPic(slide, ref elements, objPic);
                if (elements.Count() < 1)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                    objPic = (elements.FirstOrDefault()) as Picture;
                // If the first element is not a Picture, the check scores 0.
                if (objPic == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Every element is cast to Picture, so any other element type throws and the catch
                // returns 0.
                foreach (Picture pic in elements)
                {
                    string strIgnore = Localization.Messages.e8Z2cyNK3(630);
                    // Both sides drop strIgnore and are lowercased, so matching ignores case and
                    // that text; all three of strNew1, strNew2 and strNew3 must appear in the same
                    // picture.
                    string picXml = pic.InnerXml.ToString().Replace(strIgnore, "").ToLower();
                    if (!picXml.Contains(strNew1.Replace(strIgnore, "").ToLower()))
                        continue;
                    if (!picXml.Contains(strNew2.Replace(strIgnore, "").ToLower()))
                        continue;
                    if (!picXml.Contains(strNew3.Replace(strIgnore, "").ToLower()))
                        continue;
                    // The loop keeps going after a match, but one matching picture is enough to
                    // earn the score.
                    tf = true;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (tf)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion
    }
}
