/*
 * Scores one rule against border formatting in a Word document, returning the rule's score when
 * the requested border properties match and zero otherwise. After the rule is loaded into instance
 * fields, the text located by strStar and strEnd is checked for a run border or, for any other
 * strNew3 value, for a paragraph border. A paragraph border is taken directly from the paragraph
 * or, failing that, from its paragraph style. The size in strOld, the colour in strNew2 and the
 * shadow or spacing in strNew1 are each checked, and the first mismatch writes an error and
 * returns zero. Each passing check sets a shared flag, and the score is returned only if at least
 * one check passed.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Text;
using System.Windows.Forms;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor on success and 0 otherwise; strOld and strNew3 may be rewritten as a
        /// side effect, so their earlier values are not kept after a call.
        /// </summary>
        private float Wenben_biankuangys(WordprocessingDocument doc, Word_ScorePoint r)
        {
            // A null rule yields zero without writing an error.
            if (r == null)
            {
                return 0f;
            }
            // Runs before the fields strNew3, strStar, strEnd, strOld, strNew1 and strNew2 are
            // read below.
            this.getruler(r);
            // Set by every check that passes; it stays false when no expectation was given or no
            // border was found, and the end of the method turns that into an error.
            bool matched = false;
            try
            {
                // This literal selects the run branch; any other strNew3 value is treated as a
                // paragraph side name.
                if (StringEquals(this.strNew3, StringResources.Literals.GetString(40882)))
                {
                    // Border applied to the run of the text
                    RunProperties runProperties = (RunProperties)GetParagraphRunPropertiesByText(doc, this.strStar, ParseInt(this.strEnd));
                    // A null or empty size skips the size check.
                    if (this.strOld != null && StringNotEquals(this.strOld, ""))
                    {
                        double borderSize;
                        // Without the marker text the remaining number is compared as is; with it,
                        // the number is scaled by 8, e.g. "1.5" becomes 12, matching the
                        // eighth-of-a-point units OOXML uses for border widths.
                        if (IndexOfText(this.strOld, StringResources.Literals.GetString(40346)) < 0)
                        {
                            this.strOld = ReplaceText(this.strOld, StringResources.Literals.GetString(40894), "");
                            borderSize = ParseDouble(this.strOld);
                        }
                        else
                        {
                            this.strOld = ReplaceText(this.strOld, StringResources.Literals.GetString(40346), "");
                            borderSize = ParseDouble(this.strOld) * 8d;
                        }
                        // The stored width and the expected value are compared as exact doubles,
                        // so an expected 12.5 never equals a stored 12.
                        if (ConvertUInt32Value(GetBorderSize(GetRunBorder(runProperties))) != borderSize)
                        {
                            this.WriteError(this.strBackError, this.strError);
                            return 0f;
                        }
                        matched = true;
                    }
                    if (this.strNew2 != null && StringNotEquals(this.strNew2, ""))
                    {
                        if (!StringEquals(ConvertStringValue(GetBorderColor(GetRunBorder(runProperties))), this.strNew2))
                        {
                            this.WriteError(this.strBackError, this.strError);
                            return 0f;
                        }
                        matched = true;
                    }
                    if (this.strNew1 != null && StringNotEquals(this.strNew1, ""))
                    {
                        string shadowSetting = this.strNew1;
                        // Only three settings are recognised; any other non-empty value neither
                        // fails nor sets matched.
                        if (StringEquals(shadowSetting, StringResources.Literals.GetString(40902)))
                        {
                            if (!StringEquals(ConvertSimpleTypeToString(GetBorderShadow(GetRunBorder(runProperties))), StringResources.Literals.GetString(5708)))
                            {
                                this.WriteError(this.strBackError, this.strError);
                                return 0f;
                            }
                            matched = true;
                        }
                        else if (StringEquals(shadowSetting, StringResources.Literals.GetString(40910))
                            || StringEquals(shadowSetting, StringResources.Literals.GetString(40918)))
                        {
                            // Both of these settings require the shadow attribute to be absent.
                            if (GetBorderShadow(GetRunBorder(runProperties)) != null)
                            {
                                this.WriteError(this.strBackError, this.strError);
                                return 0f;
                            }
                            matched = true;
                        }
                    }
                }
                else
                {
                    // Border applied to the paragraph, directly or through its style
                    ParagraphProperties t = (ParagraphProperties)FindParagraphPropertiesByText(doc, this.strStar, ParseInt(this.strEnd));
                    // Located with the same text and index as the properties above; its own style
                    // ID drives the style lookup below.
                    Paragraph paragraph = (Paragraph)FindParagraphByText(doc, this.strStar, ParseInt(this.strEnd));
                    StyleParagraphProperties styleParagraphProperties = null;
                    object borders = null;
                    // Direct paragraph borders take precedence; the style's borders are consulted
                    // only when the paragraph has none but names a style.
                    if (t != null && GetParagraphBorders(t) != null)
                    {
                        borders = GetParagraphBorders(t);
                    }
                    else if (t != null && GetParagraphStyleId(t) != null)
                    {
                        styleParagraphProperties = (StyleParagraphProperties)FindStyleParagraphProperties(doc, ((StringValue)GetValue(GetParagraphStyleId(GetParagraphProperties(paragraph)))).Value);
                        if (styleParagraphProperties != null)
                        {
                            borders = GetStyleParagraphBorders(styleParagraphProperties);
                        }
                    }
                    // With no borders found this branch does nothing, leaving matched false.
                    if (borders != null && this.strNew3 != null)
                    {
                        string side = this.strNew3;
                        bool knownSide = true;
                        bool isLeft = false;
                        object border = null;
                        // Each recognised side replaces strNew3 with the element name expected for
                        // that side and picks the matching border child; only the left side sets
                        // isLeft.
                        if (StringEquals(side, StringResources.Literals.GetString(5370)))
                        {
                            this.strNew3 = StringResources.Literals.GetString(40938);
                            border = GetParagraphLeftBorder(borders);
                            isLeft = true;
                        }
                        else if (StringEquals(side, StringResources.Literals.GetString(5378)))
                        {
                            this.strNew3 = StringResources.Literals.GetString(40950);
                            border = GetParagraphRightBorder(borders);
                        }
                        else if (StringEquals(side, StringResources.Literals.GetString(40926)))
                        {
                            this.strNew3 = StringResources.Literals.GetString(40964);
                            border = GetParagraphTopBorder(borders);
                        }
                        else if (StringEquals(side, StringResources.Literals.GetString(40932)))
                        {
                            this.strNew3 = StringResources.Literals.GetString(40974);
                            border = GetParagraphBottomBorder(borders);
                        }
                        else
                        {
                            // An unrecognised side skips every check here, so the method ends with
                            // the unmatched error.
                            knownSide = false;
                        }

                        if (knownSide)
                        {
                            // Confirms that the selected border element carries the expected name
                            // before its attributes are compared.
                            if (!StringEquals(GetElementLocalName(border), this.strNew3))
                            {
                                this.WriteError(this.strBackError, this.strError);
                                return 0f;
                            }
                            matched = true;
                            if (this.strOld != null && StringNotEquals(this.strOld, ""))
                            {
                                double borderSize;
                                if (IndexOfText(this.strOld, StringResources.Literals.GetString(40346)) < 0)
                                {
                                    this.strOld = ReplaceText(this.strOld, StringResources.Literals.GetString(40894), "");
                                    borderSize = ParseDouble(this.strOld);
                                }
                                else
                                {
                                    this.strOld = ReplaceText(this.strOld, StringResources.Literals.GetString(40346), "");
                                    borderSize = ParseDouble(this.strOld) * 8d;
                                }
                                if (ConvertUInt32Value(GetBorderSize(border)) != borderSize)
                                {
                                    this.WriteError(this.strBackError, this.strError);
                                    return 0f;
                                }
                                matched = true;
                            }
                            // Only null skips this check; an empty string is still compared
                            // against the border colour.
                            if (this.strNew2 != null)
                            {
                                if (!StringEquals(ConvertStringValue(GetBorderColor(border)), this.strNew2))
                                {
                                    this.WriteError(this.strBackError, this.strError);
                                    return 0f;
                                }
                                matched = true;
                            }
                            if (this.strNew1 != null)
                            {
                                // Any nonzero border spacing fails. The exception is a left-side,
                                // style-defined border whose style left indentation parses to 0,
                                // e.g. spacing 4 with a style indent of "0" passes.
                                if (ConvertUInt32Value(GetBorderSpace(border)) != 0d
                                    && !(styleParagraphProperties != null && isLeft
                                        && ParseDouble(((StringValue)GetIndentationLeft(GetStyleIndentation(styleParagraphProperties))).Value) == 0d))
                                {
                                    this.WriteError(this.strBackError, this.strError);
                                    return 0f;
                                }
                                matched = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised by the lookups, casts or parses above scores zero with the
                // same error.
                this.WriteError(this.strBackError, this.strError);
                return 0.0f;
            }

            // Reached only when no check failed; at least one check must also have passed.
            if (!matched)
            {
                this.WriteError(this.strBackError, this.strError);
                return 0f;
            }
            // The score held on the instance for the current rule.
            return this.fltScor;
        }
    }
}
