/*
 * Scores PowerPoint checks using fields of the ClassPPT instance. Each scoring method calls
 * getruler with the score point and then reads strSlider, strShape and strNew1 to strNew3 as the
 * slide number, the shape index or mode word, and the expected values, so getruler must run before
 * any of those fields is used. A passing check returns fltScor. Every failing path, including any
 * exception from the interop calls or conversions, calls WriteError with strBackError and strError
 * and returns zero. Slide and shape indexes are 1-based, as PowerPoint collections are.
 */
using System;
using System.Management;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    internal partial class ClassPPT
    {
        /// <summary>
        /// Slide number, converted with Convert.ToInt32 where it is used, so a non-numeric value
        /// throws and ends in a catch that scores zero.
        /// </summary>
        private object strSlider;
        /// <summary>
        /// Holds either a 1-based shape index or one of the literal mode words tested in
        /// Huandengpian_TuXing.
        /// </summary>
        private object strShape;
        /// <summary>
        /// strNew1 to strNew3 carry the expected values: a count mode or a column count, a required
        /// count, row count or alternative name, and an expected text or name.
        /// </summary>
        private object strNew1;
        private object strNew2;
        private object strNew3;

        /// <summary>
        /// strError and strBackError are only cast to string and passed to WriteError on failing
        /// paths.
        /// </summary>
        private object strError;
        //Purpose : 加载出错日志 

        private object strBackError;
        //Purpose : 加载返回值 

        private float fltScor;
        //加载分数 

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TuXing(Presentation ppt, PPT_ScorePoint r)
        {
            // Stays zero unless a branch below awards fltScor.
            float functionReturnValue = 0F;
            bool flag = false;
            MsoTriState state;
            Slide slide;
            // A null score point is rejected before getruler, so WriteError gets whatever
            // strBackError and strError still hold.
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0F;
            }
            // Must come before every field read below.
            this.getruler(r);
            try
            {
                int pictureCount = 0;
                // The five accepted values of strNew1 select a picture-count comparison; any other
                // value falls through to the checks keyed on strShape.
                if (object.Equals(this.strNew1, "有图片") || object.Equals(this.strNew1, "无图片")
                    || object.Equals(this.strNew1, StringTable.Get(7134)) || object.Equals(this.strNew1, StringTable.Get(26614))
                    || object.Equals(this.strNew1, StringTable.Get(7108)))
                {
                    // Counts across every slide, not just strSlider; only shapes whose Name equals
                    // the literal exactly are counted, so a name with any extra characters is
                    // skipped.
                    for (int slideIndex = 1; slideIndex <= ppt.Slides.Count; slideIndex++)
                    {
                        for (int shapeIndex = 1; shapeIndex <= ppt.Slides.Range(slideIndex).Shapes.Count; shapeIndex++)
                        {
                            if (ppt.Slides.Range(slideIndex).Shapes[shapeIndex].Name.ToString().Equals("图片"))
                            {
                                pictureCount++;
                            }
                        }
                    }
                    // Example: two slides each holding one such shape and strNew2 "1" give
                    // pictureCount 2 and required 1; the first two modes pass (2 > 1, 2 >= 1) and
                    // the other three fail.
                    int required = Convert.ToInt32(this.strNew2);
                    if (object.Equals(this.strNew1, "有图片"))
                    {
                        flag = pictureCount > required;
                    }
                    else if (object.Equals(this.strNew1, "无图片"))
                    {
                        flag = pictureCount >= required;
                    }
                    else if (object.Equals(this.strNew1, StringTable.Get(7134)))
                    {
                        flag = pictureCount < required;
                    }
                    else if (object.Equals(this.strNew1, StringTable.Get(26614)))
                    {
                        flag = pictureCount <= required;
                    }
                    else
                    {
                        // Reached for the fifth accepted value of strNew1 and requires an exact
                        // count.
                        flag = pictureCount == required;
                    }
                    if (flag)
                    {
                        functionReturnValue = this.fltScor;
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        functionReturnValue = 0F;
                    }
                }
                else if (Convert.ToString(this.strShape) == "任意")
                {
                    // Passes if any shape on slide strSlider has text, with StringTable.Get(954)
                    // removed, equal to strNew3.
                    int slideNumber = Convert.ToInt32(this.strSlider);
                    bool found = false;
                    for (int shapeIndex = 1; shapeIndex <= ppt.Slides[slideNumber].Shapes.Count; shapeIndex++)
                    {
                        // Reading TextFrame on a shape that has no text frame throws, and the
                        // catch then scores the whole point zero.
                        string text = ppt.Slides[slideNumber].Shapes[shapeIndex].TextFrame.TextRange.Text.Replace(StringTable.Get(954), "");
                        // object.Equals compares by value when strNew3 holds a string.
                        if (object.Equals(text, this.strNew3))
                        {
                            // The loop keeps going after a match; only the fact that some shape
                            // matched is kept.
                            found = true;
                        }
                    }
                    if (found)
                    {
                        functionReturnValue = this.fltScor;
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        functionReturnValue = 0F;
                    }
                }
                else if (Convert.ToString(this.strShape) == "图片")
                {
                    int slideNumber = Convert.ToInt32(this.strSlider);
                    bool found = false;
                    for (int shapeIndex = 1; shapeIndex <= ppt.Slides[slideNumber].Shapes.Count; shapeIndex++)
                    {
                        Microsoft.Office.Interop.PowerPoint.Shape current = ppt.Slides[slideNumber].Shapes[shapeIndex];
                        // Matches by name against either strNew3 or strNew2, after removing
                        // StringTable.Get(954).
                        string name = current.Name.Replace(StringTable.Get(954), "");
                        if (name.Equals(this.strNew3) || name.Equals(this.strNew2))
                        {
                            // Both states of the same shape must render as the same StringTable
                            // text, first then second; the loop stops at the first shape that
                            // passes both.
                            state = this.GetFirstShapeState(current);
                            if (state.ToString() == StringTable.Get(26410))
                            {
                                state = this.GetSecondShapeState(current);
                                if (state.ToString() == StringTable.Get(26410))
                                {
                                    found = true;
                                    break;
                                }
                            }
                        }
                    }
                    if (found)
                    {
                        functionReturnValue = this.fltScor;
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        functionReturnValue = 0F;
                    }
                }
                else if (Convert.ToString(this.strSlider).Length < 1 || Convert.ToString(this.strShape).Length < 1)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    functionReturnValue = 0F;
                }
                else if (ppt.Slides.Count < Convert.ToInt32(this.strSlider))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    functionReturnValue = 0F;
                }
                else
                {
                    slide = ppt.Slides[Convert.ToInt32(this.strSlider)];
                    // Here strShape is a 1-based shape index; an index past the slide's shape
                    // count throws and scores zero.
                    string name = slide.Shapes[Convert.ToInt32(this.strShape)].Name.ToString();
                    bool matches;
                    // With strNew2 non-empty, the name may match strNew3 or strNew2; otherwise only
                    // strNew3 counts.
                    if (!object.Equals(this.strNew2, ""))
                    {
                        matches = name.Equals(this.strNew3) || name.Equals(this.strNew2);
                    }
                    else
                    {
                        matches = name.Equals(this.strNew3);
                    }
                    if (matches)
                    {
                        functionReturnValue = this.fltScor;
                    }
                    else
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        functionReturnValue = 0F;
                    }
                }
            }
            catch
            {
                // Any exception from interop, indexing or conversion lands here and scores zero.
                this.WriteError((string)this.strBackError, (string)this.strError);
                functionReturnValue = 0F;
            }
            return functionReturnValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_InsertTable(Presentation ppt, PPT_ScorePoint r)
        {
            // Will hold the shape at index strShape on slide strSlider; reading Table on a shape
            // without a table throws and ends in the catch.
            Microsoft.Office.Interop.PowerPoint.Shape shape = null;
            float functionReturnValue = 0F;

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0F;
            }
            getruler(r);

            try
            {
                // Checks in order: slide text present, shape text present, slide number within the
                // deck, then columns, then rows; each failure logs and returns zero.
                if (Convert.ToString(strSlider).Length >= 1)
                {
                    if (Convert.ToString(strShape).Length < 1)
                    {

                        WriteError((string)strBackError, (string)strError);
                        functionReturnValue = 0;
                    }
                    else if (ppt.Slides.Count >= Convert.ToInt32(strSlider))
                    {
                        shape = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
                        int i = shape.Table.Columns.Count;
                        // Counts are compared as text, so a column count of 3 matches strNew1 "3"
                        // but not "03" or " 3"; ToString on a null strNew1 throws and scores zero.
                        if (object.Equals(i.ToString(), strNew1.ToString()))
                        {
                            // Rows are checked only after the columns match, and both must match
                            // to award fltScor.
                            i = shape.Table.Rows.Count;
                            if (object.Equals(i.ToString(), strNew2.ToString()))
                            {
                                functionReturnValue = fltScor;
                            }
                            else
                            {

                                WriteError((string)strBackError, (string)strError);
                                functionReturnValue = 0;
                            }
                        }
                        else
                        {

                            WriteError((string)strBackError, (string)strError);
                            functionReturnValue = 0;
                        }

                    }
                    else
                    {

                        WriteError((string)strBackError, (string)strError);
                        functionReturnValue = 0;
                    }
                }
                else
                {

                    WriteError((string)strBackError, (string)strError);
                    functionReturnValue = 0;
                }
            }
            catch
            {

                // Covers throws from Convert.ToInt32, out-of-range slide or shape indexes, and
                // shapes without a table.
                WriteError((string)strBackError, (string)strError);
                functionReturnValue = 0;

            }
            return functionReturnValue;
        }
    }
}
