using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 方法 根据样式名称获取指定的Style和StyleId
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static String GetAppointedStyleIdByName(Object wd, Object styleType, Object name)
        {
            //文档中样式的 styleId（例如：标题 1的styleId=1）
            String StyleId = null;
            IEnumerable<Style> enu = GetAllStyleOfWordprocessingDocument(wd);
            if (enu != null)
            {
                if (enu.Count() < 1)
                {
                    return StyleId;
                }
                else
                {
                    using (IEnumerator<Style> eStyle = enu.GetEnumerator())
                    {
                        while (eStyle.MoveNext())
                        {
                            Style xyStyle = eStyle.Current;
                            if (xyStyle != null)
                            {
                                if ((xyStyle.Type) != null)
                                {
                                    if ((xyStyle.StyleName) != null)
                                    {
                                        if ((xyStyle.StyleId) != null)
                                        {
                                            StyleValues styleType1 = xyStyle.Type.Value;
                                            if ((styleType1.ToString()) == ((string)styleType))
                                            {
                                                if ((xyStyle.StyleName.Val) != null)
                                                {
                                                    if ((xyStyle.StyleName.Val.Value) == ((string)name))
                                                    {
                                                        StyleId = xyStyle.StyleId.Value;
                                                        break;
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
            return StyleId;
        }

        //根据OpenXml
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static IEnumerable<Style> GetAllStyleOfWordprocessingDocument(Object wd)
        {
            IEnumerable<Style> enStyle = null;
            if (((WordprocessingDocument)wd).MainDocumentPart != null)
            {
                if (((WordprocessingDocument)wd).MainDocumentPart.StyleDefinitionsPart != null)
                {
                    if (((WordprocessingDocument)wd).MainDocumentPart.StyleDefinitionsPart.Styles != null)
                    {
                        enStyle = ((WordprocessingDocument)wd).MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
                    }
                }
            }
            return enStyle;
        }

        #endregion

        #region 方法
        /// <summary>
        /// 检查段落文本的替换
        /// </summary>
        /// <param name="doc">测试文件</param>
        /// <param name="r">评分点</param>
        /// <returns>得分</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        float Wenben_tihuan(WordprocessingDocument doc, Word_ScorePoint r)
        {
            int i, j; string strStr;
            Paragraph[] para;
            Paragraph CheckingParagraph;
            if (r != null)
            {
                getruler(r);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            i = 1;
            j = 0;
            strStr = String.Empty;
            para = getParagraphs(doc);
            if (Convert.ToInt32(strEnd) == 0)
            {
                strEnd = para.Length.ToString();
            }
            if (para != null && para.Length >= Convert.ToInt32(strEnd))
            {
                bool mustContainOld = ((string)strNew3) == "入例企業";
                for (int h = 0; h < para.Length; h++)
                {
                    CheckingParagraph = para[h];
                    if (i >= Convert.ToInt32(strStar))
                    {
                        if (i > Convert.ToInt32(strEnd))
                        {
                            break;
                        }
                        if (CheckingParagraph.InnerText.Contains(strOld.ToString()) != mustContainOld)
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                    strStr = CheckingParagraph.InnerText;
                    while (strStr.Contains(strNew1.ToString()))
                    {
                        strStr = strStr.Substring(strStr.IndexOf(strNew1.ToString()) + strNew1.ToString().Length, strStr.Length - strStr.IndexOf(strNew1.ToString()) - strNew1.ToString().Length);
                        j++;
                    }
                    i++;
                }
            }
            if (j >= Convert.ToInt32(strNew2))
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return 0;
        }

        #endregion
    }
}
