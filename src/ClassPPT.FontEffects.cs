/*
 * Scores one scoring point against an open presentation by comparing a slide's text formatting
 * with the expected answer, returning fltScor on a match and 0 after a WriteError call otherwise.
 * Every method takes the same path: reject a null point, call getruler(r), then read strSlider,
 * strShape and strNew1 to strNew3 to choose the slide, the shape and the expected state. In the
 * first four methods a positive shape number checks one shape, while zero or less walks every
 * shape on the slide and stops at the first mismatch. Any exception from parsing those strings or
 * from PowerPoint interop lands in the catch and fails the point.
 */
using System;
using System.Linq;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

namespace GalneRa
{
    partial class ClassPPT
    {
        /// <summary>
        /// 滑到片两外层形状阴影
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        private float Huandengpian_Yinying(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            // d stays 0 on every failing path and becomes fltScor only when all checks pass, so
            // the point is all or nothing.
            float d = 0;
            // A null point is rejected before getruler runs, so the error is written with whatever
            // strBackError and strError hold at that moment.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Called outside the try, so an exception thrown here is not caught by this method;
            // every field read below is read only after this call.
            getruler(r);
            try
            {
                // PowerPoint collections are 1-based, so a slide number equal to Count is still
                // valid; with 3 slides, strSlider "4" fails here, and a non-numeric strSlider
                // throws into the catch.
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                { WriteError((string)strBackError, (string)strError); d = 0; }
                else
                {
                    PowerPoint.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                    // A positive shape number selects one shape; zero or a negative number means
                    // every shape on the slide must meet the expectation.
                    if (Convert.ToInt32(strShape) > 0)
                    {
                        PowerPoint.Shape o = s.Shapes[Convert.ToInt32(strShape)];
                        // A range with mixed shadow reports msoTriStateMixed, which equals neither
                        // msoFalse here nor msoTrue below, so it passes either expectation; an
                        // strNew1 matching neither answer also falls through to the score.
                        if (Convert.ToString(strNew1) == "元素有阴影" && o.TextFrame.TextRange.Font.Shadow == MsoTriState.msoFalse)
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else if (Convert.ToString(strNew1) == "元素无阴影" && o.TextFrame.TextRange.Font.Shadow == MsoTriState.msoTrue)
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else { d = fltScor; }
                    }
                    else
                    {
                        // Reading TextFrame on a shape that cannot hold text throws, which reaches
                        // the catch and fails the point; a slide with no shapes skips the loop and
                        // earns the full score.
                        foreach (PowerPoint.Shape o in s.Shapes)
                        {
                            if (Convert.ToString(strNew1) == "元素有阴影")
                            {
                                if (o.TextFrame.TextRange.Font.Shadow == MsoTriState.msoFalse)
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    // Returning at the first failing shape keeps the error to a
                                    // single WriteError call.
                                    return d;
                                }
                            }
                            else if (Convert.ToString(strNew1) == "元素无阴影")
                            {
                                if (o.TextFrame.TextRange.Font.Shadow == MsoTriState.msoTrue)
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                        }
                        // Reached only when no shape broke the expectation, or when strNew1 named
                        // neither shadow answer.
                        d = fltScor;
                    }
                }
            }
            catch
            { WriteError((string)strBackError, (string)strError); d = 0; }
            return d;
        }

