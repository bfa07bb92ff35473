/*
 * Scores two header checks on a Word document read through the Open XML SDK. Each check returns
 * the class's fltScor value when its condition holds and 0 otherwise. The first check picks
 * headers by section number and by header-type names. It then walks down through anchored drawing
 * shapes and compares their solid fills with the expected values. The second check finds header
 * parts by section and type and searches their plain text. Both call getruler with the scoring
 * point before reading the shared strNew1, strNew2, strNew3, strOld, strStar and strEnd fields, so
 * the values those fields hold at that moment drive every comparison.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        #region 检查页面背景颜色填充
        /// <summary>
        /// Scores the fill of shapes anchored in a chosen section's headers. NoInlining stops the
        /// JIT from folding this method into its callers, so it always runs as its own stack frame.
        /// Once getruler has run, strNew3 gives the section number and strOld gives the header type
        /// names. strNew1, strNew2 and strStar give the expected fill values, and strEnd gates two
        /// of those comparisons. The method returns fltScor when jige ends true, and in every other
        /// case it calls WriteError and returns 0.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        float Yemian_HeaderPictureBackgroundFill(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // jige holds the pass or fail verdict that is returned at the end. It starts false, so
            // a document where no shape is ever reached scores 0.
            bool jige = false;
            // finished is set once a verdict is final. Each enclosing loop checks it and breaks,
            // so a later shape, fill or header type cannot overwrite that verdict.
            bool finished = false;
            string nameValue = "";
            // A missing scoring point is logged and scored 0 before getruler runs, so the shared
            // fields are never read for a null r.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler must run before the str fields below are read, because every comparison in
            // this method uses their current values.
            getruler(r);
            // Any exception in the walk, such as a non-numeric strNew3 reaching Convert.ToInt32,
            // is caught below and scored 0 with WriteError.
            try
            {
                System.Collections.Generic.List<DocumentFormat.OpenXml.Wordprocessing.SectionProperties> SectionPropertiesCollection = GetSectionPropertiesCollectionInDoc(wd);
                // strNew3 is parsed as the target section number, and the document needs at least
                // that many sections. For example, with strNew3 "2" and only one section, the
                // whole block is skipped, jige stays false, and the result is 0.
                if (SectionPropertiesCollection.Count() >= Convert.ToInt32(strNew3))
                {
                    // The main part, the settings part and the Settings element may each be
                    // missing. Any missing one skips the check, which leaves jige false.
                    DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart = wd.MainDocumentPart;
                    if (mainPart != null)
                    {
                        DocumentFormat.OpenXml.Packaging.DocumentSettingsPart SettingsPart = mainPart.DocumentSettingsPart;
                        if (SettingsPart != null)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.Settings Settings = SettingsPart.Settings;
                            if (Settings != null)
                            {
                                // Defaults to false when the settings have no evenAndOddHeaders
                                // element. The flag is passed on to the header lookup.
                                bool EvenAndOddHeaders = false;
                                System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders> EvenAndOddHeadersElements = Settings.Elements<DocumentFormat.OpenXml.Wordprocessing.EvenAndOddHeaders>();
                                if (EvenAndOddHeadersElements != null)
                                {
                                    if (EvenAndOddHeadersElements.Count() > 0)
                                    {
                                        // An on/off element with no val attribute counts as on, so
                                        // <w:evenAndOddHeaders/> gives true. An explicit val of
                                        // false gives false, and one true element among several
                                        // gives true.
                                        EvenAndOddHeaders = EvenAndOddHeadersElements.Any(e => e.Val == null || e.Val.Value);
                                    }
                                }
                                // strOld is split on '|', and each name is tried in order until
                                // one sets finished. For example, "A|B" tries A, then B. A name
                                // that is only matched, without finished being set, lets the loop
                                // go on, and jige keeps its last value.
                                foreach (string Type_Name in strOld.Split('|'))
                                {
                                    // The section number from strNew3 and the even/odd flag select
                                    // which header reference to use. A null reference, or one
                                    // without an Id, skips this type name.
                                    DocumentFormat.OpenXml.Wordprocessing.HeaderReference hs = GetAppointedTypeHeaderReferenceInAppointedSection(SectionPropertiesCollection, Convert.ToInt32(strNew3), Type_Name, EvenAndOddHeaders);
                                    if (hs != null && hs.Id != null)
                                    {
                                        DocumentFormat.OpenXml.Wordprocessing.Header header = null;
                                        // A relationship id of exactly "rId" gets a new empty
                                        // Header instead of a part lookup. An empty Header has no
                                        // paragraphs, so it adds nothing to the verdict.
                                        if (hs.Id.Value != "rId")
                                        {
                                            string relationshipId = hs.Id.Value;
                                            // 获得headerpart
                                            header = (mainPart.GetPartById(relationshipId) as DocumentFormat.OpenXml.Packaging.HeaderPart).Header;
                                        }
                                        else
                                        {
                                            header = new DocumentFormat.OpenXml.Wordprocessing.Header();
                                        }
                                        if (header != null)
                                        {
                                            // Elements returns only direct children, so only
                                            // top-level header paragraphs are searched. Paragraphs
                                            // nested in tables or text boxes are not reached on
                                            // this path.
                                            System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> wps = header.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
                                            if (wps != null)
                                            {
                                                if (wps.Count() > 0)
                                                {
                                                    foreach (DocumentFormat.OpenXml.Wordprocessing.Paragraph p in wps)
                                                    {
                                                        // Only direct run children are read. Runs wrapped in
                                                        // hyperlinks or other containers are skipped.
                                                        System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Run> rs = p.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>();
                                                        if (rs != null)
                                                        {
                                                            if (rs.Count() > 0)
                                                            {
                                                                foreach (DocumentFormat.OpenXml.Wordprocessing.Run r5 in rs)
                                                                {
                                                                    // Only the first mc:AlternateContent in each run is
                                                                    // used, and only its first Choice. The Fallback
                                                                    // branch is never read, so a shape stored only as a
                                                                    // fallback picture does not count.
                                                                    System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.AlternateContent> AlternateContentElements = r5.Elements<DocumentFormat.OpenXml.AlternateContent>();
                                                                    if (AlternateContentElements != null)
                                                                    {
                                                                        if (AlternateContentElements.Count() > 0)
                                                                        {
                                                                            DocumentFormat.OpenXml.AlternateContent AlternateContent = AlternateContentElements.FirstOrDefault();
                                                                            if (AlternateContent != null)
                                                                            {
                                                                                System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.AlternateContentChoice> AlternateContentChoices = AlternateContent.Elements<DocumentFormat.OpenXml.AlternateContentChoice>();
                                                                                if (AlternateContentChoices != null)
                                                                                {
                                                                                    if (AlternateContentChoices.Count() > 0)
                                                                                    {
                                                                                        DocumentFormat.OpenXml.AlternateContentChoice AlternateContentChoice = AlternateContentChoices.FirstOrDefault();
                                                                                        if (AlternateContentChoice != null)
                                                                                        {
                                                                                            // Drawings are read from inside the chosen Choice.
                                                                                            System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Drawing> draws = AlternateContentChoice.Elements<DocumentFormat.OpenXml.Wordprocessing.Drawing>();
                                                                                            if (draws != null)
                                                                                            {
                                                                                                if (draws.Count() > 0)
                                                                                                {
                                                                                                    foreach (DocumentFormat.OpenXml.Wordprocessing.Drawing draw in draws)
                                                                                                    {
                                                                                                        // Only anchored (floating) drawings are examined, so
                                                                                                        // inline drawings are passed over.
                                                                                                        System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor> anchors = draw.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>();
                                                                                                        if (anchors != null)
                                                                                                        {
                                                                                                            if (anchors.Count() > 0)
                                                                                                            {
                                                                                                                foreach (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor anchor in anchors)
                                                                                                                {
                                                                                                                    // The path is graphic, then graphicData, then a
                                                                                                                    // wps:wsp shape, then its spPr. Each level is
                                                                                                                    // iterated in full, so several shapes in one drawing
                                                                                                                    // are each checked until finished is set.
                                                                                                                    System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Drawing.Graphic> graphics = anchor.Elements<DocumentFormat.OpenXml.Drawing.Graphic>();
                                                                                                                    if (graphics != null)
                                                                                                                    {
                                                                                                                        if (graphics.Count() > 0)
                                                                                                                        {
                                                                                                                            foreach (DocumentFormat.OpenXml.Drawing.Graphic graphic in graphics)
                                                                                                                            {
                                                                                                                                System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Drawing.GraphicData> graphicdatas = graphic.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>();
                                                                                                                                if (graphicdatas != null)
                                                                                                                                {
                                                                                                                                    if (graphicdatas.Count() > 0)
                                                                                                                                    {
                                                                                                                                        foreach (DocumentFormat.OpenXml.Drawing.GraphicData gdataxml in graphicdatas)
                                                                                                                                        {
                                                                                                                                            // The shape type comes from the Office 2010
                                                                                                                                            // drawing-shape namespace, so the shape must be
                                                                                                                                            // stored as a wps:wsp element under graphicData.
                                                                                                                                            System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape> wordprocessingshapes = gdataxml.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                                                                                                                                            if (wordprocessingshapes != null)
                                                                                                                                            {
                                                                                                                                                if (wordprocessingshapes.Count() > 0)
                                                                                                                                                {
                                                                                                                                                    foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape wordprocessingshape in wordprocessingshapes)
                                                                                                                                                    {
                                                                                                                                                        System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties> shapeproperties = wordprocessingshape.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>();
                                                                                                                                                        if (shapeproperties != null)
                                                                                                                                                        {
                                                                                                                                                            if (shapeproperties.Count() > 0)
                                                                                                                                                            {
                                                                                                                                                                foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties shapeproperty in shapeproperties)
                                                                                                                                                                {
                                                                                                                                                                    // Only solidFill elements that sit directly under
                                                                                                                                                                    // spPr are collected. Gradient, pattern and picture
                                                                                                                                                                    // fills add no entries here.
                                                                                                                                                                    System.Collections.Generic.IEnumerable<DocumentFormat.OpenXml.Drawing.SolidFill> SolidFills = shapeproperty.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>();
                                                                                                                                                                    // This branch runs when strNew1 is the literal
                                                                                                                                                                    // "无颜色". A shape whose spPr has no solidFill passes
                                                                                                                                                                    // at once and ends the whole search.
                                                                                                                                                                    if (strNew1 == "无颜色")
                                                                                                                                                                    {
                                                                                                                                                                        if (SolidFills == null || SolidFills.Count() <= 0)
                                                                                                                                                                        {
                                                                                                                                                                            jige = true;
                                                                                                                                                                            finished = true;
                                                                                                                                                                            break;
                                                                                                                                                                        }
                                                                                                                                                                        else if (SolidFills.FirstOrDefault().ToString().Replace(@"<NoFill />", "").ToLower().Contains(""))
                                                                                                                                                                        {
                                                                                                                                                                            jige = true;
                                                                                                                                                                            finished = true;
                                                                                                                                                                            break;
                                                                                                                                                                        }
                                                                                                                                                                        else
                                                                                                                                                                        {
                                                                                                                                                                            jige = false;
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                    else if (SolidFills != null)
                                                                                                                                                                    {
                                                                                                                                                                        // For any other strNew1, every solidFill of this
                                                                                                                                                                        // shape is checked in turn. A shape with no
                                                                                                                                                                        // solidFill changes nothing here and the walk moves
                                                                                                                                                                        // on.
                                                                                                                                                                        if (SolidFills.Count() > 0)
                                                                                                                                                                        {
                                                                                                                                                                            foreach (DocumentFormat.OpenXml.Drawing.SolidFill SolidFill in SolidFills)
                                                                                                                                                                            {
                                                                                                                                                                                if (strNew1 != "")
                                                                                                                                                                                {
                                                                                                                                                                                    nameValue = strNew1;
                                                                                                                                                                                    if (nameValue == "无颜色")
                                                                                                                                                                                    {
                                                                                                                                                                                        if (SolidFill.ToString().Replace(@"<NoFill />", "").ToLower().Contains(""))
                                                                                                                                                                                        {
                                                                                                                                                                                            jige = true;
                                                                                                                                                                                        }
                                                                                                                                                                                        else
                                                                                                                                                                                        {
                                                                                                                                                                                            jige = false;
                                                                                                                                                                                            finished = true;
                                                                                                                                                                                            break;
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                                // The strNew2 comparison runs only when strEnd is
                                                                                                                                                                                // exactly "rId". Both sides are lowercased before
                                                                                                                                                                                // the match. For example, strNew2 "FF0000" matches a
                                                                                                                                                                                // fill whose OuterXml holds val="FF0000", because
                                                                                                                                                                                // "ff0000" is found in the lowercased XML.
                                                                                                                                                                                if (strNew2 != "")
                                                                                                                                                                                {
                                                                                                                                                                                    nameValue = strEnd;
                                                                                                                                                                                    if (nameValue == "rId")
                                                                                                                                                                                    {
                                                                                                                                                                                        if (SolidFill.OuterXml.Replace(@"<NoFill />", "").ToLower().Contains(strNew2.ToLower()))
                                                                                                                                                                                        {
                                                                                                                                                                                            // A match sets jige but not finished, so later
                                                                                                                                                                                            // fills, shapes and header types are still checked.
                                                                                                                                                                                            // If fill one matches and fill two does not, the
                                                                                                                                                                                            // final verdict is false.
                                                                                                                                                                                            jige = true;
                                                                                                                                                                                        }
                                                                                                                                                                                        else
                                                                                                                                                                                        {
                                                                                                                                                                                            // A mismatch is final. finished makes every
                                                                                                                                                                                            // enclosing loop stop, so no later shape can turn
                                                                                                                                                                                            // jige back to true.
                                                                                                                                                                                            jige = false;
                                                                                                                                                                                            finished = true;
                                                                                                                                                                                            break;
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                                // strStar is compared the same way as strNew2 and is
                                                                                                                                                                                // also gated by strEnd being "rId". When both are
                                                                                                                                                                                // set, a fill must contain both values, or the
                                                                                                                                                                                // mismatch branch ends the search with jige false.
                                                                                                                                                                                if (strStar != "")
                                                                                                                                                                                {
                                                                                                                                                                                    nameValue = strEnd;
                                                                                                                                                                                    if (nameValue == "rId")
                                                                                                                                                                                    {
                                                                                                                                                                                        if (SolidFill.OuterXml.Replace(@"<NoFill />", "").ToLower().Contains(strStar.ToLower()))
                                                                                                                                                                                        {
                                                                                                                                                                                            jige = true;
                                                                                                                                                                                        }
                                                                                                                                                                                        else
                                                                                                                                                                                        {
                                                                                                                                                                                            jige = false;
                                                                                                                                                                                            finished = true;
                                                                                                                                                                                            break;
                                                                                                                                                                                        }
                                                                                                                                                                                    }
                                                                                                                                                                                }
                                                                                                                                                                            }
                                                                                                                                                                        }
                                                                                                                                                                    }
                                                                                                                                                                    // This is the first link in the break chain. Each
                                                                                                                                                                    // loop level repeats the check so that one final
                                                                                                                                                                    // verdict unwinds all the way to the header-type
                                                                                                                                                                    // loop.
                                                                                                                                                                    if (finished) break;
                                                                                                                                                                }
                                                                                                                                                            }
                                                                                                                                                        }
                                                                                                                                                        if (finished) break;
                                                                                                                                                    }
                                                                                                                                                }
                                                                                                                                            }
                                                                                                                                            if (finished) break;
                                                                                                                                        }
                                                                                                                                    }
                                                                                                                                }
                                                                                                                                if (finished) break;
                                                                                                                            }
                                                                                                                        }
                                                                                                                    }
                                                                                                                    if (finished) break;
                                                                                                                }
                                                                                                            }
                                                                                                        }
                                                                                                        if (finished) break;
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                    // This carries the stop out of the run loop. Without
                                                                    // it, the next run in the paragraph would be
                                                                    // checked.
                                                                    if (finished) break;
                                                                }
                                                            }
                                                        }
                                                        if (finished) break;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // This stops trying further header type names once a verdict
                                    // is final. Otherwise the loop moves on to the next name in
                                    // strOld.
                                    if (finished) break;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // An exception anywhere in the walk discards any partial verdict and scores 0.
                WriteError(strBackError, strError);
                return 0;
            }
            // Only a true jige earns fltScor. A false verdict, a missing section or a shape that
            // was never found is logged through WriteError and scores 0.
            if (jige)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion

        #region 检查指定页眉节引用节类型的对齐方式
        /// <summary>
        /// Scores whether the text of a chosen section's headers contains the expected strings.
        /// After getruler runs, strNew1 is the section number, strNew2 is the '|' separated header
        /// types, and strNew3 and strStar are the text to look for. One matching header type is
        /// enough to return fltScor. NoInlining keeps this method out of its callers' inlined code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedTypeHeaderReferenceJustification(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
        {
            // jige starts false and is only ever set to true inside the loop. So once any header
            // type matches, no later type can undo it.
            bool jige = false;
            // r1 holds the value returned on the early-exit paths.
            float r1 = 0F;
            try
            {
                // A null scoring point returns 0 directly. Unlike the first check, it does not
                // call WriteError.
                if (r != null)
                {
                    // getruler must run first, because strNew1, strNew2, strNew3 and strStar are
                    // read right after it.
                    getruler(r);
                    DocumentFormat.OpenXml.Packaging.HeaderPart hps = null;
                    DocumentFormat.OpenXml.Wordprocessing.Header hs = null;
                    // Each '|' separated name in strNew2 is looked up in turn. For example, "A|B"
                    // gives two lookups in the section taken from strNew1.
                    string[] aj = strNew2.Split('|');
                    int i = 0;
                    while (i < aj.Length)
                    {
                        string alb = aj[i];
                        // strNew1 must parse as an integer, or Convert.ToInt32 throws into the
                        // catch below. The lookup result is cast directly, so a result that is not
                        // a HeaderPart throws InvalidCastException and also lands in the catch.
                        hps = (DocumentFormat.OpenXml.Packaging.HeaderPart)FindSectionHeaderPart(wd, Convert.ToInt32(strNew1), alb);
                        // Types with no header part, or with a part that has no Header element,
                        // are skipped without changing jige.
                        if (hps != null && hps.Header != null)
                        {
                            hs = hps.Header;
                            // When strNew3 is set, the header text must contain both strNew3 and
                            // strStar. When it is null or empty, strStar alone decides.
                            if (strNew3 != "" && strNew3 != null)
                            {
                                // Both checks ignore case because both sides are lowercased.
                                // InnerText joins the text of all descendant runs, so a header
                                // reading "Annual Report" matches strNew3 "annual" together with
                                // strStar "REPORT".
                                if (hs.InnerText != null && hs.InnerText.ToLower().Replace(@"<NoFill />", "").Contains(strNew3.ToLower().Replace(@"<NoFill />", "")))
                                {
                                    if (hs.InnerText.ToLower().Replace(@"<NoFill />", "").Contains(strStar.ToLower().Replace(@"<NoFill />", "")))
                                    {
                                        jige = true;
                                    }
                                }
                            }
                            else if (hs.InnerText.ToLower().Replace(@"<NoFill />", "").Contains(strStar.ToLower().Replace(@"<NoFill />", "")))
                            {
                                // With no strNew3, an empty strStar matches any found header,
                                // because every string contains the empty string.
                                jige = true;
                            }
                        }
                        // The loop does not stop at the first match. Every listed type is still
                        // looked up, so a later lookup that throws still leads to a score of 0.
                        i++;
                    }
                }
                else
                {
                    r1 = 0;
                    return r1;
                }
            }
            catch
            {
                // Any exception, including a failed section-number parse or a failed cast, is
                // logged and scored 0, whatever jige was before.
                WriteError(strBackError, strError);
                r1 = 0;
                return r1;
            }
            // A header type that matched earns fltScor. If none matched, WriteError is called and
            // the score is 0.
            if (jige)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion
    }
}
