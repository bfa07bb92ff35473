/*
 * Scores one check on a Word document opened with the Open XML SDK by finding a drawing and
 * testing its floating anchor, returning fltScor when the test passes and 0 otherwise. getruler(r)
 * runs first, and the tests then read strNew1, strNew2 and strNew3. The two paths are exclusive.
 * When GetAppointedTypeDrawing finds a drawing for strNew1, that drawing's Anchor is tested
 * directly, either for a square-wrap element or for anchor text holding a fixed substring.
 * Otherwise every run of every paragraph from GetDocParagraphs is scanned, and the first anchored
 * drawing that passes a BehindDoc test, plus an anchor-text or picture-name match against strNew2,
 * decides. A failed check and a thrown exception both call WriteError with strBackError and
 * strError.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor on a pass, and 0 when r is null, when no drawing passes, or when
        /// anything inside the try throws.
        /// </summary>
        public float CheckAppointedDrawingIsSetWrapSquare(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point returns 0 at once, without calling getruler or WriteError.
            if (r == null)
            {
                return 0f;
            }
            // Runs before strNew1, strNew2, strNew3 and fltScor are read, so every test below uses
            // whatever values these fields hold after this call.
            getruler(r);
            // c is the single pass flag; branches only ever set it to true, so once any test
            // passes the result is fltScor.
            bool c = false;
            try
            {
                string strWrapSquare;
                // The paragraph scan in the else branch runs only when this lookup returns null,
                // so a found drawing that fails its test is never followed by a scan.
                Drawing drawing1 = GetAppointedTypeDrawing(wd, strNew1);
                if(drawing1 != null)
                {
                    DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor = drawing1.Anchor;
                    // A drawing with no Anchor child, such as one placed inline, leaves c false,
                    // and the method fails.
                    if (anchor != null)
                    {
                        strWrapSquare = strNew3;
                        // strNew3 selects the test; a value matching none of the four cases leaves
                        // c false.
                        switch (strWrapSquare)
                        {
                            case "98":
                            {
                                // Passes when the anchor has at least one direct WrapSquare child;
                                // other wrap elements, such as WrapTight or WrapNone, do not
                                // count.
                                IEnumerable<DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapSquare> wrapSq = anchor.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapSquare>();
                                if (wrapSq != null && wrapSq.Count() > 0)
                                {
                                    c = true;
                                }

                                break;
                            }
                            case "1onani":
                            {
                                // A containment test on lowercased anchor text, so any text
                                // holding the substring anywhere passes; for example, text ending
                                // in "120" passes because it contains "0".
                                if (GetAnchorText(anchor).ToLower().Contains("0"))
                                {
                                    c = true;
                                }

                                break;
                            }
                            case "1onchu":
                            {
                                // Same substring test with a different literal; lowercasing does
                                // not change digits, so only the substring matters.
                                if (GetAnchorText(anchor).ToLower().Contains("1375"))
                                {
                                    c = true;
                                }

                                break;
                            }
                            case "main":
                            {
                                if (GetAnchorText(anchor).ToLower().Contains("44666"))
                                {
                                    c = true;
                                }

                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Reached only when no drawing was found for strNew1; paragraphs are walked in
                    // document order, and the walk stops at the first anchored drawing that
                    // passes.
                    var docChildPaper = GetDocParagraphs(wd);
                    if (docChildPaper != null)
                    {
                        foreach (Paragraph paragraph in docChildPaper)
                        {
                            if (paragraph != null)
                            {
                                // Only runs that are direct children of the paragraph are visited;
                                // runs nested inside hyperlinks or other containers are not
                                // scanned.
                                var docChildTable = paragraph.Elements<Run>();
                                if (docChildTable.Count() > 0)
                                {
                                    foreach (Run run in docChildTable)
                                    {
                                        // Only the first Drawing in each run is examined; a second
                                        // drawing in the same run is never tested.
                                        Drawing drawing2 = run.Elements<Drawing>().FirstOrDefault();
                                        if (drawing2 == null)
                                        {
                                            continue;
                                        }
                                        // Drawings without an Anchor are skipped, so inline images
                                        // can never pass on this path.
                                        DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor = drawing2.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().FirstOrDefault();
                                        if (anchor == null)
                                        {
                                            continue;
                                        }
                                        strWrapSquare = strNew3;
                                        // Here "98" and "1onchu" share one test, unlike the direct
                                        // path above, where each tests something different.
                                        switch (strWrapSquare)
                                        {
                                            case "98":
                                            case "1onchu":
                                            {
                                                // If the anchor has no BehindDoc attribute, reading
                                                // Value throws, and the catch returns 0 instead of
                                                // moving on to the next run.
                                                if (anchor.BehindDoc.Value.ToString() == "STR_11246")
                                                {
                                                    // When strNew2 is empty, the BehindDoc test alone
                                                    // decides; otherwise the anchor text must contain
                                                    // strNew2, with the same literal removed from both
                                                    // sides and both lowercased, so the match ignores
                                                    // case.
                                                    if (strNew2 != "")
                                                    {
                                                        if (GetAnchorText(anchor).ToString().Replace("STR_630", "").ToLower().Contains(strNew2.Replace("STR_630", "").ToLower()))
                                                        {
                                                            c = true;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        c = true;
                                                    }
                                                }

                                                break;
                                            }
                                            case "1onani":
                                            {
                                                // The BehindDoc test compares against a different
                                                // literal than the shared case above; the "main"
                                                // case below uses this same literal.
                                                if (anchor.BehindDoc.Value.ToString() == "STR_11260")
                                                {
                                                    if (strNew2 != "")
                                                    {
                                                        // Walks Graphic, then GraphicData, Picture,
                                                        // NonVisualPictureProperties and
                                                        // NonVisualDrawingProperties, taking the first of
                                                        // each; a missing level leaves c false for this
                                                        // drawing, and the scan continues.
                                                        DocumentFormat.OpenXml.Drawing.Graphic graphic1 = anchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault();
                                                        if (graphic1 != null)
                                                        {
                                                            DocumentFormat.OpenXml.Drawing.GraphicData graphicData = graphic1.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>().FirstOrDefault();
                                                            // The picture-name test runs only when strNew1
                                                            // equals ".one"; for any other strNew1 with a
                                                            // non-empty strNew2, this case cannot pass.
                                                            if (graphicData != null && strNew1 == ".one")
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
                                                                            // Exact, case-sensitive match of the picture's Name
                                                                            // against strNew2; if the drawing has no Name
                                                                            // attribute, reading Value throws and the catch
                                                                            // returns 0.
                                                                            if (nvdp.Name.Value.ToString() == strNew2)
                                                                            {
                                                                                c = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        c = true;
                                                    }
                                                }

                                                break;
                                            }
                                            case "main":
                                            {
                                                if (anchor.BehindDoc.Value.ToString() == "STR_11260")
                                                {
                                                    if (strNew2 != "")
                                                    {
                                                        DocumentFormat.OpenXml.Drawing.Graphic graphic1 = anchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>().FirstOrDefault();
                                                        if (graphic1 != null)
                                                        {
                                                            DocumentFormat.OpenXml.Drawing.GraphicData graphicData = graphic1.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>().FirstOrDefault();
                                                            if (graphicData != null)
                                                            {
                                                                // Same picture-name walk as the "1onani" case, but
                                                                // the GraphicData check is split out so the text
                                                                // fallback below can still run when strNew1 is not
                                                                // ".one".
                                                                if (strNew1 == ".one")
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
                                                                                if (nvdp.Name.Value.ToString() == strNew2)
                                                                                {
                                                                                    c = true;
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // The fallback text test runs only if the name test
                                                                // failed and strNew1 equals this other literal;
                                                                // since strNew1 cannot equal both, at most one of
                                                                // the two tests applies to a drawing.
                                                                if (!c && strNew1 == "STR_58266")
                                                                {
                                                                    if (GetAnchorText(anchor).ToString().ToLower().Replace("STR_630", "").Contains(strNew2.ToLower().Replace("STR_630", "")))
                                                                    {
                                                                        c = true;
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // With strNew2 empty, the BehindDoc test alone
                                                        // passes this case, whatever strNew1 holds.
                                                        c = true;
                                                    }
                                                }

                                                break;
                                            }
                                        }
                                        // Leaves the run loop as soon as a drawing passes; the
                                        // check after it then leaves the paragraph loop, so the
                                        // first passing drawing ends the scan.
                                        if (c)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                            if (c)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception from either path lands here; the error is written and 0 returned,
                // the same result as a failed check.
                WriteError(strBackError, strError);
                return 0;
            }
            // On a pass, fltScor is returned unchanged; on a failure, WriteError gets the same two
            // fields as the catch before 0 is returned.
            if (c == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }

            return 0f;
        }
    }
}
