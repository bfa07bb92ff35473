/*
 * Scores a Word document against a score-point rule by inspecting floating drawing anchors. Each
 * method first passes the rule to getruler and then reads shared fields such as strNew1, strNew2,
 * strNew3, strOld, strStar and fltScor. CheckAppointedDrawingIsSetCropping tests an anchor's
 * behind-document flag together with its XML text or picture name. Duanluo_Pictureduiq compares
 * one anchor's horizontal or vertical position with an expected value. On a match a method returns
 * fltScor; otherwise it passes strBackError and strError to WriteError and returns 0, and a thrown
 * exception takes the same path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor as soon as the first qualifying anchor is found, so when several
        /// drawings would qualify, the earliest in document order decides the result.
        /// </summary>
        public float CheckAppointedDrawingIsSetCropping(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule returns 0 straight away without calling WriteError, unlike every later
            // failure path.
            if (r == null) return 0;
            getruler(r);
            try
            {
                // If a drawing is found here, only the rect test below is applied and the
                // paragraph scan in the else branch never runs. A found drawing in any other mode
                // therefore ends at the error return after the try block.
                Drawing blip = GetAppointedTypeDrawing(wd, strNew1);
                if (blip != null)
                {
                    // The cast assumes GetDrawingAnchor hands back an anchor; any other element
                    // type throws and is caught, giving 0.
                    DW.Anchor anchor = (DW.Anchor)GetDrawingAnchor(blip);
                    if (anchor != null)
                    {
                        string str = strNew3;
                        // Matches when the lower-cased XML of the anchor contains the text inline.
                        if (str == "rect" && GetElementXml(anchor).ToString().ToLower().Contains("inline"))
                        {
                            return fltScor;
                        }
                    }
                }
                else
                {
                    // Fallback when no drawing was found: walks every run of every paragraph
                    // looking for anchored drawings.
                    Paragraph[] array = GetDocParagraphs(wd);
                    if (array != null)
                        foreach (Paragraph p in array)
                        {
                            if (p == null) continue;
                            IEnumerable<Run> runIEarray = p.Elements<Run>();
                            if (runIEarray.Count() > 0)
                            {
                                using (IEnumerator<Run> rs = runIEarray.GetEnumerator())
                                {
                                    while (rs.MoveNext())
                                    {
                                        // Only the first Drawing in each run and the first Anchor
                                        // inside it are examined. Inline drawings have no Anchor
                                        // child, so the check after the mode is read skips them.
                                        Drawing d = rs.Current.Elements<Drawing>().FirstOrDefault();
                                        if (d == null) continue;
                                        DW.Anchor anchor = d.Elements<DW.Anchor>().FirstOrDefault();
                                        string str = strNew3;
                                        if (anchor == null) continue;
                                        if (str == "rect")
                                        {
                                            // IsAnchorBehindDoc's result is cast to a bool value,
                                            // and its text form ("True" or "False") is compared
                                            // with a resource literal. A different element type
                                            // makes the cast throw, which ends in the catch.
                                            bool cropping = ((OpenXmlSimpleValue<bool>)IsAnchorBehindDoc(anchor)).Value;
                                            if (cropping.ToString() == StringResources.Literals.Get(11246))
                                            {
                                                // Braces are stripped and the text lower-cased
                                                // before the case-insensitive search for inline.
                                                if (GetElementXml(anchor).ToString().Replace("{", "").ToLower().Contains("inline"))
                                                {
                                                    return fltScor;
                                                }
                                            }
                                        }
                                        else if (str == StringResources.Literals.Get(45322) || str == StringResources.Literals.Get(45364))
                                        {
                                            // Same behind-document flag test, but compared with a
                                            // different literal than the rect branch.
                                            bool cropping = ((OpenXmlSimpleValue<bool>)IsAnchorBehindDoc(anchor)).Value;
                                            if (cropping.ToString() == StringResources.Literals.Get(11260))
                                            {
                                                // With an empty strNew2, any anchor passing the flag
                                                // test scores. Otherwise the picture name must
                                                // match, and that check only runs when strNew1
                                                // equals a particular literal.
                                                if (strNew2 != "")
                                                {
                                                    // Descends graphic, graphicData, picture, non-visual
                                                    // picture properties and then non-visual drawing
                                                    // properties; a missing level leaves the loop to try
                                                    // the next run.
                                                    DocumentFormat.OpenXml.Drawing.Graphic graphic = anchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault();
                                                    if (graphic != null)
                                                    {
                                                        DocumentFormat.OpenXml.Drawing.GraphicData graphicData = graphic.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>().FirstOrDefault();
                                                        if (graphicData != null && strNew1 == StringResources.Literals.Get(27122))
                                                        {
                                                            DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = graphicData.Elements<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                                            if (picture != null)
                                                            {
                                                                DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties nvpp = picture.Elements<DocumentFormat.OpenXml.Drawing.Pictures.NonVisualPictureProperties>().FirstOrDefault();
                                                                if (nvpp != null)
                                                                {
                                                                    DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties nvdp = nvpp.Elements<DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties>().FirstOrDefault();
                                                                    if (nvdp != null)
                                                                    {
                                                                        // Exact, case-sensitive comparison of the picture's
                                                                        // non-visual name with strNew2.
                                                                        if (nvdp.Name.Value.ToString() == strNew2)
                                                                            return fltScor;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    return fltScor;
                                                }
                                            }
                                        }
                                        else if (str == StringResources.Literals.Get(58208))
                                        {
                                            bool cropping = ((OpenXmlSimpleValue<bool>)IsAnchorBehindDoc(anchor)).Value;
                                            if (cropping.ToString() == StringResources.Literals.Get(11246))
                                            {
                                                if (strNew2 != "")
                                                {
                                                    // Case-insensitive substring search of strNew2 in
                                                    // the anchor XML, with braces removed from both
                                                    // sides first. For example, an expected value of
                                                    // {Abc} is searched as abc.
                                                    if (GetElementXml(anchor).ToString().Replace("{", "").ToLower().Contains(strNew2.Replace("{", "").ToLower()))
                                                    {
                                                        return fltScor;
                                                    }
                                                }
                                                else
                                                {
                                                    return fltScor;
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
                // Any exception inside the try, such as a failed cast or a missing attribute, is
                // reported and scored 0.
                WriteError(strBackError, strError);
                return 0;
            }

            // Reached when nothing matched, including when no paragraphs were returned.
            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Compares the position offset of the drawing chosen by index strNew1. strStar selects the
        /// axis (empty means horizontal) and strOld selects the comparison mode.
        /// </summary>
        public float Duanluo_Pictureduiq(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Set only by a passing comparison; it decides the final result after the try block.
            bool lock_b = false;
            if (r == null) return 0;
            getruler(r);
            try
            {
                Drawing blip = (Drawing)GetDrawingByIndex(wd, ParseInt(strNew1));
                DW.Anchor anchor = null;
                if (blip != null)
                {
                    // If there is no drawing or no anchor, lock_b stays false and the method
                    // reports an error and returns 0.
                    anchor = (DW.Anchor)GetDrawingAnchor(blip);
                    if (anchor != null)
                    {
                        int musttype;
                        if (strStar == "")
                        {
                            // Mode 0 is a numeric tolerance test, 1 a substring test and 2 a
                            // must-differ test; any other value never sets lock_b.
                            musttype = ParseInt(strOld);
                            switch (musttype)
                            {
                                case 0:
                                    // Both values are divided by 360000, the number of EMUs in a
                                    // centimetre, so the tolerance is 0.1 cm. For example, actual
                                    // 1830000 (5.083) against expected 1800000 (5.0) differs by
                                    // 0.083 and passes, while 1836000 (5.1) differs by exactly 0.1
                                    // and fails.
                                    if (Math.Abs(ParseDouble(GetInnerText(GetAnchorHorizontalPosition(anchor)).ToString()) / 360000d - ParseDouble(strNew2) / 360000d) < 0.1)
                                    {
                                        lock_b = true;
                                    }
                                    break;
                                case 1:
                                    // Passes when the offset text merely contains strNew2, so an
                                    // expected 18 also matches 180000.
                                    if (GetInnerText(GetAnchorHorizontalPosition(anchor)).ToString().Contains(strNew2))
                                    {
                                        lock_b = true;
                                    }
                                    break;
                                case 2:
                                    // Passes when the offset text differs from strNew2 in any way,
                                    // including an empty offset.
                                    if (GetInnerText(GetAnchorHorizontalPosition(anchor)).ToString() != strNew2)
                                    {
                                        lock_b = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else
                        {
                            // Same three modes as the horizontal branch, applied to the anchor's
                            // vertical position.
                            musttype = ParseInt(strOld);
                            switch (musttype)
                            {
                                case 0:
                                    // Same 0.1 cm tolerance as the horizontal case, computed from
                                    // the vertical offset.
                                    if (Math.Abs(ParseDouble(GetInnerText(GetAnchorVerticalPosition(anchor)).ToString()) / 360000d - ParseDouble(strNew2) / 360000d) < 0.1)
                                    {
                                        lock_b = true;
                                    }
                                    break;
                                case 1:
                                    if (GetInnerText(GetAnchorVerticalPosition(anchor)).ToString().Contains(strNew2))
                                    {
                                        lock_b = true;
                                    }
                                    break;
                                case 2:
                                    if (GetInnerText(GetAnchorVerticalPosition(anchor)).ToString() != strNew2)
                                    {
                                        lock_b = true;
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Exceptions, including failed casts of the drawing or anchor, score 0 after
                // reporting.
                WriteError(strBackError, strError);
                return 0;
            }

            // The score is granted only when one of the mode checks set lock_b.
            if (lock_b)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
