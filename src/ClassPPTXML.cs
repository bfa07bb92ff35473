/*
 * Scores one checkpoint against an Open XML presentation, returning the weight fltScor on a pass
 * and zero otherwise. The method first rejects a null rule, then calls getruler, and only after
 * that reads the rule fields strOld, strNew1 and strNew2. The theme check passes a slide master's
 * theme name through
 * ClsAppLibray.SplitStringContentByChineseOrEnglishBrackets and tests it against strNew2 for
 * equality (code 0) or inequality (code 5). Every failing path, including caught exceptions, calls
 * WriteError before returning zero.
 */
using System;
using System.Runtime.CompilerServices;

using System.Drawing;          //图像处理dll
using System.Drawing.Imaging;  //图像格式处理namespace
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;                                 //PresentationDocument
using A = DocumentFormat.OpenXml.Drawing;                               //Theme
using P = DocumentFormat.OpenXml.Presentation;                          //SlideIdList、SlideId
using AP = DocumentFormat.OpenXml.ExtendedProperties;                   //TitleOfParts、Slides、Properties、
using VT = DocumentFormat.OpenXml.VariantTypes;                         //VTVector、VTVectorValues、VTLPSTR
using DocumentFormat.OpenXml.Office2013.PowerPoint;
using DocumentFormat.OpenXml.Office.CustomUI;


namespace GalneRa
{
    partial class ClassPPTXML
    {

        ///<summary>
        ///检验幻灯片母版的主题名称是否符合要求
        ///</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Mob(PresentationDocument pd, PPT_ScorePoint r)
        {
            // If no master is examined, or strOld is neither 0 nor 5, flag stays false and the
            // question scores zero.
            bool flag = false;
            //================================================================
            if (r == null)
            {
                this.WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            //================================================================
            try
            {
                // strExpected may hold two accepted names joined by the full-width dash "－";
                // without that dash it is a single exact name.
                string strExpected = strNew2;

                // When strNew1 is this fixed marker, masters are looked up by ids built from a
                // counter; any other value is used directly as the id of one master.
                if (strNew1 == @"％CD￥％NCRE_Cource_Name％CD￥％ARE/ARR_0/SlideMasters.pptx")
                {
                    //以下代码在pptx文档的扩展属性里面读出幻灯片个数，并由此逐个检查母版的主题
                    ExtendedFilePropertiesPart eProps = pd.ExtendedFilePropertiesPart;
                    AP.Properties i = eProps == null ? null : eProps.Properties;
                    AP.Slides m = i == null ? null : i.Slides;
                    if (m != null && m.InnerText != null)
                    {
                        // The recorded slide count bounds the ids tried: a count of 3 tries ids
                        // "1" and "2".
                        int intSlidesCount = int.Parse(m.InnerText);
                        for (int currentNumber = 1; currentNumber < intSlidesCount; currentNumber++)
                        {
                            // The cast throws InvalidCastException when the part found is not a
                            // SlideMasterPart, which the catch turns into zero.
                            var x = (SlideMasterPart)pd.GetPartById(currentNumber.ToString());
                            if (x == null)
                            {
                                // A missing master, theme or name stops the loop but keeps flag as
                                // set by earlier masters, so a result can rest only on the masters
                                // checked before the stop.
                                break;
                            }

                            var y = x.ThemePart;
                            if (y == null)
                            {
                                break;
                            }

                            var theme = y.Theme;
                            if (theme == null || theme.Name == null)
                            {
                                break;
                            }

                            // Comparisons use the helper's output, not the raw theme name, so
                            // expected values must match that output.
                            string strCompareContent =
                                //2018.3.19.启用将字符串按照中英文括号分割的方法最后提取中间填空内容的方式
                                ClsAppLibray.SplitStringContentByChineseOrEnglishBrackets
                                (theme.Name.Value);

                            int n = int.Parse(strOld.ToString());
                            if (n == 0)//等于
                            {
                                // Example: "Alpha－Beta" gives index 5, and either "Alpha" or
                                // "Beta" is accepted. Because the test is index > 0, a dash at
                                // position 0 leaves the whole string as one name.
                                int index = strExpected.IndexOf(@"－");
                                if (index > 0)
                                {
                                    if (strExpected.Substring(0, index) == strCompareContent
                                        || strExpected.Substring(index + 1) == strCompareContent)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        // The first master that does not match ends the loop with
                                        // flag false, so every examined master must match.
                                        flag = false;
                                        break;
                                    }
                                }
                                else if (strExpected == strCompareContent)
                                {
                                    flag = true;
                                }
                                else
                                {
                                    flag = false;
                                    break;
                                }
                            }
                            else if (n == 5)//不等于
                            {
                                // For inequality the theme name has to differ from both parts of
                                // strExpected, and the first master that matches either part ends
                                // the loop with a fail.
                                int index = strExpected.IndexOf(@"－");
                                if (index > 0)
                                {
                                    if (strExpected.Substring(0, index) != strCompareContent
                                        && strExpected.Substring(index + 1) != strCompareContent)
                                    {
                                        flag = true;
                                    }
                                    else
                                    {
                                        flag = false;
                                        break;
                                    }
                                }
                                else if (strExpected != strCompareContent)
                                {
                                    flag = true;
                                }
                                else
                                {
                                    flag = false;
                                    break;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // In this branch only the one master named by strNew1 is checked; a missing
                    // master, theme or name leaves flag false.
                    var x = (SlideMasterPart)pd.GetPartById(strNew1);
                    var y = x == null ? null : x.ThemePart;
                    var theme = y == null ? null : y.Theme;
                    if (theme != null && theme.Name != null)
                    {
                        string strCompareContent =
                            //2018.3.19.启用将字符串按照中英文括号分割的方法最后提取中间填空内容的方式
                            ClsAppLibray.SplitStringContentByChineseOrEnglishBrackets
                            (theme.Name.Value);

                        int n = int.Parse(strOld.ToString());
                        // Unlike the loop branch, this branch sets flag directly from one
                        // comparison and has no loop to break out of.
                        if (n == 0)//等于
                        {
                            int index = strExpected.IndexOf(@"－");
                            if (index > 0)
                            {
                                flag = strExpected.Substring(0, index) == strCompareContent
                                    || strExpected.Substring(index + 1) == strCompareContent;
                            }
                            else
                            {
                                flag = strExpected == strCompareContent;
                            }
                        }
                        else if (n == 5)//不等于
                        {
                            // The same two-part rule applies: the theme name must differ from both
                            // parts around the dash.
                            int index = strExpected.IndexOf(@"－");
                            if (index > 0)
                            {
                                flag = strExpected.Substring(0, index) != strCompareContent
                                    && strExpected.Substring(index + 1) != strCompareContent;
                            }
                            else
                            {
                                flag = strExpected != strCompareContent;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A non-numeric strOld, a failed cast or an error while reading the package all
                // end here with zero.
                this.WriteError(strBackError, strError);
                return 0;
            }

            // Both branches reach this point, so a comparison left false logs the rule's error
            // text before returning zero.
            if (flag)
            {
                return this.fltScor;
            }
            else
            {
                this.WriteError(strBackError, strError);
                return 0f;
            }
        }
    }
}
