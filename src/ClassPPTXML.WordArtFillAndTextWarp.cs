/*
 * Both methods score one rule against a PowerPoint package by finding a shape through the rule's
 * slide and text values, inspecting its WordArt fill or text warp, and returning fltScor on a
 * match or 0 otherwise. Each starts from getruler(r), then walks shape, properties and child
 * elements with null checks, so any missing element leaves the check failed. Every failure path,
 * including a null rule and any exception, calls WriteError with strBackError and strError before
 * returning 0.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A=DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    partial class ClassPPTXML
    {
//艺术字的坑
        private float Huandengpian_WordArtFillColor(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Stays false unless exactly one colour branch below matches, so the default outcome
            // is a zero score.
            bool blnRes = false;
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                // With no rule there is nothing to check, so the document is never opened.
                WriteError(strBackError, strError);
                return 0;
            }
            try
            {
                // The shape is looked up by the slide and text values; a null result skips all
                // checks and scores 0.
                Shape objShape = (Shape)ResolveShapeByText(pd, strSlider, strNew1);
                if (objShape != null)
                {
                    ShapeProperties shapeProperties = (ShapeProperties)GetShapeProperties(objShape);
                    if (shapeProperties != null)
                    {
                        // Only the first solid fill among the shape properties' direct children is
                        // used; if there is none, every colour option fails, even the two that
                        // inspect the whole shape.
                        IEnumerable<A.SolidFill> xfillList = shapeProperties.Elements<A.SolidFill>();
                        if (xfillList != null)
                        {
                            A.SolidFill xfill = xfillList.FirstOrDefault();
                            if (xfill != null)
                            {
                                string strColor = strNew2;
                                // strNew2 selects one of three colour tests; any other value
                                // matches no branch and scores 0.
                                if (AreStringsEqual(strColor, Localization.Messages.e8Z2cyNK3(30818)))
                                {
                                    // The fill's inner XML is lowercased and one fragment is
                                    // stripped before matching, so case and that fragment do not
                                    // matter; all three fragments must be present.
                                    if (ContainsText(ReplaceText(ToLowerCase(GetInnerXml(xfill).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(23916))
                                        && ContainsText(ReplaceText(ToLowerCase(GetInnerXml(xfill).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(25952))
                                        && ContainsText(ReplaceText(ToLowerCase(GetInnerXml(xfill).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(30850)))
                                    {
                                        blnRes = true;
                                    }
                                }
                                else if (AreStringsEqual(strColor, Localization.Messages.e8Z2cyNK3(24456)))
                                {
                                    // This test and the next search the whole shape's XML rather
                                    // than just the fill, so a match anywhere in the shape counts;
                                    // here a single fragment suffices.
                                    if (ContainsText(ReplaceText(ToLowerCase(GetInnerXml(objShape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(23916)))
                                    {
                                        blnRes = true;
                                    }
                                }
                                else if (AreStringsEqual(strColor, Localization.Messages.e8Z2cyNK3(24472)))
                                {
                                    // All three fragments must appear; one missing fragment leaves
                                    // the result false.
                                    if (ContainsText(ReplaceText(ToLowerCase(GetInnerXml(objShape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(25358))
                                        && ContainsText(ReplaceText(ToLowerCase(GetInnerXml(objShape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(24288))
                                        && ContainsText(ReplaceText(ToLowerCase(GetInnerXml(objShape).ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(25412)))
                                    {
                                        blnRes = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception while reading the document scores 0 instead of propagating.
                WriteError(strBackError, strError);
                return 0;
            }

            if (!blnRes) //没通过检查那么不得分
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }
        private float Huandengpian_WordArtformShape(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnRes = false;
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

            try
            {
                // Same lookup as the fill check; the warp is read from the text body's body
                // properties.
                Shape objShape = (Shape)ResolveShapeByText(pd, strSlider, strNew1);
                if (objShape != null)
                {
                    TextBody xtextBody = (TextBody)GetTextBody(objShape);
                    if (xtextBody != null)
                    {
                        A.BodyProperties xBodyProperties = (A.BodyProperties)GetTextBodyProperties(xtextBody);
                        if (xBodyProperties != null)
                        {
                            // Without a preset warp element the shape has no warp to compare, so
                            // the check fails.
                            A.PresetTextWrap xpresetTextWrap = (A.PresetTextWrap)GetBodyPropertiesPresetTextWrap(xBodyProperties);

                            if (xpresetTextWrap != null)
                            {
                                // A non-zero strOld inverts the test: the rule passes when the
                                // preset differs from strNew2, while zero or otherwise requires an
                                // exact text match.
                                if (ParseInt(strOld) != 0)
                                {
                                    // Reading Value when the preset attribute is absent throws,
                                    // which the catch turns into a zero score.
                                    A.TextShapeValues textShapValues = xpresetTextWrap.Preset.Value;
                                    if (AreStringsDifferent(textShapValues.ToString(), strNew2))
                                    {
                                        blnRes = true;
                                    }
                                }
                                else
                                {
                                    A.TextShapeValues textShapValues = xpresetTextWrap.Preset.Value;
                                    if (AreStringsEqual(textShapValues.ToString(), strNew2))
                                    {
                                        blnRes = true;
                                    }
                                }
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

            // Only a passed check reaches fltScor; both branches above can only set the flag to
            // true.
            if (!blnRes) //没通过检查那么不得分
            {
                WriteError(strBackError, strError);
                return 0;
            }

            return fltScor;
        }
    }
}
