///////////////////////////////////////////////////////////////////////////////////////////////
//
// ClassWordXML.cs
//
// 元報告書(WORD)から必要なデータを取得する
//
///////////////////////////////////////////////////////////////////////////////////////////////
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using System.Xml.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Scores a rule against the positions of drawings in the document: returns fltScor when
        /// the chosen drawing offset (in centimetres) passes the comparison in strOld against
        /// strNew3, and returns 0 otherwise. A null rule returns 0 without writing an error.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedDrawingPosition(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Becomes true only when a comparison succeeds; it decides between returning fltScor
            // and writing the error.
            bool adopt = false;

            MainDocumentPart mainPart;
            Document document;
            Body body;

            List<OpenXmlElement> elements;

            Drawing ele;
            int i;
            Drawing element2;

            DW.Inline ins;
            DW.Anchor anc;
            DW.HorizontalPosition hp;
            DW.VerticalPosition vp;
            double pos;
            int typeParaPos;

            Drawing element;
            DW.Inline ins2;
            DW.Anchor anc2;
            DW.HorizontalPosition hp2;
            DW.VerticalPosition vp2;
            double pos2;

            if (r == null)
                return 0;

            // getruler runs first, so the fields read below (strNew1, strNew2, strNew3, strOld)
            // are read only after this call.
            getruler(r);

            try
            {
                // "図-" means every drawing is tested and the first match wins. Any other value is
                // read as the number of one drawing.
                if (strNew1 == "図-")
                {   //文章内の図をすべて調べる
                    mainPart = wd.MainDocumentPart;
                    document = (mainPart != null) ? mainPart.Document : null;
                    body = (document != null) ? document.Body : null;

                    if (body != null)
                    {
                        elements = new List<OpenXmlElement>();
                        ele = new Drawing();

                        // Only the count of collected elements is used here; the drawings
                        // themselves are fetched again by index.
                        GetAppointedSlidePartElementListpicsize(body, ref elements, ele);

                        if (elements.Count > 0)
                        {
                            // Indexes run from 1 up to the element count, because
                            // GetDrawingByIndex is called with 1-based numbers.
                            for (i = 1; i <= elements.Count(); i++)
                            {
                                element2 = (Drawing)GetDrawingByIndex(wd, i);
                                if (element2 == null)
                                    continue;

                                ins = element2.Inline;
                                anc = element2.Anchor;

                                if (ins != null)
                                {
                                    hp = ins.Elements<DW.HorizontalPosition>().FirstOrDefault();
                                    vp = ins.Elements<DW.VerticalPosition>().FirstOrDefault();
                                }
                                else if (anc != null)
                                {
                                    hp = anc.Elements<DW.HorizontalPosition>().FirstOrDefault();
                                    vp = anc.Elements<DW.VerticalPosition>().FirstOrDefault();
                                }
                                else
                                {   //見つからない時はループを抜ける
                                    // A drawing with neither an inline nor an anchor wrapper ends
                                    // the whole search, not just this step.
                                    break;
                                }

                                // The position stays 0 when the axis in strNew2 is neither value
                                // or the position element is absent, so a target near 0 can still
                                // match.
                                pos = 0;
                                if (strNew2 == "Horizontal")
                                {
                                    // PositionOffset is in EMUs, and 360000 EMU make one
                                    // centimetre. For example, an offset of 1800000 gives 5.00 cm
                                    // after rounding to two places.
                                    if (hp != null && hp.PositionOffset != null)
                                        pos = Math.Round(Convert.ToDouble(hp.PositionOffset.Text) / 360000, 2);
                                }
                                else if (strNew2 == "Vertical")
                                {
                                    if (vp != null && vp.PositionOffset != null)
                                        pos = Math.Round(Convert.ToDouble(vp.PositionOffset.Text) / 360000, 2);
                                }

                                // A non-numeric strOld, strNew3 or strNew1 makes Convert throw.
                                // The catch below then turns this into an error and a 0 score.
                                typeParaPos = Convert.ToInt32(strOld);
                                switch (typeParaPos)
                                {
                                    // Code 0 means equal within 0.1 cm. With strNew3 "5", a
                                    // position of 5.05 passes and 5.2 fails.
                                    case 0:
                                        if (Math.Abs(pos - Convert.ToDouble(strNew3)) < 0.1)
                                            adopt = true;
                                        break;
                                    // Code 2 means at or beyond the target. Codes other than 0, 2,
                                    // 4 and 6 leave adopt false.
                                    case 2:
                                        if (pos >= Convert.ToDouble(strNew3))
                                            adopt = true;
                                        break;
                                    case 4:
                                        if (pos <= Convert.ToDouble(strNew3))
                                            adopt = true;
                                        break;
                                    // Code 6 means the position differs from the target by more
                                    // than 0.1 cm.
                                    case 6:
                                        if (Math.Abs(pos - Convert.ToDouble(strNew3)) > 0.1)
                                            adopt = true;
                                        break;
                                }

                                // The first drawing that satisfies the rule stops the scan. Later
                                // drawings are not checked.
                                if (adopt)
                                    break;
                            }
                        }
                    }
                }
                else
                {   //番号で指定された図
                    // Only this one drawing is tested. If it is missing or has no inline or anchor
                    // wrapper, adopt stays false.
                    element = (Drawing)GetDrawingByIndex(wd, Convert.ToInt32(strNew1));
                    if (element != null)
                    {
                        ins2 = element.Inline;
                        anc2 = element.Anchor;

                        // An inline wrapper takes precedence over an anchor when choosing where to
                        // read positions from.
                        if (ins2 != null || anc2 != null)
                        {
                            if (ins2 != null)
                            {
                                hp2 = ins2.Elements<DW.HorizontalPosition>().FirstOrDefault();
                                vp2 = ins2.Elements<DW.VerticalPosition>().FirstOrDefault();
                            }
                            else
                            {
                                hp2 = anc2.Elements<DW.HorizontalPosition>().FirstOrDefault();
                                vp2 = anc2.Elements<DW.VerticalPosition>().FirstOrDefault();
                            }

                            pos2 = 0;
                            if (strNew2 == "Horizontal")
                            {
                                if (hp2 != null && hp2.PositionOffset != null)
                                    pos2 = Math.Round(Convert.ToDouble(hp2.PositionOffset.Text) / 360000, 2);
                            }
                            else if (strNew2 == "Vertical")
                            {
                                if (vp2 != null && vp2.PositionOffset != null)
                                    pos2 = Math.Round(Convert.ToDouble(vp2.PositionOffset.Text) / 360000, 2);
                            }

                            // The comparison codes are the same as in the loop above, applied once
                            // to this drawing's position.
                            typeParaPos = Convert.ToInt32(strOld);
                            switch (typeParaPos)
                            {
                                case 0:
                                    if (Math.Abs(pos2 - Convert.ToDouble(strNew3)) < 0.1)
                                        adopt = true;
                                    break;
                                case 2:
                                    if (pos2 >= Convert.ToDouble(strNew3))
                                        adopt = true;
                                    break;
                                case 4:
                                    if (pos2 <= Convert.ToDouble(strNew3))
                                        adopt = true;
                                    break;
                                case 6:
                                    if (Math.Abs(pos2 - Convert.ToDouble(strNew3)) > 0.1)
                                        adopt = true;
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the lookups or conversions is reported through the same error
                // path as a failed rule.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!adopt)
            {
                // A rule that matched nothing, including an empty document, gets an error record
                // and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // fltScor is returned as it stands and is not read or changed in this method.
            return fltScor;
        }
    }
}
