/*
 * Scores three kinds of Word checks that share one pattern: each method loads the rule through
 * getruler, inspects one part of the open WordprocessingDocument, and sets blMAA when the rule
 * holds. Text on both sides is lowercased and stripped of the resource 630 string before
 * comparing, so case and that text don't count. The methods read the shared fields strOld,
 * strNew1, strNew2, strNew3 and fltScor, and one method overwrites strNew2, so getruler must run
 * first for the current rule. A pass returns fltScor. A failed test or any exception logs
 * strBackError and strError through WriteError and returns 0; a null rule returns 0 without
 * logging.
 */
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.IO.Packaging;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        #region 共用函數
        /// <summary>
        /// Picks a drawing by the index in strNew1, then searches its anchor's inner XML for the
        /// effect text in strNew2. The rule in strOld chooses the mode: under resource 3590 both
        /// that text and the resource 19960 text must appear; under resource 8796 the check passes
        /// when either is missing.
        /// </summary>
        public float CheckDocIsContainAppPicArtisticEffect(WordprocessingDocument wd, Word_ScorePoint r)
        {//「是否含有指定圖片藝術效果」是檢核
            // Stays false unless a branch below proves the rule, so a missing drawing, a missing
            // anchor or an unknown strOld all score 0.
            bool blMAA = false;
            // A null rule returns 0 before getruler runs and without writing an error.
            if (r == null)
            {
                return 0;
            }

            getruler(r);
            try
            {
                // strNew1 is parsed into an index here; the reassignment below touches only
                // strNew2, so it never changes which drawing is picked.
                Drawing Img = (Drawing)GetDrawingByIndex(wd, ParseInt(strNew1));
                if (Img != null)
                {
                    // Only an anchored drawing is tested; if GetAnchorDrawing yields null, blMAA
                    // stays false.
                    Anchor Anchorlm = (Anchor)GetAnchorDrawing(Img);
                    if (Anchorlm != null)
                    {
                        // This overwrites the shared strNew2 field, so later readers of strNew2
                        // see the resource 47014 text instead of the original value.
                        if (StringEquals(strNew2, StringResources.Texts.GetString(3602)))
                        {
                            strNew2 = StringResources.Texts.GetString(47014);
                        }

                        string strRule = strOld;
                        if (StringEquals(strRule, StringResources.Texts.GetString(3590)))
                        {
                            // Both sides are lowercased and lose the resource 630 text, so "Blur"
                            // in the rule matches "blur" in the XML.
                            object strXml = ReplaceText(ToLowerText(GetInnerXml(Anchorlm)), StringResources.Texts.GetString(630), "");
                            object strValue = ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "");
                            if (StringContains(strXml, strValue) &&
                                StringContains(strXml, StringResources.Texts.GetString(19960)))
                            {
                                blMAA = true;
                            }
                        }
                        else if (StringEquals(strRule, StringResources.Texts.GetString(8796)))
                        {
                            object strXml = ReplaceText(ToLowerText(GetInnerXml(Anchorlm)), StringResources.Texts.GetString(630), "");
                            object strValue = ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "");
                            // This is the negation of the test above: the check passes if either
                            // string is absent from the XML.
                            if (!StringContains(strXml, strValue) ||
                                !StringContains(strXml, StringResources.Texts.GetString(19960)))
                            {
                                blMAA = true;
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

            if (blMAA != true)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                return fltScor;
            }
        }

        /// <summary>
        /// Compares one package property, chosen by strNew1, against strNew2. For most items strOld
        /// picks an exact match under resource 3590 and a substring match for any other value. The
        /// item under resource 47060 ignores strOld and needs every '|' separated word to be
        /// present.
        /// </summary>
        public float CheckDocumentCreatorName(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool blMAA = false;
            try
            {
                // The null check sits inside the try, but it returns 0 before reaching the catch,
                // so nothing is logged.
                if (r == null)
                {
                    return 0;
                }

                getruler(r);
                // If the package properties are null, no branch runs and the check fails.
                PackageProperties packageProps = wd.PackageProperties;
                if (packageProps != null)
                {
                    string strItem = strNew1;
                    if (StringEquals(strItem, StringResources.Texts.GetString(47036)))
                    {
                        // Any strOld other than resource 3590 falls to the substring test below,
                        // not to a failure.
                        if (StringEquals(strOld, StringResources.Texts.GetString(3590)))
                        {
                            if (StringEquals(ReplaceText(ToLowerText(GetPackageProperty1(packageProps)), StringResources.Texts.GetString(630), ""),
                                ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                            {
                                blMAA = true;
                            }
                        }
                        else if (StringContains(ReplaceText(ToLowerText(GetPackageProperty1(packageProps)), StringResources.Texts.GetString(630), ""),
                            ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                        {
                            blMAA = true;
                        }
                    }
                    else if (StringEquals(strItem, StringResources.Texts.GetString(47044)))
                    {
                        if (StringEquals(strOld, StringResources.Texts.GetString(3590)))
                        {
                            if (StringEquals(ReplaceText(ToLowerText(GetPackageProperty2(packageProps)), StringResources.Texts.GetString(630), ""),
                                ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                            {
                                blMAA = true;
                            }
                        }
                        else if (StringContains(ReplaceText(ToLowerText(GetPackageProperty2(packageProps)), StringResources.Texts.GetString(630), ""),
                            ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                        {
                            blMAA = true;
                        }
                    }
                    else if (StringEquals(strItem, StringResources.Texts.GetString(47052)))
                    {
                        // The manager value comes from the extended properties part, not from the
                        // package properties. The part may be absent.
                        ExtendedFilePropertiesPart DProp = wd.ExtendedFilePropertiesPart;
                        if (StringEquals(strOld, StringResources.Texts.GetString(3590)))
                        {
                            // The null checks short-circuit, so a missing part, properties element
                            // or manager element gives no match instead of an exception.
                            if (DProp != null && DProp.Properties != null && DProp.Properties.Manager != null &&
                                StringEquals(ReplaceText(ToLowerText(GetInnerText(DProp.Properties.Manager)), StringResources.Texts.GetString(630), "").ToString(),
                                ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                            {
                                blMAA = true;
                            }
                        }
                        else if (DProp != null && DProp.Properties != null && DProp.Properties.Manager != null &&
                            StringContains(ReplaceText(ToLowerText(GetInnerText(DProp.Properties.Manager)), StringResources.Texts.GetString(630), "").ToString(),
                            ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                        {
                            blMAA = true;
                        }
                    }
                    else if (StringEquals(strItem, StringResources.Texts.GetString(47060)))
                    {
                        // The split result is stored in the shared strArrayValue field before it
                        // is cast to a string array.
                        strArrayValue = SplitText(strNew2, new char[] { '|' });
                        string[] strWords = (string[])strArrayValue;
                        // Every word must be contained. For "a|b" checked against a value holding
                        // only "a", i=0 sets true, then i=1 sets false and stops, so the score is
                        // 0. With no words, the loop never runs and blMAA stays false.
                        for (int i = 0; i < strWords.Length; i++)
                        {
                            string s = strWords[i];
                            if (StringContains(ReplaceText(ToLowerText(GetPackageProperty3(packageProps)), StringResources.Texts.GetString(630), ""),
                                ReplaceText(ToLowerText(s), StringResources.Texts.GetString(630), "")))
                            {
                                blMAA = true;
                            }
                            else
                            {
                                blMAA = false;
                                break;
                            }
                        }
                    }
                    else if (StringEquals(strItem, StringResources.Texts.GetString(47070)))
                    {
                        if (StringEquals(strOld, StringResources.Texts.GetString(3590)))
                        {
                            if (StringEquals(ReplaceText(ToLowerText(GetPackageProperty4(packageProps)), StringResources.Texts.GetString(630), ""),
                                ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                            {
                                blMAA = true;
                            }
                        }
                        else if (StringContains(ReplaceText(ToLowerText(GetPackageProperty4(packageProps)), StringResources.Texts.GetString(630), ""),
                            ReplaceText(ToLowerText(strNew2), StringResources.Texts.GetString(630), "")))
                        {
                            blMAA = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (blMAA != true)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                return fltScor;
            }
        }

        #endregion
    }
}
