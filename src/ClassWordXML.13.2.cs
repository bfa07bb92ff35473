using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;

namespace GalneRa
{
    partial class ClassWordXML
    {

        /// <summary>
        /// 使用尾注设置的编号格式--C53H4-19
        /// </summary>
        /// <param name="wd"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        public Single Wenben_edendnotesNumberFormat(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool boo = false;
            String[] strTemp1 = { "UpperLetter", "LowerLetter", "UpperRoman", "LowerRoman", "Bahasa",
                                             "Katakana", "DecimalZero", "DecimalFullWidth", "DecimalEnclosedCircle", "DecimalEnclosedCircleChinese",
                                             "Chosung", "DecimalFullWidth2", "Ideographic"};
            if (r == null)
            {
                this.WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }
            getruler(r);
            try
            {
                String[] strTemp = { "upperLetter", "lowerLetter", "upperRoman", "lowerRoman", "bahasa",
                                             "katakana", "decimalZero", "decimalFullWidth", "decimalEnclosedCircle", "decimalEnclosedCircleChinese",
                                             "chosung", "decimalFullWidth2", "ideographicDigital"};

                int i = 0;
                for (i = 0; i < 13; i++)
                {
                    if (strTemp1[i].Trim() == strNew1.ToString().Trim())
                    {
                        strNew1 = strTemp[i].ToString();
                        break;
                    }
                }
                IEnumerable<EndnoteProperties> endNop = ((IEnumerable<SectionProperties>)GetSectionPropertiesCollectionInDoc(wd)).FirstOrDefault().Elements<EndnoteProperties>();
                if (endNop != null && endNop.Count() > 0)   //是否D2: '尾注属性元素集合'数量 > 0
                {
                    EndnoteProperties obj = endNop.FirstOrDefault<EndnoteProperties>();
                    if (obj.NumberingFormat != null)  //是否D0: 尾注编号格式元素
                    {
                        NumberFormatValues v = obj.NumberingFormat.Val.Value;
                        if (v.ToString().ToLower() == strNew1.ToString().ToLower()) //是否D1: 判断尾注设置格式 = 要求格式('strNew1')
                        {
                            boo = true;
                        }
                    }
                    else
                    {
                        if (strNew1.ToString() == "default")    //是否D3: 检测[strNew1 = 'default']
                        {
                            boo = true;
                        }
                    }
                }
            }
            catch
            {
                this.WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }

            if (boo == true)
            {
                return this.fltScor;
            }
            else
            {
                this.WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }
        }

