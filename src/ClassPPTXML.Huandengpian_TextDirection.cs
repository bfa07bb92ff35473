/*
 * Scores one check on a presentation. It looks for the first shape whose normalised text contains
 * strNew1, searching the chosen slide first and then its slide master, and passes or fails on that
 * shape's inner XML. If neither holds such a shape, it compares sldXXXml with strNew2 under a rule
 * picked by strOld. A pass returns fltScor. A fail, a null score point or an exception inside the
 * try block writes strBackError and strError through WriteError and returns 0.
 */
using DocumentFormat.OpenXml.Packaging;
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using System.Linq;
using System.Runtime.CompilerServices;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when the check passes and 0 otherwise; NoInlining keeps the method from
        /// being merged into its callers.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        float Huandengpian_TextDirection(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool StrChk = false;
            // A missing score point scores nothing and is logged the same way as a failed check.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // This call sits before the try block, so an exception thrown here is not caught below
            // and does not turn into a return of 0.
            getruler(r);
            try
            {
                string sldXXXml = string.Empty;
                bool shapeFound = false;
                //获得当前幻灯片

                SlideMasterPart smPart = GetSlideMasterPart(pd, strSlider);

                // The master part above is fetched up front, but it is only searched when no shape
                // on this slide matches.
                SlidePart ppf = GetSlidePart(pd, strSlider);
                if (ppf != null)
                {
                    var currentSlide = ppf.Slide;
                    if (currentSlide != null)
                    {
                        var slideCommonSlideData = currentSlide.CommonSlideData;
                        if (slideCommonSlideData != null)
                        {
                            var slideShapeTree = slideCommonSlideData.ShapeTree;
                            if (slideShapeTree != null)
                            {
                                var shapes = slideShapeTree.Elements<P.Shape>();
                                if (shapes != null && shapes.Count() > 0)
                                {
                                    foreach (P.Shape shape in shapes)
                                    {
                                        // The shape's text is lowercased and has one message
                                        // string removed before the search, so strNew1 must be
                                        // written in that form to match.
                                        if (!ContainsText(ReplaceText(ToLowerCase(GetInnerText(shape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), strNew1))
                                        {
                                            continue;
                                        }
                                        // strNew2 picks which marker the shape's normalised inner
                                        // XML must contain; any value other than this message
                                        // string selects the second marker.
                                        if (AreStringsEqual(strNew2, Localization.Messages.e8Z2cyNK3(22796)))
                                        {
                                            StrChk = ContainsText(ReplaceText(ToLowerCase(GetInnerXml(shape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22804));
                                        }
                                        else
                                        {
                                            StrChk = ContainsText(ReplaceText(ToLowerCase(GetInnerXml(shape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22828));
                                        }
                                        shapeFound = true;
                                        // Only the first matching shape decides the result; later
                                        // shapes are never examined, even when the first one fails
                                        // its marker test.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Repeats the slide search on the master, only when no slide shape matched, which
                // includes the case where the slide part was null.
                if (!shapeFound && smPart != null)
                {
                    var master = smPart.SlideMaster;
                    if (master != null)
                    {
                        var masterCommonSlideData = master.CommonSlideData;
                        if (masterCommonSlideData != null)
                        {
                            var masterShapeTree = masterCommonSlideData.ShapeTree;
                            if (masterShapeTree != null)
                            {
                                var shapes = masterShapeTree.Elements<P.Shape>();
                                if (shapes != null && shapes.Count() > 0)
                                {
                                    foreach (P.Shape shape in shapes)
                                    {
                                        if (!ContainsText(ReplaceText(ToLowerCase(GetInnerText(shape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), strNew1))
                                        {
                                            continue;
                                        }
                                        if (AreStringsEqual(strNew2, Localization.Messages.e8Z2cyNK3(22796)))
                                        {
                                            StrChk = ContainsText(ReplaceText(ToLowerCase(GetInnerXml(shape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22804));
                                        }
                                        else
                                        {
                                            StrChk = ContainsText(ReplaceText(ToLowerCase(GetInnerXml(shape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22828));
                                        }
                                        shapeFound = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }

                // Used when neither tree holds a matching shape. strOld parsed as a number chooses
                // equality (0) or inequality (5); any other value leaves StrChk false.
                if (!shapeFound)
                {
                    switch (ParseInt(strOld))
                    {
                        case 0:
                            // A separator found after the first character splits strNew2 into two
                            // accepted values. A separator at index 0, or none at all, leaves the
                            // whole string as a single value.
                            if (FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)) > 0)
                            {
                                string oldvalue = GetSubstring(strNew2, 0, FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)));
                                // Example: for a five-character strNew2 with the separator at
                                // index 2, oldvalue takes characters 0–1 and strNew2 becomes the 5
                                // - 2 - 1 = 2 characters starting at index 3. Because strNew2 is a
                                // field, the shortened value stays in it after this call returns.
                                strNew2 = GetSubstring(strNew2, FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)) + 1, GetStringLength(strNew2) - FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)) - 1);
                                if (AreStringsEqual(sldXXXml, strNew2) || AreStringsEqual(sldXXXml, oldvalue))
                                {
                                    StrChk = true;
                                }
                            }
                            else
                            {
                                if (AreStringsEqual(sldXXXml, strNew2))
                                {
                                    StrChk = true;
                                }
                            }
                            break;
                        // The negation of case 0: the check passes only when sldXXXml matches
                        // neither part, not when it differs from just one of them.
                        case 5:
                            if (FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)) > 0)
                            {
                                string oldvalue = GetSubstring(strNew2, 0, FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)));
                                strNew2 = GetSubstring(strNew2, FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)) + 1, GetStringLength(strNew2) - FindIndexOf(strNew2, Localization.Messages.e8Z2cyNK3(608)) - 1);
                                if (AreStringsDifferent(sldXXXml, strNew2) && AreStringsDifferent(sldXXXml, oldvalue))
                                {
                                    StrChk = true;
                                }
                            }
                            else
                            {
                                if (AreStringsDifferent(sldXXXml, strNew2))
                                {
                                    StrChk = true;
                                }
                            }
                            break;
                    }
                }
            }
            catch
            {
                // Any exception during the lookup or the comparison counts as a fail and is logged
                // the same way.
                WriteError(strBackError, strError);
                return 0;
            }

            // StrChk is true only if the matched shape's XML held the chosen marker or the
            // fallback rule passed.
            if (StrChk)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }
            return 0;
        }

    }
}
