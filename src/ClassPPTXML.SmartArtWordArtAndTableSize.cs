/*
 * Scores PowerPoint content against a rule. Each check takes a PPT_ScorePoint and calls getruler
 * on it, then reads shared fields such as strSlider, strOld, strNew1 and strNew2 to pick a slide
 * and decide what to look for. The checks cover SmartArt diagram data, the size and text effect of
 * text inside shapes, and the summed column widths and row heights of a table. Every check returns
 * fltScor when its condition holds. Otherwise, including on a null rule or any exception during
 * the search, it calls WriteError with strBackError and strError and returns 0.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    partial class ClassPPTXML
    {


        /// <summary>
        /// Passes when the first diagram data part on the strSlider slide matches a mode chosen by
        /// strOld. Mode 0 requires both strNew1 and strNew2 to occur in the data model's XML. Mode
        /// 5 requires strNew1 to be absent. Any other strOld value, or a missing slide, diagram
        /// part or data model, leaves flag false and so scores 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartSmartArtColor(PresentationDocument pd, PPT_ScorePoint r)
        {
            // A null rule is reported and scored 0 without calling getruler.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                // Runs before any shared field such as strSlider, strOld or strNew1 is read in
                // this method.
                getruler(r);
            }

            bool flag = false;
            try
            {
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    IEnumerable<DiagramDataPart> diagramDataParts = slidePart.DiagramDataParts;
                    if (diagramDataParts != null)
                    {
                        // Only the first diagram data part is examined, so other SmartArt on the
                        // same slide is ignored.
                        DiagramDataPart diagramDataPart = diagramDataParts.FirstOrDefault();
                        DocumentFormat.OpenXml.Drawing.Diagrams.DataModelRoot dataModelRoot;

                        if (diagramDataPart != null)
                        {
                            dataModelRoot = (DocumentFormat.OpenXml.Drawing.Diagrams.DataModelRoot)GetDataModelRoot(diagramDataPart);
                            if (dataModelRoot != null)
                            {
                                string strXml = (string)GetInnerXml(dataModelRoot);
                                // tempNumber selects the comparison mode. For example, strOld "5"
                                // makes the check pass when strNew1 does not occur anywhere in the
                                // XML.
                                int tempNumber = ParseInt(strOld);
                                if (tempNumber == 0)
                                {
                                    // Both substrings may appear anywhere in the raw XML; they
                                    // need not be in the same node.
                                    if (ContainsText(strXml.ToString(), strNew1) && ContainsText(strXml.ToString(), strNew2))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (tempNumber == 5)
                                {
                                    if (!ContainsText(strXml, strNew1))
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
                // Any exception in the lookup, such as a failed cast, is reported like a failed
                // check and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }


            if (flag)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }
            return 0;

        }

        /// <summary>
        /// For each shape on the strSlider slide whose inner text contains strNew1, takes the last
        /// paragraph of its text body and searches that paragraph's XML for an expected string
        /// built from strNew2. The first matching shape sets flag and ends the loop, and no match
        /// scores 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckLastSlidePartShapeTreeIsContainWordArtsize(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                getruler(r);
            }

            Boolean flag = false;
            try
            {
                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = (Slide)GetSlide(slidePart);
                    if (slide != null)
                    {
                        CommonSlideData commonSlideData = (CommonSlideData)GetCommonSlideData(slide);
                        if (commonSlideData != null)
                        {
                            ShapeTree shapeTree = (ShapeTree)GetShapeTree(commonSlideData);
                            if (shapeTree != null)
                            {
                                IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                                // A slide with no shapes in its shape tree leaves flag false.
                                if (shapes != null && shapes.Count() >= 1)
                                {
                                    foreach (Shape shape in shapes)
                                    {
                                        if (GetInnerText(shape) != null)
                                        {
                                            if (ContainsText(GetInnerText(shape), strNew1))
                                            {
                                                TextBody textbody = (TextBody)GetTextBody(shape);
                                                if (textbody != null)
                                                {
                                                    IEnumerable<DocumentFormat.OpenXml.Drawing.Paragraph> texts = textbody.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>();
                                                    if (texts != null)
                                                    {
                                                        // Only the last paragraph is inspected, so a size
                                                        // applied only to earlier paragraphs does not count.
                                                        DocumentFormat.OpenXml.Drawing.Paragraph text = texts.LastOrDefault();

                                                        if (text != null)
                                                        {
                                                            // Every 磅 character is removed from the paragraph
                                                            // XML before the search. The expected text is two
                                                            // localized strings around ParseDouble(strNew2) *
                                                            // 100. For example, strNew2 "36" gives 3600, so the
                                                            // XML must contain that number joined between the
                                                            // two strings as ConcatThreeStrings writes it.
                                                            if (ContainsText(ReplaceText(GetInnerXml(text), "磅", ""), ConcatThreeStrings(Localization.Messages.e8Z2cyNK3(22714), ParseDouble(strNew2) * 100, Localization.Messages.e8Z2cyNK3(10980))))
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

            if (flag)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        /// <summary>
        /// Looks on the strSlider slide for a shape whose inner text contains strNew1 and whose
        /// text body XML, with 磅 removed, contains strNew2. For one style it must also contain
        /// strTextEffect. The first matching shape sets flag and ends the loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckLastSlidePartShapeTreeIsContainWordArtTexteffect(PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                getruler(r);
            }

            String strTextEffect = "";
            Boolean flag = false;
            try
            {
                // The incoming strNew2 is copied to tempNew2 so the switch tests the style name,
                // because strNew2 itself may be reassigned below.
                string tempNew2 = strNew2;
                //艺术样式

                switch (tempNew2)
                {
                    // Each of the four recognized style names replaces the shared field strNew2
                    // with the placeholder text "[输入你的文字]". The search then looks for that text
                    // instead of the style name, and the field keeps the new value after this
                    // method returns. Any other strNew2 is searched for unchanged.
                    case "填充-红色，强调文字颜色 1，轮廓-背景 1，清晰阴影-着色 1":
                        strNew2 = "[输入你的文字]";
                        break;
                    case "填充-橙色，强调文字颜色 2，粗糙棱台":
                        strNew2 = "[输入你的文字]";
                        break;
                    case "填充-白色，三维，深色轮廓，暖色光泽":
                        strNew2 = "[输入你的文字]";
                        break;
                    case "填充-白色，透明渐变轮廓，着色 1，倒影":
                        strNew2 = "[输入你的文字]";
                        // Only this style also requires "非线性上下反射" to appear in the text body XML.
                        strTextEffect = "非线性上下反射";
                        break;
                }

                SlidePart slidePart = GetSlidePart(pd, strSlider);
                if (slidePart != null)
                {
                    Slide slide = (Slide)GetSlide(slidePart);
                    if (slide != null)
                    {
                        CommonSlideData commonSlideData = (CommonSlideData)GetCommonSlideData(slide);
                        if (commonSlideData != null)
                        {
                            ShapeTree shapeTree = (ShapeTree)GetShapeTree(commonSlideData);
                            if (shapeTree != null)
                            {
                                IEnumerable<Shape> shapes = shapeTree.Elements<Shape>();
                                if (shapes != null && shapes.Count() >= 1)
                                {
                                    foreach (Shape shape in shapes)
                                    {
                                        if (GetInnerText(shape) != null)
                                        {
                                            if (ContainsText(GetInnerText(shape), strNew1))
                                            {
                                                TextBody textbody = (TextBody)GetTextBody(shape);
                                                if (textbody != null)
                                                {
                                                    // A non-empty strTextEffect means both strings must
                                                    // be found; otherwise strNew2 alone is enough.
                                                    if (strTextEffect != "")
                                                    {
                                                        if (ContainsText(ReplaceText(GetInnerXml(textbody).ToString(), "磅", ""), strNew2) && ContainsText(ReplaceText(GetInnerXml(textbody).ToString(), "磅", ""), strTextEffect))
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (ContainsText(ReplaceText(GetInnerXml(textbody).ToString(), "磅", ""), strNew2))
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
                        }
                    }
                }

            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (flag)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }


        /// <summary>
        /// Compares a table's summed grid column widths with strNew1 and its summed row heights
        /// with strNew2. Both values are multiplied by 360000, the number of EMUs in a centimetre.
        /// Each size is checked only when its string is non-empty, and it only passes when strOld
        /// parses to 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
         private float Huandengpian_TableSize(PresentationDocument pd, PPT_ScorePoint r)
        {
            Boolean flag = false;
            Double sum_col = 0;
            Double sum_row = 0;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                getruler(r);
            }

            try
            {
                // A null table makes the first dereference below throw, which the catch turns into
                // 0. If strNew1 and strNew2 are both empty, the table is never touched.
                DocumentFormat.OpenXml.Drawing.Table tablegrid = (DocumentFormat.OpenXml.Drawing.Table)ResolveTableIfExists(pd, strSlider);
                if (strNew1 != null && AreStringsDifferent(strNew1, ""))
                {
                   IEnumerable<DocumentFormat.OpenXml.Drawing.TableGrid> grid = tablegrid.Elements<DocumentFormat.OpenXml.Drawing.TableGrid>();
                   // A table without a grid element fails at once, before any height is checked.
                   if (grid == null || grid.Count() < 1)
                   {
                       WriteError(strBackError, strError);
                       return 0;
                   }
                   // Only the first grid's columns are added up.
                   IEnumerable<DocumentFormat.OpenXml.Drawing.GridColumn> grids_col = grid.FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.GridColumn>();
                   if (grids_col != null)
                   {
                       foreach (DocumentFormat.OpenXml.Drawing.GridColumn gridColumn in grids_col)
                       {
                           sum_col += gridColumn.Width;
                       }
                   }
                   // The comparison is exact equality. strNew1 "10" needs the widths to total
                   // exactly 3,600,000 EMUs, so any rounding difference fails.
                   if(ParseInt(strOld) == 0 && sum_col == ParseDouble(strNew1) * 360000)
                   {
                       flag = true; 
                   }
                }

                if (strNew2 != null && AreStringsDifferent(strNew2, ""))
                {
                    IEnumerable<DocumentFormat.OpenXml.Drawing.TableRow> rows = tablegrid.Elements<DocumentFormat.OpenXml.Drawing.TableRow>();
                    if (rows != null)
                    {
                        foreach (DocumentFormat.OpenXml.Drawing.TableRow trrow in rows)
                        {
                            sum_row += trrow.Height;
                        }
                    }

                    // The height check also needs the width check to have passed, unless no width
                    // was requested. For example, strNew1 "" and strNew2 "2" pass when the row
                    // heights total 720,000 EMUs.
                    if (ParseInt(strOld) == 0 && sum_row == ParseDouble(strNew2) * 360000 && (flag || strNew1 == null || !AreStringsDifferent(strNew1, "")))
                    {
                        flag = true;
                    }
                    else
                    {
                        // Clearing flag here means a failed height check overrides a width check
                        // that passed.
                        flag = false;
                    }

                }
            
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (flag)
            {
                return fltScor;
            }
            
            // When both strNew1 and strNew2 are empty, flag stays false, so the rule is reported
            // and scored 0.
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
