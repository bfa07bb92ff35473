/*
 * Checks one text-formatting score point against a Word document opened with the Open XML SDK and
 * returns either that point's score or zero. The single method first calls getruler with the score
 * point and then reads the fields strNew1, strNew2 and strNew3. It rewrites strNew1 in place from
 * a long keyed table and pairs it with an optional second fragment held in a local. It then
 * searches the lowercased inner XML of the paragraph's run properties and, when the paragraph
 * names a style, that style's run properties. Every failing path, including any exception, calls
 * WriteError with strBackError and strError and returns zero.
 */
namespace GalneRa
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Wordprocessing;

    internal partial class ClassWordXML
    {
        /// <summary>
        /// Returns fltScor when the expected fragments are found and 0 otherwise. A null score
        /// point returns 0 without calling getruler or WriteError, so nothing is logged for it. Any
        /// call that reaches the mapping table overwrites the strNew1 field with its mapped
        /// fragment, so afterwards the field no longer holds the option key it held before the
        /// call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Wenben_WenBenxg(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A missing score point is not an error here. It scores zero quietly, unlike every
            // later failure, which is logged.
            if (r == null)
            {
                return 0;
            }
            // getruler must run before anything below. The rest of the method reads strNew1,
            // strNew2, strNew3, strBackError, strError and fltScor, and of these it only ever
            // assigns strNew1 itself.
            this.getruler(r);

            // succ is assigned only inside the nested checks. A null run properties, null
            // paragraph properties or null style run properties therefore leaves it false, and
            // control falls through to the logged failure at the end.
            bool succ = false;
            // stylenew stays empty unless the matched table entry supplies a second fragment.
            // Whether it is empty later decides between the two-fragment check and the
            // single-fragment check.
            string stylenew = "";
            try
            {
                // The run properties are located from the text in strNew2 together with the
                // integer parsed from strNew3. The cast is only checked at run time, so if the
                // helper returns some other element type, the resulting InvalidCastException is
                // caught below and scored as a failure.
                RunProperties runpr = (RunProperties)GetAppointedParagraphAppointedInterTextRunProperties(wd, strNew2, ParseInt(strNew3));
                if (runpr != null)
                {
                    // The paragraph properties are located with the same text and integer as the
                    // run properties. In this method they are used only for their style id. If no
                    // paragraph properties are found, the whole check is skipped and the item
                    // fails, even when the run itself carries the formatting.
                    ParagraphProperties paragraphspr = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, strNew2, ParseInt(strNew3));
                    if (paragraphspr != null)
                    {
                        // strKey keeps the original option text for every comparison in the chain,
                        // because the first matching branch overwrites strNew1 itself.
                        string strKey = strNew1;

                        // Each branch maps one option key to a fragment in strNew1 and, for most
                        // keys, a second fragment in stylenew. The chain stops at the first
                        // StringEquals match, so if two keys resolve to equal text only the
                        // earlier branch applies. Some different keys yield identical pairs, for
                        // example 35442 and 35374 both give 38450 with 39000, so editing one entry
                        // leaves its twin unchanged. A key that matches no branch leaves strNew1
                        // untouched and stylenew empty, so the raw key text itself is then
                        // searched for.
                        if (StringEquals(strKey, StringResources.Texts.GetString(35880))) { strNew1 = StringResources.Texts.GetString(39056); stylenew = StringResources.Texts.GetString(39672); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35138))) { strNew1 = StringResources.Texts.GetString(38572); stylenew = StringResources.Texts.GetString(38618); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35934))) { strNew1 = StringResources.Texts.GetString(39316); stylenew = StringResources.Texts.GetString(39700); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35482))) { strNew1 = StringResources.Texts.GetString(38276); stylenew = StringResources.Texts.GetString(39172); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35272))) { strNew1 = StringResources.Texts.GetString(38776); stylenew = StringResources.Texts.GetString(38844); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36358))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40758); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35600))) { strNew1 = StringResources.Texts.GetString(38276); stylenew = StringResources.Texts.GetString(39316); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34880))) { strNew1 = StringResources.Texts.GetString(37872); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35050))) { strNew1 = StringResources.Texts.GetString(38378); stylenew = StringResources.Texts.GetString(38342); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36524))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41220); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35640))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(39416); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37008))) { strNew1 = StringResources.Texts.GetString(42094); stylenew = StringResources.Texts.GetString(37810); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36186))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(40230); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37242))) { strNew1 = StringResources.Texts.GetString(42356); stylenew = StringResources.Texts.GetString(42528); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36150))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(40132); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34964))) { strNew1 = StringResources.Texts.GetString(38162); stylenew = StringResources.Texts.GetString(38222); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37360))) { strNew1 = StringResources.Texts.GetString(42850); stylenew = StringResources.Texts.GetString(37810); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36212))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(40318); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35984))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(39756); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35442))) { strNew1 = StringResources.Texts.GetString(38450); stylenew = StringResources.Texts.GetString(39000); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35010))) { strNew1 = StringResources.Texts.GetString(38276); stylenew = StringResources.Texts.GetString(38342); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35700))) { strNew1 = StringResources.Texts.GetString(39056); stylenew = StringResources.Texts.GetString(38276); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36380))) { strNew1 = StringResources.Texts.GetString(40828); stylenew = StringResources.Texts.GetString(40870); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35330))) { strNew1 = StringResources.Texts.GetString(38888); stylenew = StringResources.Texts.GetString(38950); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34924))) { strNew1 = StringResources.Texts.GetString(38040); stylenew = StringResources.Texts.GetString(38108); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36942))) { strNew1 = StringResources.Texts.GetString(42044); stylenew = StringResources.Texts.GetString(38888); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(18572))) { strNew1 = StringResources.Texts.GetString(37810); stylenew = StringResources.Texts.GetString(42964); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35374))) { strNew1 = StringResources.Texts.GetString(38450); stylenew = StringResources.Texts.GetString(39000); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36822))) { strNew1 = StringResources.Texts.GetString(41880); stylenew = StringResources.Texts.GetString(41932); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36546))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41276); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36766))) { strNew1 = StringResources.Texts.GetString(41738); stylenew = StringResources.Texts.GetString(41824); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36310))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40620); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34834))) { strNew1 = StringResources.Texts.GetString(37780); stylenew = StringResources.Texts.GetString(37810); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35566))) { strNew1 = StringResources.Texts.GetString(39204); stylenew = StringResources.Texts.GetString(39266); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36594))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(40870); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35200))) { strNew1 = StringResources.Texts.GetString(38652); stylenew = StringResources.Texts.GetString(38680); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37166))) { strNew1 = StringResources.Texts.GetString(42190); stylenew = StringResources.Texts.GetString(42246); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35776))) { strNew1 = StringResources.Texts.GetString(37810); stylenew = StringResources.Texts.GetString(39570); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35824))) { strNew1 = StringResources.Texts.GetString(39056); stylenew = StringResources.Texts.GetString(39628); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35090))) { strNew1 = StringResources.Texts.GetString(38450); stylenew = StringResources.Texts.GetString(38510); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35254))) { strNew1 = StringResources.Texts.GetString(38652); stylenew = StringResources.Texts.GetString(38728); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36874))) { strNew1 = StringResources.Texts.GetString(42044); stylenew = StringResources.Texts.GetString(39204); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35406))) { strNew1 = StringResources.Texts.GetString(39056); stylenew = StringResources.Texts.GetString(39116); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36712))) { strNew1 = StringResources.Texts.GetString(41602); stylenew = StringResources.Texts.GetString(41688); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(3864))) { strNew1 = StringResources.Texts.GetString(37964); stylenew = StringResources.Texts.GetString(37996); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34688))) { strNew1 = StringResources.Texts.GetString(37406); stylenew = StringResources.Texts.GetString(37440); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36616))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41416); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36402))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40758); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36686))) { strNew1 = StringResources.Texts.GetString(41112); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36284))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40550); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34712))) { strNew1 = StringResources.Texts.GetString(37496); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36572))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41346); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36472))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(41044); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34748))) { strNew1 = StringResources.Texts.GetString(37596); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36498))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41152); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37318))) { strNew1 = StringResources.Texts.GetString(42584); stylenew = StringResources.Texts.GetString(42744); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36332))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40690); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36976))) { strNew1 = StringResources.Texts.GetString(42044); stylenew = StringResources.Texts.GetString(37810); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36450))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40988); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36664))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41552); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35510))) { strNew1 = StringResources.Texts.GetString(38276); stylenew = StringResources.Texts.GetString(39172); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36088))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(39944); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36638))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41484); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36114))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(40034); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34780))) { strNew1 = ""; }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36424))) { strNew1 = StringResources.Texts.GetString(40510); stylenew = StringResources.Texts.GetString(40918); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36012))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(39416); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35676))) { strNew1 = StringResources.Texts.GetString(39056); stylenew = StringResources.Texts.GetString(39266); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(34800))) { strNew1 = StringResources.Texts.GetString(37688); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37200))) { strNew1 = StringResources.Texts.GetString(42300); stylenew = StringResources.Texts.GetString(42246); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35758))) { strNew1 = StringResources.Texts.GetString(38652); stylenew = StringResources.Texts.GetString(39514); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36908))) { strNew1 = StringResources.Texts.GetString(42044); stylenew = StringResources.Texts.GetString(39204); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36854))) { strNew1 = StringResources.Texts.GetString(41112); stylenew = StringResources.Texts.GetString(41988); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(37104))) { strNew1 = StringResources.Texts.GetString(42146); stylenew = StringResources.Texts.GetString(37810); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36248))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(40414); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(36050))) { strNew1 = StringResources.Texts.GetString(39378); stylenew = StringResources.Texts.GetString(39846); }
                        else if (StringEquals(strKey, StringResources.Texts.GetString(35898))) { strNew1 = StringResources.Texts.GetString(38162); stylenew = StringResources.Texts.GetString(39204); }

                        // This is the two-fragment case. strNew1 and stylenew must both be found,
                        // and both must come from the same source XML.
                        if (StringNotEquals(stylenew, ""))
                        {
                            // When the paragraph names a style, that style's run properties also
                            // count as a source, so formatting inherited from the style is
                            // accepted as well as direct run formatting.
                            if (GetParagraphStyleId(paragraphspr) != null)
                            {
                                // The style id element is cast to
                                // OpenXmlComparableSimpleReference<string> to read its string
                                // Value, and that string is used to look up the style's run
                                // properties in the same document. A wrong element type throws
                                // here and ends in the catch below.
                                StyleRunProperties stylerun = (StyleRunProperties)GetStyleRunProperties(wd, ((OpenXmlComparableSimpleReference<string>)GetStringTypeValue(GetParagraphStyleId(paragraphspr))).Value);
                                // If the named style has no run properties, only the run's own
                                // XML is tested, as when the paragraph names no style.
                                if (stylerun != null)
                                {
                                    // Both sides are normalised the same way: every occurrence of
                                    // resource string 630 is removed, the result is lowercased,
                                    // and then plain substring containment is tested. Worked case:
                                    // if the run XML holds only strNew1 and the style XML holds
                                    // only stylenew, each AND is false, so succ is false. A single
                                    // source must contain both fragments.
                                    succ = (StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")))
                                            && StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(stylenew, StringResources.Texts.GetString(630), ""))))
                                        || (StringContains(ToLowerText(ReplaceText(GetInnerXml(stylerun), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")))
                                            && StringContains(ToLowerText(ReplaceText(GetInnerXml(stylerun), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(stylenew, StringResources.Texts.GetString(630), ""))));
                                }
                                else
                                {
                                    succ = StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")))
                                        && StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(stylenew, StringResources.Texts.GetString(630), "")));
                                }
                            }
                            else
                            {
                                // With no style id on the paragraph, only the run's own properties
                                // are searched, and both fragments must appear there after the
                                // same removal and lowercasing.
                                succ = StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")))
                                    && StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(stylenew, StringResources.Texts.GetString(630), "")));
                            }
                        }
                        else
                        {
                            // This is the single-fragment case. Entries that set only strNew1, and
                            // keys that match no entry, end up here.
                            if (GetParagraphStyleId(paragraphspr) != null)
                            {
                                // This is the same style lookup as in the two-fragment case. It
                                // has the same cast, and a style with no run properties leaves
                                // only the run's own XML to test.
                                StyleRunProperties stylerun1 = (StyleRunProperties)GetStyleRunProperties(wd, ((OpenXmlComparableSimpleReference<string>)GetStringTypeValue(GetParagraphStyleId(paragraphspr))).Value);
                                if (stylerun1 != null)
                                {
                                    // With only one fragment, an OR across sources is enough. The
                                    // fragment may appear in the run's XML or in the style's XML,
                                    // and either one alone passes.
                                    succ = StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")))
                                        || StringContains(ToLowerText(ReplaceText(GetInnerXml(stylerun1), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")));
                                }
                                else
                                {
                                    succ = StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")));
                                }
                            }
                            else
                            {
                                // With no paragraph style, the run's XML is the only source
                                // searched.
                                succ = StringContains(ToLowerText(ReplaceText(GetInnerXml(runpr), StringResources.Texts.GetString(630), "")), ToLowerText(ReplaceText(strNew1, StringResources.Texts.GetString(630), "")));
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception thrown during the lookups, casts or comparisons logs the same
                // error pair as an ordinary mismatch and scores zero, so the caller sees both
                // cases the same way.
                this.WriteError(strBackError, strError);

                return 0;
            }

            // This is reached only when the try block completes normally. A false succ here covers
            // every null lookup and every failed containment test.
            if (!succ)
            {
                this.WriteError(strBackError, strError);
                return 0;
            }
            // On success the full fltScor is returned. This method has no partial-credit path
            // between zero and the whole score.
            return this.fltScor;
        }
    }
}