        /// <summary>
        /// Description：检查表格列宽--C53H4-18
        /// </summary>
        /// <param name="wd">文档</param>
        /// <param name="r">分数</param>
        /// <returns></returns>
        private Single Biaoge_Liekuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            char[] splitStrNew = { '-' };
            string[] starNum = null;
            string[] oNum = null;
            string tWidth;
            bool boo = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }
            getruler(r);
            starNum = strStar.ToString().Split(splitStrNew);
            oNum = strEnd.ToString().Split(splitStrNew);
            if (starNum.Length != 3 || oNum.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }
            if (Convert.ToInt32(oNum[0]) < Convert.ToInt32(starNum[0])
                || Convert.ToInt32(oNum[1]) < Convert.ToInt32(starNum[1])
                || Convert.ToInt32(oNum[2]) < Convert.ToInt32(starNum[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return (Single)0;//行列范围不满足条件
            }
            tWidth = strNew1.ToString().Replace("UNIT_SUFFIX", "");
            try
            {
                Table tb = (Table)GetTableInDocument(wd, Convert.ToInt32(starNum[0])); //获得表格 
                if (tb != null)
                {
                    IEnumerable<TableRow> tr = tb.Elements<TableRow>();
                    if (tr.Count() >= 1)
                    {
                        bool stop = false;
                        for (int RowCount = Convert.ToInt32(starNum[1]); !stop && RowCount <= Convert.ToInt32(oNum[1]); RowCount++)//行
                        {
                            for (int GridCount = Convert.ToInt32(starNum[2]); GridCount <= Convert.ToInt32(oNum[2]); GridCount++)//列
                            {
                                TableRow tRow = tr.ElementAt(RowCount - 1);
                                IEnumerable<TableCell> tCells = tRow.Elements<TableCell>(); //表格列
                                if (tCells.Count() < 1)
                                {
                                    stop = true;
                                    break;
                                }
                                TableCell tableCell = tCells.ElementAt(GridCount - 1);
                                IEnumerable<TableCellWidth> tcWidths = tableCell.TableCellProperties.Elements<TableCellWidth>();
                                TableCellWidth tColWidth = tcWidths.FirstOrDefault<TableCellWidth>();
                                if (tColWidth.Width == null || tColWidth.Width.Value == null) continue;

                                //列宽
                                double dbWidth = Convert.ToDouble(tColWidth.Width.Value) / 567;
                                double fltColCount = Math.Round(dbWidth, 2);
                                int intType = Convert.ToInt32(strOld);
                                if (intType == 0)
                                {
                                    if (Math.Abs(fltColCount - Convert.ToDouble(tWidth)) < 0.01)
                                    {
                                        boo = true;
                                    }
                                    else
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return (Single)0;
                                    }
                                }
                                else if (intType == 1)
                                {
                                    if (fltColCount > Convert.ToDouble(tWidth))
                                    {
                                        boo = true;
                                    }
                                    else
                                    {
                                        WriteError((string)strBackError, (string)strError);
                                        return (Single)0;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError); 
                return (Single)0;

            }
            if (boo == true)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return (Single)0;
        }

        /// <summary>
        /// 表格宽度--C53H4-17
        /// </summary>
        /// <param name="wd">WordprocessingDocument文档</param>
        /// <param name="r">分数</param>
        /// <returns></returns>
        private Single Biaoge_Width(WordprocessingDocument wd, Word_ScorePoint r)
        {
            string tWidth;
            bool boo = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }
            getruler(r);
            tWidth = strNew2.ToString().Replace("UNIT_SUFFIX", "");
            try
            {
                Table tb = (Table)GetTableInDocument(wd, Convert.ToInt32(strStar)); //获得表格
                if (tb != null)
                {
                    IEnumerable<TableProperties> tblists = tb.Elements<TableProperties>();
                    TableProperties tbPrph = null;
                    Double fltWidth;
                    int totalNum = 0;

                    if (tblists.Count<TableProperties>() >= 1)  //是否F0: 数量 >= 1
                    {
                        tbPrph = tblists.FirstOrDefault<TableProperties>();
                        if (tbPrph.TableWidth != null && tbPrph.TableWidth.Width != null)   //是否F1: 表格宽度元素存在
                        {
                            fltWidth = Convert.ToDouble(tbPrph.TableWidth.Width.Value);
                            if (Convert.ToString(strNew1) == "WIDTH_TYPE")
                            {
                                fltWidth = Convert.ToDouble(Math.Round(fltWidth / 50.0, 2));
                            }
                            else
                            {
                                fltWidth = Convert.ToDouble(Math.Round(fltWidth / 567.0, 2));
                            }
                            totalNum = Convert.ToInt32(strOld);
                            if (totalNum == 0)
                            {
                                if (Math.Abs(fltWidth - Convert.ToDouble(tWidth)) < 0.1)
                                {
                                    boo = true;
                                }
                                else
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return (Single)0;
                                }
                            }
                            else if (totalNum == 1)
                            {
                                if (fltWidth > Convert.ToDouble(tWidth))
                                {
                                    boo = true;
                                }
                                else
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return (Single)0;
                                }
                            }
                        }
                    }
                }

            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return (Single)0;
            }

            if (boo == true)
            {
                return fltScor;
            }
            WriteError((string)strBackError, (string)strError);
            return (Single)0;
        }



    }
}
