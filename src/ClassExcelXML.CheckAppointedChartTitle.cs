/*
 * Scores a chart-title check on a workbook. The main method picks the first listed sheet that
 * exists, follows its drawings to the first chart, and reads that chart's title. It compares the
 * title text, or failing that the title's cell-reference formula, against up to five expected
 * values using TitleMatches. Any missing part, thrown exception or failed match writes the error
 * and yields 0. getruler(r) runs before any of the shared fields (strSheet, strOld, strNew1–3,
 * strStar, strEnd, fltScor) are read.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassExcelXML
    {
        /// <summary>
        /// Returns fltScor when a title matches and 0.0f on every other path, each of which first
        /// calls WriteError.
        /// </summary>
        public float CheckAppointedChartTitle(DocumentFormat.OpenXml.Packaging.SpreadsheetDocument sd, Excel_ScorePoint r)
        {
            bool flag = false;
            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                // Must precede the field reads below, since every later decision uses these shared
                // fields.
                getruler(r);

                string str = "";
                ///按名称判断
                string[] names = strSheet.Split('|');
                // Candidates are tried in order, and the first that resolves wins. For
                // "Sheet1|Chart1", Sheet1 is used if present, even if Chart1 also exists.
                for (int n = 0; n < names.Length; n++)
                {
                    string name = names[n];
                    if (GetAppointedOpenXmlPartBySheetName(sd, name) != null)
                    {
                        str = name;
                        break;
                    }
                }

                if (str == "")
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // The part is looked up again by the chosen name rather than reusing the lookup
                // from the loop.
                DocumentFormat.OpenXml.Packaging.OpenXmlPart sheet = GetAppointedOpenXmlPartBySheetName(sd, str);
                if (sheet == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                DocumentFormat.OpenXml.Packaging.DrawingsPart drawing = null;
                // Any part that is not a WorksheetPart is cast to ChartsheetPart; another part
                // type would throw InvalidCastException, which the catch turns into a score of 0.
                if (sheet is DocumentFormat.OpenXml.Packaging.WorksheetPart)
                {
                    drawing = ((DocumentFormat.OpenXml.Packaging.WorksheetPart)sheet).DrawingsPart;
                }
                else
                {
                    //表图类
                    drawing = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)sheet).DrawingsPart;
                }

                if (drawing == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                var parts = drawing.ChartParts;
                if (parts == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // Only the first chart part of the drawing is checked; further charts on the same
                // sheet are ignored.
                ChartPart part = parts.FirstOrDefault();
                if (part == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chart = part.ChartSpace;
                if (chart == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                var charts = chart.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>();
                var c = charts == null ? null : charts.FirstOrDefault();
                if (c == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                DocumentFormat.OpenXml.Drawing.Charts.Title title = c.Title;
                if (title == null || title.InnerText == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                DocumentFormat.OpenXml.Drawing.Charts.ChartText text = title.ChartText;
                if (text == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                // Matching is exact (after normalization) only when strOld holds the literal
                // "<-_Error_!>"; any other value selects containment matching.
                bool exact = strOld == "<-_Error_!>";
                if (TitleMatches(text.InnerText, exact))
                {
                    flag = true;
                }
                else
                {
                    // The fallback covers a title linked to a cell, where the text lives in the
                    // formula of the StringReference.
                    DocumentFormat.OpenXml.Drawing.Charts.StringReference strRef = text.StringReference;
                    if (strRef != null && strRef.Formula != null && strRef.Formula.InnerText != null
                        && TitleMatches(strRef.Formula.InnerText, exact))
                    {
                        flag = true;
                    }
                }
            }
            catch
            {
                // Exceptions from any step, including a null field reaching NormalizeTitleText,
                // end here as a score of 0.
                WriteError(strBackError, strError);
                return 0.0f;
            }

            if (!flag)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            return fltScor;
        }

        private bool TitleMatches(string value, bool exact)
        {
            // In exact mode, both sides are normalized the same way, so surrounding whitespace and
            // the removed localized string never cause a mismatch.
            if (exact)
            {
                string actual = NormalizeTitleText(value);
                return actual == NormalizeTitleText(strNew1)
                    || actual == NormalizeTitleText(strNew2)
                    || actual == NormalizeTitleText(strNew3)
                    || actual == NormalizeTitleText(strStar)
                    || actual == NormalizeTitleText(strEnd);
            }

            // In containment mode, any one of the five expected values found inside the text is
            // enough.
            return ContainsText(value, strNew1)
                || ContainsText(value, strNew2)
                || ContainsText(value, strNew3)
                || ContainsText(value, strStar)
                || ContainsText(value, strEnd);
        }

        private static string NormalizeTitleText(object value)
        {
            // value.ToString() throws on null, so a null expected value aborts the whole check
            // through the caller's catch.
            return value.ToString().Trim().Replace(Localization.Messages.GetString(630), "");
        }
    }
}
