/*
 * Scores two Word paragraph-formatting checks, drop cap and first-line or hanging indent, against
 * the rule fields loaded from a Word_ScorePoint by getruler. Each method finds one paragraph by
 * its text (strOld) and an index, then compares Open XML paragraph properties with the expected
 * strings in strNew1, strNew2, strNew3 and strEnd. A method returns fltScor only when bolPd was
 * set by a passing comparison. A null rule, a missing element, a mismatch or any exception makes
 * it call WriteError(strBackError, strError) and return 0.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using System.Linq.Expressions;
namespace GalneRa
{
    internal partial class ClassWordXML// 中文段落
    {
        /// <summary>
        /// 首字下沉
        /// </summary>
        private float Duanluo_Shouzixch(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule fails at once, before getruler could read it.
            if ((r == null))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Must run before strOld, strStar, strNew1, strNew2, strNew3 and strEnd are read
            // below.
            getruler(r);
            bool bolPd = false;
            try
            {
                // strStar must be numeric, or Convert throws and the catch scores 0.
                Paragraph strNew = (Paragraph)GetParagraphByText(wd, strOld, Convert.ToInt32(strStar));
                ParagraphProperties objPr;
                FrameProperties objFra;
                string strXqf;
                int intStar;
                string strPyl;
                RunProperties objStyle;
                string strS1;
                string strS2;
                string strTrim;
                RunFonts objFnt;
                double dblJuli;
                if ((strNew != null))
                {
                    objPr = strNew.ParagraphProperties;
                    if ((objPr != null))
                    {
                        objFra = objPr.FrameProperties;
                        // All three parts are required; if any is absent, bolPd stays false and
                        // the method falls through to the failing return at the end.
                        if (objFra != null && objFra.DropCap != null && objFra.Lines != null)
                        {
                            // An empty strNew1 skips the font check, so only the drop cap style,
                            // line count and distance are compared.
                            if (strNew1 != "")
                            {
                                strS1 = "";
                                strS2 = "";
                                objStyle = (RunProperties)GetParagraphRunPropertiesByText(wd, strOld, Convert.ToInt32(strStar));
                                strPyl = string.Empty;
                                objFnt = null;
                                // Without run properties the font check is skipped silently and
                                // bolPd is left unchanged here.
                                if (objStyle != null)
                                {
                                    objFnt = objStyle.RunFonts;
                                    if (objFnt != null)
                                    {
                                        // The Ascii font wins over EastAsia; if neither is set,
                                        // strPyl stays empty.
                                        if (objFnt.Ascii != null)
                                        {
                                            strPyl = objFnt.Ascii.Value;
                                        }
                                        else if (objFnt.EastAsia != null)
                                        {
                                            strPyl = objFnt.EastAsia.Value;
                                        }
                                    }
                                    // A separator in strNew1 lists two acceptable fonts, e.g.
                                    // "A<sep>B" gives strS1 "A" and strS2 "B"; the +1 in the
                                    // Substring assumes a one-character separator.
                                    if (strNew1.IndexOf(StringTable.Strings.GetString(608)) >= 0)
                                    {
                                        strTrim = strNew1.Trim();
                                        strS1 = strTrim.Substring(0, strTrim.IndexOf(StringTable.Strings.GetString(608)));
                                        strS2 = strTrim.Substring(strTrim.IndexOf(StringTable.Strings.GetString(608)) + 1,
                                            strTrim.Length - strTrim.IndexOf(StringTable.Strings.GetString(608)) - 1);
                                        if (strPyl != strS1 && strPyl != strS2)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        bolPd = true;
                                    }
                                    else
                                    {
                                        if (strPyl != strNew1)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                        bolPd = true;
                                    }
                                }
                            }
                            // The enum's text form is compared with strEnd, and Lines with strNew2
                            // parsed as an integer.
                            strXqf = objFra.DropCap.Value.ToString();
                            intStar = objFra.Lines.Value;
                            if (strNew3 != "")
                            {
                                dblJuli = 0;
                                // strNew3 is a number followed by one of two unit suffixes; the
                                // suffix is stripped, the field strNew3 is overwritten, and the
                                // rest is parsed.
                                if (strNew3.IndexOf(StringTable.Strings.GetString(40338)) > 0)
                                {
                                    strNew3 = strNew3.Replace(StringTable.Strings.GetString(40338), "");
                                    dblJuli = Convert.ToDouble(strNew3);
                                }
                                else
                                {
                                    strNew3 = strNew3.Replace(StringTable.Strings.GetString(40894), "");
                                    dblJuli = Convert.ToDouble(strNew3);
                                }
                                // HorizontalSpace divided by 567 must be within 0.01 of the parsed
                                // distance, e.g. 1134 gives 2.0 and matches "2"; a missing
                                // HorizontalSpace throws and the catch scores 0.
                                if (strXqf != strEnd
                                    || intStar != Convert.ToInt32(strNew2)
                                    || !(Math.Abs(Convert.ToDouble(objFra.HorizontalSpace.Value) / 567d - dblJuli) < 0.01))
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                                bolPd = true;
                            }
                            else
                            {
                                // With no expected distance, only the drop cap style and the line
                                // count are compared.
                                if (strXqf != strEnd || intStar != Convert.ToInt32(strNew2))
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                                bolPd = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // True only if the frame check ran and passed.
            if (bolPd)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// 首行缩进
        /// </summary>
        private float Duanluo_Shouhangsj(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule fails before getruler is called.
            if ((r == null))
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            bool bolPd = false;
            try
            {
                string strValue = "";
                string strUnit = "";
                ParagraphProperties pro;
                Indentation indentation;
                int intEnd;
                double dblIndent;
                // Finds the unit by stripping the first suffix; if the trimmed text got shorter,
                // that suffix is the unit, e.g. "2<suffix>" leaves "2".
                strValue = strNew2.Replace(StringTable.Strings.GetString(40338), "");
                if (strValue.Trim().Length < strNew2.Trim().Length)
                {
                    strUnit = StringTable.Strings.GetString(40338);
                }
                // Only when the first suffix was absent is the second suffix tried.
                if (strValue == strNew2)
                {
                    strValue = strNew2.Replace(StringTable.Strings.GetString(40894), "");
                    if (strValue.Trim().Length < strNew2.Trim().Length)
                    {
                        strUnit = StringTable.Strings.GetString(40894);
                    }
                }
                // An empty number or no known suffix fails before the document is read.
                if (strValue == "" || strUnit == "")
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Unlike the drop cap check, the paragraph index comes from strNew3 here.
                pro = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, strOld, Convert.ToInt32(strNew3));
                if ((pro != null))
                {
                    indentation = pro.Indentation;
                    // This value of strNew1 selects the hanging-indent branch; any other value
                    // checks the first-line indent.
                    if (strNew1 == StringTable.Strings.GetString(41008))
                    {
                        // This special value expects no indentation at all, so it passes only when
                        // the Indentation element is absent.
                        if (strValue == StringTable.Strings.GetString(5320))
                        {
                            if (indentation == null)
                            {
                                bolPd = true;
                            }
                        }
                        else if (indentation != null && indentation.HangingChars != null)
                        {
                            // HangingChars is in hundredths of a character and takes precedence
                            // over Hanging, e.g. 200 gives 2.0.
                            dblIndent = Math.Round(indentation.HangingChars.Value / 100d, 1);
                            // strEnd must parse to 0 for a pass; a non-numeric strEnd throws into
                            // the catch.
                            intEnd = Convert.ToInt32(strEnd);
                            if (intEnd == 0 && Math.Abs(dblIndent - Convert.ToDouble(strValue)) < 0.00001)
                            {
                                bolPd = true;
                            }
                        }
                        else if (indentation != null && indentation.Hanging != null)
                        {
                            // Falls back to the absolute Hanging value divided by 280 and rounded
                            // to one decimal, e.g. 560 gives 2.0.
                            dblIndent = Math.Round(Convert.ToInt32(indentation.Hanging.Value) / 280d, 1);
                            intEnd = Convert.ToInt32(strEnd);
                            if (intEnd == 0 && Math.Abs(dblIndent - Convert.ToDouble(strValue)) < 0.00001)
                            {
                                bolPd = true;
                            }
                        }
                    }
                    else
                    {
                        if (strValue == StringTable.Strings.GetString(5320))
                        {
                            if (indentation == null)
                            {
                                bolPd = true;
                            }
                        }
                        else if (indentation != null && indentation.FirstLineChars != null)
                        {
                            // Same rule for the first line: FirstLineChars over 100, e.g. 150
                            // gives 1.5, with strEnd required to be 0.
                            dblIndent = Math.Round(indentation.FirstLineChars.Value / 100d, 1);
                            intEnd = Convert.ToInt32(strEnd);
                            if (intEnd == 0 && Math.Abs(dblIndent - Convert.ToDouble(strValue)) < 0.00001)
                            {
                                bolPd = true;
                            }
                        }
                        else if (indentation != null && indentation.FirstLine != null)
                        {
                            // Absolute FirstLine is used only when FirstLineChars is absent, e.g.
                            // 840 gives 3.0.
                            dblIndent = Math.Round(Convert.ToInt32(indentation.FirstLine.Value) / 280d, 1);
                            intEnd = Convert.ToInt32(strEnd);
                            if (intEnd == 0 && Math.Abs(dblIndent - Convert.ToDouble(strValue)) < 0.00001)
                            {
                                bolPd = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Set only by a branch whose comparison passed; any other path reports the error and
            // scores 0.
            if (bolPd)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
