/*
 * The page-number check reads page-layout settings from a Word document's section properties
 * (w:sectPr) and awards the score point's value when the document meets the requirement. It first
 * calls getruler(r), then reads the shared fields strNew1, strNew2, strNew3 and strOld, and records
 * failures through WriteError with strBackError and strError. It reads either one chosen section or
 * the first section that has a w:pgNumType element, and returns fltScor on success and 0 on any
 * mismatch or exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        #region 特定节点对比方法/编写方法  页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性--页面属性-- 
        /// <summary>  
        /// 对WordprocessingDocument doc的页码格式与起始页码与要求的属性进行对比  
        /// </summary>
        /// <param name="wd">Word文档</param> 
        /// <param name="r">当前节点</param> 
        /// <returns>符合要求返回分值，否则返回0</returns>
        private float Yemian_Yejiaoymgs(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // With no score point there is nothing to compare, so the check fails before getruler
            // runs.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // getruler must run first, because every later step reads the fields it leaves behind
            // rather than r itself.
            getruler(r);
            if (!StringEquals(strNew2, StringResources.Texts.GetString(34306)))
            {
                ParseInt(strNew2);
            }
            // sarray and formatArray are parallel 14-entry tables. The loop below translates a
            // requirement found in sarray into the entry at the same index of formatArray, which
            // is then compared with the format value read from the document.
            string[] sarray = new string[]{StringResources.Texts.GetString(30222), StringResources.Texts.GetString(30232), StringResources.Texts.GetString(30244), StringResources.Texts.GetString(30254),
                StringResources.Texts.GetString(34316), StringResources.Texts.GetString(34332), StringResources.Texts.GetString(9834), StringResources.Texts.GetString(30284),
                StringResources.Texts.GetString(30294), StringResources.Texts.GetString(30304), StringResources.Texts.GetString(30314), StringResources.Texts.GetString(30324),
                StringResources.Texts.GetString(30334), StringResources.Texts.GetString(34348)
            };
            string[] formatArray = new string[]{StringResources.Texts.GetString(34358), StringResources.Texts.GetString(34374), StringResources.Texts.GetString(34408), StringResources.Texts.GetString(34434),
                StringResources.Texts.GetString(34460), StringResources.Texts.GetString(34484), StringResources.Texts.GetString(30724), StringResources.Texts.GetString(30732),
                StringResources.Texts.GetString(34508), StringResources.Texts.GetString(30802), StringResources.Texts.GetString(29742), StringResources.Texts.GetString(30870),
                StringResources.Texts.GetString(30214), StringResources.Texts.GetString(34536)
            };
            // The bound 14 matches the length of both arrays. For example, if strNew1 trims to
            // sarray[3], it becomes formatArray[3]. If no entry matches, strNew1 keeps its given
            // text and is compared as is.
            for (int i = 0; i < 14; i++)
            {
                if (StringEquals(TrimString(sarray[i]), TrimString(strNew1)))
                {
                    strNew1 = formatArray[i].ToString();
                    break;
                }
            }
            // istate stays false unless a branch below confirms a match. Every path that leaves it
            // false ends at the final failure return.
            bool istate = false;
            try
            {
                List<SectionProperties> sectionProperties = GetSectionPropertiesCollectionInDoc(wd);
                // When strNew3 parses to 0, no section is named. The first section that carries a
                // w:pgNumType decides the result, and sections without one are skipped.
                if (ParseInt(strNew3) == 0)
                {
                    //非节页码，取第一个带页码属性的节
                    for (int j = 0; j < GetElementCount(sectionProperties); j++)
                    {
                        IEnumerable<PageNumberType> pageNumberTypeCollection = sectionProperties[j].Elements<PageNumberType>();
                        if (pageNumberTypeCollection == null || pageNumberTypeCollection.Count() <= 0)
                        {
                            continue;
                        }
                        PageNumberType pt = pageNumberTypeCollection.FirstOrDefault();
                        // Both format and starting number are required. A section whose
                        // w:pgNumType has no format attribute is skipped rather than failed, but
                        // the first section with a format either matches both values or fails the
                        // whole check.
                        if (strNew1 != null && StringNotEquals(strNew1, "") && strNew2 != null && StringNotEquals(strNew2, ""))
                        {
                            if (pt.Format == null)
                            {
                                continue;
                            }
                            if (!StringEquals(pt.Format.Value.ToString(), strNew1))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            // The start attribute is cast to an int value and compared as text.
                            // For example, a start of 1 gives "1", which must equal strNew2
                            // exactly.
                            if (!StringEquals(((OpenXmlSimpleValue<int>)GetPageNumberStart(pt)).Value.ToString(), strNew2))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            istate = true;
                            break;
                        }
                        else if (strNew1 != null && StringNotEquals(strNew1, ""))
                        {
                            if (strNew2 != null && !StringEquals(strNew2, ""))
                            {
                                if (!StringEquals(((OpenXmlSimpleValue<int>)GetPageNumberStart(pt)).Value.ToString(), strNew2))
                                {
                                    WriteError(strBackError, strError);
                                    return 0;
                                }
                                istate = true;
                                break;
                            }
                            // Here only the format is checked. A missing format attribute again
                            // moves on to the next section.
                            if (pt.Format == null)
                            {
                                continue;
                            }
                            if (!StringEquals(pt.Format.Value.ToString(), strNew1))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            istate = true;
                            break;
                        }
                        else
                        {
                            // strNew1 is null or empty here, so only the starting number decides,
                            // taken from the first section that has w:pgNumType.
                            if (!StringEquals(((OpenXmlSimpleValue<int>)GetPageNumberStart(pt)).Value.ToString(), strNew2))
                            {
                                WriteError(strBackError, strError);
                                return 0;
                            }
                            istate = true;
                            break;
                        }
                    }
                }
                else
                {
                    //对象节页码
                    if (sectionProperties != null && GetElementCount(sectionProperties) >= ParseInt(strNew3))
                    {
                        // strNew3 counts sections from 1. For example, "2" reads
                        // sectionProperties[1], and a value above the section count leaves istate
                        // false.
                        IEnumerable<PageNumberType> pageNumberTypeCollection = sectionProperties[ParseInt(strNew3) - 1].Elements<PageNumberType>();
                        if (pageNumberTypeCollection != null && pageNumberTypeCollection.Count() > 0)
                        {
                            PageNumberType pt = pageNumberTypeCollection.FirstOrDefault();
                            if (pt.Format == null)
                            {
                                // A w:pgNumType without a format attribute passes only when the
                                // requirement equals this one resource string.
                                if (StringEquals(strNew1, StringResources.Texts.GetString(30878)))
                                {
                                    istate = true;
                                }
                            }
                            else if (strNew1 != null && strNew2 != null)
                            {
                                // With both requirements present, format and starting number must
                                // both match.
                                if (StringEquals(pt.Format.Value.ToString(), strNew1)
                                    && StringEquals(((OpenXmlSimpleValue<int>)GetPageNumberStart(pt)).Value.ToString(), strNew2))
                                {
                                    istate = true;
                                }
                            }
                            else if (strNew1 == null)
                            {
                                // With no format requirement, only the starting number is
                                // compared.
                                if (StringEquals(((OpenXmlSimpleValue<int>)GetPageNumberStart(pt)).Value.ToString(), strNew2))
                                {
                                    istate = true;
                                }
                            }
                            else
                            {
                                // strNew2 is null here, so only the format is compared.
                                if (StringEquals(pt.Format.Value.ToString(), strNew1))
                                {
                                    istate = true;
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            // Any exception in the try block is swallowed above. An exception, like an unmatched
            // or absent section, ends here with a score of 0.
            if (!istate)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            return fltScor;
        }

        #endregion
    }
}
