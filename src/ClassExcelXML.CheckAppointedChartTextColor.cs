/*
 * Scores one rule against a chart's axis text color and returns either the rule's full score or 0.
 * After getruler runs with the score point, it picks a sheet from a '|' separated candidate list
 * and opens that sheet's first chart. It then walks down to a SchemeColor inside either the
 * category axis or the value axis text properties, depending on strNew1. Next it compares that
 * color's XML text with the expected values in strNew2 and strNew3, in a "must contain" or a "must
 * not contain" mode chosen by strOld. Every path that does not pass, including a thrown exception,
 * calls WriteError and yields 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;
using X15 = DocumentFormat.OpenXml.Office2013.Excel;
using A = DocumentFormat.OpenXml.Drawing;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace GalneRa
{
    partial class ClassExcelXML
    {
        /// <summary>
        /// Returns fltScor only when the rule passes. Every other path returns 0 and calls
        /// WriteError with strBackError and strError first: a null r, an unresolved sheet, a
        /// missing chart element, a failed comparison or any exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedChartTextColor(SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            // fltResult is only used on the early-exit paths, which always set it to 0. The
            // passing path returns fltScor directly.
            float fltResult = 0;
            bool blnFlag;
            string strSheetName;
            OpenXmlPart wsPart;
            DrawingsPart dP;
            IEnumerable<ChartPart> cPs;
            ChartPart cP;
            C.ChartSpace cS;
            IEnumerable<C.Chart> cs;
            C.Chart c;
            C.PlotArea pA;
            int k;
            string[] arrLink;
            IEnumerable<C.CategoryAxis> cAs;
            C.CategoryAxis cA;
            IEnumerable<C.TextProperties> txPAxs;
            C.TextProperties txPAx;
            IEnumerable<A.Paragraph> ps;
            A.Paragraph p;
            IEnumerable<A.ParagraphProperties> pPs;
            A.ParagraphProperties pP;
            IEnumerable<A.DefaultRunProperties> defRPs;
            A.DefaultRunProperties defRP;
            IEnumerable<A.SolidFill> sFs;
            A.SolidFill sF;
            IEnumerable<A.SchemeColor> sCs;
            A.SchemeColor sC;
            string clVal;

            IEnumerable<C.ValueAxis> vAs;
            C.ValueAxis vA;

            IEnumerable<C.TextProperties> txPVs;
            C.TextProperties txPV;
            IEnumerable<A.Paragraph> psv;
            A.Paragraph pv;
            IEnumerable<A.ParagraphProperties> pPvs;
            A.ParagraphProperties pPv;
            IEnumerable<A.DefaultRunProperties> defRPvs;
            A.DefaultRunProperties defRPv;
            IEnumerable<A.SolidFill> sFvs;
            A.SolidFill sFv;
            IEnumerable<A.SchemeColor> sCvs;
            A.SchemeColor sCv;

            // sCTarget stays null unless one of the two descent chains below reaches a
            // SchemeColor. If it is still null, no comparison runs and blnFlag stays false.
            A.SchemeColor sCTarget = null;
            string strCompare;
            string strRemove;
            string strColor;

            // Starting false means any missing element or unmatched mode leaves the method on the
            // error-and-0 path at the end.
            blnFlag = false;

            try
            {
                // A null r is logged and scored 0 before getruler is called, so none of the rule
                // fields are read for it.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    fltResult = 0;
                    return fltResult;
                }

                // getruler must run before the fields read below. strSheet, strNew1, strNew2,
                // strNew3, strOld and fltScor are not assigned anywhere in this method.
                getruler(r);

                strSheetName = "";
                // strSheet may hold several candidate names. The first one that
                // GetAppointedOpenXmlPartBySheetName resolves is used. For example, with "A|B", B
                // is chosen only when A does not resolve, and any names after the match are not
                // tried.
                arrLink = strSheet.Split(new Char[] { '|' });
                for (k = 0; k < arrLink.Length; ++k)
                {
                    clVal = arrLink[k];
                    if (GetAppointedOpenXmlPartBySheetName(sd, clVal) != null)
                    {
                        strSheetName = clVal;
                        break;
                    }
                }

                // No candidate resolved, so nothing is inspected and the method falls through to
                // the error-and-0 return.
                if (strSheetName == "")
                {
                    blnFlag = false;
                }
                else
                {
                    //找出哪一頁的Excel Sheet
                    wsPart = GetWorksheetPartByName(sd, strSheetName);
                    if (wsPart != null)
                    {
                        dP = null;
                        // Any part that is not a WorksheetPart is cast to ChartsheetPart. A part
                        // of another type would throw InvalidCastException here, which the catch
                        // turns into a logged 0.
                        if (wsPart is WorksheetPart)
                        {
                            dP = ((WorksheetPart)wsPart).DrawingsPart;
                        }
                        else
                        {
                            dP = ((ChartsheetPart)wsPart).DrawingsPart;
                        }

                        if (dP != null)
                        {
                            cPs = dP.ChartParts;
                            // Only the first chart part of the drawing is examined. Other charts
                            // on the same sheet are never looked at.
                            cP = cPs.FirstOrDefault();
                            if (cP != null)
                            {
                                cS = cP.ChartSpace;
                                if (cS != null)
                                {
                                    cs = cS.Elements<C.Chart>();
                                    // Only the first c:chart element of that chart space is used.
                                    c = cs.FirstOrDefault();
                                    if (c != null)
                                    {
                                        pA = c.PlotArea;
                                        if (pA != null)
                                        {
                                            // strNew1 selects the axis. If it equals localized
                                            // message 10892, the first category axis is read. Any
                                            // other value, including an empty one, reads the value
                                            // axis branch instead.
                                            if (strNew1 == Localization.Messages.GetString(10892))
                                            {
                                                cAs = pA.Elements<C.CategoryAxis>();
                                                // The chain goes catAx, txPr, a:p, a:pPr, a:defRPr,
                                                // a:solidFill, a:schemeClr, taking the first element
                                                // at every level. If any level is absent, sCTarget
                                                // stays null. A color written as another fill or
                                                // color element at the final level is not picked up.
                                                if (cAs.Count() > 0)
                                                {
                                                    cA = cAs.FirstOrDefault();
                                                    txPAxs = cA.Elements<C.TextProperties>();
                                                    if (txPAxs.Count() > 0)
                                                    {
                                                        txPAx = txPAxs.FirstOrDefault();
                                                        ps = txPAx.Elements<A.Paragraph>();
                                                        if (ps.Count() > 0)
                                                        {
                                                            p = ps.FirstOrDefault();
                                                            pPs = p.Elements<A.ParagraphProperties>();
                                                            if (pPs.Count() > 0)
                                                            {
                                                                pP = pPs.FirstOrDefault();
                                                                defRPs = pP.Elements<A.DefaultRunProperties>();
                                                                if (defRPs.Count() > 0)
                                                                {
                                                                    defRP = defRPs.FirstOrDefault();
                                                                    sFs = defRP.Elements<A.SolidFill>();
                                                                    if (sFs.Count() > 0)
                                                                    {
                                                                        sF = sFs.FirstOrDefault();
                                                                        sCs = sF.Elements<A.SchemeColor>();
                                                                        if (sCs.Count() > 0)
                                                                        {
                                                                            sC = sCs.FirstOrDefault();
                                                                            sCTarget = sC;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                vAs = pA.Elements<C.ValueAxis>();
                                                if (vAs.Count() > 0)
                                                {
                                                    // The last value axis in document order is used.
                                                    // With two value axes, for example a primary and a
                                                    // secondary one, the later one is checked. It is
                                                    // used only if GetValueAxisScaling returns a
                                                    // non-null result for it.
                                                    vA = vAs.LastOrDefault();
                                                    if (vA != null && GetValueAxisScaling(vA) != null)
                                                    {
                                                        // This is the same first-at-each-level descent as
                                                        // the category branch, starting from the chosen
                                                        // value axis.
                                                        txPVs = vA.Elements<C.TextProperties>();
                                                        if (txPVs.Count() > 0)
                                                        {
                                                            txPV = txPVs.FirstOrDefault();
                                                            psv = txPV.Elements<A.Paragraph>();
                                                            if (psv.Count() > 0)
                                                            {
                                                                pv = psv.FirstOrDefault();
                                                                pPvs = pv.Elements<A.ParagraphProperties>();
                                                                if (pPvs.Count() > 0)
                                                                {
                                                                    pPv = pPvs.FirstOrDefault();
                                                                    defRPvs = pPv.Elements<A.DefaultRunProperties>();
                                                                    if (defRPvs.Count() > 0)
                                                                    {
                                                                        defRPv = defRPvs.FirstOrDefault();
                                                                        sFvs = defRPv.Elements<A.SolidFill>();
                                                                        if (sFvs.Count() > 0)
                                                                        {
                                                                            sFv = sFvs.FirstOrDefault();
                                                                            sCvs = sFv.Elements<A.SchemeColor>();
                                                                            if (sCvs.Count() > 0)
                                                                            {
                                                                                sCv = sCvs.FirstOrDefault();
                                                                                sCTarget = sCv;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // The two modes below do substring checks. The same
                                            // localized message 630 text is stripped from both the
                                            // actual and the expected strings, and both are
                                            // uppercased, so case differences do not matter.
                                            if (sCTarget != null)
                                            {
                                                strCompare = strOld;
                                                strRemove = Localization.Messages.GetString(630);
                                                // strColor is the uppercased text from
                                                // GetElementOuterXml for the found SchemeColor
                                                // element, with every occurrence of message 630
                                                // removed. Because matching is by containment, an
                                                // expected value only needs to appear somewhere in
                                                // that text.
                                                strColor = GetElementOuterXml(sCTarget).ToString().Replace(strRemove, "").ToUpper();

                                                // strOld picks the mode. Message 5320 requires the
                                                // expected values to appear, and message 5708
                                                // requires them not to. Any other strOld sets
                                                // neither branch, so the result is 0.
                                                if (strCompare == Localization.Messages.GetString(5320))
                                                {
                                                    // A non-empty strNew3 makes this a two-value check,
                                                    // and both strNew2 and strNew3 must be found in
                                                    // strColor. If strNew3 is empty, only strNew2 is
                                                    // checked.
                                                    if (strNew3 != "")
                                                    {
                                                        if (ContainsText(strColor, strNew2.Replace(strRemove, "").ToUpper()) &&
                                                            ContainsText(strColor, strNew3.Replace(strRemove, "").ToUpper()))
                                                        {
                                                            blnFlag = true;
                                                        }
                                                    }
                                                    else if (ContainsText(strColor, strNew2.Replace(strRemove, "").ToUpper()))
                                                    {
                                                        blnFlag = true;
                                                    }
                                                }
                                                else if (strCompare == Localization.Messages.GetString(5708))
                                                {
                                                    if (strNew3 != "")
                                                    {
                                                        // The negated checks are joined with OR, so this
                                                        // passes when at least one expected value is
                                                        // missing. It fails only when both strNew2 and
                                                        // strNew3 are found. For example, if only strNew2
                                                        // appears, the flag is still set.
                                                        if (!ContainsText(strColor, strNew2.Replace(strRemove, "").ToUpper()) ||
                                                            !ContainsText(strColor, strNew3.Replace(strRemove, "").ToUpper()))
                                                        {
                                                            blnFlag = true;
                                                        }
                                                    }
                                                    else if (!ContainsText(strColor, strNew2.Replace(strRemove, "").ToUpper()))
                                                    {
                                                        blnFlag = true;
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
                // Any exception from the part lookups, casts or comparisons lands here. It is
                // logged the same way as a failed rule and scored 0.
                WriteError(strBackError, strError);
                fltResult = 0;
                return fltResult;
            }

            // The passing path returns the rule's score without calling WriteError.
            if (blnFlag)
            {
                return fltScor;
            }

            // This line is reached whenever blnFlag stayed false. That includes an unresolved
            // sheet, a missing drawing, chart, plot area, axis or color, an unknown strOld, and a
            // comparison that did not match.
            WriteError(strBackError, strError);
            return 0;
        }

    }

}