        /// <summary>
        /// 滑到片"字体"字形检查
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        private float Huandengpian_Foutu(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            float d = 0;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // Same order as the shadow check: the fields must be loaded before the slide and shape
            // numbers are parsed.
            getruler(r);
            try
            {
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                { WriteError((string)strBackError, (string)strError); d = 0; }
                else
                {
                    PowerPoint.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                    if (Convert.ToInt32(strShape) > 0)
                    {
                        PowerPoint.Shape o = s.Shapes[Convert.ToInt32(strShape)];
                        // Bold is tested on the whole text range, so partly bold text reports the
                        // mixed state and passes both the bold and the not-bold expectation.
                        if (Convert.ToString(strNew1) == "元素加粗" && o.TextFrame.TextRange.Font.Bold == MsoTriState.msoFalse)
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else if (Convert.ToString(strNew1) == "元素未加粗" && o.TextFrame.TextRange.Font.Bold == MsoTriState.msoTrue)
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else { d = fltScor; }
                    }
                    else
                    {
                        // Each shape is held to the same bold expectation; one mismatch ends the
                        // loop with 0.
                        foreach (PowerPoint.Shape o in s.Shapes)
                        {
                            if (Convert.ToString(strNew1) == "元素加粗")
                            {
                                if (o.TextFrame.TextRange.Font.Bold == MsoTriState.msoFalse)
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                            else if (Convert.ToString(strNew1) == "元素未加粗")
                            {
                                if (o.TextFrame.TextRange.Font.Bold == MsoTriState.msoTrue)
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                        }
                        // Full score only after every shape passed, or when strNew1 named neither
                        // bold answer.
                        d = fltScor;
                    }
                }

            }
            catch
            {
                // Covers a bad slide or shape number, a shape without a text frame, and any other
                // interop failure.
                WriteError((string)strBackError, (string)strError); d = 0;
            }
            return d;
        }

        /// <summary>
        /// 滑到片"字体"上标检查
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        private float Huandengpian_Shangbiao(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            float d = 0;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The offset expectation in strNew2 is only read after this call, and only when
            // superscript is expected.
            getruler(r);
            try
            {
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                { WriteError((string)strBackError, (string)strError); d = 0; }
                else
                {
                    PowerPoint.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                    if (Convert.ToInt32(strShape) > 0)
                    {
                        PowerPoint.Shape o = s.Shapes[Convert.ToInt32(strShape)];
                        // BaselineOffset is a fraction; multiplying by 100 and rounding with
                        // Convert.ToInt32 compares it as a whole percent, e.g. 0.3 gives 30 and
                        // matches strNew2 "30". The superscript flag and the offset must both be
                        // right.
                        if (Convert.ToString(strNew1) == "元素上标" && (o.TextFrame.TextRange.Font.Superscript == MsoTriState.msoFalse || Convert.ToInt32(o.TextFrame.TextRange.Font.BaselineOffset * 100) != Convert.ToInt32(strNew2)))
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else if (Convert.ToString(strNew1) == "元素未上标" && o.TextFrame.TextRange.Font.Superscript == MsoTriState.msoTrue)
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else { d = fltScor; }
                    }
                    else
                    {
                        foreach (PowerPoint.Shape o in s.Shapes)
                        {
                            if (Convert.ToString(strNew1) == "元素上标")
                            {
                                // Every shape must carry superscript at the same offset; one shape
                                // at 0.25 when strNew2 is "30" fails the point.
                                if (o.TextFrame.TextRange.Font.Superscript == MsoTriState.msoFalse || Convert.ToInt32(o.TextFrame.TextRange.Font.BaselineOffset * 100) != Convert.ToInt32(strNew2))
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                            else if (Convert.ToString(strNew1) == "元素未上标")
                            {
                                if (o.TextFrame.TextRange.Font.Superscript == MsoTriState.msoTrue)
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                        }
                        d = fltScor;
                    }
                }

            }
            catch
            {
                // A non-numeric strNew2 throws in Convert.ToInt32 and fails the point here.
                WriteError((string)strBackError, (string)strError); d = 0;
            }
            return d;
        }

        /// <summary>
        /// 滑到片"字体"下标检查
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.
        MethodImplOptions.NoInlining)]
        private float Huandengpian_Xiabiao(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            float d = 0;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                { WriteError((string)strBackError, (string)strError); d = 0; }
                else
                {
                    PowerPoint.Slide s = ppt.Slides[Convert.ToInt32(strSlider)];
                    if (Convert.ToInt32(strShape) > 0)
                    {
                        PowerPoint.Shape o = s.Shapes[Convert.ToInt32(strShape)];
                        // Subscript offsets are negative, so strNew2 holds the positive size and
                        // is negated: an offset of -0.25 gives -25, which matches strNew2 "25".
                        if (Convert.ToString(strNew1) == "元素下标" && (o.TextFrame.TextRange.Font.Subscript == MsoTriState.msoFalse || Convert.ToInt32(o.TextFrame.TextRange.Font.BaselineOffset * 100) != -Convert.ToInt32(strNew2)))
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else if (Convert.ToString(strNew1) == "元素未下标" && o.TextFrame.TextRange.Font.Subscript == MsoTriState.msoTrue)
                        {
                            WriteError((string)strBackError, (string)strError); d = 0;
                        }
                        else { d = fltScor; }
                    }
                    else
                    {
                        foreach (PowerPoint.Shape o in s.Shapes)
                        {
                            if (Convert.ToString(strNew1) == "元素下标")
                            {
                                // The same offset rule is applied to each shape in turn, with the
                                // first mismatch ending the loop.
                                if (o.TextFrame.TextRange.Font.Subscript == MsoTriState.msoFalse || Convert.ToInt32(o.TextFrame.TextRange.Font.BaselineOffset * 100) != -Convert.ToInt32(strNew2))
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                            else if (Convert.ToString(strNew1) == "元素未下标")
                            {
                                if (o.TextFrame.TextRange.Font.Subscript == MsoTriState.msoTrue)
                                {
                                    WriteError((string)strBackError, (string)strError); d = 0;
                                    return d;
                                }
                            }
                        }
                        // A full score needs every shape subscripted at the expected offset, or an
                        // strNew1 naming neither subscript answer.
                        d = fltScor;
                    }
                }


            }
            catch
            {
                WriteError((string)strBackError, (string)strError); d = 0;
            }
            return d;
        }

        /// <summary>
        /// 文本框和占位符相关检查：字体大小、字符间距
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_WenzJJ(PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            float d = 0;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                if (ppt.Slides.Count < Convert.ToInt32(strSlider))
                { WriteError((string)strBackError, (string)strError); d = 0; }
                else
                {
                    // There is no whole-slide mode here: strShape is used directly, so 0 or a
                    // number beyond the shape count throws and fails the point in the catch.
                    PowerPoint.Shape o = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
                    MsoTriState chn = o.TextFrame.HasText;
                    // HasText is compared by its enum name, so an empty text frame fails before
                    // any font is read.
                    if (chn.ToString() != "msoTrue")
                    { WriteError((string)strBackError, (string)strError); return 0; }
                    string a = Convert.ToString(strNew1);
                    // strNew1 picks which check runs. All three branches read font size from
                    // TextFrame2, and any other value skips the size check and goes straight to
                    // spacing.
                    if (a == "字体字形")
                    {
                        // This is exact float equality: strNew2 "18" becomes 18f and matches a
                        // size of 18, while "18.5" against 18 fails.
                        if (o.TextFrame2.TextRange.Font.Size != Convert.ToSingle(strNew2))
                        { WriteError((string)strBackError, (string)strError); return 0; }
                    }
                    else if (a == "字体颜色")
                    {
                        if (o.TextFrame2.TextRange.Font.Size != Convert.ToSingle(strNew2))
                        { WriteError((string)strBackError, (string)strError); return 0; }
                    }
                    else if (a == "行间距")
                    {
                        // Here the size is compared as text rather than as a number.
                        float sss = o.TextFrame2.TextRange.Font.Size;
                        // float.ToString uses the current culture and drops trailing zeros, so a
                        // size of 18 renders as "18" and strNew2 "18.0" fails even though the
                        // numbers are equal.
                        if (sss.ToString() != Convert.ToString(strNew2))
                        { WriteError((string)strBackError, (string)strError); return 0; }
                    }
                    // An empty strNew3 means no spacing is expected, so passing the size check
                    // alone earns the score.
                    if (strNew3 == "")
                    {
                        d = fltScor;
                    }
                    else if (o.TextFrame2.TextRange.Font.Spacing != Convert.ToSingle(strNew3))
                    { WriteError((string)strBackError, (string)strError); d = 0; }
                    else d = fltScor;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError); d = 0;
            }
            // The result is either fltScor or 0, with no partial credit for meeting only some
            // conditions.
            return d;
        }
    }
}
