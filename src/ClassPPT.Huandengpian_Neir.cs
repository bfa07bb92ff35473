/*
 * Scores one PowerPoint text-check item. After getruler loads the rule for a score point,
 * Huandengpian_Neir opens the slide numbered by strSlider and the shape numbered by strShape. It
 * then compares that shape's text, name or ConvertLable result with strOld, strNew1 and strNew2. A
 * match returns fltScor, anything else returns zero, and most failing paths first call WriteError
 * with strBackError and strError. The rule values are fields of the partial class, so the method
 * reads them and, on some paths, rewrites strOld and strNew2, and those changes stay in the fields
 * after it returns.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
using System.IO.Compression;
using System.Net.Sockets;
using System.Data.SqlClient;
using System.Timers;
using System.Windows.Forms;
using System.Management;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing.Text;
using System.Xml.XPath;

namespace GalneRa
{
    partial class ClassPPT
    {
        /// <summary>
        /// Returns either the whole fltScor of the point or 0f, never a partial score. A null rule
        /// returns 0f without calling WriteError, while every other failure goes through WriteError
        /// or the catch. The kind of check is picked by a chain of tests: a slide number of at
        /// least 1, then a shape number no greater than the shape count, then which of strOld,
        /// strShape or strNew2 is filled.
        /// </summary>
        private float Huandengpian_Neir(Microsoft.Office.Interop.PowerPoint.Presentation ppt, GalneRa.PPT_ScorePoint r)
        {
            // Declared outside the try so every branch can see it; it is only assigned once a
            // slide number has been converted.
            Microsoft.Office.Interop.PowerPoint.Slide slider = null;

            // This guard runs before getruler, so a missing score point never reaches the rule
            // fields.
            if (r == null)
            {
                return 0f;
            }

            float result;
            try
            {
                // Must run before anything below, because every test in this method reads
                // strSlider, strShape, strOld, strNew1, strNew2, fltScor and the error strings as
                // they stand after this call.
                getruler(r);
                // Slide numbers are 1-based, as in the PowerPoint Slides collection. Text that
                // does not convert to an integer throws here, and the catch turns it into a
                // recorded error and zero.
                if (Convert.ToInt32(strSlider) >= 1)
                {
                    // Indexing past Slides.Count throws from PowerPoint, and the catch scores that
                    // as zero too.
                    slider = ppt.Slides[Convert.ToInt32(strSlider)];
                    // The shape number may equal the count, so the last shape is allowed. For
                    // example, with 4 shapes a strShape of 4 passes and 5 goes to the error
                    // branch.
                    if (slider.Shapes.Count >= Convert.ToInt32(strShape))
                    {
                        // A filled strOld gives the expected text directly, and that text is
                        // compared with the whole text of the numbered shape.
                        if (strOld.ToString() != "")
                        {
                            Shape shape = slider.Shapes[Convert.ToInt32(strShape)];
                            MsoTriState state = shape.TextFrame.HasText;
                            // HasText is compared through its enum name, so only msoTrue counts as
                            // having text. A shape without text fails with an error, and strNew2
                            // is set to "***".
                            if (state.ToString() == "msoTrue")
                            {
                                // A strOld starting with T is joined to strNew1 with ".&". For
                                // example, strOld "T1" and strNew1 "abc" need the text to read
                                // exactly "T1.&abc", and the joined value is also stored in
                                // strNew2.
                                if (strOld.ToString().IndexOf("T") == 0)
                                {
                                    strNew2 = strOld.ToString() + ".&" + strNew1.ToString();
                                    if (strOld.ToString() + ".&" + strNew1.ToString() == shape.TextFrame.TextRange.Text.ToString())
                                    {
                                        result = fltScor;
                                    }
                                    else
                                    {
                                        result = 0f;
                                    }
                                }
                                else if (strOld.ToString() == "")
                                {
                                    WriteError(strBackError.ToString(), strError.ToString());
                                    strNew2 = "***";
                                    result = 0f;
                                }
                                else
                                {
                                    // Otherwise the text must equal strOld exactly, since string
                                    // == is ordinal and counts case and whitespace.
                                    if (strOld.ToString() == shape.TextFrame.TextRange.Text.ToString())
                                    {
                                        result = fltScor;
                                    }
                                    else
                                    {
                                        result = 0f;
                                    }
                                }
                            }
                            else
                            {
                                WriteError(strBackError.ToString(), strError.ToString());
                                strNew2 = "***";
                                result = 0f;
                            }
                        }
                        else if (strShape.ToString() == "")
                        {
                            bool flag3 = strNew2.ToString() != "";
                            if (flag3)
                            {
                                Shape shape2 = slider.Shapes[Convert.ToInt32(strShape)];
                                MsoTriState state2 = shape2.TextFrame.HasText;
                                if (ConvertLable(shape2,strNew2.ToString()) == strNew1.ToString())
                                {
                                    result = fltScor;
                                }
                                else
                                {
                                    result = 0f;
                                }
                                // Only clears the local variable; nothing is removed from the
                                // slide.
                                shape2 = null;
                            }
                            else
                            {
                                // With strNew2 empty, this path scores zero without calling
                                // WriteError, unlike most other failing paths.
                                bool flag4 = strNew2.ToString() == "";
                                if (flag4)
                                {
                                    result = 0f;
                                }
                                else
                                {
                                    result = 0f;
                                }
                            }
                        }
                        else if (strShape.ToString() == "0")
                        {
                            int num = 1;
                            while (num <= slider.Shapes.Count)
                            {
                                Shape shape = slider.Shapes[num];
                                // The text goes through StripHTML first, so markup in the frame
                                // does not stop a match with strNew1.
                                if (NCRECS.WORDREPORTCLASS.HTMLHelper.StripHTML(shape.TextFrame.TextRange.Text) == strNew1.ToString())
                                {
                                    // A shape whose stripped text matches but whose Name differs
                                    // from strNew2 ends the search at once with an error, even if
                                    // a later shape would match both.
                                    bool flag6 = shape.Name.ToString() + "" == strNew2.ToString();
                                    if (flag6)
                                    {
                                        if (strOld.ToString() == "")
                                        {
                                            result = fltScor;
                                            return result;
                                        }
                                        // With strOld filled, the raw text must also match strNew1
                                        // without stripping. If it does not, the loop moves on to
                                        // the next shape.
                                        if (shape.TextFrame.TextRange.Text.ToString() == strNew1.ToString())
                                        {
                                            result = fltScor;
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        WriteError(strBackError.ToString(), strError.ToString());
                                        result = 0f;
                                        return result;
                                    }
                                }
                                else if (shape.TextFrame.TextRange.Text.ToString() != "")
                                {
                                    MsoTriState state3 = shape.TextFrame.HasText;
                                    if (state3.ToString() == "msoTrue")
                                    {
                                        if (strOld.ToString() == "" && strNew1.ToString() == "")
                                        {
                                            result = fltScor;
                                            return result;
                                        }
                                    }
                                    else
                                    {
                                        if (strOld.ToString() == "" && strNew1.ToString() == "")
                                        {
                                            result = fltScor;
                                            return result;
                                        }
                                    }
                                }
                                else if (strNew2.ToString() != "")
                                {
                                    bool flag = shape.Name.ToString() == strNew2.ToString();
                                    if (flag)
                                    {
                                        MsoTriState state4 = shape.TextFrame.HasText;
                                        if (state4.ToString() == "msoFalse" && strOld.ToString() == "" && strNew1.ToString() == "")
                                        {
                                            result = fltScor;
                                            return result;
                                        }
                                    }
                                }
                                else if (strOld.ToString() == "___@@@" && strNew2.ToString() == "" && strNew1.ToString() == "")
                                {
                                    result = fltScor;
                                    return result;
                                }
                                num++;
                            }
                            WriteError(strBackError.ToString(), strError.ToString());
                            result = 0f;
                        }
                        else if (slider.Shapes.Count > Convert.ToInt32(strShape))
                        {
                            if (strOld.ToString() != "")
                            {
                                Shape shape = slider.Shapes[Convert.ToInt32(strShape)];
                                MsoTriState state5 = shape.TextFrame.HasText;
                                if (state5.ToString() == "msoTrue")
                                {
                                    if (strOld.ToString().IndexOf("T") == 0)
                                    {
                                        strNew2 = strOld.ToString() + ".&" + strNew1.ToString();
                                        if (strOld.ToString() + ".&" + strNew1.ToString() == shape.TextFrame.TextRange.Text.ToString())
                                        {
                                            result = fltScor;
                                        }
                                        else
                                        {
                                            result = 0f;
                                        }
                                    }
                                    else if (strOld.ToString() == "")
                                    {
                                        WriteError(strBackError.ToString(), strError.ToString());
                                        strNew2 = "***";
                                        result = 0f;
                                    }
                                    else
                                    {
                                        if (strOld.ToString() == shape.TextFrame.TextRange.Text.ToString())
                                        {
                                            result = fltScor;
                                        }
                                        else
                                        {
                                            result = 0f;
                                        }
                                    }
                                }
                                else
                                {
                                    WriteError(strBackError.ToString(), strError.ToString());
                                    strNew2 = "***";
                                    result = 0f;
                                }
                                shape = null;
                            }
                            else if (strOld.ToString() == "")
                            {
                                bool flag7 = strNew2.ToString() != "";
                                if (!flag7)
                                {
                                    WriteError(strBackError.ToString(), strError.ToString());
                                    result = 0f;
                                }
                                else
                                {
                                    // A strNew2 starting with T is copied into strOld and extended
                                    // before ConvertLable runs. For example, "T2" with strNew1
                                    // "abc" gives strOld "T2" and strNew2 "T2.&abc".
                                    bool flag8 = strNew2.ToString().IndexOf("T") == 0;
                                    if (flag8)
                                    {
                                        strOld = strNew2.ToString();
                                        strNew2 = strNew2.ToString() + ".&" + strNew1.ToString();
                                    }
                                        Shape shape3 = slider.Shapes[Convert.ToInt32(strShape)];
                                        MsoTriState state6 = shape3.TextFrame.HasText;
                                    if (ConvertLable(shape3, strNew2.ToString()) == strNew1.ToString())
                                    {
                                        result = fltScor;
                                    }
                                    else
                                        {
                                            result = 0f;
                                        }
                                        shape3 = null;
                                }
                            }
                            else
                            {
                                WriteError(strBackError.ToString(), strError.ToString());
                                result = 0f;
                            }
                        }
                        else if (strNew2.ToString() != "")
                        {
                            if (strNew2.ToString().IndexOf("T") == 0)
                            {
                                strOld = strNew2;
                                strNew2 = strNew2.ToString() + ".&" + strNew1.ToString();
                            }

                            Shape shape4 = slider.Shapes[Convert.ToInt32(strShape)];
                            MsoTriState state7 = shape4.TextFrame.HasText;
                            // Unlike the other ConvertLable checks, a mismatch here also records
                            // an error.
                            if (ConvertLable(shape4,strNew2.ToString()) == strNew1.ToString())
                            {
                                result = fltScor;
                            }
                            else
                            {
                                WriteError(strBackError.ToString(), strError.ToString());
                                result = 0f;
                            }
                            shape4 = null;
                        }
                        else
                        {
                            WriteError(strBackError.ToString(), strError.ToString());
                            result = 0f;
                        }
                    }
                    else
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        result = 0f;
                    }
                }
                else if (ppt.Slides.Count < Convert.ToInt32(strSlider.ToString()))
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    result = 0f;
                }
                else
                {
                    slider = ppt.Slides[Convert.ToInt32(strSlider)];
                    result = fltScor;
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                result = 0f;
            }
            return result;
        }

    }
}
