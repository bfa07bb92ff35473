/*
 * Grades one slide-show rule against an open PowerPoint presentation and returns either the rule's
 * points or zero. After loading the rule, it runs exactly one check, chosen by the rule's
 * settings. The checks are: a text line carrying a click action, a contents link's display text
 * and address or sub-address, a count of "图片 1" pictures that jump to "目录", a word range's link,
 * or a count of links across the whole presentation compared against a number. Every failed check,
 * and any exception the checks raise, calls WriteError with the rule's error strings before
 * returning zero.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using System;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

namespace GalneRa
{
    partial class ClassPPT
    {
        /// <summary>
        /// 幻灯片
        /// </summary>
        /// <param name="ppt"></param>
        /// <param name="r"></param>
        private float Huandengpian_ChaoLianJie(Microsoft.Office.Interop.PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            // A null rule scores zero and, unlike every other miss, writes no error.
            if (r == null)
                return 0;

            // getruler runs before any branch, because every branch below reads strShape,
            // strSlider, strOld, strNew1 to strNew3, fltScor and the error strings rather than r
            // itself.
            getruler(r);

            // Any exception raised in the branches below ends in the catch at the bottom and
            // scores zero with an error, for example when Convert.ToInt32 is given a non-numeric
            // slide or shape index.
            try
            {
                // count holds the 1-based index of the matching shape; it stays 0 when no shape's
                // full text equals strOld.
                int count = 0;
                bool ishave = false;
                Microsoft.Office.Interop.PowerPoint.PpActionType chaolianjie;
                MsoSegmentType LaunchShape;
                int i, j;

                #region 超链接
                // The branches are tried in this order and the first one that applies returns, so
                // a rule whose strShape is "超链接" is judged here whatever strNew1 says.
                if ((strShape).ToString() == "超链接")
                {
                    for (i = 1; i <= ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes.Count; i++)//查找目标文本的位置
                    {
                        if (Equals(ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[i].TextFrame.TextRange.Text, strOld))
                        {
                            count = i;
                            break;
                        }
                    }

                    // Walks line indexes from 1 up to one less than the shape's character count.
                    // It looks for a line whose text equals strOld and whose click action is a
                    // hyperlink; the first such line ends the search.
                    for (j = 1; j < ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[count].TextFrame.TextRange.Text.Length; j++)//循环遍历查找文本对象中是否有超链接
                    {
                        if (Equals(ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[count].TextFrame.TextRange.Lines(j, 1).Text, strOld))
                        {
                            chaolianjie = ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[count].TextFrame.TextRange.Lines(j, 1).ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].ActionType;
                            if (chaolianjie == Microsoft.Office.Interop.PowerPoint.PpActionType.ppActionHyperlink)
                            {
                                ishave = true;
                                break;
                            }
                        }
                    }
                    // ishave stays false when no line matches, which includes a shape whose text
                    // is one character long, since the loop body then never runs.
                    if (ishave)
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

                #region 目录跳转
                // When strOld is "文本", both the click hyperlink's display text (against strNew2)
                // and its address (against strNew3) must match; any other strOld compares only the
                // sub-address with strNew2.
                if (Equals(strNew1, "目录跳转"))
                {
                    if (Equals(strOld, "文本"))
                    {
                        if (Equals(ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[Convert.ToInt32(strShape)].TextFrame.TextRange.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.TextToDisplay.ToString(), strNew2) && Equals(ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[Convert.ToInt32(strShape)].TextFrame.TextRange.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.Address.ToString(), strNew3))
                            return fltScor;
                        else
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    else if (Equals(ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[Convert.ToInt32(strShape)].TextFrame.TextRange.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.SubAddress.ToString(), strNew2))
                        return fltScor;
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                #endregion

                #region toc跳转
                if (Equals(strNew1, "toc跳转"))
                {
                    // QD and the loop bound both come from strSlider, so only that one slide is
                    // scanned.
                    int QD = Convert.ToInt32(strSlider);
                    int WK = 0;
                    for (int WS = 1; WS <= ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes.Count; WS++)
                    {
                        // A shape counts only when it is named "图片 1" and the click hyperlink
                        // sub-address of its first group item is "目录".
                        if (ppt.Slides.Range(QD).Shapes[WS].Name == "图片 1" && (ppt.Slides.Range(QD).Shapes[WS].Type == MsoShapeType.msoGroup ? ppt.Slides.Range(QD).Shapes[WS].GroupItems[1] : ppt.Slides.Range(QD).Shapes[WS]).ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.SubAddress.ToString() == "目录")
                            WK++;
                    }
                    // The count is compared as text, so strNew2 "2" passes with two such shapes
                    // while " 2" or "02" does not.
                    if (Equals(WK.ToString(), strNew2))
                        return fltScor;
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                #endregion

                #region 超链接2
                // Any other strNew1 that contains ';' selects a word-range check, where the part
                // after the first ';' is the expected display text.
                if (strNew1.ToString().IndexOf(';') >= 0)
                {
                    // Worked example: for "a;Go", IndexOf gives 1 and Length is 4, so Substring(2,
                    // 4-1-1) yields "Go".
                    string strNew1Temp = strNew1.ToString().Substring(strNew1.ToString().IndexOf(';') + 1, strNew1.ToString().Length - strNew1.ToString().IndexOf(';') - 1);
                    // strOld is the first word index and strNew2 the word count passed to Words;
                    // the range's click hyperlink must show strNew1Temp and point at sub-address
                    // strNew3.
                    if (ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[Convert.ToInt32(strShape)].TextFrame.TextRange.Words(Convert.ToInt32(strOld), Convert.ToInt32(strNew2)).ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.TextToDisplay.ToString() == strNew1Temp && Equals(ppt.Slides.Range(Convert.ToInt32(strSlider)).Shapes[Convert.ToInt32(strShape)].TextFrame.TextRange.Words(Convert.ToInt32(strOld), Convert.ToInt32(strNew2)).ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.SubAddress.ToString(), strNew3))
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

                #region 母版
                // Reached only when no branch above applied; num totals the matching links over
                // every slide of the presentation.
                int num = 0;
                for (int a = 1; a <= ppt.Slides.Count; a++)
                {
                    for (int b = 1; b <= ppt.Slides.Range(a).Shapes.Count; b++)
                    {
                        // Only shapes with these four names are examined; all other shapes add
                        // nothing to num.
                        if (ppt.Slides.Range(a).Shapes[b].Name.ToString() == "图片 1" || ppt.Slides.Range(a).Shapes[b].Name.ToString() == "图片 2" || ppt.Slides.Range(a).Shapes[b].Name.ToString() == "图片 5" || ppt.Slides.Range(a).Shapes[b].Name.ToString() == "图片 7")
                        {
                            try
                            {
                                // A shape with text is checked line by line or node by node; a
                                // shape with empty text counts when its click hyperlink
                                // sub-address is non-null.
                                if (ppt.Slides.Range(a).Shapes[b].TextFrame.TextRange.Text.Length > 0)
                                {
                                    try
                                    {
                                        if (!Equals(strNew1, ""))
                                        {
                                            j = 1;
                                            while (j <= ppt.Slides.Range(a).Shapes[b].TextFrame.TextRange.Lines().Count)
                                            {
                                                chaolianjie = ppt.Slides.Range(a).Shapes[b].TextFrame.TextRange.Lines(j, 1).ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].ActionType;
                                                if (chaolianjie == Microsoft.Office.Interop.PowerPoint.PpActionType.ppActionHyperlink)
                                                {
                                                    num = num + 1;
                                                }
                                                j = j + 1;
                                            }
                                        }
                                        else
                                        {
                                            LaunchShape = ppt.Slides.Range(a).Shapes[b].Nodes[Convert.ToInt32(strNew3)].SegmentType;
                                            if (LaunchShape.ToString() == "")
                                            {
                                                num = num + 1;
                                            }
                                        }
                                    }
                                    catch
                                    {
                                        // On failure the loop moves on to the next shape.
                                        continue;
                                    }
                                }
                                else
                                {
                                    try
                                    {
                                        if (ppt.Slides.Range(a).Shapes[b].TextFrame.TextRange.ActionSettings[Microsoft.Office.Interop.PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.SubAddress != null)
                                        {
                                            num = num + 1;
                                        }
                                    }
                                    catch
                                    {
                                        // Same as the text case: a failure here moves on to the
                                        // next shape.
                                        continue;
                                    }
                                }
                            }
                            catch
                            {
                                //跳过
                            }
                        }
                    }
                }
                // The mode string in strNew1 picks how num is compared with strNew2: strictly
                // greater, at least, strictly greater, at most, or otherwise equal. Trace with
                // strNew2 "3" and num 3: the first and third modes fail, the second and fourth
                // pass, and the default equality passes.
                if (Equals(strNew1, "多个超链接(需注意冒号空格)"))
                {
                    if (num > Convert.ToInt32(strNew2))
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                else if (Equals(strNew1, "超链接大于（包含）"))
                {
                    if (num >= Convert.ToInt32(strNew2))
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                else if (Equals(strNew1, "超链接大于"))
                {
                    // This mode passes only when num is above strNew2, for example num 4 against
                    // "3".
                    if (num > Convert.ToInt32(strNew2))
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                else if (Equals(strNew1, "超链接大于且小于"))
                {
                    if (num <= Convert.ToInt32(strNew2))
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
                else
                {
                    // Any unrecognised strNew1, including an empty one, falls back to exact
                    // equality.
                    if (num == Convert.ToInt32(strNew2))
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
            }
            catch
            {
                // Exceptions from any branch are recorded with the same error strings as a plain
                // miss, so the error log cannot tell the two apart.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }
    }
}
