/*
 * Scores three presentation checks, one per scoring point: a WordArt shape's height, its preset
 * text-effect shape, and a shape's name. Each method takes the open Presentation and a
 * PPT_ScorePoint and calls getruler(r) first. It then reads the instance fields strSlider,
 * strShape, strOld, strNew1 and fltScor. Any failed check, missing input or thrown exception calls
 * WriteError with strBackError and strError and returns 0, and a pass returns fltScor. The two
 * WordArt checks locate the shape, test HasText and optionally match its text in the same way, and
 * differ only in the final comparison.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using System.Windows.Forms;

namespace GalneRa
{
    internal partial class ClassPPT
    {//PPT
        /// <summary>
        /// Awards fltScor when the WordArt shape at slide strSlider, shape index strShape has text,
        /// optionally matches strOld, and has a height matching strNew1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_WordArtGaoDu(Presentation ppt, PPT_ScorePoint r)
        {//幻灯片艺术字高度
            // With no scoring point there is nothing to check, so the point is lost before
            // getruler is called.
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // getruler runs before any field is read, so every check below sees whatever it leaves
            // in the str fields and fltScor.
            getruler(r);
            try
            {
                // Both the slide number and the shape number are required; an empty value fails
                // the point instead of reaching Convert.ToInt32.
                if (Convert.ToString(this.strSlider).Length < 1 || Convert.ToString(this.strShape).Length < 1)
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // Only the upper bound is tested here; a zero or negative slide number, or a shape
                // index past the end, throws from the COM collection and is caught below as a
                // failure.
                if (ppt.Slides.Count < Convert.ToInt32(Convert.ToString(this.strSlider)))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                Shape shape = ppt.Slides[Convert.ToInt32(this.strSlider)].Shapes[Convert.ToInt32(this.strShape)];
                // The tri-state's enum name must equal the string returned by e8Z2cyNK3(26410), or
                // the point fails.
                Microsoft.Office.Core.MsoTriState hasText = shape.TextFrame.HasText;
                if (hasText.ToString() != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26410))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // An empty strOld skips the text comparison, so any WordArt text is accepted.
                if (Convert.ToString(this.strOld) != "" &&
                    Convert.ToString(shape.TextEffect.Text) != Convert.ToString(this.strOld))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                double height = Convert.ToDouble(shape.Height);
                double expected = Convert.ToDouble(this.strNew1);
                // The band converts the expected value at about 28.35 points per centimetre; for
                // strNew1 "2" it accepts heights from 56.68 to 56.70, which includes the exact
                // 56.693.
                if (height >= expected * 28.34 && height <= expected * 28.35)
                {
                    return this.fltScor;
                }
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
        }

        /// <summary>
        /// Awards fltScor when the WordArt shape's PresetShape enum name equals strNew1, after
        /// strNew1 has been translated through a twelve-entry table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_WordArtWZXG(Presentation ppt, PPT_ScorePoint r)
        {//幻灯片艺术字文字效果
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            try
            {
                // The table is parallel to effectNames: an input found at index m is replaced by
                // effectNames[m]. Indexes 0 and 9 hold the same input and the same output.
                string[] inputNames = new string[]
                {
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28012),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28036),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28060),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28074),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28090),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28116),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28138),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28164),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28186),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28012),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28208),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28230)
                };
                string[] effectNames = new string[]
                {
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28252),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28314),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28376),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28430),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28480),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28542),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28592),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28658),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28716),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28252),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28776),
                    e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28430)
                };
                // The loop has no break, so after a replacement the new strNew1 is also compared
                // against the remaining inputs. A value found in no entry is left unchanged and
                // compared as is.
                for (int m = 0; m < 12; m++)
                {
                    if (Convert.ToString(this.strNew1) == inputNames[m])
                    {
                        this.strNew1 = effectNames[m];
                    }
                }
                // These checks run after the translation, so a failure here still leaves strNew1
                // rewritten in the field.
                if (Convert.ToString(this.strSlider).Length < 1 || Convert.ToString(this.strShape).Length < 1)
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                if (ppt.Slides.Count < Convert.ToInt32(Convert.ToString(this.strSlider)))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                Shape shape = ppt.Slides[Convert.ToInt32(this.strSlider)].Shapes[Convert.ToInt32(this.strShape)];
                Microsoft.Office.Core.MsoTriState hasText = shape.TextFrame.HasText;
                if (hasText.ToString() != e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26410))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                if (Convert.ToString(this.strOld) != "" &&
                    Convert.ToString(shape.TextEffect.Text) != Convert.ToString(this.strOld))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // PresetShape.ToString() yields the MsoPresetTextEffectShape member name, so the
                // comparison is an exact, case-sensitive string match against the translated
                // strNew1.
                Microsoft.Office.Core.MsoPresetTextEffectShape effectShape = shape.TextEffect.PresetShape;
                if (effectShape.ToString() != this.strNew1.ToString())
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                return this.fltScor;
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
        }

        /// <summary>
        /// Awards fltScor when the shape at slide strSlider, looked up by strShape, has a Name
        /// equal to strNew1 after strNew1 has been translated through a fourteen-entry table.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_JianTie(Presentation ppt, PPT_ScorePoint r)
        {//幻灯片剪贴
            if (r == null)
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            getruler(r);
            // Parallel to inputNames: a match at index m yields targetNames[m]. The first ten
            // entries all give the same target, so ten different inputs are accepted as one name.
            string[] targetNames = new string[]
            {
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28826),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28848),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28876),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28904),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28932)
            };
            // Both tables are built before the try block, so an exception while building them is
            // not turned into a WriteError call here.
            string[] inputNames = new string[]
            {
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28960),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28968),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(7898),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(3168),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28974),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28986),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(28994),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29004),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29012),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29020),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29028),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29036),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29044),
                e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(29052)
            };
            try
            {
                // An empty expected name fails at once, before the table lookup or any slide
                // access.
                if (Convert.ToString(this.strNew1).Length < 1)
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // The first matching entry wins and the loop stops, so a replaced value is never
                // translated again.
                for (int m = 0; m < 14; m++)
                {
                    if (Convert.ToString(inputNames[m]) == Convert.ToString(this.strNew1))
                    {
                        this.strNew1 = targetNames[m].ToString();
                        break;
                    }
                }
                if (Convert.ToString(this.strSlider).Length < 1 || Convert.ToString(this.strShape).Length < 1)
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                if (ppt.Slides.Count < Convert.ToInt32(Convert.ToString(this.strSlider)))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // strShape is passed to Shapes without conversion, unlike the WordArt checks,
                // which convert it with Convert.ToInt32 first.
                string shapeName = Convert.ToString(ppt.Slides[Convert.ToInt32(Convert.ToString(this.strSlider))].Shapes[this.strShape].Name);
                // The shape name must equal the translated strNew1 exactly; case and spacing
                // count.
                if (shapeName != Convert.ToString(this.strNew1))
                {
                    WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                return this.fltScor;
            }
            catch
            {
                WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
        }
    }
}
