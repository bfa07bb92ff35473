/*
 * Scores one check on a presentation: whether the first picture on a chosen slide carries a
 * particular effect. The method passes the score point to getruler, then uses the class fields
 * strSlider, strNew2 and strNew1 to pick the slide, the kind of effect and a value to search for.
 * It finds the slide through GetSlidePart and collects Picture elements with
 * GetAppointedSlidePartElementList. It then searches the raw XML of that picture's shape
 * properties for strings from Localization.Messages. A match returns fltScor; every other outcome,
 * including a thrown exception, calls WriteError with strBackError and strError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers, so it always runs
        /// as its own call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedPictureIsSetEffectInAppointedSlidePart(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Starts false, and only a matching branch below sets it; any path that skips those
            // branches ends with a score of 0.
            bool boolPictureEffect = false;
            try
            {
                // A null score point is reported and scored 0 at once, before getruler runs or any
                // field is read.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // Runs before strSlider, strNew1 and strNew2 are read, so those fields are used as
                // they stand after this call.
                getruler(r);
                // The direct cast throws if GetSlidePart returns something that is not a
                // SlidePart, and the catch below turns that into a score of 0. A null result just
                // skips the checks.
                SlidePart sdp = (SlidePart)GetSlidePart(pd, strSlider);
                if (sdp != null)
                {
                    Slide s = sdp.Slide;
                    if (s != null)
                    {
                        // Filled through a ref argument; an empty list means no Picture was found,
                        // and the effect flag stays false.
                        List<OpenXmlElement> ListObject = new List<OpenXmlElement>();
                        GetAppointedSlidePartElementList(s, ref ListObject, typeof(Picture));
                        if (ListObject.Count >= 1)
                        {
                            // Only the first element of the list is examined, so further pictures
                            // on the slide do not affect the score.
                            Picture p = ListObject.FirstOrDefault<OpenXmlElement>() as Picture;
                            if (p != null)
                            {
                                ShapeProperties sp = p.ShapeProperties;
                                if (sp != null)
                                {
                                    // Lower-cases the shape-properties XML with the current
                                    // culture and removes every occurrence of message 630.
                                    // Contains compares ordinally, so a looked-up string with an
                                    // upper-case letter can never be found in strxfrm.
                                    string strxfrm = sp.InnerXml.ToLower().Replace(Localization.Messages.GetString(630), "");
                                    // strNew2 selects one branch by exact, case-sensitive
                                    // equality; if it matches none, the flag stays false and the
                                    // result is 0.
                                    if (strNew2 == Localization.Messages.GetString(23096))
                                    {
                                        // Unlike the later branches, this one looks for strNew1 in
                                        // the whole picture's XML, not only its shape properties,
                                        // and both tests use the raw text, not the lowered text.
                                        boolPictureEffect = p.InnerXml.Contains(strNew1)
                                            && sp.InnerXml.Contains(Localization.Messages.GetString(23624));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23108))
                                    {
                                        // Both strings must appear in the raw shape-properties
                                        // XML, so letter case must match exactly here.
                                        boolPictureEffect = sp.InnerXml.Contains(strNew1)
                                            && sp.InnerXml.Contains(Localization.Messages.GetString(23646));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23120))
                                    {
                                        // Passes on strNew1 alone in the raw shape-properties XML;
                                        // a null strNew1 makes Contains throw, and the catch turns
                                        // that into 0.
                                        boolPictureEffect = sp.InnerXml.Contains(strNew1);
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23128))
                                    {
                                        // Each branch from here on combines its lookups with AND
                                        // against strxfrm. For example, if the first and second
                                        // strings are present but the third is missing, the flag
                                        // is false and the method returns 0.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23668))
                                            && strxfrm.Contains(Localization.Messages.GetString(23714))
                                            && strxfrm.Contains(Localization.Messages.GetString(23752));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23172))
                                    {
                                        // Shares the second and third lookups with the branch
                                        // above and differs only in the first.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23786))
                                            && strxfrm.Contains(Localization.Messages.GetString(23714))
                                            && strxfrm.Contains(Localization.Messages.GetString(23752));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23202))
                                    {
                                        // Uses the same three lookups as the previous branch plus
                                        // a fourth, so all four must appear.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23786))
                                            && strxfrm.Contains(Localization.Messages.GetString(23714))
                                            && strxfrm.Contains(Localization.Messages.GetString(23752))
                                            && strxfrm.Contains(Localization.Messages.GetString(23832));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23248))
                                    {
                                        // Same base as above, with message 23882 as the fourth
                                        // required lookup instead of 23832.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23786))
                                            && strxfrm.Contains(Localization.Messages.GetString(23714))
                                            && strxfrm.Contains(Localization.Messages.GetString(23752))
                                            && strxfrm.Contains(Localization.Messages.GetString(23882));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23286))
                                    {
                                        // Here and in several branches below, 23966 and 24004 are
                                        // both required and only the first lookup varies.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23916))
                                            && strxfrm.Contains(Localization.Messages.GetString(23966))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23324))
                                    {
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(24046))
                                            && strxfrm.Contains(Localization.Messages.GetString(23966))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23362))
                                    {
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(24096))
                                            && strxfrm.Contains(Localization.Messages.GetString(23966))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23400))
                                    {
                                        // Requires the same three lookups as the branch keyed by
                                        // message 23286, so these two strNew2 values pass or fail
                                        // on identical XML.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23916))
                                            && strxfrm.Contains(Localization.Messages.GetString(23966))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23438))
                                    {
                                        // Requires the same lookups as the branch keyed by message
                                        // 23324.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(24046))
                                            && strxfrm.Contains(Localization.Messages.GetString(23966))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23476))
                                    {
                                        // Keeps 23966 and 24004 and uses 24146 as the varying
                                        // first lookup.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(24146))
                                            && strxfrm.Contains(Localization.Messages.GetString(23966))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23518))
                                    {
                                        // Keeps 23916 and 24004 but uses 24196 in place of 23966.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(23916))
                                            && strxfrm.Contains(Localization.Messages.GetString(24196))
                                            && strxfrm.Contains(Localization.Messages.GetString(24004));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23568))
                                    {
                                        // Its lookups differ from the group above; 24196 is the
                                        // only one it shares, with the previous branch.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(24234))
                                            && strxfrm.Contains(Localization.Messages.GetString(24288))
                                            && strxfrm.Contains(Localization.Messages.GetString(24196));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23592))
                                    {
                                        // Uses three lookups that no other branch uses.
                                        boolPictureEffect = strxfrm.Contains(Localization.Messages.GetString(24330))
                                            && strxfrm.Contains(Localization.Messages.GetString(24380))
                                            && strxfrm.Contains(Localization.Messages.GetString(24404));
                                    }
                                    else if (strNew2 == Localization.Messages.GetString(23608))
                                    {
                                        // Unlike the branches keyed by 23096 and 23108, this one
                                        // looks for strNew1 in the lowered, stripped text, so
                                        // strNew1 must match that form.
                                        boolPictureEffect = strxfrm.Contains(strNew1)
                                            && strxfrm.Contains(Localization.Messages.GetString(24434));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the checks above is reported the same way as a failed check and
                // scores 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            // A false flag covers every failure that throws no exception: a missing slide part,
            // slide or picture, no shape properties, no matching branch, or a missing string.
            if (!boolPictureEffect)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // The full fltScor is returned; nothing between 0 and this score is ever returned.
            return fltScor;
        }
    }
}
