/*
 * Scores whether a chart axis in a workbook carries an expected text-property marker. It returns
 * fltScor on a match and 0 otherwise. Candidate sheet names from strSheet are tried until one
 * resolves to a part. From that sheet's drawing it takes the first chart part and the first Chart
 * element, then either the first category axis or the last value axis, depending on strNew1. The
 * axis TextProperties XML, with one localized string removed, is searched for a substring chosen
 * by strNew2. Every missing element, exception or mismatch logs the same error through WriteError
 * and yields 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace GalneRa
{ 
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Never lets an exception escape, because all lookup work sits inside the try. The only
        /// non-zero result is fltScor, returned unchanged when the chosen axis matches.
        /// </summary>
        public float CheckAppointedChartTextPropertiesRotation(SpreadsheetDocument sd, Excel_ScorePoint r)
        { 
            // Set to true only in the innermost match branches. Any missing part, chart, axis or
            // text property leaves it false, which leads to the error-and-zero path at the end.
            bool blTrue = false;

            try
            {
                // A null rule is reported before getruler runs, so none of the rule-driven fields
                // are consulted.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // Called before strSheet, strNew1, strNew2 and fltScor are read below, so its
                // effect on those fields is what the rest of the method acts on.
                getruler(r);

                string strRelationshipId = "";
                // strSheet lists candidate names separated by '|'. For "A|B", A is tried first and
                // B is tried only if A yields no part.
                string[] strS = strSheet.Split('|');

                foreach (string strName in strS)
                {
                    if (GetAppointedOpenXmlPartBySheetName(sd, strName) != null)
                    {
                        // First throws when no Sheet element has exactly this name. The catch
                        // block then turns that into a logged 0. Only the first resolving name is
                        // used, because of the break.
                        strRelationshipId = sd.WorkbookPart.Workbook.Descendants<DocumentFormat.OpenXml.Spreadsheet.Sheet>().First(s => s.Name != null && s.Name.Value == strName).Id.Value;
                        break;
                    }
                }

                // An empty id means no candidate name resolved. Control falls through to the final
                // check, which logs and returns 0.
                if (strRelationshipId != "")
                {
                    OpenXmlPart openXmlPart = sd.WorkbookPart.GetPartById(strRelationshipId);

                    if (openXmlPart != null)
                    {
                        DrawingsPart drawingPart = null;

                        // Any part that is not a WorksheetPart is cast to ChartsheetPart, so both
                        // sheet kinds reach their DrawingsPart the same way. A part of another
                        // type would make the cast throw, and the catch would report 0.
                        if (openXmlPart is WorksheetPart)
                        {
                            drawingPart = ((WorksheetPart)openXmlPart).DrawingsPart;
                        }
                        else
                        {
                            drawingPart = ((ChartsheetPart)openXmlPart).DrawingsPart;
                        }

                        if (drawingPart != null)
                        {
                            IEnumerable<ChartPart> chart = drawingPart.ChartParts;

                            if (chart != null)
                            {
                                // Only the first chart part of the drawing is examined. Any
                                // further charts on the sheet are ignored.
                                ChartPart chartPart = chart.FirstOrDefault();

                                if (chartPart != null)
                                {
                                    C.ChartSpace CS = chartPart.ChartSpace;

                                    if (CS != null)
                                    {
                                        /* 繪圖區 */
                                        IEnumerable<C.Chart> lc = CS.Elements<C.Chart>();

                                        if (lc != null)
                                        {
                                            // Likewise only the first Chart element of the
                                            // ChartSpace is used to reach the plot area.
                                            C.Chart c = lc.FirstOrDefault();

                                            if (c != null)
                                            {
                                                C.PlotArea p = c.PlotArea;

                                                if (p != null)
                                                {
                                                    // strNew1 picks the axis family. When it equals this
                                                    // localized message, the first category axis is
                                                    // checked. Any other value, including null, falls to
                                                    // the value-axis branch.
                                                    if (strNew1 == Localization.Messages.Get(10892))
                                                    {
                                                        IEnumerable<C.CategoryAxis> ca = p.Elements<C.CategoryAxis>();

                                                        if (ca != null)
                                                        {
                                                            // Count() guards the empty case, so FirstOrDefault
                                                            // below returns an element whenever the plot area
                                                            // has a catAx.
                                                            if (ca.Count() > 0)
                                                            {                                                                  
                                                                C.CategoryAxis cax = ca.FirstOrDefault();
  
                                                                // An axis without a Scaling child is skipped
                                                                // entirely, leaving blTrue false.
                                                                if (cax != null && cax.Scaling != null)
                                                                {
                                                                    C.TextProperties t = cax.TextProperties;

                                                                    if (t != null)
                                                                    {
                                                                        string strQw = strNew2;

                                                                        // Every occurrence of the localized text is stripped
                                                                        // before searching. The Contains calls below are
                                                                        // ordinal and case-sensitive.
                                                                        string strXml = t.InnerXml.Replace(Localization.Messages.Get(630), "");

                                                                        // strNew2 selects which substring must appear. In
                                                                        // the first case the selector and the searched text
                                                                        // are the same message. In the other three cases
                                                                        // they are different messages. A strNew2 matching
                                                                        // none of the four leaves blTrue false.
                                                                        if (strQw == Localization.Messages.Get(5320))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(5320)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                        else if (strQw == Localization.Messages.Get(11024))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(11052)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                        else if (strQw == Localization.Messages.Get(11032))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(11070)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                        else if (strQw == Localization.Messages.Get(11042))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(11090)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Value-axis path, taken whenever strNew1 did not
                                                        // select the category axis.
                                                        IEnumerable<C.ValueAxis> va = p.Elements<C.ValueAxis>();

                                                        if (va != null)
                                                        {
                                                            if (va.Count() > 0)
                                                            {
                                                                // LastOrDefault takes the value axis that appears
                                                                // last in document order. With two valAx elements,
                                                                // the second one is checked, not the first.
                                                                C.ValueAxis vax = va.LastOrDefault();
                                                              
                                                                // Same Scaling requirement as the category branch,
                                                                // so both branches skip an axis without scaling in
                                                                // the same way.
                                                                if (vax != null && vax.Scaling != null)
                                                                {
                                                                    C.TextProperties t = vax.TextProperties;

                                                                    if (t != null)
                                                                    {
                                                                        string strQw = strNew2;

                                                                        // Uses the same stripping step as the category
                                                                        // branch, so both axis kinds are compared on
                                                                        // identical terms.
                                                                        string strXml = t.InnerXml.Replace(Localization.Messages.Get(630), "");

                                                                        // Repeats the four-way mapping of the category
                                                                        // branch. Changing one mapping without the other
                                                                        // would make the two axis kinds score differently.
                                                                        if (strQw == Localization.Messages.Get(5320))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(5320)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                        else if (strQw == Localization.Messages.Get(11024))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(11052)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                        else if (strQw == Localization.Messages.Get(11032))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(11070)))
                                                                            {
                                                                                blTrue = true;
                                                                            }
                                                                        }
                                                                        else if (strQw == Localization.Messages.Get(11042))
                                                                        {
                                                                            if (strXml.Contains(Localization.Messages.Get(11090)))
                                                                            {
                                                                                blTrue = true;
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
                                }
                            }
                        }
                    }
                }             
            }
            catch
            {
                // Any exception in the lookup chain is logged and scored 0, whatever blTrue held
                // at that moment.
                WriteError(strBackError, strError);
                return 0;
            }

            // Reached only when the try block completed without throwing.
            if (blTrue == true)
            {
                // fltScor is passed through as-is. This method never scales or alters it.
                return fltScor;
            }
            else
            {
                // Covers every non-match: an unresolved sheet, a missing drawing, chart or axis,
                // absent text properties, or a substring not found. All of them log the same error
                // as the null and exception paths.
                WriteError(strBackError, strError);
                return 0;
            }
        }
    }
}
