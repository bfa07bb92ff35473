/*
 * Looks for a paragraph that matches a configured word, then for a shape in that paragraph whose
 * solid fill matches configured text, and returns fltScor when one is found. The fields strOld,
 * strNew1, strNew2, strStar and fltScor are read here but not set here; strOld picks one of three
 * paragraph tests, strNew1 gives '|'-separated candidate words, and strNew2 is searched in the
 * paragraph XML. A paragraph that passes is walked down a fixed chain of direct children, from run
 * through mc:AlternateContent, the drawing anchor and the graphic data to the wps shape's
 * properties, where its solid fills are compared. The first matching fill ends the whole search
 * and returns fltScor unchanged. No match, null r or any exception inside the try calls WriteError
 * and returns 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// 文本域的文本内容填充
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_TextNeiRongFill(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null r stops the check before getruler runs; WriteError is called and 0 returned,
            // the same result as no match or an exception, so a caller cannot tell these apart
            // from the return value.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler(r) is the only use of r and runs before any of the fields below is read; it
            // sits outside the try block, so an exception it throws is not caught here and reaches
            // the caller instead of becoming 0.
            getruler(r);//获取标记文本
            // Everything from here on is inside one catch-all block: a throw from any helper, from
            // the cast of the split result or from the element walk ends the check with WriteError
            // and 0.
            try
            {
                // When GetDocParagraphs returns null the loops are skipped and control falls
                // through to the final WriteError and return 0.
                Paragraph[] paragraphs = GetDocParagraphs(wd);//获取文档所有段落集合
                if (paragraphs != null)//段落存在
                {
                    // Paragraphs are tried in array order, and the first paragraph holding a
                    // matching fill decides the result; later paragraphs are never looked at.
                    foreach (Paragraph paragraph in paragraphs)//循环段落
                    {
                        // strNew1 is split on '|' into candidate words, once per paragraph; for
                        // example "red|blue" gives two candidates, each tested in turn. The result
                        // is cast to string[], so if SplitText returns another type the cast
                        // throws and the catch returns 0.
                        string[] strNews = (string[])SplitText(strNew1, new char[] { '|' });
                        // The candidate only gates entry into the walk below: the shape and fill
                        // checks do not use strNew, so a paragraph that passes for several
                        // candidates is walked once for each, with the same outcome every time.
                        foreach (string strNew in strNews)//遍历替换词
                        {
                            string strOldValue = strOld;//操作内容
                            // strOld selects the paragraph test; a value other than the three case
                            // labels matches no case, so every paragraph is skipped and the method
                            // ends with 0.
                            switch (strOldValue)//根据操作内容分情况
                            {
                                // Exact mode: the paragraph's whole text must equal the candidate
                                // after both are lowercased and every '⊙' is removed, and the
                                // paragraph XML must contain strNew2 under the same normalising.
                                // Text "Hello⊙World" and candidate "helloworld" both become
                                // "helloworld" and pass; "Hello World!" does not.
                                case ("替换整个文本域"):
                                    // strNew2 is searched in the paragraph XML rather than its
                                    // text, so it can match markup such as element names or
                                    // attribute values as well as visible characters.
                                    if (StringNotEquals(GetInnerText(paragraph), "") && GetInnerText(paragraph) != null && StringEquals(ReplaceText(ToLowerText(GetInnerText(paragraph).ToString()), "⊙", ""), ReplaceText(ToLowerText(strNew), "⊙", "")) && StringContains(ReplaceText(ToLowerText(GetElementXml(paragraph).ToString()), "⊙", ""), ReplaceText(ToLowerText(strNew2), "⊙", "")))//段落和替换词一致
                                    {
                                        // Elements<T>() returns direct children only, so runs
                                        // nested inside hyperlinks, fields or other wrappers in
                                        // the paragraph are never reached.
                                        var runElessss = paragraph.Elements<Run>();//所有段落里面的文本域节点
                                        // Count() enumerates the children to test for emptiness; a
                                        // paragraph with no direct runs contributes nothing and
                                        // the next candidate is tried.
                                        if (runElessss != null && runElessss.Count() > 0)//如果存在替换词
                                        {
                                            // Each run is checked on its own, and the first run
                                            // whose shape fill matches returns at once.
                                            foreach (var sspSS in runElessss)//遍历段落文本域
                                            {
                                                // The shape is looked for inside mc:AlternateContent
                                                // only; a drawing placed straight in the run without
                                                // this wrapper is not found by this path.
                                                var chss = sspSS.Elements<AlternateContent>();//获取当前文本域中所有的mc:AlternateContent
                                                // A run with no wrapper child, such as a plain text
                                                // run, is passed over.
                                                if (chss != null && chss.Count() > 0)//当前文本域中存在mc:AlternateContent
                                                {
                                                    // Only the first AlternateContent of the run is
                                                    // used; further wrappers in the same run are
                                                    // ignored.
                                                    var cht = chss.FirstOrDefault();//获取第一个mc:AlternateContent节点
                                                    if (cht != null)//mc:AlternateContent节点存在
                                                    {
                                                        // Only mc:Choice children are read, so a shape
                                                        // present only in mc:Fallback markup is never
                                                        // examined.
                                                        var ssccss = cht.Elements<AlternateContentChoice>();//获取mc:AlternateContent节点中所有mc:Choice节点
                                                        if (ssccss != null && ssccss.Count() > 0)//mc:Choice节点存在
                                                        {
                                                            // Only the first Choice is taken, even when the
                                                            // wrapper holds several.
                                                            var ssss1 = ssccss.FirstOrDefault();//获取第一个mc:Choice节点
                                                            if (ssss1 != null)//mc:Choice节点存在
                                                            {
                                                                // From here each level is walked by direct children
                                                                // in a fixed order: w:drawing, wp:anchor, a:graphic,
                                                                // a:graphicData, wps:wsp, wps:spPr and finally
                                                                // a:solidFill. A missing level anywhere makes that
                                                                // branch yield nothing.
                                                                var drwss = ssss1.Elements<DocumentFormat.OpenXml.Wordprocessing.Drawing>();//获取所有绘图标签，域一般在绘图标签里面
                                                                // With no drawing in the Choice, this run yields
                                                                // nothing and the next run is tried.
                                                                if (drwss != null && drwss.Count() > 0)
                                                                {
                                                                    // Every drawing in the Choice is tried, not only the
                                                                    // first.
                                                                    foreach (DocumentFormat.OpenXml.Wordprocessing.Drawing drw in drwss)//遍历绘图标签
                                                                    {
                                                                        // Only floating drawings (wp:anchor) are followed;
                                                                        // an inline drawing (wp:inline) has no Anchor child
                                                                        // and so never matches.
                                                                        var ach0s = drw.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>();//获取绘图所有标签
                                                                        if (ach0s != null && ach0s.Count() > 0)//如果绘图存在
                                                                        {
                                                                            foreach (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor ach in ach0s)
                                                                            {
                                                                                // a:graphic holds the anchored object's graphic
                                                                                // data, whose children are scanned below.
                                                                                var ssssq = ach.Elements<DocumentFormat.OpenXml.Drawing.Graphic>();
                                                                                if (ssssq != null && ssssq.Count() > 0)
                                                                                {
                                                                                    foreach (DocumentFormat.OpenXml.Drawing.Graphic ssss in ssssq)
                                                                                    {
                                                                                        var sscss = ssss.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>();
                                                                                        if (sscss != null && sscss.Count() > 0)
                                                                                        {
                                                                                            // Each graphicData is scanned for shapes, and
                                                                                            // several shapes in one graphicData are all checked.
                                                                                            foreach (DocumentFormat.OpenXml.Drawing.GraphicData ssssss in sscss)
                                                                                            {
                                                                                                // Only wps:wsp shapes from the Word 2010
                                                                                                // drawing-shape namespace are matched; pictures,
                                                                                                // groups or charts inside graphicData are other
                                                                                                // element types and are skipped.
                                                                                                var ssscsss = ssssss.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                                                                                                if (ssscsss != null && ssscsss.Count() > 0)
                                                                                                {
                                                                                                    foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape ssdsss in ssscsss)
                                                                                                    {
                                                                                                        // wps:spPr holds the shape's properties, including
                                                                                                        // its fill; a shape without spPr cannot score.
                                                                                                        var ssssscsss = ssdsss.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>();
                                                                                                        if (ssssscsss != null && ssssscsss.Count() > 0)
                                                                                                        {
                                                                                                            // Each spPr is tested on its own: a failed test
                                                                                                            // moves on to the next spPr, a passed test returns
                                                                                                            // at once.
                                                                                                            foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties ssssssss in ssssscsss)//获取节点中Drawing.SolidFill
                                                                                                            {
                                                                                                                // Only a:solidFill elements that are direct children
                                                                                                                // of spPr are gathered; gradient, pattern or no-fill
                                                                                                                // elements are other types, and a fill set through
                                                                                                                // the shape style rather than spPr is not seen.
                                                                                                                var ssssccssssss = ssssssss.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>();

                                                                                                                // When strStar equals this resource string, the
                                                                                                                // first branch tests the first fill against the
                                                                                                                // resource string itself rather than against
                                                                                                                // strStar; any other strStar is searched in every
                                                                                                                // solid fill.
                                                                                                                if (StringEquals(strStar, StringResources.Literals.e8Z2cyNK3(54376)))//如果根据颜色查找
                                                                                                                {
                                                                                                                    // In this branch an spPr with no solid fill at all
                                                                                                                    // counts as a match, and the method returns fltScor
                                                                                                                    // as soon as it meets one.
                                                                                                                    if (ssssccssssss == null || ssssccssssss.Count() <= 0)
                                                                                                                    {
                                                                                                                        // The missing fill itself is the match here, so no
                                                                                                                        // XML is read.
                                                                                                                        return fltScor;
                                                                                                                    }
                                                                                                                    // Otherwise only the first solid fill is read: its
                                                                                                                    // XML with '⊙' removed and lowercased must contain
                                                                                                                    // the resource string. If it does not, the walk
                                                                                                                    // moves on to the next spPr, shape or run rather
                                                                                                                    // than returning 0.
                                                                                                                    if (StringContains(ToLowerText(ReplaceText(GetElementXml(ssssccssssss.FirstOrDefault()).ToString(), "⊙", "")), StringResources.Literals.e8Z2cyNK3(54376)))
                                                                                                                    {
                                                                                                                        // fltScor is returned as it stands, neither summed
                                                                                                                        // nor scaled, so the result is either this value or
                                                                                                                        // 0.
                                                                                                                        return fltScor;
                                                                                                                    }
                                                                                                                }
                                                                                                                else if (ssssccssssss != null && ssssccssssss.Count() > 0)
                                                                                                                {
                                                                                                                    // Every solid fill is tried in order. strStar is not
                                                                                                                    // lowercased, so it must already be lowercase to
                                                                                                                    // match: fill XML carrying val="FF0000" becomes
                                                                                                                    // "ff0000", which strStar "ff0000" finds and
                                                                                                                    // "FF0000" does not.
                                                                                                                    foreach (var vtss in ssssccssssss)
                                                                                                                    {
                                                                                                                        //存在颜色一致则得分
                                                                                                                        if (StringNotEquals(strStar, "") && StringContains(ToLowerText(ReplaceText(GetElementXml(vtss).ToString(), "⊙", "")), strStar))
                                                                                                                        {
                                                                                                                            // This return leaves every loop and the switch at
                                                                                                                            // once, so no later fill, shape, run or paragraph is
                                                                                                                            // examined.
                                                                                                                            return fltScor;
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
                                        }
                                    }
                                    // Reached when the paragraph failed the exact test or no fill
                                    // matched; the next candidate word, then the next paragraph,
                                    // is tried.
                                    break;
                                // Contains mode: the candidate need only appear somewhere in the
                                // paragraph text after lowercasing and removing '⊙', so candidate
                                // "abc" passes for text "xxABCyy". The strNew2 test on the XML and
                                // the shape and fill walk are those of exact mode.
                                case ("替换内容文本"):
                                    // ToString() on strNew and strNew2 returns the same text for a
                                    // string, but a null strNew2 makes the call throw, which the
                                    // catch turns into 0.
                                    if (StringNotEquals(GetInnerText(paragraph), "") && GetInnerText(paragraph) != null && StringContains(ReplaceText(ToLowerText(GetInnerText(paragraph).ToString()), "⊙", ""), ReplaceText(ToLowerText(strNew.ToString()), "⊙", "")) && StringContains(ReplaceText(ToLowerText(GetElementXml(paragraph).ToString()), "⊙", ""), ReplaceText(ToLowerText(strNew2.ToString()), "⊙", "")))//段落包含替换词
                                    {
                                        // As in exact mode, only runs that are direct children of
                                        // the paragraph are visited.
                                        var runElessss = paragraph.Elements<Run>();//所有段落里面的文本域节点
                                        if (runElessss != null && runElessss.Count() > 0)//如果存在替换词
                                        {
                                            foreach (var sspSS in runElessss)//遍历段落文本域
                                            {
                                                // The run must wrap its drawing in
                                                // mc:AlternateContent for the walk to go further.
                                                var chss = sspSS.Elements<AlternateContent>();//获取当前文本域中所有的mc:AlternateContent
                                                if (chss != null && chss.Count() > 0)//当前文本域中存在mc:AlternateContent
                                                {
                                                    // Only the first wrapper, and below only its first
                                                    // Choice, are used.
                                                    var cht = chss.FirstOrDefault();//获取第一个mc:AlternateContent节点
                                                    if (cht != null)//mc:AlternateContent节点存在
                                                    {
                                                        var ssccss = cht.Elements<AlternateContentChoice>();//获取mc:AlternateContent节点中所有mc:Choice节点
                                                        if (ssccss != null && ssccss.Count() > 0)//mc:Choice节点存在
                                                        {
                                                            var ssss1 = ssccss.FirstOrDefault();//获取第一个mc:Choice节点
                                                            if (ssss1 != null)//mc:Choice节点存在
                                                            {
                                                                // The walk from drawing down to the solid fill
                                                                // repeats the exact-mode path level by level; a
                                                                // change of path made in one case is not carried
                                                                // into the other two.
                                                                var drwss = ssss1.Elements<DocumentFormat.OpenXml.Wordprocessing.Drawing>();//获取所有绘图标签，域一般在绘图标签里面
                                                                if (drwss != null && drwss.Count() > 0)
                                                                {
                                                                    foreach (DocumentFormat.OpenXml.Wordprocessing.Drawing drw in drwss)//遍历绘图标签
                                                                    {
                                                                        // Inline drawings are again passed over; only
                                                                        // anchors are followed.
                                                                        var ach0s = drw.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>();//获取绘图所有标签
                                                                        if (ach0s != null && ach0s.Count() > 0)//如果绘图存在
                                                                        {
                                                                            foreach (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor ach in ach0s)
                                                                            {
                                                                                var ssssq = ach.Elements<DocumentFormat.OpenXml.Drawing.Graphic>();
                                                                                if (ssssq != null && ssssq.Count() > 0)
                                                                                {
                                                                                    foreach (DocumentFormat.OpenXml.Drawing.Graphic ssss in ssssq)
                                                                                    {
                                                                                        var sscss = ssss.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>();
                                                                                        if (sscss != null && sscss.Count() > 0)
                                                                                        {
                                                                                            foreach (DocumentFormat.OpenXml.Drawing.GraphicData ssssss in sscss)
                                                                                            {
                                                                                                // Only wps:wsp shapes are matched here as well.
                                                                                                var ssscsss = ssssss.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                                                                                                if (ssscsss != null && ssscsss.Count() > 0)
                                                                                                {
                                                                                                    foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape ssdsss in ssscsss)
                                                                                                    {
                                                                                                        var ssssscsss = ssdsss.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>();
                                                                                                        if (ssssscsss != null && ssssscsss.Count() > 0)
                                                                                                        {
                                                                                                            foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties ssssssss in ssssscsss)//获取节点中Drawing.SolidFill
                                                                                                            {
                                                                                                                // Fills are gathered from direct children of spPr
                                                                                                                // only, as in exact mode.
                                                                                                                var ssssccssssss = ssssssss.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>();

                                                                                                                // The same fill test as exact mode: the resource
                                                                                                                // string picks the first-fill branch, any other
                                                                                                                // strStar is searched in every solid fill.
                                                                                                                if (StringEquals(strStar, StringResources.Literals.e8Z2cyNK3(54376)))//如果根据颜色查找
                                                                                                                {
                                                                                                                    // An spPr with no solid fill returns fltScor in this
                                                                                                                    // branch too.
                                                                                                                    if (ssssccssssss == null || ssssccssssss.Count() <= 0)
                                                                                                                    {
                                                                                                                        return fltScor;
                                                                                                                    }
                                                                                                                    // The first fill's XML must contain the resource
                                                                                                                    // string; otherwise the walk continues with the next
                                                                                                                    // spPr, shape or run.
                                                                                                                    if (StringContains(ToLowerText(ReplaceText(GetElementXml(ssssccssssss.FirstOrDefault()).ToString(), "⊙", "")), StringResources.Literals.e8Z2cyNK3(54376)))
                                                                                                                    {
                                                                                                                        return fltScor;
                                                                                                                    }
                                                                                                                }
                                                                                                                else if (ssssccssssss != null && ssssccssssss.Count() > 0)
                                                                                                                {
                                                                                                                    // Each fill is tried in turn, and an empty strStar
                                                                                                                    // never matches.
                                                                                                                    foreach (var vtss in ssssccssssss)
                                                                                                                    {
                                                                                                                        //存在颜色一致则得分
                                                                                                                        if (StringNotEquals(strStar, "") && StringContains(ToLowerText(ReplaceText(GetElementXml(vtss).ToString(), "⊙", "")), strStar))
                                                                                                                        {
                                                                                                                            // The first matching fill ends the method with
                                                                                                                            // fltScor.
                                                                                                                            return fltScor;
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
                                        }
                                    }
                                    // No match in contains mode leads on to the next candidate and
                                    // then the next paragraph.
                                    break;
                                // Negative mode: the paragraph must be non-empty, its text must
                                // not contain the candidate, and its XML must not contain strNew2,
                                // all after lowercasing and '⊙' removal. For candidate "abc", text
                                // "hello" passes when strNew2 is absent from the XML; text "xABCx"
                                // fails.
                                case ("替换内容部分的文本"):
                                    // Both negative conditions must hold together; a paragraph
                                    // whose text contains the candidate, or whose XML contains
                                    // strNew2, is skipped.
                                    if (StringNotEquals(GetInnerText(paragraph), "") && GetInnerText(paragraph) != null && !StringContains(ReplaceText(ToLowerText(GetInnerText(paragraph).ToString()), "⊙", ""), ReplaceText(ToLowerText(strNew.ToString()), "⊙", "")) && !StringContains(ReplaceText(ToLowerText(GetElementXml(paragraph).ToString()), "⊙", ""), ReplaceText(ToLowerText(strNew2.ToString()), "⊙", "")))//段落不包含替换词
                                    {
                                        // From here the search for a matching shape fill is the
                                        // same as in the other two modes.
                                        var runElessss = paragraph.Elements<Run>();//所有段落里面的文本域节点
                                        if (runElessss != null && runElessss.Count() > 0)//如果存在替换词
                                        {
                                            foreach (var sspSS in runElessss)//遍历段落文本域
                                            {
                                                // Runs without an mc:AlternateContent child are
                                                // passed over.
                                                var chss = sspSS.Elements<AlternateContent>();//获取当前文本域中所有的mc:AlternateContent
                                                if (chss != null && chss.Count() > 0)//当前文本域中存在mc:AlternateContent
                                                {
                                                    var cht = chss.FirstOrDefault();//获取第一个mc:AlternateContent节点
                                                    if (cht != null)//mc:AlternateContent节点存在
                                                    {
                                                        var ssccss = cht.Elements<AlternateContentChoice>();//获取mc:AlternateContent节点中所有mc:Choice节点
                                                        if (ssccss != null && ssccss.Count() > 0)//mc:Choice节点存在
                                                        {
                                                            var ssss1 = ssccss.FirstOrDefault();//获取第一个mc:Choice节点
                                                            if (ssss1 != null)//mc:Choice节点存在
                                                            {
                                                                // Drawings are walked by direct children down to
                                                                // spPr exactly as in the cases above.
                                                                var drwss = ssss1.Elements<DocumentFormat.OpenXml.Wordprocessing.Drawing>();//获取所有绘图标签，域一般在绘图标签里面
                                                                if (drwss != null && drwss.Count() > 0)
                                                                {
                                                                    foreach (DocumentFormat.OpenXml.Wordprocessing.Drawing drw in drwss)//遍历绘图标签
                                                                    {
                                                                        var ach0s = drw.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>();//获取绘图所有标签
                                                                        // Only anchored drawings are followed here as well.
                                                                        if (ach0s != null && ach0s.Count() > 0)//如果绘图存在
                                                                        {
                                                                            foreach (DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor ach in ach0s)
                                                                            {
                                                                                var ssssq = ach.Elements<DocumentFormat.OpenXml.Drawing.Graphic>();
                                                                                if (ssssq != null && ssssq.Count() > 0)
                                                                                {
                                                                                    foreach (DocumentFormat.OpenXml.Drawing.Graphic ssss in ssssq)
                                                                                    {
                                                                                        var sscss = ssss.Elements<DocumentFormat.OpenXml.Drawing.GraphicData>();
                                                                                        if (sscss != null && sscss.Count() > 0)
                                                                                        {
                                                                                            foreach (DocumentFormat.OpenXml.Drawing.GraphicData ssssss in sscss)
                                                                                            {
                                                                                                // Only wps:wsp shapes reach the fill test.
                                                                                                var ssscsss = ssssss.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape>();
                                                                                                if (ssscsss != null && ssscsss.Count() > 0)
                                                                                                {
                                                                                                    foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.WordprocessingShape ssdsss in ssscsss)
                                                                                                    {
                                                                                                        var ssssscsss = ssdsss.Elements<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties>();
                                                                                                        if (ssssscsss != null && ssssscsss.Count() > 0)
                                                                                                        {
                                                                                                            foreach (DocumentFormat.OpenXml.Office2010.Word.DrawingShape.ShapeProperties ssssssss in ssssscsss)//获取节点中Drawing.SolidFill
                                                                                                            {
                                                                                                                // Solid fills are read from direct children of spPr
                                                                                                                // only.
                                                                                                                var ssssccssssss = ssssssss.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>();

                                                                                                                // The resource-string form of the fill test, as in
                                                                                                                // the other cases.
                                                                                                                if (StringEquals(strStar, StringResources.Literals.e8Z2cyNK3(54376)))//如果根据颜色查找
                                                                                                                {
                                                                                                                    // An spPr lacking any solid fill returns fltScor.
                                                                                                                    if (ssssccssssss == null || ssssccssssss.Count() <= 0)
                                                                                                                    {
                                                                                                                        return fltScor;
                                                                                                                    }
                                                                                                                    // Otherwise the first solid fill's XML must contain
                                                                                                                    // the resource string.
                                                                                                                    if (StringContains(ToLowerText(ReplaceText(GetElementXml(ssssccssssss.FirstOrDefault()).ToString(), "⊙", "")), StringResources.Literals.e8Z2cyNK3(54376)))
                                                                                                                    {
                                                                                                                        return fltScor;
                                                                                                                    }
                                                                                                                }
                                                                                                                else if (ssssccssssss != null && ssssccssssss.Count() > 0)
                                                                                                                {
                                                                                                                    // Every fill is searched for strStar; the search is
                                                                                                                    // skipped when strStar is empty.
                                                                                                                    foreach (var vtss in ssssccssssss)
                                                                                                                    {
                                                                                                                        //存在颜色一致则得分
                                                                                                                        if (StringNotEquals(strStar, "") && StringContains(ToLowerText(ReplaceText(GetElementXml(vtss).ToString(), "⊙", "")), strStar))
                                                                                                                        {
                                                                                                                            // The score is returned on the first matching fill.
                                                                                                                            return fltScor;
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
                                        }
                                    }
                                    // No match for this candidate; the loops go on to the next
                                    // candidate and paragraph.
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception inside the try, from a helper, the cast or the element walk, is
                // swallowed here; WriteError is called with the same two fields as the other exits
                // and 0 is returned.
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached when every paragraph and candidate was tried without a matching fill, or
            // when there were no paragraphs; WriteError is called the same way as on failure.
            WriteError(strBackError, strError);
            // 0 is the no-match result, shared with null r and with exceptions.
            return 0;
        }
    }
}
