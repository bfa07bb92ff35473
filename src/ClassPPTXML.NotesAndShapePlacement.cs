/*
 * Scores three PowerPoint checks, each against one scoring rule: whether a slide's speaker notes
 * hold the expected text, whether a shape found by its text sits at an expected offset, and
 * whether it has an expected size, both in centimetres. Each method calls getruler with the rule
 * and then reads the shared fields strSlider, strNew1, strNew2, strNew3, strOld, fltScor,
 * strBackError and strError. A slide is found through GetSlidePart and a shape through
 * ResolveShapeByText. Every method returns fltScor when its check passes and 0 otherwise, calling
 * WriteError with strBackError and strError on a null rule, a failed check or a caught exception.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Runtime.CompilerServices;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using ShapeProperties = DocumentFormat.OpenXml.Presentation.ShapeProperties;


namespace GalneRa
{
    partial class ClassPPTXML
    {

        /// <summary>
        /// Checks the notes page of slide strSlider, where the result of
        /// ConvertStringToBool(strOld) picks the expected state: false means the notes should be
        /// missing or empty, and true means they should contain strNew1 and, if strNew2 is not
        /// empty, strNew2 too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_BeiZhuNeir(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set true only when one of the branches below finds the expected notes state; it
            // stays false on every other path.
            bool hhh = false;
            if (r != null)
            {
                // The rule is passed to getruler before any of the shared fields below are read.
                getruler(r);
                try
                {
                    SlidePart slidePart = GetSlidePart(pd, strSlider);
                    if (slidePart != null)
                    {
                        // With no notes part at all, the check passes only when strOld converts to
                        // false, so absent notes count as correct in that case.
                        NotesSlidePart np = slidePart.NotesSlidePart;
                        if (np == null)
                        {
                            if (!ConvertStringToBool(strOld))
                            {
                                hhh = true;
                            }
                        }
                        else
                        {
                            NotesSlide notesSlide = np.NotesSlide;
                            if (notesSlide != null)
                            {
                                CommonSlideData cs = notesSlide.CommonSlideData;
                                if (cs != null)
                                {
                                    ShapeTree st = cs.ShapeTree;
                                    if (st != null)
                                    {
                                        // The first shape whose name contains "sp" or "txBody" is
                                        // taken as the notes text body; any shape with a null
                                        // properties chain or name is skipped, not treated as a
                                        // failure.
                                        IEnumerable<Shape> childShaps = st.Elements<Shape>();
                                        Shape s1 = null;
                                        if (childShaps != null)
                                        {
                                            foreach (Shape shape in childShaps)
                                            {
                                                if (shape == null)
                                                {
                                                    continue;
                                                }
                                                if (shape.NonVisualShapeProperties == null)
                                                {
                                                    continue;
                                                }
                                                if (shape.NonVisualShapeProperties.NonVisualDrawingProperties == null)
                                                {
                                                    continue;
                                                }
                                                if (shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name == null)
                                                {
                                                    continue;
                                                }
                                                if (ContainsText(shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value, "sp") == true
                                                    || ContainsText(shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value, "txBody") == true)
                                                {
                                                    s1 = shape;
                                                    break;
                                                }
                                            }
                                        }
                                        // When a body shape is found, its InnerText decides the
                                        // result; when none is found, the check passes only when
                                        // strOld converts to false.
                                        if (s1 != null)
                                        {
                                            // Empty body text fits only the false expectation, and
                                            // non-empty text fits only the true one, because every
                                            // match test below also requires strOld to convert to
                                            // true.
                                            if (s1.InnerText == null || s1.InnerText == "")
                                            {
                                                if (!ConvertStringToBool(strOld))
                                                {
                                                    hhh = true;
                                                }
                                            }
                                            else
                                            {
                                                // An empty strNew2 means only strNew1 has to appear;
                                                // otherwise both strings must appear, in any order,
                                                // in the same text.
                                                if (strNew2 != "")
                                                {
                                                    if (ContainsText(s1.InnerText, strNew1) == true && ContainsText(s1.InnerText, strNew2) == true && ConvertStringToBool(strOld) == true)
                                                    {
                                                        hhh = true;
                                                    }
                                                }
                                                else
                                                {
                                                    if (ContainsText(s1.InnerText, strNew1) == true && ConvertStringToBool(strOld) == true)
                                                    {
                                                        hhh = true;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // No shape name matched, so the notes are treated like
                                            // a slide with no text body.
                                            if (!ConvertStringToBool(strOld))
                                            {
                                                hhh = true;
                                            }
                                        }
                                    }
                                }
                            }
                            // Fallback when the body-shape test did not pass: the whole notes page
                            // text, including any slide-number or placeholder shapes, is searched
                            // instead.
                            if (hhh == false)
                            {
                                if (strNew2 != "")
                                {
                                    // The text is lower-cased and ReplaceText is given the pattern
                                    // \d* with an empty replacement, so with a regex replace
                                    // "Slide 12 notes" becomes "slide  notes" before strNew1 and
                                    // strNew2 are looked for.
                                    if (ContainsText(ReplaceText(notesSlide.InnerText.ToString().ToLower(), @"\d*", ""), strNew1) == true && ContainsText(ReplaceText(notesSlide.InnerText.ToString().ToLower(), @"\d*", ""), strNew2) == true && ConvertStringToBool(strOld) == true)
                                    {
                                        hhh = true;
                                    }
                                }
                                else
                                {
                                    if (ContainsText(ReplaceText(notesSlide.InnerText.ToString().ToLower(), @"\d*", ""), strNew1) == true && ConvertStringToBool(strOld) == true)
                                    {
                                        hhh = true;
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception while reading the package ends the check with an error report
                    // and a score of 0.
                    WriteError(strBackError, strError);
                    return 0;
                }
                // A pass returns the rule's full fltScor; there is no partial score.
                if (hhh == true)
                {
                    return fltScor;
                }
                else
                {
                    WriteError(strBackError, strError);
                }
            }
            else
            {
                // A null rule is reported through WriteError and scores 0 without calling
                // getruler.
                WriteError(strBackError, strError);
            }
            return 0;
        }

        /// <summary>
        /// Finds the shape on slide strSlider whose text matches strNew1 and compares one
        /// coordinate of its top-left offset, in centimetres, with strNew3.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_WordWeiZhi(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Stays false unless the chosen offset coordinate matches.
            bool hhh = false;
            if (r != null)
            {
                getruler(r);
                try
                {
                    // The result of ResolveShapeByText is cast to Shape; an object of another type
                    // makes the cast throw, and the outer catch then scores 0.
                    Shape shape = (Shape)ResolveShapeByText(pd, strSlider, strNew1);
                    if (shape != null)
                    {
                        ShapeProperties sp = shape.ShapeProperties;
                        if (sp != null)
                        {
                            Transform2D trans = sp.Transform2D;
                            if (trans != null)
                            {
                                Offset off = trans.Offset;
                                if (off != null)
                                {
                                    try
                                    {
                                        // An empty strNew2 selects the vertical offset Y; any
                                        // other value selects the horizontal offset X.
                                        if (strNew2 == "")
                                        {
                                            // Offsets are in EMUs, 360000 per centimetre, rounded
                                            // to two decimals away from zero; for example Y =
                                            // 1800000 gives 5.00 and passes when strNew3 parses to
                                            // 5, and Y = 1234567 gives 3.4293 then 3.43.
                                            if (Math.Abs(Math.Round(off.Y.Value / 360000d, 2, MidpointRounding.AwayFromZero) - ParseDouble(strNew3)) < 0.00001)
                                            {
                                                hhh = true;
                                            }
                                        }
                                        else
                                        {
                                            // Same conversion for X; the 0.00001 tolerance only
                                            // absorbs floating-point noise, so after rounding the
                                            // values must agree to two decimals.
                                            if (Math.Abs(Math.Round(off.X.Value / 360000d, 2, MidpointRounding.AwayFromZero) - ParseDouble(strNew3)) < 0.00001)
                                            {
                                                hhh = true;
                                            }
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // A missing X or Y value or an unparsable strNew3 lands
                                        // here, so the check fails and WriteError is called below
                                        // rather than in the outer catch.
                                        hhh = false;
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
                if (hhh == true)
                {
                    return fltScor;
                }
                else
                {
                    WriteError(strBackError, strError);
                }
            }
            else
            {
                WriteError(strBackError, strError);
            }
            return 0;
        }

        /// <summary>
        /// Compares the height or width, in centimetres, of the shape on slide strSlider matched by
        /// strNew1 with strNew3, and falls back to shapes on that slide's layout when the slide
        /// shape does not match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_WordArtSize(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set by either the slide-shape test or the layout fallback; the fallback runs only
            // while this is still false.
            bool hhh = false;
            if (r != null)
            {
                getruler(r);
                try
                {
                    // A null result skips the slide-shape test, and the layout fallback below
                    // still runs.
                    Shape shape = (Shape)ResolveShapeByText(pd, strSlider, strNew1);
                    if (shape != null)
                    {
                        ShapeProperties sp = shape.ShapeProperties;
                        if (sp != null)
                        {
                            Transform2D trans = sp.Transform2D;
                            if (trans != null)
                            {
                                Extents exts = trans.Extents;
                                if (exts != null)
                                {
                                    try
                                    {
                                        // An empty strNew2 compares the height Cy; any other value
                                        // compares the width Cx.
                                        if (strNew2 == "")
                                        {
                                            // Extents use the same EMU-to-centimetre rounding as
                                            // the offsets, so Cx = 9144000 gives 25.40 and passes
                                            // when strNew3 parses to 25.4.
                                            if (Math.Abs(Math.Round(exts.Cy.Value / 360000d, 2, MidpointRounding.AwayFromZero) - ParseDouble(strNew3)) < 0.00001)
                                            {
                                                hhh = true;
                                            }
                                        }
                                        else
                                        {
                                            if (Math.Abs(Math.Round(exts.Cx.Value / 360000d, 2, MidpointRounding.AwayFromZero) - ParseDouble(strNew3)) < 0.00001)
                                            {
                                                hhh = true;
                                            }
                                        }
                                    }
                                    catch (Exception exc)
                                    {
                                        // A null extent value or a bad strNew3 only fails this
                                        // test, which lets the layout fallback below still be
                                        // tried.
                                        hhh = false;
                                    }
                                }
                            }
                        }
                    }
                    // When the slide shape was missing, lacked a transform or had a different
                    // size, the shapes of the slide's layout are tried next.
                    if (hhh == false)
                    {
                        SlidePart slidePart = GetSlidePart(pd, strSlider);
                        if (slidePart != null)
                        {
                            SlideLayoutPart slidelayoutPart = slidePart.SlideLayoutPart;
                            if (slidelayoutPart != null)
                            {
                                SlideLayout sl = slidelayoutPart.SlideLayout;
                                if (sl != null)
                                {
                                    CommonSlideData cs = sl.CommonSlideData;
                                    if (cs != null)
                                    {
                                        ShapeTree st = cs.ShapeTree;
                                        if (st != null)
                                        {
                                            // Every layout shape is visited with no early exit,
                                            // and any one that contains strOld and has a matching
                                            // size sets the check to passed.
                                            foreach (Shape shape123 in st.Elements<Shape>())
                                            {
                                                // Layout shapes are matched by a lower-cased search
                                                // of their whole inner XML for the lower-cased
                                                // strOld, so text and attribute values can both
                                                // match.
                                                if (ContainsText(shape123.InnerXml.ToLower(), strOld.ToLower()) == true)
                                                {
                                                    ShapeProperties sp = shape123.ShapeProperties;
                                                    if (sp != null)
                                                    {
                                                        Transform2D trans = sp.Transform2D;
                                                        if (trans != null)
                                                        {
                                                            Extents exts = trans.Extents;
                                                            if (exts != null)
                                                            {
                                                                // Same height or width choice and two-decimal
                                                                // centimetre comparison as the slide-shape test
                                                                // above.
                                                                try
                                                                {
                                                                    if (strNew2 == "")
                                                                    {
                                                                        if (Math.Abs(Math.Round(exts.Cy.Value / 360000d, 2, MidpointRounding.AwayFromZero) - ParseDouble(strNew3)) < 0.00001)
                                                                        {
                                                                            hhh = true;
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (Math.Abs(Math.Round(exts.Cx.Value / 360000d, 2, MidpointRounding.AwayFromZero) - ParseDouble(strNew3)) < 0.00001)
                                                                        {
                                                                            hhh = true;
                                                                        }
                                                                    }
                                                                }
                                                                catch (Exception exc)
                                                                {
                                                                    // A layout shape whose size cannot be read or
                                                                    // compared sets the result to false here instead of
                                                                    // ending the loop.
                                                                    hhh = false;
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
                    // Errors in the slide lookup, the cast or the layout walk end the check with
                    // an error report and a score of 0.
                    WriteError(strBackError, strError);
                    return 0;
                }
                // The score is all or nothing: fltScor when the slide shape or any layout shape
                // matched, and 0 after WriteError otherwise.
                if (hhh == true)
                {
                    return fltScor;
                }
                else
                {
                    WriteError(strBackError, strError);
                }
            }
            else
            {
                WriteError(strBackError, strError);
            }
            return 0;
        }

    }
}
