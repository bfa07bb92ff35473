/*
 * Scores one rule: whether a named placeholder on a slide layout under a chosen slide master is
 * vertically centred on the slide. The master comes from strSlider. The check goes on only if the
 * master's theme name matches strNew1 and strOld parses to 0. Under that master it looks for the
 * layout named strNew2. In that layout it looks for a shape whose name contains one of the
 * '|'-separated fragments in strShape and whose height plus twice its top offset equals the slide
 * height. Any failure writes the error strings and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Returns fltScor when a matching shape is found. Returns 0 after WriteError for a null
        /// rule, a thrown exception, or no match.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlideMasterPartPlaceholderVerticallyCenter(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Becomes true only in the centring test below. The three nested loops check it after
            // each pass so they all stop together.
            bool Ok = false;
            string[] getPlaceholderXYArray = default;
            string IDX = default;
            P.ShapeProperties spPr = default;
            A.Transform2D xfm = default;
            A.Extents ext = default;
            A.Offset off = default;
            try
            {
                // A null rule cannot be scored, so it counts as a failure before any document
                // access.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // getruler(r) runs before the master, theme and layout lookups that read the str
                // fields.
                getruler(r);
                PresentationPart layoutPPT = (PresentationPart)GetPresentationPart(pd);
                SlideMasterPart layoutPPTP = GetSlideMasterPart(pd, strSlider);
                if (layoutPPTP != null)
                {
                    Enumerable.Count((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(GetSlideMaster(layoutPPTP)));
                    ThemePart themePart = (ThemePart)GetThemePart(layoutPPTP);
                    if (themePart != null)
                    {
                        A.Theme colorA = (A.Theme)GetTheme(themePart);
                        if (colorA != null && GetThemeName(colorA) != null)
                        {
                            // Zero-width spaces in the theme name become ordinary spaces, then the
                            // result is trimmed, so invisible characters cannot break the
                            // comparison.
                            string colorNames = TrimString(ReplaceCharacter(((StringValue)GetThemeName(colorA)).Value, '\u200B', ' '));
                            // flag must be 0 for the theme check to pass. After the check it is
                            // reused as the loop index over name fragments.
                            int flag = ParseInt(strOld);
                            // Both names are lowercased and the same localized substrings are
                            // removed from each before the comparison. Formatting differences
                            // between the expected and actual theme names are ignored this way.
                            if (flag == 0 && AreStringsEqual(
                                ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), ""),
                                ReplaceText(ReplaceText(ReplaceText(ToLowerCase(colorNames), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), "")))
                            {
                                // Only the layout whose common slide data name equals strNew2 is
                                // searched. Other layouts are passed over, but the Ok check at the
                                // end of the loop still runs.
                                foreach (SlideLayoutPart slideLayout in layoutPPTP.SlideLayoutParts)
                                {
                                    P.CommonSlideData tempCSData = ((OpenXmlElement)GetSlideLayout(slideLayout)).Elements<P.CommonSlideData>().FirstOrDefault();
                                    if (tempCSData != null && GetSlideDataName(tempCSData) != null && AreStringsEqual(((StringValue)GetSlideDataName(tempCSData)).Value.ToString(), strNew2))
                                    {
                                        P.ShapeTree shapeTree = tempCSData.Elements<P.ShapeTree>().FirstOrDefault();
                                        if (shapeTree != null)
                                        {
                                            IEnumerable<P.Shape> shapeTreePLs = shapeTree.Elements<P.Shape>();
                                            // A shape tree with no shapes is skipped entirely.
                                            if (shapeTreePLs.FirstOrDefault() != null)
                                            {
                                                foreach (P.Shape shape in shapeTreePLs)
                                                {
                                                    if (shape == null)
                                                    {
                                                        continue;
                                                    }
                                                    // The fragment list is rebuilt for every shape. Each
                                                    // shape is tested against every fragment in turn.
                                                    getPlaceholderXYArray = SplitByChars(strShape, new char[] { '|' });
                                                    for (flag = 0; flag < getPlaceholderXYArray.Length; flag++)
                                                    {
                                                        IDX = getPlaceholderXYArray[flag];
                                                        // This is a substring test on the lowercased shape
                                                        // name. For example, a fragment "title" matches a
                                                        // shape named "Title 1".
                                                        if (!ContainsText(
                                                            ReplaceText(ToLowerCase(((StringValue)GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(shape)))).Value.ToString()), Localization.Messages.e8Z2cyNK3(630), ""),
                                                            ReplaceText(ToLowerCase(IDX), Localization.Messages.e8Z2cyNK3(630), "")))
                                                        {
                                                            continue;
                                                        }
                                                        // A shape without properties, a transform, or both
                                                        // an extent and an offset cannot be measured, so the
                                                        // loop moves to the next fragment.
                                                        spPr = shape.Elements<P.ShapeProperties>().FirstOrDefault();
                                                        if (spPr == null)
                                                        {
                                                            continue;
                                                        }
                                                        xfm = spPr.Elements<A.Transform2D>().FirstOrDefault();
                                                        if (xfm == null)
                                                        {
                                                            continue;
                                                        }
                                                        ext = xfm.Elements<A.Extents>().FirstOrDefault();
                                                        off = xfm.Elements<A.Offset>().FirstOrDefault();
                                                        if (ext == null || off == null)
                                                        {
                                                            continue;
                                                        }
                                                        // Sizes are in EMUs (360000 per centimetre), and the
                                                        // tolerance is 0.01 cm. A shape is centred when its
                                                        // height plus twice its top offset equals the slide
                                                        // height. For example, slide height 6858000, shape
                                                        // height 1000000 and offset 2929000 give 1000000 +
                                                        // 5858000 - 6858000 = 0, which passes.
                                                        if (GetAbsoluteValue(((Int64Value)GetSizeCy(ext)).Value / 360000.0 + ((Int64Value)GetPointY(off)).Value / 360000.0 * 2.0 - ((Int32Value)GetSlideHeight(GetSlideSize(GetPresentation(layoutPPT)))).Value / 360000.0) < 0.01)
                                                        {
                                                            Ok = true;
                                                            break;
                                                        }
                                                    }
                                                    // This stops the shape loop once the fragment loop
                                                    // has found a match.
                                                    if (Ok)
                                                    {
                                                        break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // This stops the layout loop, so the first centred shape found
                                    // decides the result.
                                    if (Ok)
                                    {
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception during lookup or parsing, such as a shape without a name, scores 0
                // the same way as a failed check.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reaching this point without a match covers a missing master, theme, layout or shape,
            // as well as a shape that is off-centre.
            if (!Ok)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The full score is returned only when the centred shape was found.
            return fltScor;
        }
    }
}
