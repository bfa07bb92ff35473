/*
 * Scores two kinds of slide-presentation check items: the presentation's display-format property
 * and a paragraph's alignment. Each method takes the open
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
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                    getruler(r);

                ExtendedFilePropertiesPart ePart = pd.ExtendedFilePropertiesPart;
                if (ePart != null)
                {
                    DocumentFormat.OpenXml.ExtendedProperties.Properties epper = ePart.Properties;
                    if (epper != null)
                    {
                        DocumentFormat.OpenXml.ExtendedProperties.PresentationFormat d = epper.PresentationFormat;
                        if (d != null && d.InnerText != null)
                        {
                            // The same chain of Replace calls is applied to the stored format and
                            // to the expected text strNew1, so hyphens, the two aspect-ratio
                            // strings and the other fixed fragments are ignored. For example,
                            // 3 on both sides reduces to A.
                            string formatText = d.InnerText.Replace("-", "").Replace("次显示", "").Replace("全屏显示幻灯片放映（", "").Replace("4:3", "").Replace("16:9", "");
                            string expectedText = strNew1.Replace("-", "").Replace("次显示", "").Replace("全屏显示幻灯片放映（", "").Replace("4:3", "").Replace("16:9", "");
                            // strOld picks how the two normalised strings are compared. Custom
                            // needs them to be equal; the else branch sets the flag when they
                            // differ.
                            if (strOld == "Custom")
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
            WriteError(strBackError, strError);
            return 0;
        }
        //幻灯片的段落对齐方式
        float Huandengpian_ZitiDuiqfs(PresentationDocument pd, PPT_ScorePoint r)
        {
            Boolean bWenJianMingCunZai = false;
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
                        if (tad.ToString() == strNew2)
                        {
                            bWenJianMingCunZai = true;


                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // Both a missing paragraph and a non-matching alignment reach this branch and are
            // reported the same way as a failure.
            if (bWenJianMingCunZai == false)
            {

                WriteError(strBackError, strError);
                return 0;

            }
            else
            {



                return fltScor;
            }
        }

    }
}
