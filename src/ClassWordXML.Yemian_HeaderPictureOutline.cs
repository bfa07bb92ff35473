/*
 * Scores one point of a Word document check by looking at the outlines of drawing shapes placed in
 * headers, returning fltScor when the configured checks pass and 0 after WriteError otherwise.
 * After getruler(r), it gets the document's section properties and reads whether even and odd
 * headers are switched on in the settings. Then, for each token of strOld split on '|', it
 * resolves a header reference through the integer in strNew3 and loads that header. It walks
 * paragraphs, runs, the first AlternateContent choice, drawings, anchors, graphic data, Word
 * shapes and their shape properties down to each a:ln outline element, comparing the outline's XML
 * text against strNew1, strNew2 and strStar. Any failed comparison or thrown exception ends the
 * method at once with 0. The flag bl records that at least one comparison passed; if none did, the
 * result is also 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Validation;
using DocumentFormat.OpenXml;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 页眉图片者检查
        /// <summary>
        /// 页眉图片单位检查
        /// </summary>
        /// <param name="wd">文件的wordprocessIng</param>
        /// <returns>页眉图片单位检查的标志</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        float Yemian_HeaderPictureOutline(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // bl becomes true only when some outline check below passes, and it alone decides
            // between fltScor and 0 at the end.
            bool bl;
            // temp only ever holds strNew1 or strEnd, just before it is compared with a literal.
            string temp = null;
            // A null score point is rejected before getruler runs, so the error is written with
            // whatever strBackError and strError hold at that moment.
            if (r == null)
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            // getruler is called with r before any of the str fields or fltScor are read below, so
            // every comparison uses the values they hold after this call.
            getruler(r);
            bl = false;
            // Everything inside the try shares one catch: an exception from the integer
            // conversion, the part lookup or the tree walk ends in WriteError and 0.
            try
            {
                // The same list of section properties feeds both the count check and the
                // header-reference lookup.
                List<SectionProperties> lstSp_SectionProperties =
                    GetSectionPropertiesCollectionInDoc(wd);
                // strNew3 is converted to an int here and again for the lookup. For example,
                // strNew3 "3" needs at least three entries; with only two, nothing is checked, bl
                // stays false and the result is 0 after WriteError. A value that can't be
                // converted throws and ends in the catch.
                if (lstSp_SectionProperties.Count() >=
                    Convert.ToInt32(strNew3))
                {
                    MainDocumentPart MainDocumentPart =
                        wd.MainDocumentPart;
                    // The main part, the settings part and the settings are each null-checked; if
                    // any is missing the walk is skipped and the method ends with 0 because bl is
                    // still false.
                    if (MainDocumentPart != null)
                    {
                        DocumentSettingsPart docSettingsPart =
                            MainDocumentPart.DocumentSettingsPart;
                        if (docSettingsPart != null)
                        {
                            Settings settings =
                                docSettingsPart.Settings;
                            if (settings != null)
                            {
                                bool isEvenAndOddHeaders = false;//为不写入EvenAndOddHeaders另一页设为false
                                var evenAndOddHeaderses = settings.Elements<EvenAndOddHeaders>();
                                if (evenAndOddHeaderses != null && evenAndOddHeaderses.Count() > 0)
                                {
                                    // An EvenAndOddHeaders element with no val attribute, or with
                                    // val true, means the setting is on; Any turns the flag on if
                                    // even one such element says so.
                                    isEvenAndOddHeaders = evenAndOddHeaderses.Any(e => e.Val == null || e.Val.Value);
                                }
                                // strOld may list several tokens joined by '|', e.g. "a|b" gives
                                // "a" and then "b". Each token gets its own header lookup, and a
                                // failed comparison in a later token still returns 0 even if an
                                // earlier one passed.
                                foreach (var s in strOld.ToString().Split('|'))
                                {
                                    #region 获得页眉或页脚的引用
                                    // The lookup gets the section list, the integer from strNew3,
                                    // the token and the even/odd flag; a null result or a
                                    // reference without an Id skips this token.
                                    HeaderReference hr =
                                        GetAppointedTypeHeaderReferenceInAppointedSection(
                                        lstSp_SectionProperties,
                                        Convert.ToInt32(strNew3),
                                        s, isEvenAndOddHeaders);
                                    if (hr != null && hr.Id != null)
                                        #endregion
                                    {
                                        #region 根据上面获得的文件中相应页眉或页脚的引用获取该文件的页眉Part
                                        Header lastHeader = null;
                                        // A reference whose Id equals the literal "页眉图片" is not
                                        // resolved as a part. A new empty Header is used instead;
                                        // it has no paragraphs, so that token can neither pass nor
                                        // fail.
                                        if (hr.Id.Value != "页眉图片")
                                        {
                                            string headerId = hr.Id.Value;
                                            // GetPartById resolves the relationship id. If the
                                            // part is not a HeaderPart, the as cast yields null
                                            // and reading Header throws, which the catch turns
                                            // into 0.
                                            lastHeader = (MainDocumentPart.GetPartById(headerId)
                                                as HeaderPart).Header;
                                        }
                                        else
                                        {
                                            lastHeader = new Header();
                                        }
                                        #endregion
                                        #region 获取页眉页脚图片
                                        if (lastHeader != null)
                                        {
                                            // Only paragraphs that are direct children of the
                                            // header are visited. Paragraphs nested in tables or
                                            // other containers are not reached by Elements.
                                            var paragraphs =
                                                lastHeader.Elements<Paragraph>();
                                            if (paragraphs != null && paragraphs.Count() > 0)
                                            {
                                                foreach (Paragraph paragraph in paragraphs)
                                                {
                                                    // Likewise, only runs directly under each paragraph
                                                    // are searched.
                                                    var runs = paragraph.Elements<Run>();
                                                    if (runs != null && runs.Count() > 0)
                                                    {
                                                        foreach (Run run in runs)
                                                        {
                                                            // Shapes are looked for only inside
                                                            // mc:AlternateContent in the run. A drawing placed
                                                            // directly in a run, without AlternateContent, is
                                                            // not examined.
                                                            IEnumerable<AlternateContent> altcon =
                                                                run.Elements<AlternateContent>();
                                                            if (altcon != null && altcon.Count() > 0)
                                                            {
                                                                // Only the first AlternateContent of each run is
                                                                // used.
                                                                AlternateContent alt =
                                                                    altcon.FirstOrDefault();
                                                                if (alt != null)
                                                                {
                                                                    IEnumerable<AlternateContentChoice> alch =
                                                                        alt.Elements<AlternateContentChoice>();
                                                                    if (alch != null && alch.Count() > 0)
                                                                    {
                                                                        // Only the first Choice is read and the Fallback
                                                                        // branch is never looked at, so the shape data must
                                                                        // be present in the Choice.
                                                                        AlternateContentChoice choice =
                                                                            alch.FirstOrDefault();
                                                                        if (choice != null)
                                                                        {
                                                                            IEnumerable<Drawing> dws =
                                                                                choice.Elements<Drawing>();
                                                                            if (dws != null && dws.Count() > 0)
                                                                            {
                                                                                foreach (Drawing dw in dws)
                                                                                {
                                                                                    #region 数据

                                                                                    // Only anchored (floating) drawings are handled.
                                                                                    // Inline drawings have a wp:inline child instead of
                                                                                    // wp:anchor and are passed over.
                                                                                    IEnumerable<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor> anchor =
                                                                                        dw.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>();
                                                                                    if (anchor != null && anchor.Count() > 0)
                                                                                    {
                                                                                        foreach (var v in anchor)
                                                                                        {
                                                                                            // Each level from anchor through a:graphic,
                                                                                            // a:graphicData, wps:wsp and wps:spPr is matched
                                                                                            // with Elements, so only direct children are found
                                                                                            // at every step.
                                                                                            IEnumerable<DocumentFormat.OpenXml.Drawing.Graphic> dg =
                                                                                               v.Elements<DocumentFormat.OpenXml.Drawing.Graphic>();
                                                                                            if (dg != null && dg.Count() > 0)
                                                                                            {
                                                                                                foreach (var graphic in dg)
                                                                                                {
                                                                                                    IEnumerable<DocumentFormat.OpenXml.Drawing.GraphicData> dgd =
                                                                                                        graphic.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>();
                                                                                                    if (dgd != null && dgd.Count() > 0)
                                                                                                    {
                                                                                                        foreach (var graphicData in dgd)
                                                                                                        {
                                                                                                            // Only Word 2010 shape elements are taken from the
                                                                                                            // graphic data. A plain picture, stored as a pic
                                                                                                            // element there, has no match and is not checked.
                                                                                                            IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape> wps =
                                                                                                            graphicData.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                                                                                                            if (wps != null && wps.Count() > 0)
                                                                                                            {
                                                                                                                foreach (var wp in wps)
                                                                                                                {
                                                                                                                    IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties> sp =
                                                                                                            wp.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>();
                                                                                                                    if (sp != null && sp.Count() > 0)
                                                                                                                    {
                                                                                                                        // Each shape properties element is checked on its
                                                                                                                        // own, so several shapes in one header each get the
                                                                                                                        // full set of checks.
                                                                                                                        foreach (var aShapeProperties in sp)
                                                                                                                        {
                                                                                                                            // These are the a:ln outline elements directly under
                                                                                                                            // the shape properties. A shape without one has no
                                                                                                                            // line settings to compare.
                                                                                                                            IEnumerable<DocumentFormat.OpenXml.Drawing.Outline> ol_Header = aShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>();
                                                                                                                            // When strNew1 is the literal, a shape without an
                                                                                                                            // outline is skipped. A shape with an outline sets
                                                                                                                            // bl before its XML is checked below, and a failed
                                                                                                                            // check there still returns 0.
                                                                                                                            if (strNew1.ToString() == "边应远销离近")
                                                                                                                            {
                                                                                                                                if (ol_Header == null || ol_Header.Count() == 0)
                                                                                                                                {
                                                                                                                                    // continue moves on to the next shape properties
                                                                                                                                    // element, not out of the walk.
                                                                                                                                    continue;
                                                                                                                                }
                                                                                                                                else
                                                                                                                                {
                                                                                                                                    bl = true;
                                                                                                                                }
                                                                                                                            }
                                                                                                                            if (ol_Header != null && ol_Header.Count() > 0)
                                                                                                                            {
                                                                                                                                foreach (var ol in ol_Header)
                                                                                                                                {
                                                                                                                                    // The outline's XML text comes from GetOuterXml. The
                                                                                                                                    // type-name text is removed and the result is
                                                                                                                                    // lowercased before all three substring checks run
                                                                                                                                    // against it.
                                                                                                                                    string outlineXml = GetOuterXml(ol).ToString()
                                                                                                                                        .Replace("DocumentFormat.OpenXml.Office2010.Word.DrawingShape.Outline", "")
                                                                                                                                        .ToLower();
                                                                                                                                    // The three checks below run in order for each
                                                                                                                                    // outline. The first failure returns 0 at once, and
                                                                                                                                    // each passed check sets bl.
                                                                                                                                    if (strNew1.ToString() != "")
                                                                                                                                    {
                                                                                                                                        temp = strNew1;
                                                                                                                                        // temp equals strNew1 here, so this branch runs only
                                                                                                                                        // when strNew1 is the literal. The outline XML must
                                                                                                                                        // then contain the given no-fill line markup.
                                                                                                                                        if (temp == "边应远销离近")
                                                                                                                                        {
                                                                                                                                            if (!outlineXml.Contains("<a:ln><a:noFill /></a:ln>"))
                                                                                                                                            {
                                                                                                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                                                                                                return 0;
                                                                                                                                            }
                                                                                                                                            bl = true;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    // A non-empty strNew2 is checked only when strEnd
                                                                                                                                    // also equals the literal "页眉图片"; otherwise strNew2
                                                                                                                                    // is ignored for this outline.
                                                                                                                                    if (strNew2.ToString() != "")
                                                                                                                                    {
                                                                                                                                        temp = strEnd;
                                                                                                                                        if (temp == "页眉图片")
                                                                                                                                        {
                                                                                                                                            // strNew2 must appear as a substring anywhere in the
                                                                                                                                            // outline XML. For example, strNew2 "w=" passes for
                                                                                                                                            // any outline whose text contains that sequence.
                                                                                                                                            if (!outlineXml.Contains(strNew2.ToString()))
                                                                                                                                            {
                                                                                                                                                WriteError(strBackError.ToString(), strError.ToString());
                                                                                                                                                return 0;
                                                                                                                                            }
                                                                                                                                            bl = true;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                    // An empty strStar skips the last check. continue
                                                                                                                                    // goes to the next outline element, after the first
                                                                                                                                    // two checks have already run for this one.
                                                                                                                                    if (strStar.ToString() == "")
                                                                                                                                    {
                                                                                                                                        continue;
                                                                                                                                    }
                                                                                                                                    // strStar is gated by strEnd in the same way as
                                                                                                                                    // strNew2. For example, strEnd "页眉图片" and strStar
                                                                                                                                    // "x" need "x" somewhere in the lowercased outline
                                                                                                                                    // XML.
                                                                                                                                    temp = strEnd;
                                                                                                                                    if (temp != "页眉图片")
                                                                                                                                    {
                                                                                                                                        continue;
                                                                                                                                    }
                                                                                                                                    if (!outlineXml.Contains(strStar.ToString()))
                                                                                                                                    {
                                                                                                                                        WriteError(strBackError.ToString(), strError.ToString());
                                                                                                                                        return 0;
                                                                                                                                    }
                                                                                                                                    // Reaching here means strStar was found, so this
                                                                                                                                    // outline passes the last check.
                                                                                                                                    bl = true;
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

                                                                                    #endregion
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
                                        #endregion
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // The exception is not rethrown. It is reported the same way as a failed check and
                // scores 0.
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            // bl true means at least one check passed and none failed, since every failure
            // returned earlier.
            if (bl)
            {
                return fltScor;
            }
            // No check passed, for example because no outlined shape was found in the walked
            // headers or there were too few section properties, so the point counts as failed.
            WriteError(strBackError.ToString(), strError.ToString());
            return 0;
        }
        #endregion
    }
}
