/*
 * Scores picture checks in a WordprocessingDocument against the rule fields loaded from a
 * Word_ScorePoint. The first method finds a drawing with GetDrawingByType and strNew1, and strNew3
 * chooses the test on its anchor. If no drawing is found, it scans every run of every body
 * paragraph for anchored drawings instead, filters them on BehindDoc, then matches strNew2 against
 * the anchor XML or the picture's name. The second method finds a drawing by its index and
 * compares its horizontal or vertical position text in one of three modes. Both return fltScor on
 * a match; otherwise they call WriteError and return 0.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using System.Windows.Forms;
using OpenXmlPowerTools;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 判断是否xml存在某存
        #region 正文题、段落题或图题判断有无设置图片环绕和浮于文字下方或者上方
        /// <summary>
        /// 图片是否设置设置环绕和浮于上方或者文字下方
        /// </summary>
        public float CheckAppointedDrawingIsSetWrapSquare(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A missing scoring point gives 0 and records no error.
            if (r == null)
            {
                return 0;
            }
            // The shared fields read below (strNew1, strNew2, strNew3, fltScor and the error
            // texts) are read only after getruler(r) runs with this point.
            getruler(r);
            bool flag = false;

            // Any exception in the search is caught and recorded through WriteError, so the check
            // scores 0 rather than stopping the grading.
            try
            {
                //图形存在
                Drawing drawing = GetDrawingByType(wd, strNew1);
                // When the drawing is found, only flag decides the result, and the paragraph scan
                // below never runs.
                if (drawing != null)
                {
                    // A drawing with no anchor leaves flag false and scores 0.
                    var aAnchor = drawing.Anchor;
                    if (aAnchor != null)
                    {
                        var fw = (string)strNew3;

                        // With strNew3 set to 正文内容, the point passes if the anchor has at least
                        // one WrapSquare child element.
                        if (fw == "正文内容")
                        {
                            //得到有多少WrapSquare
                            var x2e = aAnchor.Elements<WrapSquare>();
                            //如果有，返回真
                            if (x2e != null)
                            {
                                if (x2e.Count() > 0)
                                {
                                    flag = true;
                                }
                            }

                        }
                        else if (fw == StringResources.Texts.e8Z2cyNK3(46918))
                        {
                            // Here the anchor's inner XML is lowercased before the search, so the
                            // test ignores letter case in the XML.
                            if (aAnchor.InnerXml.ToLower().Contains(StringResources.Texts.e8Z2cyNK3(46928)))
                            {
                                flag = true;
                            }
                        }
                    }

                }
                else 
                {
                    #region 查找body

                    //得到哪一个段落
                    Paragraph[] pc2y = GetDocParagraphArray(wd);
                    // The scan returns fltScor at the first drawing that passes. Falling through
                    // every paragraph leaves flag false, so the final check records the error.
                    if (pc2y != null)
                    {
                        foreach (var x2s in pc2y)
                        {
                            if (x2s != null)
                            {
                                var runs = x2s.Elements<Run>();
                                if (runs.Count() > 0)
                                {
                                    foreach (var run in runs)
                                    {
                                        //得到这个段落的正文子级中，有哪一个绘图
                                        var drawInR = run.Elements<Drawing>().FirstOrDefault();
                                        // Runs with no drawing are skipped, and only the first
                                        // drawing in each run is examined.
                                        if (drawInR == null)
                                        {
                                            continue;
                                        }

                                        // Inline drawings have no Anchor child, so they are
                                        // skipped here.
                                        var anchorD = drawInR.Elements<DW.Anchor>().FirstOrDefault();
                                        var fw = (string)strNew3;
                                        if (anchorD == null)
                                        {
                                            continue;
                                        }

                                        if (fw == "正文内容")
                                        {
                                            // Only anchors whose BehindDoc value, as text, equals
                                            // this resource text go on to the strNew2 test.
                                            if (anchorD.BehindDoc.Value.ToString() != StringResources.Texts.e8Z2cyNK3(9236))
                                            {
                                                continue;
                                            }
                                            // An empty strNew2 awards the score at the first
                                            // anchored drawing that passes the BehindDoc filter.
                                            if ((string)strNew2 == "")
                                            {
                                                return fltScor;
                                            }
                                            // The same resource text is removed from both the
                                            // anchor XML and strNew2, and both are lowercased. The
                                            // match therefore ignores case and that text, and a
                                            // partial match anywhere in the XML passes.
                                            if (anchorD.InnerXml.Replace(StringResources.Texts.e8Z2cyNK3(630), "").ToLower()
                                                .Contains(((string)strNew2).Replace(StringResources.Texts.e8Z2cyNK3(630), "").ToLower()))
                                            {
                                                return fltScor;
                                            }
                                        }
                                        else if (fw == StringResources.Texts.e8Z2cyNK3(46908) || fw == StringResources.Texts.e8Z2cyNK3(46918))
                                        {
                                            // Both of these strNew3 values use a different
                                            // BehindDoc text from the branch above, so a drawing
                                            // can only pass one of the two branches.
                                            if (anchorD.BehindDoc.Value.ToString() != StringResources.Texts.e8Z2cyNK3(9250))
                                            {
                                                continue;
                                            }
                                            if ((string)strNew2 == "")
                                            {
                                                return fltScor;
                                            }

                                            #region 浮动形状判断
                                            // The path Graphic, GraphicData, Picture,
                                            // NonVisualPictureProperties,
                                            // NonVisualDrawingProperties is walked one level at a
                                            // time. A missing level skips this drawing rather than
                                            // failing the check.
                                            var graphic = anchorD.Elements<A.Graphic>().FirstOrDefault();
                                            if (graphic == null)
                                            {
                                                continue;
                                            }
                                            var graphicData = graphic.Elements<A.GraphicData>().FirstOrDefault();
                                            if (graphicData == null)
                                            {
                                                continue;
                                            }
                                            // The picture-name test runs only when strNew1 equals
                                            // this resource text; for any other strNew1 these
                                            // drawings are skipped.
                                            if ((string)strNew1 != StringResources.Texts.e8Z2cyNK3(19960))
                                            {
                                                continue;
                                            }
                                            var picture = graphicData.Elements<A.Picture>().FirstOrDefault();
                                            if (picture == null)
                                            {
                                                continue;
                                            }
                                            var pictureProperties = picture.Elements<A.NonVisualPictureProperties>().FirstOrDefault();
                                            if (pictureProperties == null)
                                            {
                                                continue;
                                            }
                                            var drawingProperties = pictureProperties.Elements<A.NonVisualDrawingProperties>().FirstOrDefault();
                                            if (drawingProperties == null)
                                            {
                                                continue;
                                            }
                                            // The name must equal strNew2 exactly, with case
                                            // counted, unlike the XML containment test in the
                                            // branch above.
                                            if (drawingProperties.Name.Value.ToString() == (string)strNew2)
                                            {
                                                return fltScor;
                                            }
                                            #endregion
                                        }
                                    }
                                }
                            }
                        }
                    }

                    #endregion
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (flag) { return fltScor; }
            else { WriteError((string)strBackError, (string)strError); return 0f; }
        }
        /// <summary>
        /// 判断段落段落题图是定位到footer还是正文
        /// </summary>
        public float Duanluo_Pictureduiq(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }
            getruler(r);
            bool flag = false;
            int fg = 0;
            try
            {
                //图形存在
                Drawing drawing = GetDrawingByIndex(wd, int.Parse((string)strNew1));
                // strNew1 must parse as an integer; otherwise int.Parse throws and the catch
                // records the error.
                if (drawing != null)
                {
                    var aAnchor = drawing.Anchor;
                    if (aAnchor != null)
                    {
                        // strOld picks the comparison mode: 0 means equal, 1 means contains and 2
                        // means not equal. Any other number fails the check.
                        fg = int.Parse((string)strOld);
                        // A star in strStar tests the horizontal position, and any other value
                        // tests the vertical one.
                        if ((string)strStar == "*")
                        {
                            switch (fg)
                            {
                                case 0:
                                    if (aAnchor.HorizontalPosition.InnerText == (string)strNew2) { flag = true; }
                                    break;
                                case 1:
                                    // For example, with InnerText "1800" and strNew2 "180", mode 1
                                    // passes but mode 0 fails.
                                    if (aAnchor.HorizontalPosition.InnerText.Contains((string)strNew2)) { flag = true; }
                                    break;
                                case 2:
                                    // Mode 2 passes whenever the text differs, including when
                                    // strNew2 is empty and the position has text.
                                    if (aAnchor.HorizontalPosition.InnerText != (string)strNew2) { flag = true; }
                                    break;
                                default:
                                    flag = false;
                                    break;
                            }
                        }
                        else
                        {
                            // These cases mirror the horizontal ones but read VerticalPosition.
                            switch (fg)
                            {
                                case 0:
                                    if (aAnchor.VerticalPosition.InnerText == (string)strNew2) { flag = true; }
                                    break;
                                case 1:
                                    if (aAnchor.VerticalPosition.InnerText.Contains((string)strNew2)) { flag = true; }
                                    break;
                                case 2:
                                    if (aAnchor.VerticalPosition.InnerText != (string)strNew2) { flag = true; }
                                    break;
                                default:
                                    flag = false;
                                    break;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // A missing drawing, a missing anchor or an unknown mode all reach this point with
            // flag false.
            if (flag)
            {
                return fltScor;
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

        #endregion

        #endregion
    }
}
