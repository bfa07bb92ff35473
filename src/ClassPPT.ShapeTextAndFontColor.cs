/*
 * Scores two presentation checks against a PPT_ScorePoint rule. One compares the text of a
 * numbered shape, on one slide or on every slide, with strNew1. The other compares a shape's font
 * colour, as a packed RGB number or a scheme colour name, with the rule's values. Both call
 * getruler(r) first and then read only instance fields such as strNew1, strNew2, strNew3,
 * strSlider, strShape, strOld and fltScor. Every failing path, including any exception, calls
 * WriteError with strBackError and strError and returns 0; success returns fltScor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using PPT = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
using System.Management;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Xml.XPath;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms.DataVisualization.Charting;

namespace GalneRa
{
    internal partial class ClassPPT
    {
        // 换背景片   删除某些图片
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private float Huandengpian_ShanChu(PPT.Presentation ppt, PPT_ScorePoint r)
        {
            float num;
            // A null rule is rejected before getruler runs, so no field is read for it.
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // getruler runs before the try because every branch below reads the fields after it;
            // an exception thrown by getruler itself is not caught here.
            getruler(r);
            try
            {
                // An empty strNew1 leaves nothing to compare against, so the check fails at once;
                // VB Len also gives 0 for a null string.
                if (Strings.Len(Conversions.ToString(this.strNew1)) < 1)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    num = 0f;
                }
                else if (Operators.CompareString(Conversions.ToString(this.strNew3), "STR_31114", false) == 0)
                {
                    // This branch is taken only when strNew3 equals the fixed value STR_31114. All
                    // text compares in this method are binary, so case and spacing must match
                    // exactly.
                    if (Operators.CompareString(Conversions.ToString(this.strSlider), "", false) == 0)
                    {
                        // With no slide given, fltScor is granted first and taken back if shape
                        // strShape on any slide, counted from 1, holds exactly strNew1; the break
                        // stops at the first such slide.
                        num = this.fltScor;
                        for (int num4 = 1; num4 <= ppt.Slides.Count; num4++)
                        {
                            if (Operators.CompareString(ppt.Slides[num4].Shapes[Conversions.ToInteger(this.strShape)].TextFrame.TextRange.Text, Conversions.ToString(this.strNew1), false) == 0)
                            {
                                this.WriteError((string)this.strBackError, (string)this.strError);
                                num = 0f;
                                break;
                            }
                        }
                    }
                    else if (ppt.Slides.Count < Conversions.ToInteger(Conversions.ToString(this.strSlider)))
                    {
                        // Reached when strSlider is past the last slide; the slide index then
                        // comes from strOld, and an index the Slides collection rejects throws
                        // into the catch.
                        if (Operators.CompareString(ppt.Slides[Conversions.ToInteger(this.strOld)].Shapes[Conversions.ToInteger(this.strShape)].TextFrame.TextRange.Text, Conversions.ToString(this.strNew1), false) == 0)
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            num = 0f;
                        }
                        else
                        {
                            num = this.fltScor;
                        }
                    }
                    else if (Strings.Len(Conversions.ToString(this.strShape)) <= 0)
                    {
                        // An empty strShape skips the comparison and awards the points.
                        num = this.fltScor;
                    }
                    else if (Operators.CompareString(ppt.Slides[Conversions.ToInteger(Conversions.ToString(this.strSlider))].Shapes[Conversions.ToInteger(this.strShape)].TextFrame.TextRange.Text, Conversions.ToString(this.strNew1), false) != 0)
                    {
                        // Here the points follow a shape text on slide strSlider that differs
                        // from strNew1; an exact match records the error.
                        num = this.fltScor;
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        num = 0f;
                    }
                }
                else if (ppt.Slides.Count < 1)
                {
                    // Outside the STR_31114 case, a presentation with no slides fails before any
                    // index is used.
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    num = 0f;
                }
                else if (Strings.Len(Conversions.ToString(this.strSlider)) <= 0 || Strings.Len(Conversions.ToString(this.strShape)) <= 0)
                {
                    // A missing slide or shape number awards the points without inspecting any
                    // slide.
                    num = this.fltScor;
                }
                else if (ppt.Slides.Count < Conversions.ToInteger(Conversions.ToString(this.strSlider)))
                {
                    // When strSlider is beyond the slide count, every slide is scanned
                    // instead. For example, with 3 slides and strSlider "5", points start
                    // at fltScor and drop to 0 on the first slide whose shape strShape equals
                    // strNew1.
                    num = this.fltScor;
                    for (int num5 = 1; num5 <= ppt.Slides.Count; num5++)
                    {
                        if (Operators.CompareString(ppt.Slides[num5].Shapes[Conversions.ToInteger(this.strShape)].TextFrame.TextRange.Text, Conversions.ToString(this.strNew1), false) == 0)
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            num = 0f;
                            break;
                        }
                    }
                }
                else if (Operators.CompareString(ppt.Slides[Conversions.ToInteger(Conversions.ToString(this.strSlider))].Shapes[Conversions.ToInteger(this.strShape)].TextFrame.TextRange.Text, Conversions.ToString(this.strNew1), false) == 0)
                {
                    // With strSlider inside the range, only that slide's shape is compared, and an
                    // exact match fails the check.
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    num = 0f;
                }
                else
                {
                    num = this.fltScor;
                }
            }
            catch
            {
                // Any exception ends here with 0. Examples are a non-numeric strSlider or strShape
                // rejected by Conversions.ToInteger, or an index the collection rejects.
                this.WriteError((string)this.strBackError, (string)this.strError);
                num = 0f;
            }
            return num;
        }


        // 换背景片   文字颜色修改是否正常
        // 换背景片   字色修正检查确认是否正常
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        private float Huandengpian_Wenzys(PPT.Presentation ppt, PPT_ScorePoint r)
        {
            float num;
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // getruler runs before the try, so the fields read below belong to this rule.
            getruler(r);
            try
            {
                // The two arrays are parallel: when strNew1 equals strArray[i], the field is
                // overwritten with strArray2[i], so the rest of the method sees the replacement.
                string[] strArray = new string[] { "STR_31122", "STR_31140", "STR_31164", "STR_31182", "STR_31204", "STR_31222", "STR_31244", "STR_31276", "STR_31312" };
                string[] strArray2 = new string[] { "STR_31332", "STR_31360", "STR_31388", "STR_31408", "STR_31426", "STR_31442", "STR_31464", "STR_31486", "STR_31508" };
                // The loop checks all nine pairs without stopping. No entry of strArray2 appears
                // in strArray, so at most one replacement happens.
                for (int i = 0; i < 9; i++)
                {
                    if (Operators.CompareString(Conversions.ToString(this.strNew1), strArray[i], false) == 0)
                    {
                        this.strNew1 = strArray2[i];
                    }
                }
                // Both a slide and a shape must be given; empty values fail before the
                // presentation is touched.
                if (Strings.Len(Conversions.ToString(this.strSlider)) < 1 || Strings.Len(Conversions.ToString(this.strShape)) < 1)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // A slide number above the count fails here. Zero or a negative number instead
                // throws from Slides[] into the catch.
                if (ppt.Slides.Count < Conversions.ToInteger(Conversions.ToString(this.strSlider)))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                PPT.Slide slide = ppt.Slides[Conversions.ToInteger(this.strSlider)];
                // When strShape equals STR_9500, the shape is found by content. The first shape on
                // the slide whose whole text equals strNew3 decides the result, since every path
                // inside the loop body returns.
                if (Operators.CompareString(Conversions.ToString(this.strShape), "STR_9500", false) == 0)
                {
                    foreach (PPT.Shape shape in slide.Shapes)
                    {
                        if (shape.HasTextFrame != MsoTriState.msoTrue || Operators.CompareString(shape.TextFrame.TextRange.Text, Conversions.ToString(this.strNew3), false) != 0)
                        {
                            continue;
                        }
                        MsoTriState hasText = shape.TextFrame.HasText;
                        // HasText is turned into its enum member name and compared with a fixed
                        // string; any other state fails the check.
                        if (Operators.CompareString(hasText.ToString(), "STR_26410", false) != 0)
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            return 0f;
                        }
                        // strNew2 is parsed as a colour number only when strNew1 holds STR_31544.
                        // A failed RGB compare falls through to the scheme-colour test rather than
                        // failing at once.
                        if (Operators.CompareString(Conversions.ToString(this.strNew1), "STR_31544", false) == 0)
                        {
                            // Characters 4–6, 7–9 and 10–12 of strNew2 (Mid is 1-based) are packed
                            // as first + second*256 + third*65536, the layout of Font.Color.RGB.
                            // For example, groups 255, 000 and 128 give 255 + 0 + 8388608 =
                            // 8388863. The sum overwrites strNew2, and a non-numeric group throws
                            // into the catch.
                            this.strNew2 = Conversions.ToString(Conversions.ToDouble(Strings.Mid(Conversions.ToString(this.strNew2), 4, 3)) + Conversions.ToDouble(Strings.Mid(Conversions.ToString(this.strNew2), 7, 3)) * 256.0 + Conversions.ToDouble(Strings.Mid(Conversions.ToString(this.strNew2), 10, 3)) * 65536.0);
                            int rgb = shape.TextFrame.TextRange.Font.Color.RGB;
                            // The compare is between decimal strings, so the font's RGB must print
                            // as exactly the computed number.
                            if (Operators.CompareString(rgb.ToString(), Conversions.ToString(this.strNew2), false) == 0)
                            {
                                return this.fltScor;
                            }
                        }
                        // The scheme colour is compared by its enum member name with strNew1.
                        PPT.PpColorSchemeIndex schemeColor = shape.TextFrame.TextRange.Font.Color.SchemeColor;
                        if (Operators.CompareString(schemeColor.ToString(), Conversions.ToString(this.strNew1), false) == 0)
                        {
                            return this.fltScor;
                        }
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // No shape on the slide carried exactly the text strNew3, so the check fails.
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // Otherwise strShape is read as a 1-based shape number on the chosen slide.
                PPT.Shape shape2 = slide.Shapes[Conversions.ToInteger(this.strShape)];
                MsoTriState hasText2 = shape2.TextFrame.HasText;
                if (Operators.CompareString(hasText2.ToString(), "STR_26410", false) == 0)
                {
                    // The same RGB parse as in the content-matched case, again overwriting
                    // strNew2.
                    if (Operators.CompareString(Conversions.ToString(this.strNew1), "STR_31544", false) == 0)
                    {
                        this.strNew2 = Conversions.ToString(Conversions.ToDouble(Strings.Mid(Conversions.ToString(this.strNew2), 4, 3)) + Conversions.ToDouble(Strings.Mid(Conversions.ToString(this.strNew2), 7, 3)) * 256.0 + Conversions.ToDouble(Strings.Mid(Conversions.ToString(this.strNew2), 10, 3)) * 65536.0);
                        int rgb2 = shape2.TextFrame.TextRange.Font.Color.RGB;
                        if (Operators.CompareString(rgb2.ToString(), Conversions.ToString(this.strNew2), false) == 0)
                        {
                            return this.fltScor;
                        }
                    }
                    // The scheme colour name decides when the RGB path was not taken or did not
                    // match.
                    PPT.PpColorSchemeIndex schemeColor2 = shape2.TextFrame.TextRange.Font.Color.SchemeColor;
                    if (Operators.CompareString(schemeColor2.ToString(), Conversions.ToString(this.strNew1), false) == 0)
                    {
                        return this.fltScor;
                    }
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // A shape whose HasText name differs from the expected string fails here.
                this.WriteError((string)this.strBackError, (string)this.strError);
                num = 0f;
            }
            catch
            {
                // Exceptions from the conversions, the indexers or the colour reads all end with 0
                // and a recorded error.
                this.WriteError((string)this.strBackError, (string)this.strError);
                num = 0f;
            }
            return num;
        }
    }
}
