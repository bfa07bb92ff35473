/*
 * Scores three kinds of slide-presentation check items: a slide's background fill, the
 * presentation's display-format property and a paragraph's alignment. Each method takes the open
 * PresentationDocument and a PPT_ScorePoint, calls getruler(r) first and then reads the rule
 * fields strSlider, strNew1, strNew2, strOld and fltScor. Each method ends with one of two
 * outcomes: it returns fltScor when the check passes, or it calls WriteError with strBackError and
 * strError and returns 0. Exceptions raised while walking the document are caught, so a malformed
 * or incomplete file scores 0 rather than stopping the grading run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using System.IO;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.ExtendedProperties;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        //幻灯片背景
        float Huandengpian_WLTCBJ(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Set to true only by a branch whose expected value matches; if it stays false, the
            // method records an error and returns 0.
            bool bWenJianMingCunZai = false;
            if (r == null)
            {
                // A missing score point is reported before getruler runs, so the rule fields are
                // not read for it.
                WriteError((String)strBackError, (String)strError);
                return 0;
            }
            getruler(r);
            try
            {
                // The slide is looked up by the name held in strSlider. The rest of the method
                // reads the slide's own background element from CommonSlideData.
                DocumentFormat.OpenXml.Packaging.SlidePart slideParts = (SlidePart)code.FindSlidePartByName(pd, (string)strSlider);
                if (strSlider != null)
                {

                    Slide slide = slideParts.Slide;
                    if (slide != null)
                    {
                        CommonSlideData currentSlideData = slide.CommonSlideData;
                        if (currentSlideData != null)
                        {
                            DocumentFormat.OpenXml.Presentation.Background background = currentSlideData.Background;
                            if (background != null && background.BackgroundProperties != null)
                            {
                                // strNew1 selects the fill kind to test and strNew2 holds the
                                // expected value for it. A fill kind other than the three named
                                // strings falls through to the final else, which passes without
                                // inspecting anything.
                                if ((string)strNew1 == "background shapes")
                                {

                                    IEnumerable<SolidFill> sfi = background.BackgroundProperties.Elements<SolidFill>();
                                    if (sfi != null)
                                    {
                                        // Only the first solid fill and its first scheme colour
                                        // are examined. If either is absent, FirstOrDefault yields
                                        // null and the dereference throws, which the catch turns
                                        // into a zero score.
                                        IEnumerable<SchemeColor> scm = sfi.FirstOrDefault().Elements<SchemeColor>();
                                        if (scm != null)
                                        {
                                            // The scheme colour enum is compared by its member
                                            // name, so strNew2 must be written as that name, for
                                            // example Accent1, with matching case.
                                            SchemeColorValues ss = scm.FirstOrDefault().Val.Value;
                                            string sss = ss.ToString();
                                            if ((string)strNew2 == sss)
                                            {
                                                bWenJianMingCunZai = true;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    if ((string)strNew1 == "background gradient")
                                    {
                                        IEnumerable<DocumentFormat.OpenXml.Drawing.GradientFill> gf = background.BackgroundProperties.Elements<GradientFill>();
                                        if (gf != null)
                                        {
                                            IEnumerable<GradientStopList> gs = gf.FirstOrDefault().Elements<GradientStopList>();
                                            if (gs != null)
                                            {
                                                // Only the first gradient stop list is read. Each
                                                // stop is checked in order, and the first stop whose
                                                // scheme colour name equals strNew2 passes the item.
                                                // A stop without a scheme colour throws through
                                                // FirstOrDefault and ends in the catch.
                                                IEnumerable<GradientStop> gst = gs.FirstOrDefault().Elements<GradientStop>();
                                                if (gst != null)
                                                {
                                                    foreach (var stl in gst)
                                                    {
                                                        IEnumerable<SchemeColor> scm = stl.Elements<SchemeColor>();
                                                        if (scm == null)
                                                        {
                                                            continue;
                                                        }
                                                        SchemeColorValues ss = scm.FirstOrDefault().Val.Value;
                                                        if ((string)strNew2 == ss.ToString())
                                                        {
                                                            bWenJianMingCunZai = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                    }
                                    else
                                    {
                                        if ((string)strNew1 == "background file")
                                        {
                                            // Two parallel arrays of equal length, 24 entries
                                            // each, matched by index. If strNew2 equals an entry
                                            // of the first array after AllTrim, it is replaced by
                                            // the entry at the same index in the second array. For
                                            // example, bktxt_title at index 18 becomes title.
                                            string[] arrBianHuaText = {"bktxt_beizhuwenbank", "bktxt_biaoti", "bktxt_chuandiduifang", "bktxt_fuzhuwenanniu","bktxt_jiangyixinxi", "bktxt_neirongwenbank","bktxt_pixu_title", "bktxt_subtitle", "bktxt_wenzhangbiaoti", "bktxt_yingdaban" ,"bktxt_yonghuweidengluxinxi",
"bktxt_yonghuxinxi","bktxt_zhengquedaan","bktxt_zhishidiandaan","bktxt_zhishidiandaantishi", "bktxt_zhishidiandaantitle", "bktxt_zhishidiantitle", "bktxt_zhongshenweizhi","bktxt_title", "bktxt_zuoda", "bktxt_zuojiejigouleibie",
"bktxt_reserved1", "bktxt_reserved2", "bktxt_reserved3"
};
                                            string[] arrBianHuanChuLiGuo = {"备注文本内容", "标题内容", "传递对方标识", "辅助文本按钮", "讲义信息", "内容文本框","判续标题", "subtitle", "文章标题", "应答板" ,"用户未登录状态"
,"用户状态信息","判断回答正确或错误","知识点回答", "知识点回答提示", "知识点回答标题", "知识点标题", "重伸位置", "title", "做答信息", "左侧机构类别信息"
,"保留1", "保留2", "保留3"
};
                                            int i3;
                                            // The bound 24 must stay equal to both array lengths.
                                            // Adding an entry to one array without the other, or
                                            // without raising this bound, breaks the index
                                            // pairing.
                                            for (i3 = 0; i3 < 24; i3++)
                                            {
                                                if (code.AllTrim(arrBianHuaText[i3]) == code.AllTrim(strNew2))
                                                {
                                                    // This assignment overwrites the rule field strNew2
                                                    // itself, so any later reader of strNew2 in this
                                                    // instance sees the substituted text.
                                                    strNew2 = arrBianHuanChuLiGuo[i3].ToString();
                                                    break;
                                                }
                                            }

                                            Stream iNw = null;
                                            // Every image part related to the slide is tried, not
                                            // only the one used by the background. Each image's
                                            // bytes are read in full and Base64-encoded so they
                                            // can be compared as text against strNew2.
                                            foreach (ImagePart imgPart in slideParts.ImageParts)
                                            {

                                                iNw = (Stream)(imgPart.GetStream(FileMode.Open, FileAccess.Read));
                                                byte[] imageBytes = new byte[iNw.Length];
                                                iNw.Read(imageBytes, 0, (int)iNw.Length);
                                                string imageBase64 = Convert.ToBase64String(imageBytes);
                                                // strOld chooses the comparison. A value of 0 needs
                                                // the whole Base64 string to equal strNew2, and 1
                                                // needs strNew2 to appear inside it. Any other
                                                // number leaves the flag false. Non-numeric text
                                                // makes Convert.ToInt32 throw, which ends in the
                                                // catch with 0 points.
                                                int compareMode = Convert.ToInt32(strOld);
                                                if (compareMode == 0)
                                                {
                                                    if ((string)strNew2 == imageBase64)
                                                    {
                                                        bWenJianMingCunZai = true;
                                                        break;
                                                    }
                                                    // A non-matching image clears the flag and the loop
                                                    // moves on. The outcome is therefore decided by the
                                                    // first match, or is false when no image matches.
                                                    bWenJianMingCunZai = false;
                                                }
                                                else if (compareMode == 1)
                                                {
                                                    if (imageBase64.Contains((string)strNew2))
                                                    {
                                                        bWenJianMingCunZai = true;
                                                        break;
                                                    }
                                                    bWenJianMingCunZai = false;
                                                }
                                            }

                                        }

                                        else
                                        {
                                            // When strNew1 names none of the three background
                                            // kinds and the slide has background properties, the
                                            // item passes without any comparison.
                                            bWenJianMingCunZai = true;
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
                WriteError((String)strBackError, (String)strError);
                return 0;
            }
            if (bWenJianMingCunZai == true)
            {
                return fltScor;
            }

            else

            {

                WriteError((String)strBackError, (String)strError);

                return 0;

            }

        }
        //检查演讲稿格式
        public float CheckPresentationFormat(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Stays false unless the extended properties part, its Properties element and a
            // PresentationFormat with text all exist and the comparison succeeds.
            bool checkPresentionFormatOK = false;
            try
            {
                if (r == null)
                {
                    WriteError((String)strBackError, (String)strError);
                    return 0;
                }
                else
                    getruler(r);

                ExtendedFilePropertiesPart ePart = pd.ExtendedFilePropertiesPart;
                if (ePart != null)
                {
                    DocumentFormat.OpenXml.ExtendedProperties.Properties epper = (DocumentFormat.OpenXml.ExtendedProperties.Properties)ePart.Properties;
                    if (epper != null)
                    {
                        DocumentFormat.OpenXml.ExtendedProperties.PresentationFormat d = (DocumentFormat.OpenXml.ExtendedProperties.PresentationFormat)epper.PresentationFormat;
                        if (d != null && d.InnerText != null)
                        {
                            // The same chain of Replace calls is applied to the stored format and
                            // to the expected text strNew1, so hyphens, the two aspect-ratio
                            // strings and the other fixed fragments are ignored. For example,
                            // 3 on both sides reduces to A.
                            string formatText = d.InnerText.Replace("-", "").Replace("次显示", "").Replace("全屏显示幻灯片放映（", "").Replace("4:3", "").Replace("16:9", "");
                            string expectedText = ((string)strNew1).Replace("-", "").Replace("次显示", "").Replace("全屏显示幻灯片放映（", "").Replace("4:3", "").Replace("16:9", "");
                            // strOld picks how the two normalised strings are compared. Custom
                            // needs them to be equal; the else branch sets the flag when they
                            // differ.
                            if ((string)strOld == "Custom")
                            {
                                if (formatText == expectedText)
                                {
                                    checkPresentionFormatOK = true;
                                }
                            }
                            else
                            {
                                if (formatText != expectedText)
                                {
                                    checkPresentionFormatOK = true;
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
            }
            if (checkPresentionFormatOK == true)
            {
                return fltScor;
            }
            WriteError((String)strBackError, (String)strError);
            return 0;
        }
        //幻灯片的段落对齐方式
        float Huandengpian_ZitiDuiqfs(PresentationDocument pd, PPT_ScorePoint r)
        {
            Boolean bWenJianMingCunZai = false;
            if (r == null)
            {
                WriteError((String)strBackError, (String)strError);
                return 0;
            }
            else
            {
                getruler(r);
            }
            try
            {
                // GetParagraphPropertiesByText finds the paragraph on slide strSlider whose text
                // matches strNew1. Its result is cast to the DrawingML ParagraphProperties type,
                // so a result of another type throws and lands in the catch.
                DocumentFormat.OpenXml.Drawing.ParagraphProperties pp = (DocumentFormat.OpenXml.Drawing.ParagraphProperties)GetParagraphPropertiesByText(pd, strSlider, strNew1);
                if (pp != null)
                {
                    // A paragraph with no explicit alignment attribute fails the check, even if
                    // its displayed alignment comes from a layout or master.
                    if (pp.Alignment != null)
                    {
                        DocumentFormat.OpenXml.Drawing.TextAlignmentTypeValues tad = pp.Alignment.Value;
                        // The alignment enum is compared by member name, for example Center, so
                        // strNew2 must use that exact spelling and case.
                        if (tad.ToString() == (string)strNew2)
                        {
                            bWenJianMingCunZai = true;


                        }
                    }
                }
            }
            catch
            {
                WriteError((String)strBackError, (String)strError);
                return 0;
            }

            // Both a missing paragraph and a non-matching alignment reach this branch and are
            // reported the same way as a failure.
            if (bWenJianMingCunZai == false)
            {

                WriteError((String)strBackError, (String)strError);
                return 0;

            }
            else
            {



                return fltScor;
            }
        }

    }
}
