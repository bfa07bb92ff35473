/*
 * Scores four PowerPoint checks, each driven by one rule record: a SmartArt colour value, a
 * word-art shape's size or text effect, and a table's total width or height. Every checker follows
 * the same path. It loads the rule with getruler, finds the slide named by strSlider, walks down
 * to the element being graded, and sets a local flag on a match. A match returns fltScor; a null
 * rule, a missing element, any exception or a mismatch calls WriteError with strBackError and
 * strError and returns 0. The rule is held in instance fields shared by all checkers, and the
 * text-effect checker rewrites strNew2 in place.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using TextBody = DocumentFormat.OpenXml.Presentation.TextBody;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region error
        /// <summary>
        /// Grades the SmartArt colour value on the chosen slide. The value read from the first
        /// diagram data part is compared with strNew1, and in one mode also strNew2, in a way
        /// chosen by strOld. Only the modes 5 and 0 can pass; any other strOld scores zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartSmartArtColor(PresentationDocument pd, PPT_ScorePoint r)
        {

            // Set only by a passing comparison; every path that leaves it false ends at the shared
            // error-and-zero tail.
            bool flag = false;
            // The rule fields read below are used only after getruler(r) has run; a null rule
            // scores zero without opening the document.
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            try
            {
                SlidePart slidePart = (SlidePart)FindSlidePart(pd, this.strSlider);
                if (slidePart != null)
                {
                    IEnumerable<DiagramDataPart> diagramDataParts = slidePart.DiagramDataParts;
                    if (diagramDataParts != null)
                    {
                        // Only the first diagram data part is graded, so a second SmartArt on the
                        // same slide is never looked at.
                        DiagramDataPart diagramDataPart2 = diagramDataParts.FirstOrDefault<DiagramDataPart>();
                        if (diagramDataPart2 != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Diagrams.DataModelRoot dataModelRoot = (DocumentFormat.OpenXml.Drawing.Diagrams.DataModelRoot)GetDataModelRoot(diagramDataPart2);
                            if (dataModelRoot != null)
                            {
                                string text = (string)getP_r(dataModelRoot);
                                // A non-numeric strOld throws here, and the catch turns that into
                                // a zero score with the error recorded.
                                int num = Convert.ToInt32(this.strOld);
                                // Mode 5 passes when the value read differs from strNew1.
                                if (num == 5)
                                {
                                    if (ObjectNotEqual(text, this.strNew1))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (num == 0)
                                {
                                    // Mode 0 passes only when the value equals strNew1 and also
                                    // equals strNew2.
                                    if (ObjectEqual(text.ToString(), this.strNew1) && ObjectEqual(text.ToString(), this.strNew2))
                                    {
                                        flag = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception in the walk, including from the casts or the numeric conversion,
                // scores zero with the error recorded.
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // Shared tail: a pass returns the point's score fltScor; otherwise the error is
            // written and zero returned.
            if (flag)
            {
                return fltScor;
            }
            this.WriteError((string)this.strBackError, (string)this.strError);
            return 0f;
        }

        /// <summary>
        /// Passes when some shape on the chosen slide has the effect type named in strNew1 and the
        /// last paragraph of its text body reads as strNew2 expressed as a percentage. Shapes are
        /// scanned in tree order, and the first match stops the search.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckLastSlidePartShapeTreeIsContainWordArtsize(PresentationDocument pd, PPT_ScorePoint r)
        {

            bool flag = false;
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            try
            {
                SlidePart slidePart = (SlidePart)FindSlidePart(pd, this.strSlider);
                if (slidePart != null)
                {
                    Slide slide = (Slide)getSlide(slidePart);
                    CommonSlideData commonSlideData;
                    // getSlide may hand back null, so CommonSlideData is read only when a slide
                    // exists; a slide without common data scores zero.
                    if (slide == null)
                    {
                        commonSlideData = null;
                    }
                    else
                    {
                        commonSlideData = slide.CommonSlideData;
                    }
                    if (commonSlideData != null)
                    {
                        ShapeTree shapeTree = (ShapeTree)getShapeTree(slide.CommonSlideData);
                        if (shapeTree != null)
                        {
                            IEnumerable<Shape> enumerable = shapeTree.Elements<Shape>();
                            // An empty shape tree leaves flag false, so the point fails rather
                            // than throwing.
                            if (enumerable != null && enumerable.Count<Shape>() >= 1)
                            {
                                foreach (Shape shape in enumerable)
                                {
                                    // Shapes without an effect type, or with one different from
                                    // strNew1, are skipped without looking at their text.
                                    if (getP_effectType(shape) == null || !ObjectEqual(getP_effectType(shape), strNew1))
                                    {
                                        continue;
                                    }
                                    TextBody textBody = (TextBody)getTextBody(shape);
                                    if (textBody != null)
                                    {
                                        IEnumerable<Paragraph> enumerable2 = textBody.Elements<Paragraph>();
                                        // Only the last paragraph is graded; earlier paragraphs in
                                        // the same body are ignored.
                                        Paragraph paragraph = enumerable2.LastOrDefault<Paragraph>();
                                        // The paragraph text, with the fixed token removed, must
                                        // equal strNew2 times 100 followed by a percent sign; for
                                        // strNew2 of 1.5 the expected text is 150%.
                                        if (paragraph != null && ObjectEqual(ReplaceText(getP_r(paragraph), "21B6E0BF22E9431B5B64B076308454DD3345CF0A17A5D48622D6C0112B6F40D7A07B8344", ""), ConcatThreeStrings("", ParseDoubleValue(strNew2) * 100.0, "%")))
                                        {
                                            flag = true;
                                            break;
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
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            this.WriteError((string)this.strBackError, (string)this.strError);
            return 0f;
        }


        /// <summary>
        /// Passes when a shape with the effect type in strNew1 has text-body run text equal to the
        /// effect named by strNew2. Codes 1 to 4 in strNew2 are first turned into effect names; any
        /// other value is compared as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckLastSlidePartShapeTreeIsContainWordArtTexteffect(PresentationDocument pd, PPT_ScorePoint r)
        {

            bool flag = false;
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            try
            {
                // text stays empty unless code 4 is chosen, and its value decides which comparison
                // branch is used below.
                string text = "";
                string text2 = (string)strNew2;
                // The mapping writes back into the strNew2 field, so after this call the field
                // holds the effect name instead of the code.
                if (text2 == "1")
                {
                    strNew2 = "单等级单色渐变";
                }
                else if (text2 == "2")
                {
                    strNew2 = "渐变轮廓，邻近效果";
                }
                else if (text2 == "3")
                {
                    strNew2 = "渐变轮廓,映像效果";
                }
                else if (text2 == "4")
                {
                    strNew2 = "粒子效果";
                    text = "哈哈哈";
                }
                SlidePart slidePart = (SlidePart)FindSlidePart(pd, this.strSlider);
                if (slidePart != null)
                {
                    Slide slide = (Slide)getSlide(slidePart);
                    CommonSlideData commonSlideData;
                    if (slide == null)
                    {
                        commonSlideData = null;
                    }
                    else
                    {
                        commonSlideData = slide.CommonSlideData;
                    }
                    if (commonSlideData != null)
                    {
                        ShapeTree shapeTree = (ShapeTree)getShapeTree(slide.CommonSlideData);
                        if (shapeTree != null)
                        {
                            IEnumerable<Shape> enumerable = shapeTree.Elements<Shape>();
                            if (enumerable != null && enumerable.Count<Shape>() >= 1)
                            {
                                foreach (Shape shape in enumerable)
                                {
                                    if (getP_effectType(shape) == null || !ObjectEqual(getP_effectType(shape), strNew1))
                                    {
                                        continue;
                                    }
                                    TextBody textBody = (TextBody)getTextBody(shape);
                                    // A matching shape without a text body is skipped, and the
                                    // scan continues with the next shape.
                                    if (textBody == null)
                                    {
                                        continue;
                                    }
                                    // This branch runs only for code 4 and requires the run text,
                                    // with the token removed, to equal either strNew2 or text.
                                    if (ObjectNotEqual(text, ""))
                                    {
                                        if (ObjectEqual(ReplaceText(getP_r(textBody).ToString(), "21B6E0BF22E9431B5B64B076308454DD3345CF0A17A5D48622D6C0112B6F40D7A07B8344", ""), strNew2) || ObjectEqual(ReplaceText(getP_r(textBody).ToString(), "21B6E0BF22E9431B5B64B076308454DD3345CF0A17A5D48622D6C0112B6F40D7A07B8344", ""), text))
                                        {
                                            flag = true;
                                            break;
                                        }
                                    }
                                    else if (ObjectEqual(ReplaceText(getP_r(textBody).ToString(), "21B6E0BF22E9431B5B64B076308454DD3345CF0A17A5D48622D6C0112B6F40D7A07B8344", ""), strNew2))
                                    {
                                        flag = true;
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
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            this.WriteError((string)this.strBackError, (string)this.strError);
            return 0f;
        }

        /// <summary>
        /// Grades the table on the chosen slide by total width (strNew1) and total height
        /// (strNew2). Both targets are centimetre values compared in EMU at 360000 per centimetre.
        /// Either check passing is enough, because the height check never clears a flag set by the
        /// width check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableSize(PresentationDocument pd, PPT_ScorePoint r)
        {

            bool flag = false;
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            // Running totals in EMU: num for column widths, num2 for row heights.
            double num = 0.0;
            double num2 = 0.0;


            try
            {
                // If no table comes back, the first Elements call below throws and the catch
                // scores zero.
                Table table = (Table)GetTableFromSlidePartIfExists(pd, this.strSlider);
                // Width is checked only when strNew1 holds a value.
                if (ObjectNotEqual(this.strNew1, "") && this.strNew1 != null)
                {
                    IEnumerable<TableGrid> enumerable = table.Elements<TableGrid>();
                    // A table with no grid fails at once, before the height check can run.
                    if (enumerable == null || enumerable.Count<TableGrid>() < 1)
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                    // Only the first grid is summed; each column width adds to num.
                    IEnumerable<GridColumn> enumerable2 = enumerable.FirstOrDefault<TableGrid>().Elements<GridColumn>();
                    if (enumerable2 != null)
                    {

                        foreach (GridColumn gridColumn in enumerable2)
                        {
                            num = num + ((OpenXmlSimpleValue<long>)GetGridColumnWidth(gridColumn)).Value;
                        }

                    }

                    int num3 = Convert.ToInt32(this.strOld);
                    // Needs strOld 0 and exact equality in EMU: strNew1 of 10 gives 3600000, so
                    // column widths summing to 3600000 pass and any rounding difference fails.
                    if (num3 == 0 && num == ParseDoubleValue(this.strNew1) * 360000.0)
                    {
                        flag = true;
                    }
                }
                // Height is checked whenever strNew2 holds a value; the check then passes only
                // when the height matches and a width given in strNew1 matched too.
                if (ObjectNotEqual(this.strNew2, "") && this.strNew2 != null)
                {
                    IEnumerable<TableRow> enumerable3 = table.Elements<TableRow>();
                    if (enumerable3 != null)
                    {

                        foreach (TableRow tableRow in enumerable3)
                        {
                            // Row heights build up in EMU the same way the widths did.
                            num2 = num2 + ((OpenXmlSimpleValue<long>)GetTableRowHeight(tableRow)).Value;
                        }

                    }

                    int num3 = Convert.ToInt32(this.strOld);
                    // Same rule as the width: strOld 0 and an exact match, so strNew2 of 5 needs
                    // rows summing to 1800000.
                    if (num3 == 0 && num2 == ParseDoubleValue(this.strNew2) * 360000.0 && (flag || this.strNew1 == null || ObjectEqual(this.strNew1, "")))
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                }
            }
            catch
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            this.WriteError((string)this.strBackError, (string)this.strError);
            return 0f;
        #endregion
        }
    }
}
