/*
 * Scores one answer variant of a presentation task by reading class fields rather than the score
 * point itself: after `getruler` receives the point, the slide part keyed by `strSlider` is
 * fetched and its top-level shapes are scanned. A shape qualifies when its whole text, with the
 * `space` string removed and trimmed, contains `strNew1` normalised the same way. Its first
 * paragraph is then tested by `ContainsAllTexts` against the fragment list picked by `strNew2`.
 * Every failure path calls `WriteError(strBackError, strError)` and returns zero.
 */
namespace GalneRa
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Presentation;
    using Path = System.IO.Path;
    using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;

    internal partial class ClassPPTXML
    {
        /// <summary>
        /// NoInlining keeps the JIT from folding this method into its callers, so it always runs as
        /// its own stack frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Huandengpian_WordArt(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Only this flag decides the score. It starts false, is set true by any shape that
            // passes its variant check, and is never set back, so one passing shape is enough.
            bool isFounded = false;
            TextBody tb = null;
            Paragraph pa = null;
            string val = null;

            // A null score point is rejected before `getruler` runs, so no field is read and the
            // result is an error entry plus zero.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // Everything after this call reads fields (`strSlider`, `strNew1`, `strNew2`,
            // `fltScor`) instead of `r`, so this call must stay ahead of the slide lookup.
            getruler(r);

            try
            {
                // The explicit cast throws if the part found is not a `SlidePart`, and the catch
                // below turns that into an error and zero. A null part simply skips the scan and
                // ends on the no-match path.
                SlidePart sldPart2 = GetSlidePart(pd, strSlider);
                if (sldPart2 != null)
                {
                    // Each missing level (slide, common data, shape tree) skips the whole scan,
                    // leaving `isFounded` false, so the method reports an error rather than
                    // throwing.
                    Slide slide = sldPart2.Slide;
                    if (slide != null)
                    {
                        CommonSlideData cSldData = slide.CommonSlideData;
                        if (cSldData != null)
                        {
                            ShapeTree shTree = cSldData.ShapeTree;
                            if (shTree != null)
                            {
                                // `Elements<Shape>` yields only direct children of the shape tree,
                                // so shapes nested inside a group shape are never examined.
                                IEnumerable<Shape> shapes = shTree.Elements<Shape>();
                                // `Count` enumerates the children once before the loop. With zero
                                // shapes the loop is skipped and the no-match path follows.
                                if (shapes != null && shapes.Count<Shape>() >= 1)
                                {
                                    foreach (Shape shape in shapes)
                                    {
                                        // The same resource id is looked up for every shape, and
                                        // the string it returns is stripped from both the shape
                                        // text and `strNew1` so those characters cannot block a
                                        // match.
                                        string space = StringResources.Texts.e8Z2cyNK3(630);
                                        // `InnerText` joins the text of every descendant, so the
                                        // candidate test looks at all paragraphs of the shape,
                                        // while the fragment test below looks only at the first.
                                        string shapeText = shape.InnerText;
                                        if (shapeText == null)
                                        {
                                            continue;
                                        }
                                        // Both sides are normalised the same way before
                                        // `Contains`, an ordinal, case-sensitive check; for
                                        // example shape text " XY " trims to "XY" and matches a
                                        // `strNew1` of "XY".
                                        if (!shapeText.Replace(space, "").Trim().Contains(strNew1.Replace(space, "").Trim()))
                                        {
                                            continue;
                                        }

                                        // Shapes without a text body or without any paragraph are
                                        // passed over, and the loop moves on to the next shape.
                                        tb = shape.TextBody;
                                        if (tb == null)
                                        {
                                            continue;
                                        }
                                        // Only the first direct `a:p` child is taken, so fragments
                                        // typed into a later paragraph of the same shape do not
                                        // count.
                                        pa = tb.Elements<Paragraph>().FirstOrDefault();
                                        if (pa == null)
                                        {
                                            continue;
                                        }
                                        // An empty `strNew2` skips the shape. A null one passes
                                        // this test but then equals none of the variant strings
                                        // below, so the shape leaves `isFounded` unchanged.
                                        if (!(strNew2 != ""))
                                        {
                                            continue;
                                        }

                                        val = strNew2;
                                        // The paragraph text gets the same removal and trim as the
                                        // candidate test, so fragments are matched against that
                                        // normalised form.
                                        string text = pa.InnerText.Replace(space, "").Trim();

                                        // `strNew2` picks exactly one branch by ordinal string
                                        // equality. A value equal to none of the variant strings
                                        // matches no branch, which ends in the error path unless
                                        // another shape succeeds. Inside a branch, every listed
                                        // fragment must be present.
                                        if (val == StringResources.Texts.e8Z2cyNK3(18016))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17450),
                                                StringResources.Texts.e8Z2cyNK3(18794),
                                                StringResources.Texts.e8Z2cyNK3(18828),
                                                StringResources.Texts.e8Z2cyNK3(18866),
                                                StringResources.Texts.e8Z2cyNK3(18898),
                                                StringResources.Texts.e8Z2cyNK3(18938)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18058))
                                        {
                                            // To change what a variant requires, edit only that
                                            // branch's id list. Fragments are tested
                                            // independently, so the order of the list and the
                                            // order of the text do not matter.
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17810),
                                                StringResources.Texts.e8Z2cyNK3(18972),
                                                StringResources.Texts.e8Z2cyNK3(19002),
                                                StringResources.Texts.e8Z2cyNK3(19040)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18098))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17760),
                                                StringResources.Texts.e8Z2cyNK3(19080)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18134))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17810),
                                                StringResources.Texts.e8Z2cyNK3(19134)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18184))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17332),
                                                StringResources.Texts.e8Z2cyNK3(19178),
                                                StringResources.Texts.e8Z2cyNK3(19212),
                                                StringResources.Texts.e8Z2cyNK3(19250),
                                                StringResources.Texts.e8Z2cyNK3(18898),
                                                StringResources.Texts.e8Z2cyNK3(19282)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18232))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17450),
                                                StringResources.Texts.e8Z2cyNK3(18794),
                                                StringResources.Texts.e8Z2cyNK3(19316),
                                                StringResources.Texts.e8Z2cyNK3(19354),
                                                StringResources.Texts.e8Z2cyNK3(18898),
                                                StringResources.Texts.e8Z2cyNK3(19386)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18272))
                                        {
                                            // Two-fragment variants pass only when both strings
                                            // occur somewhere in the normalised first paragraph;
                                            // one present and one absent leaves the flag as it
                                            // was.
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19420),
                                                StringResources.Texts.e8Z2cyNK3(19466)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18302))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19486),
                                                StringResources.Texts.e8Z2cyNK3(19506)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18336))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19486),
                                                StringResources.Texts.e8Z2cyNK3(17710)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18390))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19556),
                                                StringResources.Texts.e8Z2cyNK3(19600)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18424))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19642),
                                                StringResources.Texts.e8Z2cyNK3(19684)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18452))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19556),
                                                StringResources.Texts.e8Z2cyNK3(19600),
                                                StringResources.Texts.e8Z2cyNK3(17760)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18494))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19738),
                                                StringResources.Texts.e8Z2cyNK3(19134)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18540))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(17810),
                                                StringResources.Texts.e8Z2cyNK3(19486)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18572))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19738),
                                                StringResources.Texts.e8Z2cyNK3(19788),
                                                StringResources.Texts.e8Z2cyNK3(19828),
                                                StringResources.Texts.e8Z2cyNK3(19868)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18618))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19738),
                                                StringResources.Texts.e8Z2cyNK3(19788),
                                                StringResources.Texts.e8Z2cyNK3(19828),
                                                StringResources.Texts.e8Z2cyNK3(19868)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18680))
                                        {
                                            // With a single fragment the helper reduces to one
                                            // `Contains` call on the normalised paragraph.
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19506)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18712))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19738),
                                                StringResources.Texts.e8Z2cyNK3(19828),
                                                StringResources.Texts.e8Z2cyNK3(19912)))
                                            {
                                                isFounded = true;
                                            }
                                        }
                                        else if (val == StringResources.Texts.e8Z2cyNK3(18758))
                                        {
                                            if (ContainsAllTexts(text,
                                                StringResources.Texts.e8Z2cyNK3(19738),
                                                StringResources.Texts.e8Z2cyNK3(19828),
                                                StringResources.Texts.e8Z2cyNK3(19912)))
                                            {
                                                isFounded = true;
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
                // The bare catch takes every exception from the scan and returns zero, even when
                // an earlier shape had already set `isFounded`.
                WriteError(strBackError, strError);
                return 0;
            }

            if (isFounded == true)
            {
                // The task's score is returned unchanged as read from `fltScor`, with no partial
                // credit.
                return fltScor;
            }
            // Reached when no shape passed its variant check, including the cases where the slide,
            // its data or its shape tree was missing.
            WriteError(strBackError, strError);
            return ((float)0.0);
        }

        /// <summary>
        /// Returns true only if every part occurs in `text` as an ordinal, case-sensitive
        /// substring. Parts may overlap: "ABCD" contains both "BC" and "CD", so it passes.
        /// </summary>
        private static bool ContainsAllTexts(string text, params string[] parts)
        {
            // Stops at the first missing part; for "ABC" with parts "A", "D", "C" it returns false
            // at "D" without testing "C". A null part makes `string.Contains` throw
            // `ArgumentNullException`, which the caller's catch turns into zero.
            foreach (string part in parts)
            {
                if (!text.Contains(part))
                {
                    return false;
                }
            }
            // Also reached with an empty `parts` array, so a call with no fragments always
            // succeeds.
            return true;
        }
    }
}
