/*
 * Grades word-art shapes in a candidate's presentation, one score point at a time. Each method
 * passes its PPT_ScorePoint to getruler and only then reads the class fields strSlider, strShape,
 * strOld, strNew1 and strNew2. It finds the shape by slide and shape number, optionally matches
 * its text against strOld, then tests one property. A passing check returns fltScor. Every
 * failure, including any exception, calls WriteError with strBackError and strError and returns 0.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using WORD = Microsoft.Office.Core;
using POWERPOINT = Microsoft.Office.Interop.PowerPoint;
using WORDAPP = Microsoft.Office.Interop.Word;
using OpenXmlPowerTools;


namespace GalneRa
{
    partial class ClassPPT
    {
        /// <summary>
        /// 扣分原因一：游动文字页边距太小；扣分原因二：游动文字页边距太大
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Huandengpian_WordWeiZhi(POWERPOINT.Presentation ppt, PPT_ScorePoint r)
        {
            // A missing score point is graded as a failure before getruler runs, so no field is
            // read for it.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                // PowerPoint collections are one-based, so indexes below 1 are rejected here. A
                // value that is not a number throws and ends in the catch block, which also grades
                // a failure.
                if (int.Parse(Convert.ToString(strSlider)) < 1 || int.Parse(Convert.ToString(strShape)) < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // Only the slide count is checked here. A shape index past the end of the slide's
                // Shapes throws on the next line and is graded as a failure.
                if (ppt.Slides.Count < int.Parse(Convert.ToString(strSlider)))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                POWERPOINT.Shape shape = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
                WORD.MsoTriState hasText = shape.TextFrame.HasText;
                // When strOld is empty the text is not compared at all. A shape without text gets
                // past this gate only in that case.
                if (hasText == WORD.MsoTriState.msoTrue)
                {
                    if (Convert.ToString(strOld) != "" && shape.TextEffect.Text != Convert.ToString(strOld))
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                else if (Convert.ToString(strOld) != "")
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                float Dist = 0;
                // An empty strNew1 selects the horizontal test on Left, and any other value
                // selects the vertical test on Top. Both treat strNew2 as a distance in
                // centimetres.
                if (Convert.ToString(strNew1) == "")
                {
                    // The position in points is divided by 28 and by 28.5 to give two centimetre
                    // readings, and strNew2 must lie between them inclusive. For example, Left 285
                    // gives 10.18 and 10.0, so a target of 10.1 passes and 10.3 fails.
                    Dist = shape.Left / 28f;
                    bool inRange = float.Parse(Dist.ToString()) >= float.Parse(Convert.ToString(strNew2));
                    Dist = shape.Left / 28.5f;
                    if (inRange & float.Parse(Dist.ToString()) <= float.Parse(Convert.ToString(strNew2)))
                    {
                        return fltScor;
                    }
                }
                else
                {
                    // This uses the same window as the Left test but with strict comparisons, so a
                    // target exactly equal to either reading fails.
                    Dist = shape.Top / 28f;
                    bool inRange = float.Parse(Dist.ToString()) > float.Parse(Convert.ToString(strNew2));
                    Dist = shape.Top / 28.5f;
                    if (inRange & float.Parse(Dist.ToString()) < float.Parse(Convert.ToString(strNew2)))
                    {
                        return fltScor;
                    }
                }
                // Reached when the distance falls outside the window.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        //扣分原因一：游动文字未与用户选定的对齐方式对齐
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Huandengpian_WordArtDuiQi(POWERPOINT.Presentation ppt, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                // The labels are left, right, justify and centre. A label that matches strNew1
                // replaces it with the entry at the same index of alignments before the comparison
                // below.
                string[] array = { "左对齐", "内容右对齐", "两端对齐", "居中" };
                string[] alignments = { "", "", "", "" };
                for (int i = 0; i < 4; i++)
                {
                    if (Convert.ToString(strNew1) == array[i])
                    {
                        strNew1 = alignments[i];
                    }
                }
                if (int.Parse(Convert.ToString(strSlider)) < 1 || int.Parse(Convert.ToString(strShape)) < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (ppt.Slides.Count < int.Parse(Convert.ToString(strSlider)))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                POWERPOINT.Shape shape = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
                WORD.MsoTriState hasText = shape.TextFrame.HasText;
                // Unlike the position check, this one requires the shape to hold text even when
                // strOld is empty.
                if (hasText != WORD.MsoTriState.msoTrue)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (Convert.ToString(strOld) != "" && shape.TextEffect.Text != Convert.ToString(strOld))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                // The alignment is compared by its enum member name, as a string, against strNew1.
                WORD.MsoTextEffectAlignment alignment = shape.TextEffect.Alignment;
                if (alignment.ToString() != strNew1.ToString())
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                // Any exception from a COM call or a parse is graded as a failure rather than
                // passed on.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        /// <summary>
        /// Grades the width of the word-art text range, with strNew1 read as a width in
        /// centimetres. It applies the same shape lookup and text gates as the alignment check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        float Huandengpian_WordArtKuanDu(POWERPOINT.Presentation ppt, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            getruler(r);
            try
            {
                if (int.Parse(Convert.ToString(strSlider)) < 1 || int.Parse(Convert.ToString(strShape)) < 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (ppt.Slides.Count < int.Parse(Convert.ToString(strSlider)))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                POWERPOINT.Shape shape = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
                WORD.MsoTriState hasText = shape.TextFrame.HasText;
                if (hasText != WORD.MsoTriState.msoTrue)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                if (Convert.ToString(strOld) != "" && shape.TextEffect.Text != Convert.ToString(strOld))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                // strNew1 is scaled by 28.34 and 28.35 points per centimetre to form a narrow band
                // for BoundWidth. For example, 5 gives 141.7 to 141.75 points.
                if (shape.TextFrame.TextRange.BoundWidth < Convert.ToDouble(strNew1) * 28.34 ||
                    shape.TextFrame.TextRange.BoundWidth > Convert.ToDouble(strNew1) * 28.35)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
