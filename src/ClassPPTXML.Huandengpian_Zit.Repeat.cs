/*
 * Scores whether the preferred Latin or East Asian typeface of a title or body text resolves to an
 * expected font name. The typeface is found by a cascade that stops at the first non-empty result:
 * run properties found on the slide, then the slide master's title or body text style, then a
 * master shape whose name contains TitleShapeName or BodyShapeName, and finally
 * getvalue_FromWayType. The resolved name is compared with strNew2 under the mode in strOld. The
 * method returns fltScor on success, or logs through WriteError and returns 0.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        //18.设置首选字体
        float Huandengpian_Zit(PresentationDocument pd, PPT_ScorePoint r)
        {
            // A missing scoring rule counts as a failure: the error is logged and no points are
            // awarded.
            if (r == null) { WriteError((string)strBackError, (string)strError); return 0; }
            getruler(r);
            try
            {
                string flag = string.Empty, SetBal = string.Empty;
                List<OpenXmlElement> FontElementList = new List<OpenXmlElement>();
                // masterPart may be null, so each master-based fallback below checks it before
                // use.
                SlideMasterPart masterPart = GetSlideMasterPart(pd, (string)strSlider);

                //先尝试获取slide中的设置的首选字体
                Drawing.RunProperties rPr = GetSpecialRPrForCheck(pd, (string)strSlider, (string)strNew1);
                // Slide-level properties take priority. When strNew3 is "西文" the first LatinFont
                // is read, and when it is "东亚" the first EastAsianFont is read. Any other strNew3
                // leaves SetBal empty at every step except the final default.
                if (rPr != null)
                {
                    if ((string)strNew3 == "西文")
                    {
                        // Only the first font child counts. If that element has no typeface
                        // attribute, SetBal stays empty and the master is consulted next.
                        IEnumerable<Drawing.LatinFont> LatinFonts = rPr.Elements<Drawing.LatinFont>(); if (LatinFonts != null && LatinFonts.Count() > 0) { Drawing.LatinFont latinFont = LatinFonts.FirstOrDefault(); if (latinFont.Typeface != null) { SetBal = latinFont.Typeface.Value; } }
                    }
                    else if ((string)strNew3 == "东亚")
                    {
                        IEnumerable<Drawing.EastAsianFont> EastAsianFonts = rPr.Elements<Drawing.EastAsianFont>(); if (EastAsianFonts != null && EastAsianFonts.Count() > 0) { Drawing.EastAsianFont latinFont = EastAsianFonts.FirstOrDefault(); if (latinFont.Typeface != null) { SetBal = latinFont.Typeface.Value; } }
                    }
                }

                //尝试从母版中获取首选字体
                if (SetBal == string.Empty && masterPart != null)
                {
                    // If the part has no SlideMaster, the newly created empty master has no
                    // TextStyles, so this step is skipped rather than failing.
                    SlideMaster slideMaster = new SlideMaster(); if (masterPart.SlideMaster != null) { slideMaster = masterPart.SlideMaster; }
                    if (slideMaster != null && slideMaster.TextStyles != null)
                    {
                        TextListStyleType textListStyleType = null;
                        // strShape selects the title style for "标题" and the body style for "内容".
                        // Any other value leaves textListStyleType null, so the lookup moves on to
                        // the placeholder step.
                        if ((string)strShape == "标题") { textListStyleType = (TextListStyleType)slideMaster.TextStyles.TitleStyle; }
                        else if ((string)strShape == "内容") { textListStyleType = (TextListStyleType)slideMaster.TextStyles.BodyStyle; }

                        if (textListStyleType != null)
                        {
                            if ((string)strNew3 == "东亚")
                            {
                                // FontElementList is filled through a ref parameter, and only its
                                // first element is used.
                                GetAppointedSlidePartElementList(textListStyleType, ref FontElementList, typeof(Drawing.EastAsianFont));
                                if (FontElementList.FirstOrDefault() != null)
                                {
                                    Drawing.EastAsianFont eastAsianFont = FontElementList.FirstOrDefault() as Drawing.EastAsianFont;
                                    if (eastAsianFont != null && eastAsianFont.Typeface != null) { SetBal = eastAsianFont.Typeface.Value; }
                                }
                            }
                            else if ((string)strNew3 == "西文")
                            {
                                GetAppointedSlidePartElementList(textListStyleType, ref FontElementList, typeof(Drawing.LatinFont));
                                if (FontElementList.FirstOrDefault() != null)
                                {
                                    Drawing.LatinFont latinFont = FontElementList.FirstOrDefault() as Drawing.LatinFont;
                                    if (latinFont != null && latinFont.Typeface != null) { SetBal = latinFont.Typeface.Value; }
                                }
                            }
                        }
                    }
                }

                //从母版的占位符形状中获取首选字体
                if (SetBal == string.Empty && masterPart != null && masterPart.SlideMaster != null)
                {
                    if (masterPart.SlideMaster.CommonSlideData != null)
                    {
                        if (masterPart.SlideMaster.CommonSlideData.ShapeTree != null)
                        {
                            ShapeTree shapeTree = masterPart.SlideMaster.CommonSlideData.ShapeTree; Shape shape0 = null;
                            // Takes the first shape whose name contains the marker for the
                            // requested kind. If no shape matches, shape0 stays null.
                            foreach (Shape shape in shapeTree.Elements<Shape>())
                            {
                                if (shape.NonVisualShapeProperties == null) { continue; }
                                if (shape.NonVisualShapeProperties.NonVisualDrawingProperties == null) { continue; }
                                string shapeName = shape.NonVisualShapeProperties.NonVisualDrawingProperties.Name;
                                if (shapeName == null) { continue; }
                                if ((string)strShape == "标题" && shapeName.Contains("TitleShapeName")) { shape0 = shape; break; }
                                if ((string)strShape == "内容" && shapeName.Contains("BodyShapeName")) { shape0 = shape; break; }
                            }

                            // Clearing is required because the list may still hold elements from
                            // the text-style step whose typeface was missing. Without it,
                            // FirstOrDefault would return that stale element again.
                            FontElementList.Clear();
                            if ((string)strNew3 == "东亚")
                            {
                                GetAppointedSlidePartElementList(shape0, ref FontElementList, typeof(Drawing.EastAsianFont));
                                if (FontElementList.FirstOrDefault() != null)
                                {
                                    Drawing.EastAsianFont eastAsianFont = FontElementList.FirstOrDefault() as Drawing.EastAsianFont;
                                    if (eastAsianFont != null && eastAsianFont.Typeface != null) { SetBal = eastAsianFont.Typeface.Value; }
                                }
                            }
                            else if ((string)strNew3 == "西文")
                            {
                                GetAppointedSlidePartElementList(shape0, ref FontElementList, typeof(Drawing.LatinFont));
                                if (FontElementList.FirstOrDefault() != null)
                                {
                                    Drawing.LatinFont latinFont = FontElementList.FirstOrDefault() as Drawing.LatinFont;
                                    if (latinFont != null && latinFont.Typeface != null) { SetBal = latinFont.Typeface.Value; }
                                }
                            }
                        }
                    }
                }

                //使用Presentation缺省值
                if (SetBal == string.Empty) { SetBal = getvalue_FromWayType(pd, (string)strSlider, (string)strNew3); }

                // strOld picks the comparison: 0 requires a match and 5 requires a mismatch. Any
                // other number leaves flag empty and fails, and a non-numeric value throws into
                // the catch below.
                switch (int.Parse((string)strOld))
                {
                    case 0:
                        // strNew2 may hold two alternatives separated by a full-width semicolon.
                        // For "Arial；Calibri" (length 13, with the separator position readini_1
                        // reports as 5), the calls use (0,5) for strPart and (6,7) for the
                        // remainder, so either name satisfies mode 0.
                        if (readini_1((string)strNew2, "；") > 0)
                        {
                            string strPart = getzi((string)strNew2, 0, readini_1((string)strNew2, "；"));
                            // strNew2 itself is overwritten with the part after the separator, so
                            // the field no longer holds the original two-name value after this
                            // call.
                            strNew2 = getzi((string)strNew2, readini_1((string)strNew2, "；") + 1, lenth((string)strNew2) - readini_1((string)strNew2, "；") - 1);
                            if (SetBal == (string)strNew2 || SetBal == strPart) { flag = "是"; }
                        }
                        else if (SetBal == (string)strNew2) { flag = "是"; }
                        break;
                    case 5:
                        if (readini_1((string)strNew2, "；") > 0)
                        {
                            string strPart = getzi((string)strNew2, 0, readini_1((string)strNew2, "；"));
                            strNew2 = getzi((string)strNew2, readini_1((string)strNew2, "；") + 1, lenth((string)strNew2) - readini_1((string)strNew2, "；") - 1);
                            // Mode 5 succeeds only when SetBal differs from both alternatives.
                            if (SetBal != (string)strNew2 && SetBal != strPart) { flag = "是"; }
                        }
                        else if (SetBal != (string)strNew2) { flag = "是"; }
                        break;
                }

                // flag is set only by a successful comparison; every other path awards zero and
                // logs the error.
                if (flag == "是") { return fltScor; }
                else
                {
                    WriteError((string)strBackError, (string)strError); return 0.00f;
                }
            }
            catch
            {
                // Any exception during lookup or parsing is treated as a failed check and scores
                // zero.
                WriteError((string)strBackError, (string)strError); return 0.00f;
            }
        }
    }
}
