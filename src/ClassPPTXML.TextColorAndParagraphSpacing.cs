/*
 * Two scoring checks for a PowerPoint file, each driven by a PPT_ScorePoint rule. Each method
 * calls getruler(r) and then reads shared fields: strSlider and strNew1 to locate the target,
 * strNew2 as the expected value, strNew3 to pick a spacing side, and fltScor as the award.
 * Huandengpian_Wenzys compares the text colour of a located run, and
 * GetAppointedTextParagraphParagraphSpaceBeforeAfter compares the space before or after a
 * paragraph. Both return fltScor on a match; on a mismatch, a null rule or a caught exception they
 * call WriteError and return 0.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        private float Huandengpian_Wenzys(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            // A null rule cannot be scored, so it is logged and earns 0 before getruler is
            // reached.
            if (r == null)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            // The shared fields read below are read only after this call, so it has to come first.
            getruler(r);

            try
            {
                // colorNames and colorValues are parallel arrays: the name at index i maps to the
                // value at the same index. Indexes 11 and 14 use the same value key.
                string[] colorNames = new string[]
                {
                        Localization.Messages.GetString(31192),
                        Localization.Messages.GetString(31210),
                        Localization.Messages.GetString(31234),
                        Localization.Messages.GetString(31252),
                        Localization.Messages.GetString(31274),
                        Localization.Messages.GetString(31292),
                        Localization.Messages.GetString(31314),
                        Localization.Messages.GetString(31346),
                        Localization.Messages.GetString(31382),
                        Localization.Messages.GetString(31402),
                        Localization.Messages.GetString(31434),
                        Localization.Messages.GetString(31466),
                        Localization.Messages.GetString(31498),
                        Localization.Messages.GetString(6104),
                        Localization.Messages.GetString(6088)
                };
                string[] colorValues = new string[]
                {
                        Localization.Messages.GetString(31528),
                        Localization.Messages.GetString(31556),
                        Localization.Messages.GetString(31584),
                        Localization.Messages.GetString(31604),
                        Localization.Messages.GetString(31622),
                        Localization.Messages.GetString(31638),
                        Localization.Messages.GetString(31660),
                        Localization.Messages.GetString(31682),
                        Localization.Messages.GetString(31704),
                        Localization.Messages.GetString(31740),
                        Localization.Messages.GetString(31756),
                        Localization.Messages.GetString(31772),
                        Localization.Messages.GetString(31788),
                        Localization.Messages.GetString(31806),
                        Localization.Messages.GetString(31772)
                };

                // Walks all 15 entries without stopping at the first hit. Every later name is
                // therefore compared against strNew2 after it may already have been replaced.
                int i = 0;
                while (i < 15)
                {
                    if (strNew2.ToString().Trim().Equals(colorNames[i]))
                    {
                        strNew2 = colorValues[i];
                    }
                    i++;
                }

                // Only the first SolidFill and its first colour child are checked. A run with no
                // properties or no solid fill leaves flag false.
                A.RunProperties shapeProperties = (A.RunProperties)GetRunProperties(pd, strSlider, strNew1);
                if (shapeProperties != null)
                {
                    A.SolidFill solidFill = shapeProperties.Elements<A.SolidFill>().FirstOrDefault();
                    if (solidFill != null)
                    {
                        A.RgbColorModelHex rgbColorModelHex = solidFill.Elements<A.RgbColorModelHex>().FirstOrDefault();
                        if (rgbColorModelHex != null)
                        {
                            // The match ignores case, so an expected value of "ff0000" matches a
                            // stored hex of "FF0000".
                            if (rgbColorModelHex.Val.Value.ToString().ToLower().Equals(strNew2.ToString().ToLower()))
                            {
                                flag = true;
                            }
                        }
                        else
                        {
                            // The scheme colour is checked only when the fill has no RGB hex
                            // child. The text of the SchemeColorValues value is compared against
                            // strNew2 without regard to case.
                            A.SchemeColor schemeColor = solidFill.Elements<A.SchemeColor>().FirstOrDefault();
                            if (schemeColor != null)
                            {
                                A.SchemeColorValues schemeColorValues = schemeColor.Val.Value;
                                if (schemeColorValues.ToString().ToLower().Equals(strNew2.ToString().ToLower()))
                                {
                                    flag = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }
        /// <summary>
        /// 获得指定的文本段落中的段前段后间距
        /// </summary>
        private float GetAppointedTextParagraphParagraphSpaceBeforeAfter(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag = false;
            // Unlike the colour check, the null-rule test sits inside the try block. Exceptions
            // are swallowed by the empty catch and fall through to the !flag branch.
            try
            {
                if (r == null)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                getruler(r);

                Shape shape = (Shape)ResolveShapeByText(pd, strSlider, strNew1);
                if (shape != null)
                {
                    TextBody textBody = (TextBody)GetTextBody(shape);
                    if (textBody != null)
                    {
                        // The first paragraph whose text contains strNew1 and that has paragraph
                        // properties decides the result. Every branch below ends with break,
                        // whether the check passes or fails.
                        foreach (var item in textBody.Elements<A.Paragraph>())
                        {
                            if (item.InnerText == null)
                            {
                                continue;
                            }
                            if (!item.InnerText.Contains(strNew1.ToString()))
                            {
                                continue;
                            }
                            if (item.ParagraphProperties == null)
                            {
                                continue;
                            }
                            // When strNew3 equals this localized string, the space before is
                            // checked. Any other value checks the space after.
                            if ((strNew3.ToString()).Equals(Localization.Messages.GetString(31822)))
                            {
                                A.SpaceBefore spaceBefore = item.ParagraphProperties.SpaceBefore;
                                if (spaceBefore == null)
                                {
                                    break;
                                }
                                // If the spacing holds no SpacingPoints child, reading Val throws.
                                // The catch then leaves flag false.
                                A.SpacingPoints spacingPoints = spaceBefore.Elements<A.SpacingPoints>().FirstOrDefault<A.SpacingPoints>();
                                if (Math.Abs(spacingPoints.Val - (double)Convert.ToDouble(strNew2) * 100) < 1
                                    || Math.Abs(spacingPoints.Val - (double)Convert.ToDouble(strNew2) * 100000) < 1)
                                {
                                    flag = true;
                                }
                                break;
                            }
                            // Reached only when strNew3 did not select the before side.
                            A.SpaceAfter spaceAfter = item.ParagraphProperties.SpaceAfter;
                            if (spaceAfter == null)
                            {
                                break;
                            }
                            A.SpacingPoints afterPoints = spaceAfter.Elements<A.SpacingPoints>().FirstOrDefault<A.SpacingPoints>();
                            if (Math.Abs(afterPoints.Val - (double)Convert.ToDouble(strNew2) * 100) < 1
                                || Math.Abs(afterPoints.Val - (double)Convert.ToDouble(strNew2) * 100000) < 1)
                            {
                                flag = true;
                            }
                            break;
                        }
                    }
                }
            }
            catch
            {
            }
            // A failed match, a shape or paragraph that was not found, and any exception all end
            // here with an error entry and a score of 0.
            if (!flag)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            return fltScor;
        }
    }
}
