namespace GalneRa
{
    using System;
    using System.Linq;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Management;
    using System.Data.OleDb;
    using System.Drawing.Imaging;
    using Microsoft.Office.Interop.Word;
    using ICSharpCode.SharpZipLib.Zip;
    using System.Drawing.Drawing2D;
    using System.Runtime.CompilerServices;
    using System.Data.SqlClient;
    using System.Linq.Expressions;

    internal partial class ClassWord
    {
        #region 文本底纹
        //--------------interop编程--------------------
        /// <summary>
        /// 文本底纹判定
        /// </summary>
        /// <param name="doc">Document类型的word文档</param>
        /// <param name="r">Word_ScorePoint类型的标分点</param>
        /// <returns>返回得分值</returns>
        private float Wenben_diwenys(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            string[] strColorNames;
            string strTempColor = "";
            string strCompare = "";
            int iStar = 0, iEnd = 0, iIndex = 0;
            int[] intColors;
            int i = 0, j = 0, k = 0, iTotal = 0, iLogic = 0, iRgb = 0;
            float fltScore = 0f;
            WdColor iDocColor;
            WdColorIndex iDocColorIndex;

            if (r == null)
            {
                return 0f;
            }
            getruler(r);

            try
            {
                string[] strColors = {
                                "COLOR_01",
                                "COLOR_02",
                                "COLOR_03",
                                "COLOR_04",
                                "COLOR_05",
                                "COLOR_06",
                                "COLOR_07",
                                "COLOR_08",
                                "COLOR_09",
                                "COLOR_10",
                                "COLOR_11",
                                "COLOR_12",
                                "COLOR_13",
                                "COLOR_14",
                                "COLOR_15",
                                "COLOR_16",
                                "COLOR_17",
                                "COLOR_18",
                                "COLOR_19",
                                "COLOR_20",
                                "COLOR_21",
                                "COLOR_22",
                                "COLOR_23",
                                "COLOR_24",
                                "COLOR_25",
                                "COLOR_26",
                                "COLOR_27",
                                "COLOR_28",
                                "COLOR_29",
                                "COLOR_30",
                                "COLOR_31",
                                "COLOR_32",
                                "COLOR_33",
                                "COLOR_34",
                                "COLOR_34",
                                "COLOR_36",
                };

                strColorNames = new string[] {
                                "清除",
                                "黑色 ",
                                "红色",
                                "深红",
                                "白色",
                                "深蓝",
                                "浅蓝",
                                "灰，25% ",
                                "灰，50% ",
                                "灰色 - 80%",
                                "淡灰色",
                                "灰-35%",
                                "浅灰色",
                                "黄色",
                                "淡紫、灰",
                                "灰-40%",
                                "橙色",
                                "灰-45%",
                                "绿色",
                                "淡绿",
                                "白色，背景1，深色25%",
                                "灰-30%",
                                "灰-65%",
                                "深紫",
                                "天蓝-80%、文本2、淡色40%",
                                "青绿",
                                "无（清除）",
                                "灰（白色，背景1，深色5%）",
                                "白色，文字 1，深色 35%",
                                "白色",
                                "红色，强调文字颜色 6",
                                "黑色",
                                "绿色，强调文字颜色 6，淡色60%",
                                "黑色，文字 1，淡色 50%",
                                "绿色，强调文字颜色 6，淡色60%",
                                "橙色，强调文字颜色 2，深色 25%",
                };

                iStar = Convert.ToInt32(Convert.ToString(strStar));
                iEnd = Convert.ToInt32(Convert.ToString(strEnd));
                if (doc.Paragraphs.Count < iEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScore = 0f;
                    return fltScore;
                }
                if (iEnd < iStar)
                {
                    fltScore = 0f;
                    return fltScore;
                }

                strTempColor = "";
                for (j = 0; j < strColorNames.Length; j++)
                {
                    if (strColorNames[j] == Convert.ToString(strNew1))
                    {
                        strTempColor = strColors[j];
                        break;
                    }
                }
                if (strTempColor == "")
                {
                    WriteError((string)strBackError, (string)strError);
                    fltScore = 0f;
                    return fltScore;
                }

                for (iLogic = iStar; iLogic <= iEnd; iLogic++)
                {
                    //给非空段落编号
                    iIndex = 1;
                    intColors = new int[doc.Paragraphs.Count];
                    for (k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        intColors[k - 1] = 0;
                    }
                    for (k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        if (Convert.ToString(doc.Paragraphs[k].Range.Text) == "")
                        {
                            continue;
                        }
                        if (doc.Paragraphs[k].Range.Text == "PARAGRAPH_TEXT")
                        {
                            continue;
                        }
                        intColors[k - 1] = iIndex++;
                    }
                    for (iTotal = 0; iTotal <= intColors.Length; iTotal++)
                    {
                        if (intColors[iTotal] == iLogic)
                        {
                            i = iTotal + 1;
                            break;
                        }
                    }

                    if (Convert.ToString(strOld) == "OLD_MARK")
                    {
                        iRgb = Convert.ToInt32(Convert.ToDouble(Convert.ToString(strNew2).Substring(4, 3))
                            + Convert.ToDouble(Convert.ToString(strNew2).Substring(7, 3)) * 256d
                            + Convert.ToDouble(Convert.ToString(strNew2).Substring(10, 3)) * 65536d);
                        if (Convert.ToString(strNew3) == "NEW3_MARK")
                        {
                            iDocColor = doc.Paragraphs[i].Shading.BackgroundPatternColor;
                        }
                        else
                        {
                            iDocColor = doc.Paragraphs[i].Range.Font.Shading.BackgroundPatternColor;
                        }
                        if ((int)iDocColor != iRgb)
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScore = 0f;
                            return fltScore;
                        }
                    }
                    else if (Convert.ToString(strNew3) == "NEW3_MARK")
                    {
                        iDocColor = doc.Paragraphs[i].Shading.BackgroundPatternColor;
                        if (iDocColor.ToString() != strTempColor)
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltScore = 0f;
                            return fltScore;
                        }
                    }
                    else
                    {
                        strCompare = (Convert.ToString(strOld) == "") ? strTempColor : Convert.ToString(strOld);
                        iDocColor = doc.Paragraphs[i].Range.Font.Shading.BackgroundPatternColor;
                        if (iDocColor.ToString() != strCompare)
                        {
                            iDocColorIndex = doc.Paragraphs[i].Range.Font.Shading.BackgroundPatternColorIndex;
                            if (iDocColorIndex.ToString() != strTempColor.Replace("COLOR_PREFIX", ""))
                            {
                                WriteError((string)strBackError, (string)strError);
                                fltScore = 0f;
                                return fltScore;
                            }
                        }
                    }
                }

                fltScore = fltScor;
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                fltScore = 0f;
            }

            return fltScore;
        }

        #endregion
    }
}
