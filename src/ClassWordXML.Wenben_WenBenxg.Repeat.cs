/*
 * Scores one formatting check on a Word document. It finds a paragraph's run and paragraph
 * properties from the strNew2 text and the parsed strNew3 number. It then maps the value of
 * strNew1 through a fixed literal table to a search text and, for some entries, a second required
 * text. Both are searched for in the XML of the paragraph's own run properties and, when the
 * paragraph names a style that has run properties, in that style's run properties. getruler runs
 * before any of these fields are read. A match returns fltScor; anything else writes strBackError
 * and strError through WriteError and returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Checks the font formatting of the paragraph named by the score point
        /// against the required values, directly or through the paragraph style.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_WenBenxg(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null score point returns 0 straight away, without calling WriteError, unlike every
            // other failing path below.
            if (r == null) { return 0; }
            // This call comes before any read of strNew1, strNew2, strNew3, fltScor, strBackError
            // or strError, so whatever it sets on those fields is in place for the lookups below.
            getruler(r);
            // Stays false unless one of the comparisons below succeeds, so every early exit inside
            // the try that skips them ends at the WriteError call after the try.
            bool matched = false;
            // Left empty when the table entry gives no second text; in that case only strNew1 has
            // to be found, otherwise both texts must be found.
            string expectedFormat = "";
            // Every lookup, cast and comparison sits inside this try, so an exception from any of
            // them, including a failed cast of a helper's result, is turned into a logged 0 rather
            // than escaping to the caller.
            try
            {
                // The run properties are located by the same text and number as the paragraph
                // properties on the next step. If this returns null, nothing is compared and the
                // method ends with WriteError and 0.
                RunProperties runProperties = (RunProperties)GetParagraphRunPropertiesByText(wd, strNew2, ParseInt(strNew3));
                if (runProperties != null)
                {
                    // Needed for the paragraph's style id. A null result also skips all
                    // comparisons and leads to a score of 0.
                    ParagraphProperties paragraphProperties = (ParagraphProperties)FindParagraphPropertiesByText(wd, strNew2, ParseInt(strNew3));
                    if (paragraphProperties != null)
                    {
                        // The original value is captured here because the chain below overwrites
                        // the strNew1 field itself. The branch tests must keep comparing against
                        // this copy, not against the field.
                        string styleName = (string)strNew1;
                        // Only the first branch whose literal equals styleName runs; it replaces
                        // strNew1 with a search text and, in most branches, sets expectedFormat.
                        // Several keys share the same replacement pair, and some set strNew1 only.
                        // If no key matches, strNew1 keeps its incoming value and expectedFormat
                        // stays empty. Because strNew1 is a field, the replaced value remains
                        // there after this method returns.
                        if (StringEquals(styleName, StringResources.Literals.Get(5682))) { strNew1 = StringResources.Literals.Get(49140); expectedFormat = StringResources.Literals.Get(49172); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(25058))) { strNew1 = StringResources.Literals.Get(48986); expectedFormat = StringResources.Literals.Get(48930); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(40902))) { strNew1 = StringResources.Literals.Get(50616); expectedFormat = StringResources.Literals.Get(50646); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46142))) { strNew1 = StringResources.Literals.Get(48646); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46178))) { strNew1 = StringResources.Literals.Get(48746); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46210))) { strNew1 = ""; }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46230))) { strNew1 = StringResources.Literals.Get(48838); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46264))) { strNew1 = StringResources.Literals.Get(48930); expectedFormat = StringResources.Literals.Get(48986); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46310))) { strNew1 = StringResources.Literals.Get(49048); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46354))) { strNew1 = StringResources.Literals.Get(49216); expectedFormat = StringResources.Literals.Get(49284); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46394))) { strNew1 = StringResources.Literals.Get(49338); expectedFormat = StringResources.Literals.Get(49398); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46440))) { strNew1 = StringResources.Literals.Get(49452); expectedFormat = StringResources.Literals.Get(49472); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46458))) { strNew1 = StringResources.Literals.Get(49526); expectedFormat = StringResources.Literals.Get(49598); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46498))) { strNew1 = StringResources.Literals.Get(49634); expectedFormat = StringResources.Literals.Get(49694); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46546))) { strNew1 = StringResources.Literals.Get(49756); expectedFormat = StringResources.Literals.Get(49802); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46608))) { strNew1 = StringResources.Literals.Get(49836); expectedFormat = StringResources.Literals.Get(49864); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46662))) { strNew1 = StringResources.Literals.Get(49836); expectedFormat = StringResources.Literals.Get(49912); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46680))) { strNew1 = StringResources.Literals.Get(49960); expectedFormat = StringResources.Literals.Get(50028); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46738))) { strNew1 = StringResources.Literals.Get(50072); expectedFormat = StringResources.Literals.Get(50134); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46782))) { strNew1 = StringResources.Literals.Get(49634); expectedFormat = StringResources.Literals.Get(50184); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46814))) { strNew1 = StringResources.Literals.Get(49634); expectedFormat = StringResources.Literals.Get(50184); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46854))) { strNew1 = StringResources.Literals.Get(50240); expectedFormat = StringResources.Literals.Get(50306); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46882))) { strNew1 = StringResources.Literals.Get(50240); expectedFormat = StringResources.Literals.Get(50306); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46938))) { strNew1 = StringResources.Literals.Get(50338); expectedFormat = StringResources.Literals.Get(50400); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(46972))) { strNew1 = StringResources.Literals.Get(50240); expectedFormat = StringResources.Literals.Get(50450); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47012))) { strNew1 = StringResources.Literals.Get(50512); expectedFormat = StringResources.Literals.Get(50564); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47048))) { strNew1 = StringResources.Literals.Get(50674); expectedFormat = StringResources.Literals.Get(50400); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47072))) { strNew1 = StringResources.Literals.Get(50674); expectedFormat = StringResources.Literals.Get(50240); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47130))) { strNew1 = StringResources.Literals.Get(49836); expectedFormat = StringResources.Literals.Get(50734); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47148))) { strNew1 = StringResources.Literals.Get(48986); expectedFormat = StringResources.Literals.Get(50790); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47196))) { strNew1 = StringResources.Literals.Get(50674); expectedFormat = StringResources.Literals.Get(50848); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47252))) { strNew1 = StringResources.Literals.Get(50674); expectedFormat = StringResources.Literals.Get(50646); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47270))) { strNew1 = StringResources.Literals.Get(49338); expectedFormat = StringResources.Literals.Get(50338); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47306))) { strNew1 = StringResources.Literals.Get(50450); expectedFormat = StringResources.Literals.Get(50892); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47356))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(50986); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47384))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51076); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47422))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51174); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47460))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51272); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47486))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51362); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47522))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51460); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47558))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51558); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47584))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51646); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47620))) { strNew1 = StringResources.Literals.Get(50948); expectedFormat = StringResources.Literals.Get(51742); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47656))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(51878); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47682))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(51948); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47704))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(52018); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47730))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(52086); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47752))) { strNew1 = StringResources.Literals.Get(52156); expectedFormat = StringResources.Literals.Get(52198); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47774))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(52086); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47796))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(52246); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47822))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(52316); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47844))) { strNew1 = StringResources.Literals.Get(51838); expectedFormat = StringResources.Literals.Get(52372); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47870))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52480); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47896))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52548); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47918))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52604); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47944))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52674); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47966))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52198); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(47988))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52744); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48010))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52812); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48036))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(52880); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48058))) { strNew1 = StringResources.Literals.Get(52440); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48084))) { strNew1 = StringResources.Literals.Get(52950); expectedFormat = StringResources.Literals.Get(53036); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48138))) { strNew1 = StringResources.Literals.Get(53086); expectedFormat = StringResources.Literals.Get(53138); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48170))) { strNew1 = StringResources.Literals.Get(53086); expectedFormat = StringResources.Literals.Get(53194); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48198))) { strNew1 = StringResources.Literals.Get(52440); expectedFormat = StringResources.Literals.Get(53230); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48218))) { strNew1 = StringResources.Literals.Get(53286); expectedFormat = StringResources.Literals.Get(50338); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48252))) { strNew1 = StringResources.Literals.Get(53336); expectedFormat = StringResources.Literals.Get(50072); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48290))) { strNew1 = StringResources.Literals.Get(53384); expectedFormat = StringResources.Literals.Get(48986); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48386))) { strNew1 = StringResources.Literals.Get(53436); expectedFormat = StringResources.Literals.Get(48986); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48448))) { strNew1 = StringResources.Literals.Get(53480); expectedFormat = StringResources.Literals.Get(53536); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48482))) { strNew1 = StringResources.Literals.Get(53590); expectedFormat = StringResources.Literals.Get(53762); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48558))) { strNew1 = StringResources.Literals.Get(53818); expectedFormat = StringResources.Literals.Get(53978); }
                        else if (StringEquals(styleName, StringResources.Literals.Get(48600))) { strNew1 = StringResources.Literals.Get(54084); expectedFormat = StringResources.Literals.Get(48986); }

                        // Chooses between the one-text path here, which tests only strNew1, and
                        // the else path below, which also requires expectedFormat.
                        if (!StringNotEquals(expectedFormat, ""))
                        {
                            // When the paragraph names no style, only its direct run properties
                            // are searched.
                            if (GetParagraphStyleId(paragraphProperties) != null)
                            {
                                // The style id reference is fetched again here and its Value read
                                // through a cast to the Open XML simple reference type. A
                                // different runtime type would throw and be caught as a 0 score.
                                string styleId = ((OpenXmlComparableSimpleReference<string>)GetValue(GetParagraphStyleId(paragraphProperties))).Value;
                                // Looks up the run formatting stored on the named style. A null
                                // result means the style contributes nothing, and the check falls
                                // back to direct formatting alone.
                                StyleRunProperties styleRunProperties = (StyleRunProperties)FindStyleFontRunProperties(wd, styleId);
                                if (styleRunProperties != null)
                                {
                                    // Either source is enough. For example, if the run XML lacks
                                    // the search text but the style's run XML contains it, the
                                    // first test is false, the second true, and matched becomes
                                    // true.
                                    matched = ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(strNew1))
                                        || ContainsText(NormalizeForCompare(GetElementXml(styleRunProperties)), NormalizeForCompare(strNew1));
                                }
                                else
                                {
                                    // The style exists in the paragraph but has no run properties
                                    // to search, so only the direct run XML is tested.
                                    matched = ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(strNew1));
                                }
                            }
                            else
                            {
                                // Without a paragraph style there is nothing to inherit, so the
                                // direct run XML is the only source.
                                matched = ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(strNew1));
                            }
                        }
                        else
                        {
                            // Same style lookup as above, but each source now has to hold both
                            // texts.
                            if (GetParagraphStyleId(paragraphProperties) != null)
                            {
                                // Repeats the style id read and cast from the one-text path; a
                                // failing cast again ends in the catch.
                                string styleId = ((OpenXmlComparableSimpleReference<string>)GetValue(GetParagraphStyleId(paragraphProperties))).Value;
                                // As above, a null result falls back to testing the direct run
                                // properties only.
                                StyleRunProperties styleRunProperties = (StyleRunProperties)FindStyleFontRunProperties(wd, styleId);
                                if (styleRunProperties != null)
                                {
                                    // Both texts must come from the same source. For example, if
                                    // the run XML contains strNew1 but not expectedFormat, and the
                                    // style XML contains expectedFormat but not strNew1, each
                                    // conjunction is false and matched stays false. Splitting the
                                    // two texts across direct and inherited formatting does not
                                    // count.
                                    matched = (ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(strNew1))
                                            && ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(expectedFormat)))
                                        || (ContainsText(NormalizeForCompare(GetElementXml(styleRunProperties)), NormalizeForCompare(strNew1))
                                            && ContainsText(NormalizeForCompare(GetElementXml(styleRunProperties)), NormalizeForCompare(expectedFormat)));
                                }
                                else
                                {
                                    // The style has no run properties, so both texts must appear
                                    // together in the direct run XML.
                                    matched = ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(strNew1))
                                        && ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(expectedFormat));
                                }
                            }
                            else
                            {
                                // With no paragraph style, both texts must appear in the direct
                                // run XML.
                                matched = ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(strNew1))
                                    && ContainsText(NormalizeForCompare(GetElementXml(runProperties)), NormalizeForCompare(expectedFormat));
                            }
                        }
                    }
                }
            }
            catch { WriteError((string)strBackError, (string)strError); return 0; }

            // The full fltScor is awarded on a match; there is no partial score.
            if (matched) { return fltScor; }
            // Reached on a non-match and also when either properties lookup returned null, so all
            // of these cases are logged the same way.
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        /// <summary>
        /// Lowercases first, then removes every occurrence of one literal from the lowered text.
        /// Both the element XML and the search texts pass through this, so the substring test
        /// ignores letter case and that literal on both sides.
        /// </summary>
        private object NormalizeForCompare(object value)
        {
            return ReplaceText(ToLowerText(value), StringResources.Literals.Get(630), "");
        }
    }
}
