/*
 * Scores a candidate's PowerPoint presentation, opened through Office Interop, against one rule
 * per call: the text alignment of table cells, the table style name, or the WordArt preset effect
 * of a shape. Each method takes the presentation and a PPT_ScorePoint and calls getruler(r) before
 * it reads the shared fields strSlider, strShape, strOld, strNew1, strNew2 and fltScor. It then
 * checks that the 1-based slide number is in range, fetches the shape and compares a property's
 * text with the expected value. A match returns fltScor. A mismatch or any exception calls
 * WriteError with strBackError and strError and returns 0.
 */
using System;
using System.Windows.Forms;
using System.Management;


using Workbook = Microsoft.Office.Interop.Excel.Workbook;
using Worksheet = Microsoft.Office.Interop.Excel.Worksheet;
using Application = Microsoft.Office.Interop.Excel.Application;
using Word = Microsoft.Office.Interop.Word;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Win32;
using Excel = Microsoft.Office.Interop.Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassPPT
    {
        /// <summary>
        /// Returns fltScor when the checked table cells all have the expected paragraph alignment.
        /// With a cell given in strOld, only that cell is checked; otherwise every cell is checked.
        /// Returns 0 after WriteError on the first mismatch or failure.
        /// </summary>
        private float Huandengpian_TableAlignment(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            // Position p here pairs with position p in strAlignmentNew, so each expected name
            // found here is replaced by its partner before the comparison.
            string[] strAlignmentOld = new[] { "PP_ALIGN_CENTER", "PP_ALIGN_DISTRIBUTE", "PP_ALIGN_JUSTIFY", "PP_ALIGN_JUSTIFY_HIGH", "PP_ALIGN_JUSTIFY_LOW" };
            // A null rule is reported and scores 0 before any shared field is read, so getruler
            // runs only for a real rule.
            if (r == null) { WriteError((string)strBackError, (string)strError); return 0; } else { getruler(r); }

            string[] strAlignmentNew = new[] { "PP_ALIGN_LEFT", "PP_ALIGN_CENTER", "PP_ALIGN_RIGHT", "PP_ALIGN_RIGHT", "PP_ALIGN_RIGHT" };
            // Only the first match is rewritten, for example "PP_ALIGN_JUSTIFY" becomes
            // "PP_ALIGN_RIGHT". The result is written back into the shared field strNew2, and a
            // name not in the list stays unchanged.
            for (int p = 0; p < 5; p++)
            {
                if (!Equals(strNew2, strAlignmentOld[p])) { continue; }
                else
                {
                    strNew2 = strAlignmentNew[p];
                    break;
                }
            }

            try
            {
                // The slide number must lie from 1 to Slides.Count. A non-numeric value makes
                // int.Parse throw, and the outer catch reports it.
                if (int.Parse(strSlider.ToString()) >= 1)
                {
                    if (ppt.Slides.Count >= int.Parse(strSlider.ToString()))
                    {
                        if (int.Parse(strShape.ToString()) >= 1)
                        {
                            // Only the lower bound of the shape index is tested. A number above
                            // the slide's shape count throws, and so does a shape with no table,
                            // and the outer catch turns both into an error and 0.
                            Microsoft.Office.Interop.PowerPoint.Shape shape; shape = ppt.Slides[int.Parse(strSlider.ToString())].Shapes[int.Parse(strShape.ToString())]; //单个shape

                            PowerPoint.PpParagraphAlignment c;
                            int a = 1, b = 1;

                            // A non-empty strOld selects one cell and the method returns from
                            // inside this block, so the full-table loop below runs only when
                            // strOld is empty.
                            if (!Equals(strOld, ""))
                            {
                                // Row and column are each one character, at positions 2 and 4, so
                                // only indexes 1 to 9 can be named. For a strOld whose characters
                                // there are '2' and '3', the cell at row 2, column 3 is checked. A
                                // string shorter than five characters throws here, outside the
                                // inner try, and the outer catch reports it.
                                a = int.Parse(strOld.ToString().Substring(2, 1)); //表格行号
                                b = int.Parse(strOld.ToString().Substring(4, 1)); //表格列号
                                try
                                {
                                    c = shape.Table.Rows[a].Cells[b].Shape.TextFrame.TextRange.ParagraphFormat.Alignment;
                                    // The enum value's name is compared as text with the possibly
                                    // remapped strNew2.
                                    if (!Equals(c.ToString(), strNew2.ToString()))
                                    {
                                        WriteError((string)strBackError, (string)strError); return 0;
                                    }
                                    return fltScor;
                                }
                                catch
                                { WriteError((string)strBackError, (string)strError); return 0; }
                            }
                            // Every cell must match. The first mismatching or unreadable cell ends
                            // the scan with an error, and fltScor is returned only after all rows
                            // and columns pass.
                            for (int x = 1; x <= shape.Table.Rows.Count; x++)
                            {
                                for (int y = 1; y <= shape.Table.Columns.Count; y++)
                                {
                                    try
                                    {
                                        c = shape.Table.Rows[x].Cells[y].Shape.TextFrame.TextRange.ParagraphFormat.Alignment;
                                        if (!Equals(c.ToString(), strNew2.ToString()))
                                        {
                                            WriteError((string)strBackError, (string)strError); return 0;
                                        }
                                    }
                                    catch
                                    { WriteError((string)strBackError, (string)strError); return 0; }
                                }
                            }
                            return fltScor;
                        }
                        else { WriteError((string)strBackError, (string)strError); }
                    }
                    else { WriteError((string)strBackError, (string)strError); }
                }
                else { WriteError((string)strBackError, (string)strError); }
            }
            catch { WriteError((string)strBackError, (string)strError); return 0; }
            // The range-check branches above report their error and then reach this line, so they
            // also score 0.
            return 0;

        }

        /// <summary>
        /// Returns fltScor when the table's style name matches strNew2 once all spaces are removed
        /// from both. The comparison stays case-sensitive and ordinal, so "A B" matches "AB" but
        /// "ab" does not.
        /// </summary>
        private float Huandengpian_TableYangShi(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            if (r == null) { WriteError((string)strBackError, (string)strError); return 0; } else { getruler(r); }

            try
            {
                if (int.Parse(strSlider.ToString()) >= 1)
                {
                    if (ppt.Slides.Count >= int.Parse(strSlider.ToString()))
                    {
                        if (int.Parse(strShape.ToString()) >= 1)
                        {
                            // The score is copied into f before the comparison and returned
                            // unchanged on a match.
                            float f = fltScor;

                            // A shape without a table, or an out-of-range shape index, throws
                            // here, and the outer catch scores 0.
                            if (string.Equals(ppt.Slides[int.Parse(strSlider.ToString())].Shapes[int.Parse(strShape.ToString())].Table.Style.Name.ToString().Replace(" ", ""), strNew2.ToString().Replace(" ", "")))
                            {
                                return f;
                            }
                            else { WriteError((string)strBackError, (string)strError); return 0; }
                        }
                        else { WriteError((string)strBackError, (string)strError); }
                    }
                    else { WriteError((string)strBackError, (string)strError); }
                }
                else { WriteError((string)strBackError, (string)strError); }
            }
            catch { WriteError((string)strBackError, (string)strError); return 0; }
            return 0;

        }

        /// <summary>
        /// Returns fltScor when the shape has text and, if strOld is set, its WordArt text equals
        /// strOld, and, if strNew1 is set, its preset text effect's name equals the remapped
        /// strNew1.
        /// </summary>
        private float Huandengpian_WordArt(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            if (r == null) { WriteError((string)strBackError, (string)strError); return 0; } else { getruler(r); }

            try
            {
                string[] strMoTiOld = new string[] { "msoTextEffectAlignmentCentered", "msoTextEffectAlignmentLeft", "msoTextEffectAlignmentLetterJustify", "msoTextEffectAlignmentRight", "msoTextEffectAlignmentStretchJustify", "msoTextEffectAlignmentWordJustify", "msoTransformEffectMixed", "msoTransformEffectNone", "msoTransformEffectPlainText", "msoTransformEffectStop", "msoTransformEffectTriangleDown", "msoTransformEffectTriangleUp", "msoTransformEffectWave1", "msoTransformEffectFadeDown", "msoTransformEffectFadeLeft", "msoTransformEffectFadeRight", "msoTransformEffectFadeUp", "msoTransformEffectChevronDown", "msoTransformEffectChevronUp", "msoTransformEffectArchDownCurve", "msoTransformEffectArchDownPour", "msoTransformEffectArchUpCurve", "msoTransformEffectArchUpPour", "msoTransformEffectButtonCurve", "msoTransformEffectButtonPour", "msoTransformEffectCanDown", "msoTransformEffectCanUp", "msoTransformEffectCircleCurve", "msoTransformEffectCirclePour", "msoTransformEffectFadeLeftRight" };
                string[] strMoTiNew = new string[] { "msoTextEffectAlignmentLeft", "msoTextEffectAlignmentLetterJustify", "msoTextEffectAlignmentRight", "msoTextEffectAlignmentStretchJustify", "msoTextEffectAlignmentWordJustify", "msoTransformEffectMixed", "msoTransformEffectNone", "msoTransformEffectPlainText", "msoTransformEffectStop", "msoTransformEffectTriangleDown", "msoTransformEffectTriangleUp", "msoTransformEffectWave1", "msoTransformEffectFadeDown", "msoTransformEffectFadeLeft", "msoTransformEffectFadeRight", "msoTransformEffectFadeUp", "msoTransformEffectChevronDown", "msoTransformEffectChevronUp", "msoTransformEffectArchDownCurve", "msoTransformEffectArchDownPour", "msoTransformEffectArchUpCurve", "msoTransformEffectArchUpPour", "msoTransformEffectButtonCurve", "msoTransformEffectButtonPour", "msoTransformEffectCanDown", "msoTransformEffectCanUp", "msoTransformEffectCircleCurve", "msoTransformEffectCirclePour", "msoTransformEffectFadeLeftRight", "msoTransformEffectCascadeDown" };
                // Each name found in strMoTiOld is replaced by the entry at the same index in
                // strMoTiNew, which is the next name in the list. For example
                // "msoTextEffectAlignmentCentered" becomes "msoTextEffectAlignmentLeft", and the
                // last entry becomes "msoTransformEffectCascadeDown". The result is written back
                // into strNew1.
                for (int p = 0; p < 30; p++)
                {
                    if (!Equals(strMoTiOld[p], strNew1)) { continue; }
                    else
                    {
                        strNew1 = strMoTiNew[p];
                        break;
                    }
                }

                if (int.Parse(strSlider.ToString()) >= 1)
                {
                    if (ppt.Slides.Count >= int.Parse(strSlider.ToString()))
                    {
                        if (int.Parse(strShape.ToString()) >= 1)
                        {
                            Microsoft.Office.Interop.PowerPoint.Shape shape; shape = ppt.Slides[int.Parse(strSlider.ToString())].Shapes[int.Parse(strShape.ToString())]; //单个shape

                            Microsoft.Office.Core.MsoTriState d; Microsoft.Office.Core.MsoPresetTextEffect v1;
                            // HasText is tested through the name of its MsoTriState value, so only
                            // "msoTrue" passes, and a shape with no text scores 0.
                            d = shape.TextFrame.HasText; //判断文本框中是否有字符串
                            if (Equals(d.ToString(), "msoTrue"))
                            {
                                // An empty strOld skips the text test, so any text passes.
                                if (Equals(strOld.ToString(), "") || Equals(shape.TextEffect.Text.ToString(), strOld.ToString()))
                                {
                                    float f = fltScor;
                                    // An empty expected effect scores as soon as the text test
                                    // passes, and PresetTextEffect is not read.
                                    if (Equals(strNew1.ToString(), "")) { return f; }
                                    v1 = shape.TextEffect.PresetTextEffect;
                                    if (Equals(v1.ToString(), strNew1.ToString()))
                                    {
                                        return f;
                                    }

                                    WriteError((string)strBackError, (string)strError); return 0;
                                }
                                else
                                {
                                    WriteError((string)strBackError, (string)strError); return 0;
                                }
                            }
                            else
                            {
                                WriteError((string)strBackError, (string)strError); return 0;
                            }
                        }
                        else { WriteError((string)strBackError, (string)strError); }
                    }
                    else { WriteError((string)strBackError, (string)strError); }
                }
                else { WriteError((string)strBackError, (string)strError); }
            }
            catch { WriteError((string)strBackError, (string)strError); return 0; }
            // As in the other checks, the range-check branches report their error and then reach
            // this final return of 0.
            return 0;

        }
    }
}
