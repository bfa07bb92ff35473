/*
 * Scores two PowerPoint checks against one slide master picked by a score point, using the Open
 * XML SDK. Each method calls getruler to load the rule into the class fields, then
 * GetSlideMasterPart to pick the master by strSlider. It then compares the master's theme name
 * with strNew1 and walks the layouts whose name equals strNew2. The first method scores when no
 * '|'-separated token from strShape appears in any of those layouts' shapes, and the second scores
 * when a shape named by a token sits at the left offset given in strNew3. Every failed check or
 * caught exception calls WriteError(strBackError, strError) and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
namespace GalneRa
{
    partial class ClassPPTXML
    {
        //檢查指定母片的占位符存在
        public float CheckAppointedSlideMasterPartPlaceholderDoesExist(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint pptScorePoint)
        {
            // Becomes true only on the paths that earn the score, so any path that never sets it
            // ends in the failure branch after the try block.
            bool blnControl = false;
            string[] strID;
            string strIdTemp;
            DocumentFormat.OpenXml.Packaging.SlideMasterPart slm;
            try
            {
                // A null score point cannot be passed to getruler, so it is rejected before any
                // field is read.
                if (pptScorePoint == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // Must run before the next line, because strSlider, strOld, strNew1, strNew2,
                    // strShape and fltScor are all read from fields after this call.
                    getruler(pptScorePoint);
                    slm = GetSlideMasterPart(pd, strSlider);
                    if (slm != null)
                    {
                        int layoutIdCount = slm.SlideMaster.SlideLayoutIdList.Count();
                        DocumentFormat.OpenXml.Packaging.ThemePart tp = slm.ThemePart;
                        if (tp != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Theme thumeTheme = tp.Theme;
                            if ((thumeTheme != null) && (thumeTheme.Name != null))
                            {
                                // Theme names can contain zero-width spaces. They are turned into
                                // ordinary spaces and the ends are trimmed, so they do not block
                                // the comparisons below.
                                string themeName = (thumeTheme.Name.Value.Replace('\u200B', ' ')).Trim();
                                // strOld picks the rule. 0 checks the placeholders of the matched
                                // layouts, and 1 only checks the theme name. Any other value
                                // leaves blnControl false, so the method returns 0.
                                int rulerType = ParseInt(strOld);
                                switch (rulerType)
                                {
                                    case 0:
                                        // Both sides are lowercased and stripped of the space-like
                                        // characters in the Replace chain before comparing. A
                                        // theme mismatch skips the layout loop, leaves blnControl
                                        // false and gives 0.
                                        if ((((strNew1.ToString()).ToLowerInvariant().Replace(" ", String.Empty).Replace("​", String.Empty).Replace(" ", String.Empty)) == ((((themeName.ToString()).ToLowerInvariant().Replace(" ", String.Empty).Replace("​", String.Empty).Replace(" ", String.Empty))))))

                                            foreach (var slp0 in slm.SlideLayoutParts)
                                            {
                                                DocumentFormat.OpenXml.Presentation.CommonSlideData csdList = slp0.SlideLayout.CommonSlideData;
                                                if (csdList != null)
                                                {
                                                    // The layout name must match strNew2 exactly, case
                                                    // included. A layout with no name attribute throws
                                                    // here, and the catch turns that into 0.
                                                    if ((csdList.Name.Value.ToString()) == (strNew2.ToString()))
                                                    {
                                                        DocumentFormat.OpenXml.Presentation.ShapeTree spTreeList = csdList.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault();
                                                        if (spTreeList != null)
                                                        {
                                                            IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> shlist = spTreeList.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                                                            // A matched layout with no shapes never sets
                                                            // blnControl, so it cannot earn the score by itself.
                                                            if (shlist.FirstOrDefault() != null)
                                                            {
                                                                foreach (DocumentFormat.OpenXml.Presentation.Shape sh in shlist)
                                                                {
                                                                    if (sh != null)
                                                                    {
                                                                        // Split always yields at least one token. An empty
                                                                        // strShape gives [""], and because every string
                                                                        // contains "", the check below then always fails.
                                                                        strID = (strShape.ToString()).Split(new char[] { '|' });//將使用者輸入的占位符分開

                                                                        for (int i = 0; i < strID.Length; i++)
                                                                        {
                                                                            strIdTemp = strID[i];//將陣列(第0個開始)賦值給strIDTemp
                                                                            // Matching is a substring test on the whole shape
                                                                            // XML, lowercased and without spaces. For example,
                                                                            // strShape "Title|Date" fails if either word appears
                                                                            // anywhere in any shape of a matched layout. One hit
                                                                            // ends the method with 0, even if other layouts
                                                                            // would pass.
                                                                            if (sh.InnerXml.ToString().ToLowerInvariant().Replace(" ", String.Empty).Contains(strIdTemp.ToLowerInvariant().Replace(" ", String.Empty)))//判斷投影片的形狀是否包含使用者輸入的占位符
                                                                            {
                                                                                WriteError(strBackError, strError);
                                                                                return 0;
                                                                            }
                                                                            // Set once a token has been checked without a hit.
                                                                            // The score is still only returned if no later shape
                                                                            // or token hits, so the result means none of the
                                                                            // tokens was found.
                                                                            blnControl = true;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        break;

                                    case 1:
                                        // Rule 1 compares the raw strNew1 with the trimmed theme
                                        // name, case-sensitive and without the normalising used by
                                        // rule 0. Here the score is awarded when the two differ.
                                        if (strNew1 != themeName)
                                        {
                                            blnControl = true;

                                        }
                                        break;
                                }

                            }
                        }
                    }
                }

            }
            catch
            {
                // Any exception along the way, such as a null name or a missing SlideLayoutIdList,
                // is graded as 0 rather than thrown to the caller.
                WriteError(strBackError, strError);
                return 0;
            }
            // fltScor is returned only if rule 0 found shapes with no token hits, or rule 1 found
            // a differing theme name.
            if (blnControl == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        //占位符左側百分比距離是否為
        public float CheckAppointedSlideMasterPartPlaceholderLeftPosition(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint pptScorePoint)
        {
            string[] strID;
            string strIdTemp;
            DocumentFormat.OpenXml.Packaging.SlideMasterPart slm;

            try
            {
                if (pptScorePoint == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // Loads the rule fields, which must be set before strSlider, strOld and
                    // strNew1 to strNew3 are read.
                    getruler(pptScorePoint);
                    slm = GetSlideMasterPart(pd, strSlider);
                    if (slm != null)
                    {
                        int layoutIdCount = slm.SlideMaster.SlideLayoutIdList.Count();
                        DocumentFormat.OpenXml.Packaging.ThemePart tp = slm.ThemePart;
                        if (tp != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Theme thumeTheme = tp.Theme;
                            if ((thumeTheme != null) && (thumeTheme.Name != null))
                            {
                                string themeName = (thumeTheme.Name.Value.Replace('\u200B', ' ')).Trim();
                                // This method supports rule 0 only. Any other strOld value skips
                                // the search and falls through to the final return of 0.
                                int rulerType = ParseInt(strOld);
                                if (rulerType == 0 && (((strNew1.ToString()).ToLowerInvariant().Replace(" ", String.Empty).Replace("​", String.Empty).Replace(" ", String.Empty)) == ((((themeName.ToString()).ToLowerInvariant().Replace(" ", String.Empty).Replace("​", String.Empty).Replace(" ", String.Empty))))))//將輸入的字串與母片佈景主題名稱都轉成小寫，消除空格，並判斷是否一樣

                                    foreach (var slp0 in slm.SlideLayoutParts)
                                    {
                                        DocumentFormat.OpenXml.Presentation.CommonSlideData csdList = slp0.SlideLayout.CommonSlideData;//從每個投影片的母片存取基本的投影片佈局
                                        if (csdList != null)
                                        {
                                            // The name must match strNew2 exactly. A layout
                                            // without a name throws, and the catch turns that into
                                            // 0.
                                            if ((csdList.Name.Value.ToString()) == (strNew2.ToString()))//判斷投影片版面配置的名稱是否與輸入的一樣
                                            {
                                                DocumentFormat.OpenXml.Presentation.ShapeTree spTreeList = csdList.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault();
                                                if (spTreeList != null)
                                                {
                                                    IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> shlist = spTreeList.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                                                    if (shlist.FirstOrDefault() != null)
                                                    {
                                                        foreach (DocumentFormat.OpenXml.Presentation.Shape sh in shlist)//每個母片的型別，都有一個或多個占位符，逐一取出里的每個占位符
                                                        {
                                                            if (sh != null)
                                                            {
                                                                // Each '|'-separated token is tried in turn against
                                                                // every shape, and the first qualifying shape ends
                                                                // the search.
                                                                strID = (strShape.ToString()).Split(new char[] { '|' });//將使用者輸入的占位符分開

                                                                for (int i = 0; i < strID.Length; i++)
                                                                {
                                                                    strIdTemp = strID[i];//將陣列(第0個開始)賦值給strIdTemp
                                                                    // Unlike the first method, only the shape's
                                                                    // non-visual name is searched, lowercased and
                                                                    // without spaces. A shape missing its non-visual
                                                                    // properties throws and scores 0.
                                                                    if (sh.NonVisualShapeProperties.NonVisualDrawingProperties.Name.Value.ToString().ToLowerInvariant().Replace(" ", String.Empty).Contains(strIdTemp.ToLowerInvariant().Replace(" ", String.Empty)))//判斷投影片的占位符是否與使用者輸入的一樣
                                                                    {
                                                                        DocumentFormat.OpenXml.Presentation.ShapeProperties spPrList = sh.ShapeProperties;//shp一個資料型別的實作,存取標準形狀屬性
                                                                        if (spPrList != null)
                                                                        {
                                                                            // Only an explicit xfrm in the layout shape is
                                                                            // checked. A placeholder that inherits its position
                                                                            // from the master has none and is skipped.
                                                                            DocumentFormat.OpenXml.Drawing.Transform2D TList = spPrList.Elements<DocumentFormat.OpenXml.Drawing.Transform2D>().FirstOrDefault();
                                                                            //spPrList--->表示很多Element
                                                                            if (TList != null)
                                                                            {
                                                                                DocumentFormat.OpenXml.Drawing.Offset Off = TList.Elements<DocumentFormat.OpenXml.Drawing.Offset>().FirstOrDefault();
                                                                                //取第一個個物件(定義shape對X-Y軸的偏移量)
                                                                                if (Off != null)
                                                                                {
                                                                                    // Offset X is in EMUs, and 360000 EMUs make one
                                                                                    // centimetre, so strNew3 is read as centimetres. For
                                                                                    // example, X = 1270000 gives 3.5278 cm; if strNew3
                                                                                    // is "3.53" the difference is 0.0022, which is under
                                                                                    // 0.01, so the check passes.
                                                                                    if (System.Math.Abs(((double)(Off.X.Value) / 360000) - ParseDouble(strNew3)) < 0.01)//讀出X軸偏移量除以360000是否與輸入的值相差小於0.01
                                                                                    {
                                                                                        // Returns as soon as any matching shape has the
                                                                                        // right offset, so later shapes or layouts with
                                                                                        // other positions are not considered.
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
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached when nothing matched, whether the master, theme, layout, token or offset was
            // missing or wrong, so the result is 0.
            WriteError(strBackError, strError);
            return 0;
        }
    }
}
