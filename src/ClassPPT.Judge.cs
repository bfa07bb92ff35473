/*
 * Grades three slide-text formatting score points: horizontal paragraph alignment, vertical font
 * (baseline) alignment and the subscript flag. Each method runs the same steps. It loads the rule
 * into the shared fields with getruler, finds the slide numbered strSlider, and then checks either
 * the one shape numbered strShape or, when strShape is zero or less, every shape on that slide.
 * The first mismatch calls WriteError(strBackError, strError) and returns 0, and so does any
 * exception. If nothing mismatches, the method returns fltScor.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.PowerPoint;
using PPT = Microsoft.Office.Interop.PowerPoint;
using Office = Microsoft.Office.Core;
using ICSharpCode.SharpZipLib.Zip;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using WinForm = System.Windows.Forms;

namespace GalneRa
{
    partial class ClassPPT
    {
        #region "判断对齐方式"
        /// <summary>
        /// NoInlining keeps this grader as its own call frame instead of letting the JIT fold it
        /// into the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_Duiqfs(PPT.Presentation ppt, PPT_ScorePoint r)
        {
            // A missing rule still records an error, so the point shows as failed rather than
            // silently skipped.
            if (r == null) { WriteError(strBackError, strError); return 0; }
            // Must run before the try block, because every check below reads strSlider, strShape,
            // strNew1 and fltScor right after this call.
            getruler(r);

            try
            {
                // Slide numbers are 1-based. With 3 slides and strSlider "4", 3 < 4 scores 0 here.
                // A non-numeric strSlider makes Convert.ToInt32 throw, which lands in the catch
                // and also scores 0.
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                PPT.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                // A positive strShape selects a single 1-based shape. Zero or a negative value
                // means every shape on the slide must pass.
                if (Convert.ToInt32(strShape) > 0)
                {
                    PPT.Shape sp = s.Shapes[Convert.ToInt32(strShape)];
                    // strNew1 holds the expected alignment as an enum member name. The comparisons
                    // are exact, case-sensitive string matches.
                    string p = strNew1;
                    if (p == PPT_HorizontalAlignment.Left.ToString())
                    {
                        // Alignment is read for the whole text range. When paragraphs differ,
                        // PowerPoint reports a mixed value, which equals none of the targets, so
                        // mixed text fails every option.
                        if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignLeft)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_HorizontalAlignment.Center.ToString())
                    {
                        if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignCenter)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_HorizontalAlignment.Right.ToString())
                    {
                        if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignRight)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_HorizontalAlignment.Justify.ToString())
                    {
                        if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignJustify)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_HorizontalAlignment.justifydistributed.ToString())
                    {
                        if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignDistribute)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                }
                else
                {
                    // Every shape is read through TextFrame. An exception from any shape, such as
                    // one that has no text, ends the whole check in the catch with 0 rather than
                    // skipping that shape.
                    foreach (PPT.Shape sp in s.Shapes)
                    {
                        // The expected value is the same for every shape, so each shape is held to
                        // one alignment.
                        string p= strNew1;
                        if (p == PPT_HorizontalAlignment.Left.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignLeft)
                            {
                                WriteError(strBackError, strError);
                                // The first mismatching shape stops the loop, so at most one error
                                // is written per call.
                                return 0;
                            }
                        }
                        else if (p == PPT_HorizontalAlignment.Center.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignCenter)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (p == PPT_HorizontalAlignment.Right.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignRight)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (p == PPT_HorizontalAlignment.Justify.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignJustify)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (p == PPT_HorizontalAlignment.justifydistributed.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.Alignment != PPT.PpParagraphAlignment.ppAlignDistribute)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                    }
                }
                // This is reached only when no compared shape mismatched, including a slide with
                // no shapes in all-shapes mode.
                return this.fltScor;
            }
            catch 
            {
                // Bad indexes, unreadable text frames and conversion failures all end here with
                // the same error and a score of 0.
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion

        #region "判断垂直对齐方式"
        /// <summary>
        /// Same flow as the horizontal check, but it compares ParagraphFormat.FontAlignment, the
        /// baseline alignment of characters within a line.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_ZitiDuiqfs(PPT.Presentation ppt, PPT_ScorePoint r)
        {
            if (r == null) { WriteError(strBackError, strError); return 0; }
            // The fields read below are valid only after this call.
            getruler(r);

            try
            {
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                PPT.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                // The mode is chosen the same way: a positive strShape means one shape, otherwise
                // every shape.
                if (Convert.ToInt32(strShape) > 0)
                {
                    PPT.Shape sp = s.Shapes[Convert.ToInt32(strShape)];
                    // Four names are accepted here. Any other value of strNew1 skips all
                    // comparisons and earns the score.
                    string p = strNew1;
                    if (p == PPT_VerticalAlignment.Top.ToString())
                    {
                        if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignTop)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_VerticalAlignment.Center.ToString())
                    {
                        if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignCenter)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_VerticalAlignment.Bottom.ToString())
                    {
                        // Bottom is checked against ppBaselineAlignBaseline, not against a
                        // separate bottom value.
                        if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignBaseline)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else if (p == PPT_VerticalAlignment.Justify.ToString())
                    {
                        // Justify is checked against ppBaselineAlignFarEast50.
                        if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignFarEast50)
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                }
                else
                {
                    // Each shape must report the expected baseline alignment. An exception from
                    // any shape goes to the catch.
                    foreach (PPT.Shape sp in s.Shapes)
                    {
                        string p = strNew1;
                        if (p == PPT_VerticalAlignment.Top.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignTop)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (p == PPT_VerticalAlignment.Center.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignCenter)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (p == PPT_VerticalAlignment.Bottom.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignBaseline)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (p == PPT_VerticalAlignment.Justify.ToString())
                        {
                            if (sp.TextFrame.TextRange.ParagraphFormat.FontAlignment != PPT.PpBaselineAlignment.ppBaselineAlignFarEast50)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                    }
                }
                // Only a full pass with no mismatch returns the configured score.
                return this.fltScor;
            }
            catch
            {
                // Every failure gives the same result whatever its cause, so the error text cannot
                // tell a wrong answer from a missing shape.
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion

        #region "判断上标"
        /// <summary>
        /// Checks Font.Subscript against strNew1, the string "True" or "False". It fails only on a
        /// definite opposite value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_Xiahx(PPT.Presentation ppt, PPT_ScorePoint r)
        {
            if (r == null) { WriteError(strBackError, strError); return 0; }
            // strNew1 is compared as literal text after this call, so "true" in lower case matches
            // neither branch and earns the score.
            getruler(r);

            try
            {
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                PPT.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                // The mode rule is the same as in the alignment checks: a positive strShape means
                // one shape, otherwise all shapes.
                if (Convert.ToInt32(strShape) > 0)
                {
                    PPT.Shape sp = s.Shapes[Convert.ToInt32(strShape)];
                    // Subscript is an MsoTriState. When a range is partly subscript, the value is
                    // neither msoTrue nor msoFalse, so it passes both the "True" and the "False"
                    // expectations.
                    if (strNew1 == "False" && sp.TextFrame.TextRange.Font.Subscript == Office.MsoTriState.msoTrue)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                    else if (strNew1 == "True" && sp.TextFrame.TextRange.Font.Subscript == Office.MsoTriState.msoFalse)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                }
                else
                {
                    // Each shape is tested against the same expectation. The first definite
                    // mismatch returns 0.
                    foreach (PPT.Shape sp in s.Shapes)
                    {
                        // The branches mirror the single-shape case: "False" rejects msoTrue, and
                        // "True" rejects msoFalse.
                        if (strNew1 == "False")
                        {
                            if (sp.TextFrame.TextRange.Font.Subscript == Office.MsoTriState.msoTrue)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                        else if (strNew1 == "True")
                        {
                            if (sp.TextFrame.TextRange.Font.Subscript == Office.MsoTriState.msoFalse)
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                        }
                    }
                }
                // This is reached when no shape showed the opposite subscript state, or when
                // strNew1 is neither "True" nor "False".
                return this.fltScor;
            }
            catch
            {
                // Exceptions from indexing or from reading a text frame are scored as a wrong
                // answer.
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion
    }
}
