/*
 * Grades two paragraph scoring points of a Word document: a drop cap check and a first-line or
 * hanging indent check. Each method first calls getruler with the score point, then reads the
 * expected values from the strOld, strStar, strNew1-3 and strEnd fields. It then finds the target
 * paragraph by text through helper getters and compares its Open XML properties against those
 * values. Any mismatch, missing element or exception calls WriteError with strBackError and
 * strError and yields 0. A full match returns fltScor.
 */
using System;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;
using DocumentFormat.OpenXml;
using Op = DocumentFormat.OpenXml.Office2013.PowerPoint;
namespace GalneRa
{
    /// <summary>
    /// 对用户Word读取类
    /// </summary>
    partial class ClassWordXML
    {
        /// <summary>
        /// 首字下沉判定
        /// </summary>
        /// <param name="wd">文件对象</param>
        /// <param name="r">得分点对象</param>
        /// <returns></returns>
        //首字下沉
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_Shouzixch(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point fails at once, before getruler runs, so no expected fields are
            // read.
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            this.getruler(r);
            try
            {
                // Paragraph, properties and frame are fetched in a null-propagating chain, so a
                // missing link anywhere ends in the single null check below.
                Paragraph paragraph = (Paragraph)this.GetParagraphByText(wd, this.strOld, this.ParseInt(this.strStar));
                ParagraphProperties paragraphProperties = paragraph == null ? null : (ParagraphProperties)this.GetParagraphProperties(paragraph);
                FrameProperties frameProperties = paragraphProperties == null ? null : (FrameProperties)this.GetParagraphFrameProperties(paragraphProperties);
                // The frame, its DropCap attribute and its line count must all exist. These are
                // checked before the font, so a paragraph without a drop cap fails even when no
                // font is expected.
                if (frameProperties == null || frameProperties.DropCap == null || (OpenXmlComparableSimpleValue<int>)this.GetFrameLines(frameProperties) == null)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // The font is only checked when strNew1 is non-empty.
                if (this.NotEqualStrings(this.strNew1, ""))
                {
                    RunProperties runProperteis = (RunProperties)this.GetParagraphInterTextRunProperties(wd, this.strOld, this.ParseInt(this.strStar));
                    string str2 = string.Empty;
                    // When the drop cap text has no run properties, the whole font check is
                    // skipped and grading goes on as if the font matched.
                    if (runProperteis != null)
                    {
                        RunFonts runFonts = (RunFonts)this.GetRunFonts(runProperteis);
                        if (runFonts != null)
                        {
                            // The ASCII font is preferred and the East Asian font is the fallback.
                            // If neither is set, str2 stays empty and must match the expected text
                            // as such.
                            if ((OpenXmlComparableSimpleReference<string>)this.GetAsciiFont(runFonts) != null)
                            {
                                str2 = ((OpenXmlComparableSimpleReference<string>)this.GetAsciiFont(runFonts)).Value;
                            }
                            else if ((OpenXmlComparableSimpleReference<string>)this.GetEastAsiaFont(runFonts) != null)
                            {
                                str2 = ((OpenXmlComparableSimpleReference<string>)this.GetEastAsiaFont(runFonts)).Value;
                            }
                        }
                        // If the expected font text contains the separator from e8Z2cyNK3(608),
                        // either of the two fonts around it is accepted.
                        if (this.IndexOfText(this.strNew1, StringResources.Texts.e8Z2cyNK3(608)) >= 0)
                        {
                            int separator = this.IndexOfText(this.TrimString(this.strNew1), StringResources.Texts.e8Z2cyNK3(608));
                            string firstFont = (string)this.Substring2(this.TrimString(this.strNew1), 0, separator);
                            // For example, a trimmed value of length 7 with the separator at index
                            // 3 gives firstFont from characters 0-2 and secondFont from 4 + (7 - 3
                            // - 1) = 3 characters, that is, characters 4-6.
                            string secondFont = (string)this.Substring2(this.TrimString(this.strNew1), separator + 1, this.GetStringLength(this.TrimString(this.strNew1)) - separator - 1);
                            if (!this.StringEquals(str2, firstFont) && !this.StringEquals(str2, secondFont))
                            {
                                this.WriteError((string)this.strBackError, (string)this.strError);
                                return 0f;
                            }
                        }
                        else if (!this.StringEquals(str2, this.strNew1))
                        {
                            this.WriteError((string)this.strBackError, (string)this.strError);
                            return 0f;
                        }
                    }
                }
                // The DropCap enum is compared by its text form against strEnd, and the frame's
                // line count against the integer in strNew2.
                string dropCap = frameProperties.DropCap.Value.ToString();
                int num = ((OpenXmlSimpleValue<int>)this.GetFrameLines(frameProperties)).Value;
                if (this.NotEqualStrings(this.strNew3, ""))
                {
                    double distance = 0d;
                    // The unit suffix is stripped from the field strNew3 itself, so the field
                    // holds the bare number after this call.
                    if (this.IndexOfText(this.strNew3, StringResources.Texts.e8Z2cyNK3(29484)) > 0)
                    {
                        this.strNew3 = this.ReplaceText(this.strNew3, StringResources.Texts.e8Z2cyNK3(29484), "");
                    }
                    else
                    {
                        this.strNew3 = this.ReplaceText(this.strNew3, StringResources.Texts.e8Z2cyNK3(30072), "");
                    }
                    distance = this.ParseDouble(this.strNew3);
                    // The horizontal space is divided by 567 and must be within 0.01 of the
                    // expected distance. For example, a value of "1134" gives 2.0, which matches
                    // an expected 2.
                    if (!this.StringEquals(dropCap, this.strEnd)
                        || num != this.ParseInt(this.strNew2)
                        || !(this.AbsoluteValue(this.ParseDouble(((OpenXmlComparableSimpleReference<string>)this.GetFrameHorizontalSpace(frameProperties)).Value) / 567d - distance) < 0.01))
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                }
                else if (!this.StringEquals(dropCap, this.strEnd) || num != this.ParseInt(this.strNew2))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
            }
            catch
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            return fltScor;
        }
        /// <summary>
        /// 段落首行间距判定
        /// </summary>
        /// <param name="wd">文件对象</param>
        /// <param name="r">得分点对象</param>
        /// <returns></returns>
        //段落首行间距
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_Shouhangsj(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            this.getruler(r);
            // Stays false unless a branch below proves a match, so a paragraph that is not found
            // falls through to the error at the end.
            bool duanluoptH = false;
            try
            {
                string str = "";
                string unit = "";
                // The unit is detected by removing the e8Z2cyNK3(29484) suffix and checking
                // whether the trimmed length shrank. If nothing was removed, the e8Z2cyNK3(30072)
                // suffix is tried instead.
                str = (string)this.ReplaceText(this.strNew2, StringResources.Texts.e8Z2cyNK3(29484), "");
                if (this.GetStringLength(this.TrimString(str)) < this.GetStringLength(this.TrimString(this.strNew2)))
                {
                    unit = StringResources.Texts.e8Z2cyNK3(29484);
                }
                if (this.StringEquals(str, this.strNew2))
                {
                    str = (string)this.ReplaceText(this.strNew2, StringResources.Texts.e8Z2cyNK3(30072), "");
                    if (this.GetStringLength(this.TrimString(str)) < this.GetStringLength(this.TrimString(this.strNew2)))
                    {
                        unit = StringResources.Texts.e8Z2cyNK3(30072);
                    }
                }
                // An empty number, or no recognised unit, fails before the document is read.
                if (this.StringEquals(str, "") || this.StringEquals(unit, ""))
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // Unlike the drop cap check, the occurrence number here comes from strNew3.
                ParagraphProperties paragraphProperties = (ParagraphProperties)this.GetParagraphPropertiesByText(wd, this.strOld, this.ParseInt(this.strNew3));
                if (paragraphProperties != null)
                {
                    Indentation indentation = (Indentation)this.GetParagraphIndentation(paragraphProperties);
                    bool hanging = this.StringEquals(this.strNew1, StringResources.Texts.e8Z2cyNK3(30194));
                    // When the expected number equals e8Z2cyNK3(3590), a match means the paragraph
                    // has no indentation element at all.
                    if (this.StringEquals(str, StringResources.Texts.e8Z2cyNK3(3590)))
                    {
                        duanluoptH = indentation == null;
                    }
                    else if (indentation != null)
                    {
                        // strNew1 picks the hanging character count over the first-line one. These
                        // counts are in hundredths of a character, so 200 becomes 2.0.
                        object chars = hanging ? this.GetIndentationHangingChars(indentation) : this.GetIndentationFirstLineChars(indentation);
                        object twips = hanging ? (object)indentation.Hanging : this.GetIndentationFirstLine(indentation);
                        bool measured = true;
                        double actual = 0d;
                        if ((OpenXmlComparableSimpleValue<int>)chars != null)
                        {
                            actual = this.RoundValue(((OpenXmlSimpleValue<int>)chars).Value / 100d, 1);
                        }
                        else if ((OpenXmlComparableSimpleReference<string>)twips != null)
                        {
                            actual = this.RoundValue(this.ParseInt(((OpenXmlComparableSimpleReference<string>)twips).Value) / 280d, 1);
                        }
                        else
                        {
                            measured = false;
                        }
                        // A match needs a measured value, strEnd parsing to 0, and a rounded value
                        // within 1e-05 of the expected number.
                        duanluoptH = measured
                            && this.ParseInt(this.strEnd) == 0
                            && this.AbsoluteValue(actual - this.ParseDouble(str)) < 1e-05;
                    }
                }
            }
            catch
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // Failure logging is shared by every non-matching path that reaches here without an
            // exception.
            if (duanluoptH)
            {
                return fltScor;
            }
            this.WriteError((string)this.strBackError, (string)this.strError);
            return 0f;
        }
    }
}
