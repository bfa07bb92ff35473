/*
 * Grades single exam items against a candidate's presentation: a slide's notes text, a shape's
 * offset or size in centimetres, and the text-wrap preset on a shape's body. Each grader logs an
 * error and returns zero for a null rule, and calls getruler(r) before it reads the rule fields
 * strSlider, strOld and strNew1 to strNew3. It then walks the Open XML tree and sets a pass flag.
 * An exception during the walk logs the error and returns zero, the same result as a failed check,
 * so a caller cannot tell the two apart.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// 获取幻灯片备注内容判断
        /// </summary>
        /// <param name="pd">演示文稿</param>
        /// <param name="r">评分规则</param>
        /// <returns>最终分值</returns>
        private float Huandengpian_BeiZhuNeir(PresentationDocument pd, PPT_ScorePoint r)
        {
            var xTemp = false;
            // The null check must come before getruler(r), because every later test reads the
            // fields that follow from the rule.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // This must run before any of the rule fields below are read.
            getruler(r);
            try
            {
                if (pd.FindPartByValues(strSlider) is SlidePart slideRel)
                {
                    var slidenote = slideRel.NotesSlidePart;
                    // An empty strOld means the rule expects no notes, so a slide without a notes
                    // part passes. When strOld is non-empty and there is no notes part, the
                    // else-if pattern below fails on null and the flag stays false.
                    if (slidenote == null && !(strOld.ToString() != ""))
                    {
                        xTemp = true;
                    }
                    else if (slidenote?.NotesSlide?.CommonSlideData?.ShapeTree is ShapeTree sTree)
                    {
                        // This takes the first notes shape whose name contains StrKit.構C. Unnamed
                        // shapes are skipped instead of throwing.
                        var find = sTree.Elements<Shape>().FirstOrDefault(t =>
                            t?.NonVisualShapeProperties?.NonVisualDrawingProperties?.Name != null
                            && t.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value.Contains(StrKit.構C));
                        // When no such shape exists the slide is treated as having no notes, and
                        // it passes only if strOld is empty.
                        if (find != null)
                        {
                            // Empty notes text passes only when strOld is empty.
                            if (find.GetTextOnshape() == null ||
                                find.GetTextOnshape().Equals(string.Empty))
                            {
                                if (!(strOld.ToString() != ""))
                                    xTemp = true;
                            }
                            else if (strNew2.ToString() != "")
                            {
                                // With a second expected fragment, both fragments must appear and
                                // strOld must be non-empty. String.Contains with an empty fragment
                                // is always true, so an empty strNew1 accepts any non-empty notes
                                // text.
                                if (find.GetTextOnshape().Contains(strNew1.ToString())
                                    && find.GetTextOnshape().Contains(strNew2.ToString())
                                    && strOld.ToString() != "")
                                    xTemp = true;
                            }
                            else if (find.GetTextOnshape().Contains(strNew1.ToString())
                                     && strOld.ToString() != "")
                                xTemp = true;
                        }
                        else if (!(strOld.ToString() != ""))
                            xTemp = true;
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            // Only a pass returns fltScor. Every other outcome is logged and returns zero.
            if (xTemp)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }

        /// <summary>
        /// 文本框位置判断
        /// </summary>
        /// <param name="pd">演示文稿</param>
        /// <param name="r">评分规则</param>
        /// <returns>最终分值</returns>
        private float Huandengpian_WordWeiZhi(PresentationDocument pd, PPT_ScorePoint r)
        {
            var xTemp = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                // The shape is located on slide strSlider by the text strNew1. If nothing matches,
                // the flag stays false.
                if (GetShapeFromSlidePartByText(pd, strSlider, strNew1) is Shape mtemp1)
                {
                    if (mtemp1.ShapeProperties?.Transform2D is A.Transform2D bh0)
                    {
                        if (bh0.Offset is A.Offset bh1)
                        {
                            try
                            {
                                // The exact text 位置x compares the X offset, and any other
                                // strNew2 compares the Y offset.
                                if (strNew2.ToString().Equals("位置x"))
                                {
                                    // EMU are converted to centimetres (360000 per cm) and rounded
                                    // to two places away from zero, so the tolerance amounts to an
                                    // exact match. For example, X = 1828800 gives 5.08, which
                                    // matches strNew3 "5.08".
                                    if (Math.Abs(Math.Round(bh1.X.Value / 360000.0, 2, MidpointRounding.AwayFromZero) -
                                        Convert.ToDouble(strNew3)) < 0.00001)
                                    {
                                        xTemp = true;
                                    }
                                }
                                else if (Math.Abs(Math.Round(bh1.Y.Value / 360000.0, 2, MidpointRounding.AwayFromZero) -
                                         Convert.ToDouble(strNew3)) < 0.00001)
                                {
                                    xTemp = true;
                                }
                            }
                            catch (Exception)
                            {
                                // A non-numeric strNew3 or a missing X or Y attribute throws here.
                                // That counts as a failed check, not as an outer error.
                                xTemp = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            if (xTemp)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }

        /// <summary>
        /// 艺术字体大小判断
        /// </summary>
        /// <param name="pd">演示文稿</param>
        /// <param name="r">评分规则</param>
        /// <returns>最终分值</returns>
        private float Huandengpian_WordArtSize(PresentationDocument pd, PPT_ScorePoint r)
        {
            var xTemp = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                if (GetShapeFromSlidePartByText(pd, strSlider, strNew1) is Shape mtemp1)
                {
                    if (mtemp1.ShapeProperties?.Transform2D is A.Transform2D bh0)
                    {
                        if (bh0.Extents is A.Extents bh1)
                        {
                            try
                            {
                                // The exact text 宽 compares Cx, and any other strNew2 compares
                                // Cy.
                                if (strNew2.ToString().Equals("宽"))
                                {
                                    // The extent is converted the same way: Cx = 720000 gives 2.00
                                    // cm, which matches strNew3 "2".
                                    if (Math.Abs(Math.Round(bh1.Cx.Value / 360000.0, 2, MidpointRounding.AwayFromZero) -
                                        Convert.ToDouble(strNew3)) < 0.00001)
                                    {
                                        xTemp = true;
                                    }
                                }
                                else if (Math.Abs(Math.Round(bh1.Cy.Value / 360000.0, 2, MidpointRounding.AwayFromZero) -
                                         Convert.ToDouble(strNew3)) < 0.00001)
                                {
                                    xTemp = true;
                                }
                            }
                            catch (Exception)
                            {
                                // A bad number or a missing extent attribute gives a failed check
                                // here.
                                xTemp = false;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            if (xTemp)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }

        /// <summary>
        /// 艺术字变形 Preset
        /// </summary>
        /// <param name="pd">演示文稿</param>
        /// <param name="r">评分规则</param>
        /// <returns>最终分值</returns>
        private float Huandengpian_WordArtformShape(PresentationDocument pd, PPT_ScorePoint r)
        {
            var xTemp = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                // Only a shape found by text that has a text body with a preset text warp can
                // pass. Any missing link leaves the flag false.
                if (GetShapeFromSlidePartByText(pd, strSlider, strNew1) is Shape mtemp1)
                {
                    if (mtemp1.TextBody is TextBody bh0)
                    {
                        if (bh0.BodyProperties is A.BodyProperties bh1)
                        {
                            if (bh1.PresetTextWrap is A.PresetTextWrap bh2)
                            {
                                // A warp element without a prst value throws here and ends in the
                                // outer catch, returning zero.
                                var pt = bh2.Preset.Value;
                                // A non-empty strOld inverts the check, so a preset that differs
                                // from strNew2 passes. With an empty strOld, the preset's enum
                                // name must equal strNew2.
                                if (strOld.ToString() != "")
                                {
                                    if (!pt.ToString().Equals(strNew2))
                                    {
                                        xTemp = true;
                                    }
                                }
                                else
                                {
                                    if (pt.ToString().Equals(strNew2))
                                    {
                                        xTemp = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            if (xTemp)
                return fltScor;
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }
    }
}
