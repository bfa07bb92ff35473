/*
 * Scores one paragraph-spacing check. It removes a unit string from the expected text in strNew2
 * and finds the target paragraph. It then takes a spacing value from the paragraph's style, or
 * from a fallback style, and lets spacing set on the paragraph itself override that. The expected
 * number and the resolved spacing divided by 100 must agree within 1e-05 for the step's points to
 * be returned. Every failure path writes the same error note and returns zero, including a null
 * rule, an unrecognised unit, a missing paragraph and any exception.
 */
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float ScoreParagraphs(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // Stays false unless the compared spacing matches, so every path that does not reach a
            // match scores zero.
            bool found = false;
            // A null score point cannot be applied, so it is rejected before getruler receives it.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // Called once, before strNew1, strNew2, strNew3 and strOld are read below.
            getruler(r);
            try
            {
                // Stays 0 when neither the style nor the paragraph sets the spacing, so an
                // expected value of 0 still matches in that case.
                int spacing = 0;
                string value = "";
                string unit = "";

                // Up to four resource strings are removed from strNew2 in turn. A later one is
                // tried only while value still equals strNew2, meaning no earlier removal changed
                // it. unit records the string whose removal shortened the trimmed text.
                value = ReplaceText(strNew2, StringResources.Texts.GetString(29484), "");
                if (GetStringLength(TrimString(value)) < GetStringLength(TrimString(strNew2)))
                {
                    unit = StringResources.Texts.GetString(29484);
                }

                if (StringEquals(value, strNew2))
                {
                    value = ReplaceText(strNew2, StringResources.Texts.GetString(30072), "");
                    if (GetStringLength(TrimString(value)) < GetStringLength(TrimString(strNew2)))
                    {
                        unit = StringResources.Texts.GetString(30072);
                    }
                }

                if (StringEquals(value, strNew2))
                {
                    value = ReplaceText(strNew2, StringResources.Texts.GetString(30180), "");
                    if (GetStringLength(TrimString(value)) < GetStringLength(TrimString(strNew2)))
                    {
                        unit = StringResources.Texts.GetString(30180);
                    }
                }

                if (StringEquals(value, strNew2))
                {
                    value = ReplaceText(strNew2, StringResources.Texts.GetString(29492), "");
                    if (GetStringLength(TrimString(value)) < GetStringLength(TrimString(strNew2)))
                    {
                        unit = StringResources.Texts.GetString(29492);
                    }

                    // Runs whenever the first three strings left the text unchanged and scales the
                    // remaining number by 0.2, so 5 becomes 1. If the fourth string did not match
                    // either, unit stays empty and the check below rejects the text.
                    value = (string)ConvertDoubleToString(ParseDouble(value) * 0.2);
                }

                // An expected text made up only of the unit leaves no number to compare.
                if (StringEquals(value, ""))
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // None of the listed unit strings was found, so the expected text is not accepted.
                if (StringEquals(unit, ""))
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                // strOld gives the paragraph text, and strNew3 is parsed as an integer and passed
                // with it. A null result leaves found false.
                Paragraph paragraph = (Paragraph)GetParagraphByText(doc, strOld, ParseInt(strNew3));
                // If strNew1 equals resource string 30186, the before-spacing check runs; any
                // other value goes to the after-spacing branch below.
                if (StringEquals(strNew1, StringResources.Texts.GetString(30186)))
                {
                    if (paragraph != null && GetParagraphProperties(paragraph) != null)
                    {
                        object paragraphProperties = GetParagraphProperties(paragraph);
                        // With a style id, the defaults come from that style's paragraph
                        // properties. BeforeLines is preferred, and Before is parsed as an integer
                        // only when BeforeLines is absent.
                        if (GetParagraphStyleId(paragraphProperties) != null)
                        {
                            StyleParagraphProperties styleProperties = (StyleParagraphProperties)GetStyleParagraphProperties(doc, ToStringValue(GetStringTypeValue(GetParagraphStyleId(paragraphProperties))));
                            if (styleProperties != null && GetStyleSpacingBetweenLines(styleProperties) != null
                                && (OpenXmlComparableSimpleValue<int>)GetSpacingBeforeLines(GetStyleSpacingBetweenLines(styleProperties)) != null)
                            {
                                spacing = ((OpenXmlSimpleValue<int>)GetSpacingBeforeLines(GetStyleSpacingBetweenLines(styleProperties))).Value;
                            }
                            else if (styleProperties != null && GetStyleSpacingBetweenLines(styleProperties) != null
                                && (OpenXmlComparableSimpleReference<string>)GetSpacingBefore(GetStyleSpacingBetweenLines(styleProperties)) != null)
                            {
                                spacing = ParseInt(((OpenXmlComparableSimpleReference<string>)GetSpacingBefore(GetStyleSpacingBetweenLines(styleProperties))).Value);
                            }
                        }
                        else
                        {
                            // Without a style id, the style that GetTypeDefaultStyle returns for
                            // strStar supplies the defaults, read in the same order.
                            Style style = (Style)GetTypeDefaultStyle(doc, strStar);
                            if (style != null && GetStyleParagraphProperties(style) != null)
                            {
                                if (GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)) != null
                                    && (OpenXmlComparableSimpleValue<int>)GetSpacingBeforeLines(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style))) != null)
                                {
                                    spacing = ((OpenXmlSimpleValue<int>)GetSpacingBeforeLines(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)))).Value;
                                }
                                else if (GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)) != null
                                    && (OpenXmlComparableSimpleReference<string>)GetSpacingBefore(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style))) != null)
                                {
                                    spacing = ParseInt(((OpenXmlComparableSimpleReference<string>)GetSpacingBefore(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)))).Value);
                                }
                            }
                        }

                        // Read after the style defaults so that spacing set on the paragraph
                        // itself overwrites them; swapping these steps would let the style value
                        // win.
                        object paragraphSpacing = GetParagraphSpacingBetweenLines(paragraphProperties);
                        if (paragraphSpacing != null
                            && (OpenXmlComparableSimpleValue<int>)GetSpacingBeforeLines(paragraphSpacing) != null)
                        {
                            spacing = ((OpenXmlSimpleValue<int>)GetSpacingBeforeLines(paragraphSpacing)).Value;
                        }
                        else if (paragraphSpacing != null
                            && (OpenXmlComparableSimpleReference<string>)GetSpacingBefore(paragraphSpacing) != null)
                        {
                            spacing = ParseInt(((OpenXmlComparableSimpleReference<string>)GetSpacingBefore(paragraphSpacing)).Value);
                        }

                        // spacing is compared in hundredths, so BeforeLines 150 gives 1.5 and
                        // matches an expected 1.5. The 1e-05 tolerance absorbs floating point
                        // error from parsing and from the 0.2 scaling.
                        if (AbsoluteValue(ParseDouble(value) - spacing / 100d) < 1e-05)
                        {
                            found = true;
                        }
                    }
                }
                else
                {
                    // Mirrors the before branch. At each level it reads AfterLines first, with the
                    // After value as its fallback, and the paragraph's own settings again take
                    // precedence over the style.
                    if (paragraph != null && GetParagraphProperties(paragraph) != null)
                    {
                        object paragraphProperties = GetParagraphProperties(paragraph);
                        if (GetParagraphStyleId(paragraphProperties) != null)
                        {
                            StyleParagraphProperties styleProperties = (StyleParagraphProperties)GetStyleParagraphProperties(doc, ToStringValue(GetStringTypeValue(GetParagraphStyleId(paragraphProperties))));
                            if (styleProperties != null && GetStyleSpacingBetweenLines(styleProperties) != null
                                && (OpenXmlComparableSimpleValue<int>)GetSpacingAfterLines(GetStyleSpacingBetweenLines(styleProperties)) != null)
                            {
                                spacing = ((OpenXmlSimpleValue<int>)GetSpacingAfterLines(GetStyleSpacingBetweenLines(styleProperties))).Value;
                            }
                            else if (styleProperties != null && GetStyleSpacingBetweenLines(styleProperties) != null
                                && (OpenXmlComparableSimpleReference<string>)GetSpacingAfter(GetStyleSpacingBetweenLines(styleProperties)) != null)
                            {
                                spacing = ParseInt(((OpenXmlComparableSimpleReference<string>)GetSpacingAfter(GetStyleSpacingBetweenLines(styleProperties))).Value);
                            }
                        }
                        else
                        {
                            Style style = (Style)GetTypeDefaultStyle(doc, strStar);
                            if (style != null && GetStyleParagraphProperties(style) != null)
                            {
                                if (GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)) != null
                                    && (OpenXmlComparableSimpleValue<int>)GetSpacingAfterLines(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style))) != null)
                                {
                                    spacing = ((OpenXmlSimpleValue<int>)GetSpacingAfterLines(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)))).Value;
                                }
                                else if (GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)) != null
                                    && (OpenXmlComparableSimpleReference<string>)GetSpacingAfter(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style))) != null)
                                {
                                    spacing = ParseInt(((OpenXmlComparableSimpleReference<string>)GetSpacingAfter(GetStyleSpacingBetweenLines(GetStyleParagraphProperties(style)))).Value);
                                }
                            }
                        }

                        // Paragraph-level spacing overrides the style-level value found above.
                        object paragraphSpacing = GetParagraphSpacingBetweenLines(paragraphProperties);
                        if (paragraphSpacing != null
                            && (OpenXmlComparableSimpleValue<int>)GetSpacingAfterLines(paragraphSpacing) != null)
                        {
                            spacing = ((OpenXmlSimpleValue<int>)GetSpacingAfterLines(paragraphSpacing)).Value;
                        }
                        else if (paragraphSpacing != null
                            && (OpenXmlComparableSimpleReference<string>)GetSpacingAfter(paragraphSpacing) != null)
                        {
                            spacing = ParseInt(((OpenXmlComparableSimpleReference<string>)GetSpacingAfter(paragraphSpacing)).Value);
                        }

                        // Uses the same hundredths comparison as the before branch, so AfterLines
                        // 50 matches an expected 0.5.
                        if (AbsoluteValue(ParseDouble(value) - spacing / 100d) < 1e-05)
                        {
                            found = true;
                        }
                    }
                }
            }
            catch
            {
                // Any exception scores zero with the same error note, such as a failed parse of
                // the expected text or spacing value, or an invalid cast.
                WriteError(strBackError, strError);
                return 0f;
            }

            // Reached with found false when the paragraph, its properties or a matching spacing
            // value is missing.
            if (!found)
            {
                WriteError(strBackError, strError);
                return 0f;
            }

            // fltScor holds the step's points and is returned unchanged on a match.
            return fltScor;
        }
    }
}
