/*
 * Scores whether a floating picture in a chosen header of a chosen Word section has the required
 * horizontal or vertical alignment. Yemian_HeaderPictureAlignment loads the ruler through
 * getruler, checks the section count and the settings part, and works out whether separate odd and
 * even headers are switched on. It then looks up one header reference per '|'-separated entry of
 * strOld in section strNew3. Each header is walked down through paragraphs, runs, AlternateContent
 * choices and drawings to their anchors, whose position XML and relative-from value are compared
 * with strStar and strNew2. One match anywhere yields fltScor, and every failure path calls
 * WriteError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Windows.Forms;
using System.Collections;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace GalneRa
{
    /// <summary>
    /// 文件处理
    /// </summary>
    partial class ClassWordXML
    {
     

        #region Word文档内水平/垂直指定页面指定页眉图片对齐

        /// <summary>
        /// Word文档内指定页眉图片的对齐方式检查
        /// </summary>
        /// <param name="wd">文档</param>
        /// <param name="r">标尺</param>
        /// <returns>未找到符合要求的图片则返回0</returns>
        float Yemian_HeaderPictureAlignment(WordprocessingDocument wd,Word_ScorePoint r)
        {
            // Set on the first matching anchor and never reset, so later non-matching anchors
            // cannot undo a hit; the loops still run to the end rather than stopping early.
            bool scop = false;

            if (r != null)
            {
                // The str fields and fltScor used below are read only after this call on the
                // ruler.
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {

                List<SectionProperties> sectionProperties = GetSectionPropertiesCollectionInDoc(wd);

                // Int32.Parse sits inside the try, so a non-numeric strNew3 ends in the catch and
                // returns 0. With strNew3 "3" and only two section properties, the method returns
                // 0 here.
                if (sectionProperties.Count() < Int32.Parse(strNew3))
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                MainDocumentPart mainPart = wd.MainDocumentPart;

                if (mainPart == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                DocumentSettingsPart dsp = mainPart.DocumentSettingsPart;

                if (dsp == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                Settings st = dsp.Settings;

                if (st == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }


                // Passed to the header lookup so it knows whether odd and even headers are
                // distinct in this document.
                bool bll = false;

                var tee = st.Elements<EvenAndOddHeaders>();
                if (tee != null && tee.Count() > 0)
                {
                    // An EvenAndOddHeaders element without a val attribute counts as on, following
                    // the OOXML rule that an omitted on/off value means true.
                    bll = tee.Any(e => e.Val == null || e.Val.Value);
                }

                int scoohn = Int32.Parse(strNew3);

                // With strOld "a|b" there are two lookups, and a matching picture in either header
                // is enough. An empty strOld still gives one empty entry.
                string[] ass = strOld.Split('|');

                foreach (var sidi in ass)
                {
                    
                    HeaderReference hr=  GetAppointedTypeHeaderReferenceInAppointedSection(sectionProperties, scoohn, sidi, bll);

                    if (hr != null && hr.Id != null)
                    {
                        Header xde = null;

                        //判断
                        if (hr.Id.Value != StringResources.Literals.Get(5320))
                        {
                            string id = hr.Id.Value;

                            // If the related part is not a HeaderPart, the 'as' cast yields null
                            // and reading Header throws, which ends in the catch and returns 0 for
                            // the whole check.
                            xde = (mainPart.GetPartById(id) as HeaderPart).Header;
                        }
                        else
                        {
                            xde = new Header();
                        }

                        if (xde != null)
                        {
                            // Elements returns only direct child paragraphs, so paragraphs nested
                            // in header tables or other containers are not searched.
                            var editDraw = xde.Elements<Paragraph>();

                            if (editDraw != null && editDraw.Count() > 0)
                            {

                                foreach (Paragraph ed in editDraw)
                                {

                                    var ll = ed.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>();

                                    if (ll != null && ll.Count() > 0)
                                    {

                                        foreach (var pp in ll)
                                        {
                                            var alt = pp.Elements<AlternateContent>();

                                            if (alt != null && alt.Count() > 0)
                                            {
                                                // Only the first AlternateContent of each run and
                                                // its first Choice are examined. The Fallback branch
                                                // is ignored.
                                                AlternateContent ac = alt.FirstOrDefault();

                                                if (ac != null)
                                                {
                                                    var act = ac.Elements<AlternateContentChoice>();

                                                    if (act != null && act.Count() > 0)
                                                    {
                                                        AlternateContentChoice atn = act.FirstOrDefault();

                                                        if (atn != null)
                                                        {

                                                            var dwi = atn.Elements<Drawing>();

                                                            if (dwi != null && dwi.Count() > 0)
                                                            {

                                                                foreach (var dw in dwi)
                                                                {

                                                                    // Only anchored (floating) drawings are inspected;
                                                                    // inline pictures have no Anchor and never match.
                                                                    var dwa = dw.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>();

                                                                    if (dwa != null && dwa.Count() > 0)
                                                                    {

                                                                        foreach (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor ah in dwa)
                                                                        {

                                                                            // strNew1 picks the axis: any value other than this
                                                                            // literal checks the vertical position only, and an
                                                                            // equal value falls through to the horizontal check.
                                                                            if (strNew1 != StringResources.Literals.Get(45726))
                                                                            {
                                                                                IEnumerable<DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition>  dvp = ah.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition>();


                                                                                if (dvp != null)
                                                                                {

                                                                                    if (dvp.Count() > 0)
                                                                                    {

                                                                                        DocumentFormat.OpenXml.Drawing.Wordprocessing.VerticalPosition dvpo = dvp.FirstOrDefault();

                                                                                        // Both sides are lowercased and stripped of the same
                                                                                        // literal before the substring test, so case
                                                                                        // differences in strStar and strNew2 do not matter.
                                                                                        // Contains also accepts a value that only includes
                                                                                        // the expected text. GetRelativeFrom's result is
                                                                                        // compared as a string.
                                                                                        if (dvpo.OuterXml.ToLower().Replace(StringResources.Literals.Get(630), "").Contains(StringResources.Literals.Get(45738) + strStar.ToLower())
                                                                                            && GetRelativeFrom(dvpo).ToString().ToLower().Replace(StringResources.Literals.Get(630), "").Contains(strNew2.ToLower()))
                                                                                        {
                                                                                            scop = true;
                                                                                        }

                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // An anchor without a VerticalPosition is skipped.
                                                                                        continue;
                                                                                    }


                                                                                }

                                                                                // Leaving here keeps the horizontal check from
                                                                                // running on the same anchor in vertical mode.
                                                                                continue;


                                                                            }


                                                                            // Reached only when strNew1 equals the literal
                                                                            // tested above.
                                                                            IEnumerable<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition> dlo = ah.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>();


                                                                            if (dlo != null)
                                                                            {

                                                                                if (dlo.Count() > 0)
                                                                                {

                                                                                    DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition dlox = dlo.FirstOrDefault();

                                                                                    // Same normalised substring tests as the vertical
                                                                                    // branch, applied to the first HorizontalPosition of
                                                                                    // the anchor.
                                                                                    if (dlox.OuterXml.ToLower().Replace(StringResources.Literals.Get(630), "").Contains(StringResources.Literals.Get(45738) + strStar.ToLower())
                                                                                        && GetRelativeFrom(dlox).ToString().ToLower().Replace(StringResources.Literals.Get(630), "").Contains(strNew2.ToLower()))
                                                                                    {


                                                                                        scop = true;
                                                                                    }

                                                                                }
                                                                                else
                                                                                {
                                                                                    // An anchor without a HorizontalPosition is skipped.
                                                                                    continue;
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




                                    }

                                }


                            }

                        }


                    }


                }



            }
            catch
            {
                // Catches any failure in the section count parse, the part lookup or the helper
                // calls, and scores the item as 0.
                WriteError(strBackError, strError);

                return 0;

            }

            if (scop)
            {
                // A hit returns the full score without recording an error.
                return fltScor;
            }

            // No anchor in any requested header matched, so the error is recorded and nothing is
            // scored.
            WriteError(strBackError, strError);

            return 0;

        }


        #endregion

    }
}
