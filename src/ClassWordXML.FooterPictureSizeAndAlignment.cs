/*
 * Scores two checks on pictures in a Word document's footers: one compares a picture's height or
 * width with an expected size, and the other compares its horizontal or vertical position with an
 * expected value. Each check runs getruler on the score point first, then reads the instance
 * fields strNew1, strNew2, strNew3, strOld and strStar. It finds the chosen section's footer
 * references and opens each referenced footer part. It then walks paragraphs, runs, drawings and
 * anchors, and sets a flag as soon as any picture matches. A match returns fltScor; a miss, a null
 * score point or any exception calls WriteError and returns 0.
 */
using System;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;

namespace GalneRa
{
    internal partial class ClassWordXML
    {

        /// <summary>
        /// 图片元素，与区域的宽度关系
        /// </summary>
        /// <param name="wd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_FooterPictureHeightWidth(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // 第节设置
            bool iSc = false;
            // A null score point skips all checking and goes straight to the error-and-zero branch
            // at the end.
            if (r != null)
            {
                // getruler runs before strNew3, strOld, strNew1 and strNew2 are read below, so
                // this call must come first.
                getruler(r);
                /// 验证是否存在
                try
                {
                    /// 存在预定节且存在
                    List<SectionProperties> lstS = GetSectionPropertiesCollectionInDoc(wd);
                    // strNew3 is read as a section number, and the check goes on only if the
                    // document has at least that many sections. A non-numeric strNew3 makes
                    // Convert.ToInt32 throw, and the catch below returns 0.
                    if (lstS.Count >= Convert.ToInt32(strNew3))
                    {
                        // Each part on the way to the settings is null-checked. A document without
                        // a settings part therefore scores 0 through the unset flag, not through
                        // an exception.
                        MainDocumentPart mDP = wd.MainDocumentPart;
                        if (mDP != null)
                        {
                            DocumentSettingsPart sdcp = mDP.DocumentSettingsPart;
                            if (sdcp != null)
                            {
                                Settings settings = sdcp.Settings;
                                if (settings != null)
                                {
                                    // 判断奇偶页不同，决定页眉起始页是第几页
                                    bool isOdEvSame = false;
                                    // The even/odd footer switch is passed to the footer lookup,
                                    // so the same footer type can resolve to a different reference
                                    // depending on this setting.
                                    IEnumerable<EvenAndOddHeaders> isOdEvSameColl = settings.Elements<EvenAndOddHeaders>();
                                    if (isOdEvSameColl != null && isOdEvSameColl.Count() > 0)
                                    {
                                        // An EvenAndOddHeaders element with no val attribute
                                        // counts as on, as in the Open XML on/off convention. If
                                        // more than one element exists, any one that is on turns
                                        // the switch on.
                                        isOdEvSame = isOdEvSameColl.Any(e => e.Val == null || e.Val.Value);
                                    }
                                    // strOld is a '|' separated list of footer types. Each type is
                                    // looked up in turn, and a match in any of them is enough to
                                    // pass. For example, "a|b" checks the footer of type a and
                                    // then the footer of type b.
                                    foreach (string tempHFF in strOld.Split('|'))
                                    {
                                        // When the section has no reference of this type, the
                                        // lookup can give null, and the type is then skipped.
                                        FooterReference referH = GetAppointedTypeFooterReferenceInAppointedSection(lstS, Convert.ToInt32(strNew3), tempHFF, isOdEvSame);
                                        if (referH != null && referH.Id != null)
                                        {
                                            Footer header = null;
                                            // 验证是否存在
                                            if ((string)referH.Id != StringTable.Strings.e8Z2cyNK3(5320))
                                            {
                                                // 存在页眉内容
                                                string strTempHead_id = referH.Id.Value;
                                                // The reference id is resolved to a part of the main
                                                // document part, and its Footer element is the tree
                                                // that is searched.
                                                header = (wd.MainDocumentPart.GetPartById(strTempHead_id) as FooterPart).Footer;
                                            }
                                            else
                                            {
                                                // When the id equals the fixed table string, an
                                                // empty Footer stands in. It has no paragraphs, so
                                                // nothing in it can match.
                                                header = new Footer();
                                            }
                                            // 验证是否存在
                                            if (header != null)
                                            {
                                                // 存在页眉内容
                                                IEnumerable<Paragraph> headerParagraphs = header.Elements<Paragraph>();
                                                // The walk covers only direct children at each
                                                // level: paragraph, run, drawing, anchor. Pictures
                                                // held as inline drawings have no Anchor and are
                                                // never examined.
                                                if (headerParagraphs != null && headerParagraphs.Count() > 0)
                                                {
                                                    foreach (Paragraph paragraph in headerParagraphs)
                                                    {
                                                        IEnumerable<Run> runParagraphs = paragraph.Elements<Run>();
                                                        if (runParagraphs != null && runParagraphs.Count() > 0)
                                                        {
                                                            foreach (Run run in runParagraphs)
                                                            {
                                                                IEnumerable<Drawing> drawParagraphs = run.Elements<Drawing>();
                                                                // 验证是否存在
                                                                if (drawParagraphs != null && drawParagraphs.Count() > 0)
                                                                {
                                                                    foreach (Drawing drawing in drawParagraphs)
                                                                    {
                                                                        IEnumerable<Anchor> anchorParagraphs = drawing.Elements<Anchor>();
                                                                        if (anchorParagraphs != null && anchorParagraphs.Count() > 0)
                                                                        {
                                                                            foreach (Anchor anduchor in anchorParagraphs)
                                                                            {
                                                                                // Extent holds the picture's display size in EMUs,
                                                                                // Cx for width and Cy for height.
                                                                                IEnumerable<Extent> coordParagraphs = anduchor.Elements<Extent>();
                                                                                if (coordParagraphs != null && coordParagraphs.Count() > 0)
                                                                                {
                                                                                    foreach (Extent coord in coordParagraphs)
                                                                                    {
                                                                                        // strNew1 picks the dimension: when it equals this
                                                                                        // table string the height (Cy) is compared, and
                                                                                        // otherwise the width (Cx) is compared.
                                                                                        if (strNew1 == StringTable.Strings.e8Z2cyNK3(5408))
                                                                                        {
                                                                                            // The expected value in strNew2 must contain the
                                                                                            // unit text from the table. If it does not, every
                                                                                            // extent is skipped and the check cannot pass.
                                                                                            if (!strNew2.Contains(StringTable.Strings.e8Z2cyNK3(40338)))
                                                                                            {
                                                                                                continue;
                                                                                            }
                                                                                            string strSize = strNew2.Replace(StringTable.Strings.e8Z2cyNK3(40338), "");
                                                                                            // EMUs are divided by 360000, the number of EMUs in
                                                                                            // one centimetre, and the result must lie within
                                                                                            // 0.01 of the expected value. For example, Cy =
                                                                                            // 1080000 gives 3.0, which matches an expected 3 or
                                                                                            // 3.01 but not 3.02.
                                                                                            if (Math.Abs(Convert.ToDouble(coord.Cy.Value) / 360000d - Convert.ToDouble(strSize)) <= 0.01)
                                                                                            {
                                                                                                // The flag only ever goes from false to true, so one
                                                                                                // matching extent anywhere in the searched footers
                                                                                                // is enough to pass.
                                                                                                iSc = true;
                                                                                                continue;
                                                                                            }
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            // The width branch applies the same unit-text rule
                                                                                            // as the height branch.
                                                                                            if (!strNew2.Contains(StringTable.Strings.e8Z2cyNK3(40338)))
                                                                                            {
                                                                                                continue;
                                                                                            }
                                                                                            string strSize = strNew2.Replace(StringTable.Strings.e8Z2cyNK3(40338), "");
                                                                                            // Width is converted the same way. For example, Cx =
                                                                                            // 1800000 gives 5.0, which passes against an
                                                                                            // expected 5 with the unit text attached.
                                                                                            if (Math.Abs(Convert.ToDouble(coord.Cx.Value) / 360000d - Convert.ToDouble(strSize)) <= 0.01)
                                                                                            {
                                                                                                iSc = true;
                                                                                                continue;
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
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception in the lookup or the walk, including a failed number
                    // conversion, scores 0 after writing the error.
                    WriteError(strBackError, strError);
                    return 0;
                }
                // 遇到问题
                // 没有验证到
                if (iSc)
                {
                    // 验证文本
                    return fltScor;
                }
                else
                {
                    // All lookups completed without an exception, but no extent matched the
                    // expected size.
                    WriteError(strBackError, strError);
                    return 0;
                }
            }
            else
            {
                // A null score point is reported the same way as a failed check.
                WriteError(strBackError, strError);
                return 0;
            }
        }




        /// <summary>
        /// 图片元素，横向与边距的位置
        /// </summary>
        /// <param name="wd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private float Yemian_FooterPictureAlignment(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // 第节设置
            bool iSc = false;
            // Same null-score-point rule as the size check: no score point means error and 0.
            if (r != null)
            {
                // As in the size check, getruler runs before the fields it precedes are read.
                getruler(r);
                /// 验证是否存在
                try
                {
                    /// 存在预定节且存在
                    List<SectionProperties> lstS = GetSectionPropertiesCollectionInDoc(wd);
                    // Section selection, the settings lookup and the footer-type loop repeat the
                    // size check step for step, so any change to one should be matched in the
                    // other.
                    if (lstS.Count >= Convert.ToInt32(strNew3))
                    {
                        MainDocumentPart mDP = wd.MainDocumentPart;
                        if (mDP != null)
                        {
                            DocumentSettingsPart sdcp = mDP.DocumentSettingsPart;
                            if (sdcp != null)
                            {
                                Settings settings = sdcp.Settings;
                                if (settings != null)
                                {
                                    // 判断奇偶页不同，决定页眉起始页是第几页
                                    bool isOdEvSame = false;
                                    IEnumerable<EvenAndOddHeaders> isOdEvSameColl = settings.Elements<EvenAndOddHeaders>();
                                    if (isOdEvSameColl != null && isOdEvSameColl.Count() > 0)
                                    {
                                        // An EvenAndOddHeaders element without a val attribute
                                        // again counts as on.
                                        isOdEvSame = isOdEvSameColl.Any(e => e.Val == null || e.Val.Value);
                                    }
                                    // Each '|' separated footer type in strOld is tried, and the
                                    // check passes if any of them holds a matching picture.
                                    foreach (string tempHFF in strOld.Split('|'))
                                    {
                                        // A null reference, or one without an id, skips this
                                        // footer type.
                                        FooterReference referH = GetAppointedTypeFooterReferenceInAppointedSection(lstS, Convert.ToInt32(strNew3), tempHFF, isOdEvSame);
                                        if (referH != null && referH.Id != null)
                                        {
                                            Footer header = null;
                                            // 验证是否存在
                                            if ((string)referH.Id != StringTable.Strings.e8Z2cyNK3(5320))
                                            {
                                                // 存在页眉内容
                                                string strTempHead_id = referH.Id.Value;
                                                // The id is resolved through the main document part
                                                // to the footer whose tree is searched.
                                                header = (wd.MainDocumentPart.GetPartById(strTempHead_id) as FooterPart).Footer;
                                            }
                                            else
                                            {
                                                // An empty Footer replaces the part when the id
                                                // equals the table string, and it can never match.
                                                header = new Footer();
                                            }
                                            // 验证是否存在
                                            if (header != null)
                                            {
                                                // 存在页眉内容
                                                IEnumerable<Paragraph> headerParagraphs = header.Elements<Paragraph>();
                                                if (headerParagraphs != null && headerParagraphs.Count() > 0)
                                                {
                                                    foreach (Paragraph paragraph in headerParagraphs)
                                                    {
                                                        IEnumerable<Run> runParagraphs = paragraph.Elements<Run>();
                                                        if (runParagraphs != null && runParagraphs.Count() > 0)
                                                        {
                                                            foreach (Run run in runParagraphs)
                                                            {
                                                                IEnumerable<Drawing> drawParagraphs = run.Elements<Drawing>();
                                                                // 验证是否存在
                                                                if (drawParagraphs != null && drawParagraphs.Count() > 0)
                                                                {
                                                                    foreach (Drawing drawing in drawParagraphs)
                                                                    {
                                                                        // Only anchored (floating) drawings carry position
                                                                        // elements, so drawings without an Anchor add
                                                                        // nothing here.
                                                                        IEnumerable<Anchor> anchorParagraphs = drawing.Elements<Anchor>();
                                                                        if (anchorParagraphs != null && anchorParagraphs.Count() > 0)
                                                                        {
                                                                            foreach (Anchor anduchor in anchorParagraphs)
                                                                            {
                                                                                // strNew1 chooses the axis: when it equals this
                                                                                // table string the horizontal position is checked,
                                                                                // and otherwise the vertical one.
                                                                                if (strNew1 == StringTable.Strings.e8Z2cyNK3(45726))
                                                                                {
                                                                                    // 横向
                                                                                    IEnumerable<HorizontalPosition> coordParagraphs = anduchor.Elements<HorizontalPosition>();
                                                                                    // Only the first HorizontalPosition of each anchor
                                                                                    // is examined. An anchor without one is passed over.
                                                                                    if (coordParagraphs != null && coordParagraphs.Count() > 0)
                                                                                    {
                                                                                        HorizontalPosition coordParagraph = coordParagraphs.FirstOrDefault();
                                                                                        // The position's XML is lowercased and stripped of
                                                                                        // the table string. It must then contain a table
                                                                                        // string followed by strStar in lowercase, which
                                                                                        // ties the match to the reference frame written in
                                                                                        // strStar, compared without regard to case.
                                                                                        if (coordParagraph.OuterXml.ToLower().Replace(StringTable.Strings.e8Z2cyNK3(630), "").Contains(StringTable.Strings.e8Z2cyNK3(45738) + strStar.ToLower()))
                                                                                        {
                                                                                            // The position's inner text is its child value, such
                                                                                            // as an alignment word or an offset number. It is
                                                                                            // lowercased and stripped the same way, then tested
                                                                                            // with Contains. Because this is a substring test,
                                                                                            // an expected "cent" would also match "center".
                                                                                            if (coordParagraph.InnerText.ToLower().Replace(StringTable.Strings.e8Z2cyNK3(630), "").Contains(strNew2.ToLower()))
                                                                                            {
                                                                                                iSc = true;
                                                                                                continue;
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    // 纵向
                                                                                    IEnumerable<VerticalPosition> coordParagraphShu = anduchor.Elements<VerticalPosition>();
                                                                                    // The vertical branch mirrors the horizontal one,
                                                                                    // using the first VerticalPosition of the anchor.
                                                                                    if (coordParagraphShu != null && coordParagraphShu.Count() > 0)
                                                                                    {
                                                                                        VerticalPosition coordParagraphs = coordParagraphShu.FirstOrDefault();
                                                                                        // The same relative-frame test is made against
                                                                                        // strStar, on the vertical position's XML.
                                                                                        if (coordParagraphs.OuterXml.ToLower().Replace(StringTable.Strings.e8Z2cyNK3(630), "").Contains(StringTable.Strings.e8Z2cyNK3(45738) + strStar.ToLower()))
                                                                                        {
                                                                                            // The expected value in strNew2 is again matched as
                                                                                            // a lowercase substring of the position's inner
                                                                                            // text.
                                                                                            if (coordParagraphs.InnerText.ToLower().Replace(StringTable.Strings.e8Z2cyNK3(630), "").Contains(strNew2.ToLower()))
                                                                                            {
                                                                                                iSc = true;
                                                                                                continue;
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
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                    // Any exception during the lookup or the walk writes the error and scores 0.
                    WriteError(strBackError, strError);
                    return 0;
                }
                // 遇到问题
                // 没有验证到
                if (!iSc)
                {
                    // No anchored picture in the searched footers had a matching reference frame
                    // and value.
                    WriteError(strBackError, strError);
                    return 0;
                }
                // 验证文本
                return fltScor;

            }
            else
            {
                // A null score point writes the error and returns 0 without reading any fields.
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
