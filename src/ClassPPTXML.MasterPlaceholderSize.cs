/*
 * Two scoring checks test whether a named shape on a slide layout under a chosen slide master has
 * a given size. Each one checks the score point, calls getruler, finds the master by strSlider and
 * requires its theme name to match strNew1 and strOld to parse to zero. It then walks the layouts
 * whose common slide data name equals strNew2 and the shapes whose name contains a '|'-separated
 * piece of strShape. It converts the shape's extent from EMUs to centimetres and compares it with
 * strNew3 within 0.01. The first match returns fltScor, while every other path, exceptions
 * included, calls WriteError and returns 0; the two methods differ only in reading width (Cx) or
 * height (Cy).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        /// <summary>
        /// Scores the width of a layout placeholder by searching master, theme, layouts, shapes and
        /// extents in that order, and returns fltScor on the first shape within 0.01 cm of strNew3,
        /// otherwise 0 after logging through WriteError.
        /// </summary>
        public float CheckAppointedSlideMasterPartPlaceholderSizW(PresentationDocument pd, PPT_ScorePoint r)
        {
            try
            {
                // A null score point is rejected before getruler runs, so no rule fields are read
                // in that case.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                // getruler runs before any of the this.str fields are read below, so the search
                // always uses values taken after this call.
                getruler(r);
                // A null master does not return here; control falls through to the shared error
                // path at the end of the method.
                SlideMasterPart masterpart = GetSlideMasterPart(pd, this.strSlider);
                if (masterpart != null)
                {
                    ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(GetSlideMaster(masterpart))).Count();
                    ThemePart themepart = (ThemePart)GetThemePart(masterpart);
                    if (themepart != null)
                    {
                        D.Theme theme = (D.Theme)GetTheme(themepart);
                        if (theme != null && GetThemeName(theme) != null)
                        {
                            // Zero-width spaces in the theme name become ordinary spaces before
                            // TrimString, so they are handled like ordinary spaces and do not
                            // block the comparison.
                            string themename = TrimString(ReplaceCharacter(((StringValue)GetThemeName(theme)).Value, '\u200B', ' '));
                            // Any strOld other than zero skips the whole search, and the method
                            // then ends in the error path with 0.
                            int num = ParseInt(this.strOld);
                            // Both names get the same lowercasing and the same three removals, so
                            // the comparison ignores case and those substrings; the first removal
                            // runs again last to catch any occurrences that the middle removal
                            // joins together.
                            if (num == 0 && AreStringsEqual(
                                ReplaceText(ReplaceText(ReplaceText(ToLowerCase(this.strNew1.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), ""),
                                ReplaceText(ReplaceText(ReplaceText(ToLowerCase(themename.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), "")))
                            {
                                // Every layout of the master is tried, so when several layouts
                                // share the name in strNew2, a later one can still score if an
                                // earlier one has no matching shape.
                                foreach (SlideLayoutPart layoutpart in masterpart.SlideLayoutParts)
                                {
                                    P.CommonSlideData slidedata = ((OpenXmlElement)GetSlideLayout(layoutpart)).Elements<P.CommonSlideData>().FirstOrDefault();
                                    // The layout name must equal strNew2 through AreStringsEqual;
                                    // it is not normalised the way the theme name is.
                                    if (slidedata == null || !AreStringsEqual(((StringValue)GetSlideDataName(slidedata)).Value.ToString(), this.strNew2))
                                    {
                                        continue;
                                    }
                                    P.ShapeTree tree = slidedata.Elements<P.ShapeTree>().FirstOrDefault();
                                    if (tree == null)
                                    {
                                        continue;
                                    }
                                    IEnumerable<P.Shape> shapes = tree.Elements<P.Shape>();
                                    // Layouts with an empty shape tree are skipped before the
                                    // per-shape loop.
                                    if (shapes.FirstOrDefault() == null)
                                    {
                                        continue;
                                    }
                                    foreach (P.Shape current in shapes)
                                    {
                                        if (current == null)
                                        {
                                            continue;
                                        }
                                        // strShape is split again for each shape, and a shape
                                        // qualifies if any one piece matches its name.
                                        string[] strArray = SplitByChars(this.strShape, new char[] { '|' });
                                        for (int i = 0; i < strArray.Length; i++)
                                        {
                                            string str = strArray[i];
                                            // The lowercased shape name is tested with
                                            // ContainsText against each lowercased piece, both
                                            // with the same substring removed, so a piece can
                                            // match only part of a longer name.
                                            if (!ContainsText(ReplaceText(ToLowerCase(((StringValue)GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(current)))).Value.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), ReplaceText(ToLowerCase(str), Localization.Messages.e8Z2cyNK3(630), "")))
                                            {
                                                continue;
                                            }
                                            // A shape with no spPr, no xfrm or no ext of its own
                                            // cannot match, for example when its position and size
                                            // are inherited from the master.
                                            P.ShapeProperties properties = current.Elements<P.ShapeProperties>().FirstOrDefault();
                                            if (properties == null)
                                            {
                                                continue;
                                            }
                                            D.Transform2D xfrm = properties.Elements<D.Transform2D>().FirstOrDefault();
                                            if (xfrm == null)
                                            {
                                                continue;
                                            }
                                            D.Extents extents = xfrm.Elements<D.Extents>().FirstOrDefault();
                                            if (extents == null)
                                            {
                                                continue;
                                            }
                                            // Extents are stored in EMUs at 360000 per centimetre;
                                            // for example, cx 3600000 gives 10.0 cm, and with
                                            // strNew3 "10" the difference is 0, which is below
                                            // 0.01 and scores.
                                            if (GetAbsoluteValue(((Int64Value)GetSizeCx(extents)).Value / 360000.0 - ParseDouble(this.strNew3)) < 0.01)
                                            {
                                                // The first qualifying shape ends the whole search,
                                                // so no later shapes or layouts are looked at.
                                                return this.fltScor;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised during the search, such as a failed cast or parse, is
                // turned into a logged zero score instead of being propagated.
                WriteError(strBackError, strError);
                return 0f;
            }
            // Reached when the master, theme, name check or size check never produced a match.
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Scores the height of a layout placeholder with the same search as the width check,
        /// comparing the Cy extent in centimetres against strNew3 within 0.01 and returning fltScor
        /// on the first match, otherwise 0 after WriteError.
        /// </summary>
        public float CheckAppointedSlideMasterPartPlaceholderSizH(PresentationDocument pd, PPT_ScorePoint r)
        {
            try
            {
                // A null score point is rejected before getruler runs, the same as in the width
                // check.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                getruler(r);
                SlideMasterPart masterpart = GetSlideMasterPart(pd, this.strSlider);
                // A null master falls through to the shared error return at the end of the method.
                if (masterpart != null)
                {
                    ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(GetSlideMaster(masterpart))).Count();
                    ThemePart themepart = (ThemePart)GetThemePart(masterpart);
                    if (themepart != null)
                    {
                        D.Theme theme = (D.Theme)GetTheme(themepart);
                        if (theme != null && GetThemeName(theme) != null)
                        {
                            string themename = TrimString(ReplaceCharacter(((StringValue)GetThemeName(theme)).Value, '\u200B', ' '));
                            // Only a strOld that parses to zero lets the theme and layout search
                            // go ahead.
                            int num = ParseInt(this.strOld);
                            if (num == 0 && AreStringsEqual(
                                ReplaceText(ReplaceText(ReplaceText(ToLowerCase(this.strNew1.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), ""),
                                ReplaceText(ReplaceText(ReplaceText(ToLowerCase(themename.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), Localization.Messages.e8Z2cyNK3(22518), ""), Localization.Messages.e8Z2cyNK3(630), "")))
                            {
                                // Layouts are tried in SlideLayoutParts order, and the first one
                                // holding a shape of matching height wins.
                                foreach (SlideLayoutPart layoutpart in masterpart.SlideLayoutParts)
                                {
                                    P.CommonSlideData slidedata = ((OpenXmlElement)GetSlideLayout(layoutpart)).Elements<P.CommonSlideData>().FirstOrDefault();
                                    if (slidedata == null || !AreStringsEqual(((StringValue)GetSlideDataName(slidedata)).Value.ToString(), this.strNew2))
                                    {
                                        continue;
                                    }
                                    P.ShapeTree tree = slidedata.Elements<P.ShapeTree>().FirstOrDefault();
                                    if (tree == null)
                                    {
                                        continue;
                                    }
                                    IEnumerable<P.Shape> shapes = tree.Elements<P.Shape>();
                                    if (shapes.FirstOrDefault() == null)
                                    {
                                        continue;
                                    }
                                    foreach (P.Shape current in shapes)
                                    {
                                        if (current == null)
                                        {
                                            continue;
                                        }
                                        string[] strArray = SplitByChars(this.strShape, new char[] { '|' });
                                        for (int i = 0; i < strArray.Length; i++)
                                        {
                                            string str = strArray[i];
                                            // Shape names are matched by containment against each
                                            // piece of strShape, after lowercasing and the same
                                            // substring removal on both sides.
                                            if (!ContainsText(ReplaceText(ToLowerCase(((StringValue)GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualShapeProperties(current)))).Value.ToString()), Localization.Messages.e8Z2cyNK3(630), ""), ReplaceText(ToLowerCase(str), Localization.Messages.e8Z2cyNK3(630), "")))
                                            {
                                                continue;
                                            }
                                            P.ShapeProperties properties = current.Elements<P.ShapeProperties>().FirstOrDefault();
                                            if (properties == null)
                                            {
                                                continue;
                                            }
                                            D.Transform2D xfrm = properties.Elements<D.Transform2D>().FirstOrDefault();
                                            if (xfrm == null)
                                            {
                                                continue;
                                            }
                                            D.Extents extents = xfrm.Elements<D.Extents>().FirstOrDefault();
                                            if (extents == null)
                                            {
                                                continue;
                                            }
                                            // Height uses cy with the same conversion; for
                                            // example, cy 1800000 gives 5.0 cm, and a strNew3 of
                                            // "5.005" is 0.005 away, which is within 0.01 and
                                            // scores.
                                            if (GetAbsoluteValue(((Int64Value)GetSizeCy(extents)).Value / 360000.0 - ParseDouble(this.strNew3)) < 0.01)
                                            {
                                                return this.fltScor;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Exceptions anywhere in the search produce a logged zero instead of reaching the
                // caller.
                WriteError(strBackError, strError);
                return 0f;
            }
            // Reached when no layout shape satisfied every condition.
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
