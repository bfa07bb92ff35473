/*
 * Scores a presentation by comparing its slide size with a rule taken from the score point. The
 * rule fields are read only after getruler(r): strNew1 and strNew2 are the target width and height
 * in centimetres, strOld picks the mode (0 means the size must match, 1 means it must differ), and
 * a non-null strNew3 adds a check on the slide-size type name. Every failure path calls WriteError
 * and returns 0, while a passing check returns fltScor.
 */
using System;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /**
         * @brief 验证是否满足指定的“版式”
         * @param null
         * @return 操作成功？/失败？
         * @exception null
         */
        public float CheckAppointedPresentationFormat(PresentationDocument pd, PPT_ScorePoint r)
        {
            // This flag becomes true only when the chosen comparison succeeds; any path that
            // leaves it false ends in the WriteError call below and scores 0.
            bool b = false;

            // 获取分数
            try
            {
                // 如果r非空，则可以读写master和slider
                if (r != null)
                {
                    // 读入score.xml
                    getruler(r);

                    // A missing presentation part or SlideSize skips every comparison, so b stays
                    // false and the result is 0 rather than an exception.
                    PresentationPart presentationPart = pd.PresentationPart;
                    if (presentationPart != null)
                    {
                        var pres = presentationPart.Presentation;
                        if (pres != null && pres.SlideSize != null)
                        {
                            // Cx and Cy are in EMU; dividing by 360000 gives centimetres, compared
                            // with a tolerance of 0.01 cm.
                            SlideSize size = pres.SlideSize;
                            int nCompare;

                            // 幻灯片宽度、高度以厘米比较（360000 EMU = 1 cm）
                            if (strNew3 != null)
                            {
                                // Which dimensions are tested depends on which target strings are
                                // empty: both set means width and height, only strNew2 empty means
                                // width alone, and any other case means height alone.
                                if (strNew2 != "" && strNew1 != "")
                                {
                                    // Values of strOld other than 0 or 1 match neither branch, so
                                    // b stays false and the score is 0; a non-numeric strOld
                                    // throws and lands in the catch.
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        // For example, a 9144000 x 6858000 EMU slide gives 25.4 x
                                        // 19.05 cm; with targets "25.4" and "19.05" both
                                        // differences are 0, so the check passes.
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01
                                            && Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01)
                                        {
                                            b = true;
                                        }
                                        else if (size.Type.Value.ToString().Contains(strNew3))
                                        {
                                            // The type name is tested only after the size test
                                            // fails. It is the SlideSizeValues member name,
                                            // matched as a case-sensitive substring. If the Type
                                            // attribute is absent, reading its Value throws and
                                            // the catch scores 0.
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        // Mode 1 is the inverse: it passes if either dimension
                                        // differs by more than 0.01 cm and the type name does not
                                        // contain strNew3. A difference of exactly 0.01 satisfies
                                        // neither mode.
                                        if ((Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01
                                            || Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01)
                                            && (size.Type == null || !size.Type.Value.ToString().Contains(strNew3)))
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else if (strNew2 == "" && strNew1 != "")
                                {
                                    // Only the width is checked here, and the type name is an
                                    // alternative way to pass, joined with OR.
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        // The type name is read even when the width already
                                        // matches. If Type is null, this throws and the score is
                                        // 0.
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01
                                            || size.Type.Value.ToString().Contains(strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01
                                            && (size.Type == null || !size.Type.Value.ToString().Contains(strNew3)))
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01
                                            || size.Type.Value.ToString().Contains(strNew3))
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01
                                            && (size.Type == null || !size.Type.Value.ToString().Contains(strNew3)))
                                        {
                                            b = true;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Without strNew3 there is no type fallback, so only the measured
                                // centimetres decide the result.
                                if (strNew2 != "" && strNew1 != "")
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01
                                            && Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        // A mismatch in either dimension is enough, so a slide
                                        // with the right width but a wrong height still passes
                                        // mode 1.
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01
                                            || Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else if (strNew2 == "" && strNew1 != "")
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) < 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cx.Value) / 360000d - Convert.ToDouble(strNew1)) > 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                                else
                                {
                                    nCompare = Convert.ToInt32(strOld);
                                    if (nCompare == 0)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) < 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                    else if (nCompare == 1)
                                    {
                                        if (Math.Abs(Convert.ToDouble(size.Cy.Value) / 360000d - Convert.ToDouble(strNew2)) > 0.01)
                                        {
                                            b = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // 写入score.xml,事件处理结果
                    WriteError(strBackError, strError);
                    // Without a score point there is no rule to check against, so the error is
                    // recorded and no score is given.
                    return 0F;
                }
            }
            catch
            {
                // 写入score.xml,事件处理结果
                WriteError(strBackError, strError);
                // Any exception counts as a failed check, for example an unparsable target or mode
                // string, or a missing Cx or Cy value.
                return 0F;
            }

            // This is reached both when the comparison failed and when it was skipped because the
            // part or SlideSize was missing.
            if (!b)
            {
                // 写入score.xml,事件处理结果
                WriteError(strBackError, strError);
                return 0F;
            }

            // The awarded score is fltScor, which is read only after getruler has run.
            return fltScor;
        }

    }
}
