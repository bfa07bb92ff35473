/*
 * Grades one formatting check on a presentation: whether the target text in a given slide has the
 * expected bold setting. It returns the score point's value when the check passes and 0 otherwise.
 * Huandengpian_Zixing reads the rule from the score point and then tries up to three sources in a
 * fixed order: the run properties of the target text, then two resolver helpers. It stops at the
 * first source that confirms. The two static helpers walk from a slide part up through its layout
 * and master, and answer by substring checks on the raw inner XML, turning any exception into
 * false.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;

using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Office2013.Drawing;
using OpenXmlElementList = System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.OpenXmlElement>;

using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using BodyProperties = DocumentFormat.OpenXml.Drawing.BodyProperties;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using GraphicFrame = DocumentFormat.OpenXml.Presentation.GraphicFrame;

using GalneRa.Properties;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when any of the three checks succeeds; otherwise it logs
        /// strBackError/strError through WriteError and returns 0, so callers get 0 both for a
        /// failed check and for a document that could not be read.
        /// </summary>
        private float Huandengpian_Zixing(PresentationDocument pd, PPT_ScorePoint r)
        {
            // A missing score point is logged and scored 0 before getruler is reached.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // getruler runs outside the try block, so an exception from it is not caught here and
            // reaches the caller; it is called before any of the rule fields below are read.
            getruler(r);
            // bl2 stays false until some check confirms the rule, and each later check runs only
            // while it is still false.
            bool bl2 = false;
            try
            {
                // Looks up the run properties of the target text from the slide and text fields; a
                // null result skips the direct check and leaves the decision to the fallbacks.
                D.RunProperties runProperties2_0 = (D.RunProperties)GetRunProperties(pd, strSlider, strNew1);
                if (runProperties2_0 != null)
                {
                    string nodeName = strNew3.Trim();
                    // The node name is compared after trimming: two reserved names mark the direct
                    // check as not applicable, and only a third name enables it.
                    bool skip = nodeName == Localization.Messages.e8Z2cyNK3(31152) || nodeName == Localization.Messages.e8Z2cyNK3(11280);
                    if (!skip && nodeName == Localization.Messages.e8Z2cyNK3(11272))
                    {
                        // strNew2 holds the expected bold state as text; Convert.ToBoolean accepts
                        // only "true" or "false" in any letter case and treats null as false, and
                        // any other text throws and is scored 0 by the catch below.
                        if (Convert.ToBoolean(strNew2))
                        {
                            // Bold must be present and true; a run with no Bold element does not
                            // pass as bold.
                            if (runProperties2_0.Bold != null && runProperties2_0.Bold.Value)
                            {
                                bl2 = true;
                            }
                        }
                        else
                        {
                            // For an expected non-bold result, Bold must be present and explicitly
                            // false, so a run without a Bold element also fails here and falls
                            // through to the fallbacks.
                            if (runProperties2_0.Bold != null && runProperties2_0.Bold.Value == false)
                            {
                                bl2 = true;
                            }
                        }
                    }
                }

                // Reached when the run-level check did not confirm, including when the node name
                // was one of the skipped ones.
                if (!bl2)
                {
                    bl2 = ResolveFontSizeByBold(pd, strSlider, strShape);
                }

                // Last fallback, consulted only when both earlier checks failed.
                if (!bl2)
                {
                    bl2 = ResolveFontSizeInSlideMasterTextStyles(pd, strSlider, strShape);
                }
            }
            catch
            {
                // Any exception from the checks, such as an unparsable boolean string, is logged
                // and scored 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (bl2)
            {
                return fltScor;
            }

            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Answers true when some shape in the slide layout's shape tree contains both the given
        /// text and a fixed marker in its lowercased inner XML. A missing slide, layout part,
        /// layout, common data or shape tree yields false.
        /// </summary>
        private static bool GetAppointedFontSizeInAppointedSlidePartByBold(object pd, object slidePartIndex, object text)
        {
            bool bl2 = false;
            try
            {
                var slidePart = GetSlidePart(pd, slidePartIndex);

                if (slidePart != null)
                {
                    var slideLayoutPart = slidePart.SlideLayoutPart;

                    if (slideLayoutPart != null)
                    {
                        var slideLayout = slideLayoutPart.SlideLayout;

                        if (slideLayout != null)
                        {
                            var commonSlideData = slideLayout.CommonSlideData;

                            if (commonSlideData != null)
                            {
                                var shapeTree = commonSlideData.ShapeTree;

                                if (shapeTree != null)
                                {
                                    IEnumerable<P.Shape> shapes = shapeTree.Elements<P.Shape>();
                                    // The loop does not stop at the first hit, but a later shape
                                    // can only set bl2 to true, never back to false, so the result
                                    // is whether any shape matched.
                                    foreach (var items in shapes)
                                    {
                                        // Only the shape XML is lowercased and text is compared as
                                        // given, so a text argument containing uppercase letters
                                        // can never match. Example: "title" is found in XML
                                        // holding "Title", but "Title" is not.
                                        if (items.InnerXml.ToLower().Contains((string)text) &&
                                            items.InnerXml.ToString().ToLower().Contains(Localization.Messages.e8Z2cyNK3(31160)))
                                        {
                                            bl2 = true;
                                        }
                                    }

                                    return bl2;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Returns whatever bl2 held when the exception occurred, for example false when
                // text is not a string and the cast fails.
                return bl2;
            }

            return bl2;
        }

        /// <summary>
        /// Answers from the slide master's text styles, reached through slide, layout and master,
        /// and returns false as soon as any link in that chain is null. The text argument selects
        /// which style block is searched, and a value matching neither selector yields false.
        /// </summary>
        private static bool GetAppointedFontSizeInAppointedSlidePartSlideMasterTextStyles(object pd, object slidePartIndex, object text)
        {
            bool bl2 = false;
            try
            {
                var slidePart = GetSlidePart(pd, slidePartIndex);
                if (slidePart == null)
                {
                    return bl2;
                }
                var slideLayoutPart = slidePart.SlideLayoutPart;
                if (slideLayoutPart == null)
                {
                    return bl2;
                }
                var slideMasterPart = slideLayoutPart.SlideMasterPart;
                if (slideMasterPart == null)
                {
                    return bl2;
                }
                var slideMaster = slideMasterPart.SlideMaster;
                if (slideMaster == null)
                {
                    return bl2;
                }
                var textStyles = slideMaster.TextStyles;
                if (textStyles == null)
                {
                    return bl2;
                }

                string textValue = (string)text;
                if (textValue == Localization.Messages.e8Z2cyNK3(31172))
                {
                    var titleStyle = textStyles.TitleStyle;
                    if (titleStyle != null)
                    {
                        // Every occurrence of one fixed substring is removed from the lowercased
                        // title style XML before the marker is searched for.
                        if (titleStyle.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160)))
                        {
                            bl2 = true;
                        }
                    }
                }
                else if (textValue == Localization.Messages.e8Z2cyNK3(31184))
                {
                    // Within the body branch, the text chooses one of the nine level paragraph
                    // property blocks, or the default block when no level selector matches. The
                    // chosen block gets the same lowercase, strip and contains test as the title.
                    var bodyStyle = textStyles.BodyStyle;
                    if (bodyStyle != null)
                    {
                        if (textValue == Localization.Messages.e8Z2cyNK3(5320))
                        {
                            // A level whose paragraph properties are absent throws a
                            // NullReferenceException, and the catch turns it into false.
                            bl2 = bodyStyle.Level1ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(5708))
                        {
                            bl2 = bodyStyle.Level2ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(10866))
                        {
                            bl2 = bodyStyle.Level3ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(22524))
                        {
                            bl2 = bodyStyle.Level4ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(10812))
                        {
                            bl2 = bodyStyle.Level5ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(10818))
                        {
                            bl2 = bodyStyle.Level6ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(6004))
                        {
                            bl2 = bodyStyle.Level7ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(22570))
                        {
                            bl2 = bodyStyle.Level8ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else if (textValue == Localization.Messages.e8Z2cyNK3(22576))
                        {
                            bl2 = bodyStyle.Level9ParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                        else
                        {
                            bl2 = bodyStyle.DefaultParagraphProperties.InnerXml.ToString().ToLower().Replace(Localization.Messages.e8Z2cyNK3(630), "").Contains(Localization.Messages.e8Z2cyNK3(31160));
                        }
                    }
                }
            }
            catch
            {
                // bl2 is assigned only after its whole expression has been evaluated, so an
                // exception in this method always leaves it false.
                return bl2;
            }

            return bl2;
        }
    }
}
