/*
 * Two scoring checks read a Word document and return the rule's score fltScor when a check passes,
 * or 0 otherwise. Both call getruler(r) first and then read the rule values from the shared fields
 * strNew1, strNew2, strNew3, strOld, strStar, strEnd and fltScor. Wenben_yanse resolves one text
 * color and compares its value with strNew1. Duanluo_duiq first maps strNew1 to an alignment name,
 * then tests the paragraphs listed in strNew3. Every failure path, including a thrown exception,
 * calls WriteError with strBackError and strError before returning 0.
 */
using System;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Linq;


namespace GalneRa
{
    partial class ClassWordXML
    {
        //文本格式校对
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Wenben_yanse(WordprocessingDocument doc, Word_ScorePoint r)
        {
            RunProperties tempRunPro = null;
            Paragraph tempPara = null;
            Color newCol = null;
            string colFlag = null;
            StyleRunProperties tempStyleRunPRo = null;
            IEnumerable<ParagraphMarkRunProperties> newLongs = null;
            ParagraphMarkRunProperties newLong = null;
            IEnumerable<Color> longTest = null;
            float reduceScore = 0f;
            Color firstcol = null;
            int modetemp = 0;

            // A null rule returns 0 without writing an error.
            if (r == null)
                return 0f;
            getruler(r);

            try
            {
                // markCheck enables the third color source below, and only when strStar equals
                // this table string.
                bool markCheck = strStar as string == StringTable.Strings.e8Z2cyNK3(40330);

                // strNew3 must parse as an integer; a FormatException here is caught below and
                // ends in WriteError and 0.
                tempRunPro = (RunProperties)FindRunPropertiesByText(doc, strNew2, int.Parse(strNew3 as string));
                tempPara = (Paragraph)FindParagraphByText(doc, strNew2, int.Parse(strNew3 as string));

                // The color source is chosen in this order: the run's own color, then the
                // paragraph style, then the paragraph mark properties. A later source is tried
                // only when the earlier branch condition fails, so a style that yields no color
                // leaves newCol null.
                if (tempRunPro != null && tempRunPro.Color != null)
                {
                    newCol = tempRunPro.Color;
                }
                else if (tempPara != null && tempPara.ParagraphProperties != null && tempPara.ParagraphProperties.ParagraphStyleId != null)
                {
                    // If ParagraphStyleId has no Val, reading Val.Value throws, and the catch
                    // returns 0.
                    tempStyleRunPRo = (StyleRunProperties)FindStyleFontRunProperties(doc, tempPara.ParagraphProperties.ParagraphStyleId.Val.Value);
                    if (tempStyleRunPRo != null)
                        newCol = tempStyleRunPRo.Color;
                }
                else if (markCheck && tempPara != null && tempPara.ParagraphProperties != null)
                {
                    newLongs = tempPara.ParagraphProperties.Elements<ParagraphMarkRunProperties>();
                    // When the paragraph has no mark run properties, newLong is null and the next
                    // line throws, which the catch turns into WriteError and 0.
                    newLong = newLongs.FirstOrDefault();
                    longTest = newLong.Elements<Color>();

                    // A non-empty strEnd must appear in the mark properties' XML after a table
                    // string is removed from that XML; otherwise the check fails at once.
                    if (strEnd as string != "" && strEnd != null
                        && !newLong.OuterXml.Replace(StringTable.Strings.e8Z2cyNK3(630), "").Contains(strEnd as string))
                    {
                        WriteError((string)strBackError, (string)strError);
                        reduceScore = 0f;
                        return reduceScore;
                    }

                    // The first Color child replaces newCol only when one exists.
                    firstcol = longTest.FirstOrDefault();
                    if (firstcol != null)
                        newCol = firstcol;
                }

                colFlag = string.Empty;
                if (newCol != null && newCol.Val != null)
                {
                    colFlag = newCol.Val.Value;
                }

                // Mode 0 passes when the colors are equal, and mode 5 passes when they differ; any
                // other mode never scores. Example: strNew1 "FF0000" and color "FF0000" give
                // fltScor under mode 0, but 0 under mode 5.
                modetemp = int.Parse(strOld as string);
                if (modetemp == 0)
                {
                    if (colFlag == strNew1 as string)
                    {
                        reduceScore = fltScor;
                        return reduceScore;
                    }
                }
                else if (modetemp == 5)
                {
                    if (colFlag != strNew1 as string)
                    {
                        reduceScore = fltScor;
                        return reduceScore;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                reduceScore = 0f;
                return reduceScore;
            }
            // Reaching this line means the comparison did not pass.
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
        //文本格式：段落对齐方式，用文本_段落来给分
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Duanluo_duiq(WordprocessingDocument doc, Word_ScorePoint r)
        {
            StyleParagraphProperties tempStyleParaPRops = null;
            Style tempStyle = null;
            JustificationValues Tempp;
            Paragraph newPar = null;
            string colFlag = null;

            if (r == null)
                return 0f;
            getruler(r);

            try
            {
                // sFormatName and modes are parallel five-entry arrays. A trimmed match replaces
                // the shared field strNew1 with the mode at the same index, and the replacement
                // persists after the call; an unmatched strNew1 is kept as it is.
                string[] sFormatName = { StringTable.Strings.e8Z2cyNK3(40758), StringTable.Strings.e8Z2cyNK3(11124), StringTable.Strings.e8Z2cyNK3(40768), StringTable.Strings.e8Z2cyNK3(40778), StringTable.Strings.e8Z2cyNK3(40790) };
                string[] modes = { StringTable.Strings.e8Z2cyNK3(11342), StringTable.Strings.e8Z2cyNK3(40802), StringTable.Strings.e8Z2cyNK3(11354), StringTable.Strings.e8Z2cyNK3(40818), StringTable.Strings.e8Z2cyNK3(40836) };

                for (int i = 0; i <= 4; i++)
                {
                    if (sFormatName[i].Trim() == (strNew1 as string).Trim())
                    {
                        strNew1 = modes[i];
                        break;
                    }
                }

                // strNew3 holds '|'-separated integers for FindParagraphByText, tried in order.
                // For "1|3", 1 is checked before 3.
                string[] modelistring = (strNew3 as string).Split('|');
                for (int j = 0; j < modelistring.Length; j++)
                {
                    string model = modelistring[j];
                    newPar = (Paragraph)FindParagraphByText(doc, strNew2, int.Parse(model));
                    colFlag = string.Empty;
                    tempStyleParaPRops = null;

                    // Paragraphs that are not found, or that have no properties, are skipped.
                    if (newPar == null || newPar.ParagraphProperties == null)
                        continue;

                    // A style id equal to this table string is treated like no style, so the
                    // lookup falls back to GetTypeDefaultStyle with strStar.
                    if (newPar.ParagraphProperties.ParagraphStyleId != null
                        && newPar.ParagraphProperties.ParagraphStyleId.Val.Value != StringTable.Strings.e8Z2cyNK3(40860))
                    {
                        tempStyleParaPRops = (StyleParagraphProperties)FindStyleParagraphProperties(doc, newPar.ParagraphProperties.ParagraphStyleId.Val.Value);
                    }
                    else
                    {
                        tempStyle = (Style)GetTypeDefaultStyle(doc, strStar);
                        if (tempStyle != null && tempStyle.StyleParagraphProperties != null)
                            tempStyleParaPRops = tempStyle.StyleParagraphProperties;
                    }

                    // For this target value, colFlag is preset so that a paragraph with no
                    // justification at all counts as a match.
                    if (strNew1 as string == StringTable.Strings.e8Z2cyNK3(40870))
                        colFlag = StringTable.Strings.e8Z2cyNK3(40870);

                    if (tempStyleParaPRops != null && tempStyleParaPRops.Justification != null && tempStyleParaPRops.Justification.Val != null)
                    {
                        Tempp = tempStyleParaPRops.Justification.Val.Value;
                        colFlag = Tempp.ToString();
                    }

                    // A direct justification overrides the style's value. colFlag holds the enum's
                    // ToString name, so strNew1 must be in that form.
                    if (newPar.ParagraphProperties.Justification != null && newPar.ParagraphProperties.Justification.Val != null)
                    {
                        Tempp = newPar.ParagraphProperties.Justification.Val.Value;
                        colFlag = Tempp.ToString();
                    }

                    if (colFlag == strNew1 as string)
                    {
                        // The first matching paragraph ends the search.
                        return fltScor;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // No listed paragraph matched.
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
    }
}
