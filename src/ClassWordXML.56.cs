using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        #region 节点

        //判断指定段落是否为分页符段落
        public float CheckAppointedParagraphIsPageBreak(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool isHaveEmptyPara = false;
            int count = 0;
            try
            {
                if (r == null)
                {
                    return 0;
                }
                getruler(r);
                Paragraph[] aryPara = null;
                aryPara = GetAllParagraphInWork(wd);
                if (aryPara != null)
                {
                    string strParaText = strNew3;
                    if (strParaText == StringResources.Literals.e8Z2cyNK3(58976))
                    {
                        strNew3 = "";
                    }
                    else if (strParaText == StringResources.Literals.e8Z2cyNK3(11124))
                    {
                        strNew3 = "";
                    }
                    else if (strParaText == StringResources.Literals.e8Z2cyNK3(40768))
                    {
                        strNew3 = "";
                    }

                    for (int y = 0; y < aryPara.Length; y++)
                    {
                        Paragraph v_paraLastPara = aryPara[y];
                        if (v_paraLastPara == null)
                        {
                            continue;
                        }
                        if (v_paraLastPara.InnerText.Contains(strNew1)
                            && v_paraLastPara.InnerText.Replace(" ", "").Contains(strNew3))
                        {
                            count++;
                        }
                    }

                    int mode = Convert.ToInt32(strOld);
                    if (mode == 0 && count == Convert.ToInt32(strNew2))
                    {
                        isHaveEmptyPara = true;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError); return 0;
            }
            if (isHaveEmptyPara)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

        }
        //判断文档页码样式是否为指定类型
        public float CheckAppointedSectionFooterPageNumberType(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool isHaveAppointedPageNumberType = false;
            try
            {
                if (r == null)
                {
                    return 0;
                }
                getruler(r);
                NumberFormatValues v_paraEachApppointedIndentType;
                int indexEachPageNumberFormat;

                List<SectionProperties> listSectionColletion = GetSectionPropertiesCollectionInDoc(wd);
                if (Convert.ToInt32(strNew1) != 0)
                {
                    if (listSectionColletion != null && listSectionColletion.Count >= Convert.ToInt32(strNew1))
                    {
                        IEnumerable<PageNumberType> v_paraLastFooterPageNumberTypeCollection = listSectionColletion[Convert.ToInt32(strNew1) - 1].Elements<PageNumberType>();
                        if (v_paraLastFooterPageNumberTypeCollection != null && v_paraLastFooterPageNumberTypeCollection.Count() > 0)
                        {
                            PageNumberType v_paraLastFooterPageNumberType = v_paraLastFooterPageNumberTypeCollection.FirstOrDefault();
                            if (v_paraLastFooterPageNumberType.Format != null)
                            {
                                if (strStar != "" && strStar != null)
                                {
                                    v_paraEachApppointedIndentType = v_paraLastFooterPageNumberType.Format.Value;
                                    if (v_paraEachApppointedIndentType.ToString().ToLower() == strNew2.ToLower())
                                    {
                                        indexEachPageNumberFormat = v_paraLastFooterPageNumberType.Start.Value;
                                        if (indexEachPageNumberFormat.ToString().ToLower() == strStar.ToLower())
                                        {
                                            isHaveAppointedPageNumberType = true;
                                        }
                                    }
                                }
                                else
                                {
                                    v_paraEachApppointedIndentType = v_paraLastFooterPageNumberType.Format.Value;
                                    if (v_paraEachApppointedIndentType.ToString().ToLower() == strNew2.ToLower())
                                    {
                                        isHaveAppointedPageNumberType = true;
                                    }
                                }
                            }
                            else if (strNew2 == StringResources.Literals.e8Z2cyNK3(41694))
                            {
                                isHaveAppointedPageNumberType = true;
                            }
                        }
                    }
                }
                else
                {
                    for (int j = 0; j < listSectionColletion.Count; j++)
                    {
                        IEnumerable<PageNumberType> v_paraEachFooterPageNumberTypeCollection = listSectionColletion[j].Elements<PageNumberType>();
                        if (v_paraEachFooterPageNumberTypeCollection == null)
                        {
                            continue;
                        }
                        if (v_paraEachFooterPageNumberTypeCollection.Count() <= 0)
                        {
                            continue;
                        }
                        PageNumberType v_paraEachFooterPageNumberType = v_paraEachFooterPageNumberTypeCollection.FirstOrDefault();
                        if (v_paraEachFooterPageNumberType.Format == null)
                        {
                            continue;
                        }
                        if (strStar != "" && strStar != null)
                        {
                            v_paraEachApppointedIndentType = v_paraEachFooterPageNumberType.Format.Value;
                            if (v_paraEachApppointedIndentType.ToString().ToLower() != strNew2.ToLower())
                            {
                                continue;
                            }
                            indexEachPageNumberFormat = v_paraEachFooterPageNumberType.Start.Value;
                            if (indexEachPageNumberFormat.ToString().ToLower() == strStar.ToLower())
                            {
                                isHaveAppointedPageNumberType = true;
                            }
                        }
                        else
                        {
                            v_paraEachApppointedIndentType = v_paraEachFooterPageNumberType.Format.Value;
                            if (v_paraEachApppointedIndentType.ToString().ToLower() != strNew2.ToLower())
                            {
                                continue;
                            }
                            isHaveAppointedPageNumberType = true;
                            break;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError); return 0;
            }
            if (isHaveAppointedPageNumberType)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

        //判断封面页是否包含指定的对象
        public float CheckAppointedCoverIsContainAppointedObject(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool isContainAppointedObject = false;

            try
            {
                if (r == null)
                {
                    return 0;
                }
                getruler(r);
                if (strNew1 != null)
                {
                    strArrayPos = strNew1.Split('|');
                }

                if (strNew2 != null)
                {
                    strArrayValue = strNew2.Split('|');
                }

                MainDocumentPart main = wd.MainDocumentPart;
                if (main != null)
                {
                    Document doc = main.Document;
                    if (doc != null)
                    {
                        Body dmo = doc.Body;
                        if (dmo != null)
                        {
                            int allRightData = 0;
                            var v_eleSdtBlock = dmo.Elements<SdtBlock>();
                            if (v_eleSdtBlock != null && v_eleSdtBlock.Count() > 0)
                            {
                                SdtBlock v_item = v_eleSdtBlock.FirstOrDefault();
                                var v_eleSdtTable = v_item.SdtContentBlock.Elements<Table>();
                                if (v_eleSdtTable != null && v_eleSdtTable.Count() > 0)
                                {
                                    foreach (var v_items in v_eleSdtTable)
                                    {
                                        if (strNew1 != null && strNew1 != "")
                                        {
                                            for (int i = 0; i < strArrayPos.Length; i++)
                                            {
                                                string m = strArrayPos[i];
                                                if (v_items.InnerText.Contains(m))
                                                {
                                                    allRightData++;
                                                }
                                            }
                                        }
                                        if (strNew2 == null)
                                        {
                                            continue;
                                        }
                                        if (strNew2 == "")
                                        {
                                            continue;
                                        }

                                        for (int i = 0; i < strArrayValue.Length; i++)
                                        {
                                            string n = strArrayValue[i];
                                            if (v_items.InnerText.Contains(n))
                                            {
                                                allRightData++;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    for (int i = 0; i < strArrayValue.Length; i++)
                                    {
                                        string m = strArrayValue[i];
                                        if (v_item.InnerText.Contains(m))
                                        {
                                            allRightData++;
                                        }
                                    }
                                }

                                if (allRightData == strArrayValue.Count())
                                {
                                    isContainAppointedObject = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError); return 0;
            }
            if (isContainAppointedObject)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion
    }
}
