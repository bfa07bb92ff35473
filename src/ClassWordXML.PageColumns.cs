/*
 * Scores the page-column step of a formatted document against an expected answer held in shared
 * fields. Each method passes the score point to getruler, finds the section by its anchor text and
 * a block number, reads that section's first Columns element, and checks it. Yemian_Lanshu checks
 * the column count and the dividing line, and Yemian_Lankuan checks column spacing. Any mismatch,
 * missing element or thrown exception calls WriteError and returns 0. Only a fully matched check
 * returns fltScor.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml.Linq;
using System.Text;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using pr = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// Checks the column count against strNew1 and the separator against strStar. Returns
        /// fltScor only when both match.
        /// </summary>
        private float Yemian_Lanshu(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Set to true only after every check below passes. It stays false when the section,
            // its properties or a Columns element is missing, and then the method falls through to
            // the error at the end.
            bool blError = false;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // The shared fields read below (strOld, strNew1, strNew3, strEnd, strStar, fltScor)
            // are used only after getruler has run with this score point.
            getruler(r);
            try
            {
                // The section is chosen from the text strOld and the numeric strNew3. A result of
                // -1 skips every check, and the method then returns 0.
                int intCount = GetSectionIndexByText(wd, strOld, Convert.ToInt32(strNew3));//增加回答區塊
                if (intCount != -1)
                {
                    SectionProperties secProps = (SectionProperties)FindSectionPropertiesByIndex(wd, intCount);
                    if (secProps != null)
                    {

                        IEnumerable<Columns> cols = secProps.Elements<Columns>();
                        if (cols != null)
                        {
                                if (cols.Count() >= 1)
                                {
                                    Columns column = cols.FirstOrDefault();
                                    // strEnd is parsed as a boolean. A value other than true or
                                    // false throws, and the catch scores 0. When it is true, the
                                    // count attribute must exist and its text must equal strNew1.
                                    // If the attribute is missing, the read throws and is also
                                    // caught.
                                    if (Convert.ToBoolean(strEnd))
                                    {
                                        if (column.ColumnCount.InnerText != strNew1)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else if (column.ColumnCount != null)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0;
                                    }

                                    // For the resource text 3590, the answer expects no separator,
                                    // so any separator fails. Otherwise the separator's text must
                                    // equal strStar, and a missing separator throws into the
                                    // catch.
                                    if (strStar == StringResources.Texts.GetString(3590))
                                    {
                                        if (column.Separator != null)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else if (column.Separator.InnerText != strStar)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0;
                                    }
                                    blError = true;
                                }

                        }
                    }
                }

                if (blError == false)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        /// <summary>
        /// Checks column spacing. strNew1 holds the expected spacing with one of two unit markers.
        /// strStar picks between named spacing presets, a per-column width check, and a plain
        /// spacing comparison.
        /// </summary>
        private float Yemian_Lankuan(WordprocessingDocument wd, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            getruler(r);
            bool blError = false;
            try
            {
                string strSpec = "", cmpr= "";
                // Removing marker 29484 shortens the trimmed text only if that marker is present,
                // and that records it in cmpr. Marker 30072 is tried only when 29484 is absent.
                strSpec = strNew1.Replace(StringResources.Texts.GetString(29484), "");
                if (strSpec.Trim().Length < strNew1.Trim().Length)
                {
                    cmpr = StringResources.Texts.GetString(29484);
                }
                if (strSpec == strNew1)
                {
                    strSpec = strNew1.Replace(StringResources.Texts.GetString(30072), "");
                    if (strSpec.Trim().Length < strNew1.Trim().Length)
                    {
                        cmpr = StringResources.Texts.GetString(30072);
                    }
                }
                // The answer must keep a number after its marker removed and must contain one of
                // the two markers. Otherwise no comparison rule applies and the step scores 0.
                if (strSpec == "" || cmpr == "")
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                int intCount = GetSectionIndexByText(wd, strOld, Convert.ToInt32(strNew3));//增加回答區塊


                if (intCount != -1)
                {
                    SectionProperties secProps = (SectionProperties)FindSectionPropertiesByIndex(wd, intCount);
                    if (secProps != null)
                    {

                        IEnumerable<Columns> cols = secProps.Elements<Columns>();
                        if (cols != null)
                        {
                            if (cols.Count() >= 1)
                            {
                                var columns = cols.FirstOrDefault();
                                if (strStar == StringResources.Texts.GetString(30206))
                                {
                                    // Each named preset accepts a Space value strictly inside an
                                    // open range. For example, preset 21694 accepts 546 to 559,
                                    // and 545 or 560 fail. Parsing a missing Space throws into the
                                    // catch.
                                    if (strSpec == StringResources.Texts.GetString(21694))
                                    {
                                        double space = Convert.ToDouble(columns.Space.Value);
                                        if (!(space < 560) || !(space > 545))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else if (strSpec == StringResources.Texts.GetString(29742))
                                    {
                                        double space = Convert.ToDouble(columns.Space.Value);
                                        if (!(space < 545) || !(space > 540))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else if (strSpec == StringResources.Texts.GetString(30214))
                                    {
                                        double space = Convert.ToDouble(columns.Space.Value);
                                        if (!(space < 570) || !(space > 560))
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else if (cmpr == StringResources.Texts.GetString(30072))
                                    {
                                        if (Convert.ToDouble(columns.Space.Value) != Convert.ToDouble(strSpec) * 32)
                                        {
                                            WriteError(strBackError, strError);
                                            return 0;
                                        }
                                    }
                                    else if (Convert.ToDouble(columns.Space.Value) != Convert.ToDouble(strSpec) * 210)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0;
                                    }
                                    blError = true;
                                }
                                else if (columns.ChildElements.Count() >= 1)
                                {
                                    string strColumn = columns.ChildElements.ElementAt(Convert.ToInt32(strNew2) - 1).OuterXml;
                                    // The check is a substring test on the column's XML. For "2"
                                    // it passes if "440" or "420" appears anywhere, including
                                    // inside a longer number. strSpec must be an integer here, or
                                    // Convert.ToInt32 throws and the catch scores 0.
                                    if (!strColumn.Contains((Convert.ToInt32(strSpec) * 220).ToString())
                                        && !strColumn.Contains((Convert.ToInt32(strSpec) * 210).ToString()))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0;
                                    }
                                    blError = true;
                                }
                                else
                                {
                                    // Without column definitions, Space divided by 100 must be
                                    // within 0.1 of the number. For example, Space 200 matches
                                    // "2", and Space 215 does not.
                                    if (!(Math.Abs(Convert.ToDouble(columns.Space.Value) / 100 - Convert.ToDouble(strSpec)) < 0.1))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0;
                                    }
                                    blError = true;
                                }
                            }

                        }
                    }
                }

                // Reached when no branch set blError, for example when the section or its Columns
                // element was not found.
                if (blError == false)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                return fltScor;
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
