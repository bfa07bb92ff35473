/*
 * Scores one exam check on picture size: after getruler reads the score point, it measures either
 * every picture in the body or the single picture numbered by strNew1. MeasureExtent turns the
 * width or height into centimetres, and MatchesAppointedSize compares it with strNew3 under the
 * rule code in strStar. Any match returns fltScor; otherwise the error is logged and zero
 * returned.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa;

internal partial class ClassWordXML
{
    #region Public Functions
    /// <summary>
    ///     Check the drawing's size in appoint judgement
    ///     whose value belongs to the size normal interval
    /// </summary>
    /// <param name="wd">WordprocessingDocument Object</param>
    /// <param name="r">Word_ScorePoint object</param>
    public float CheckAppointedDrawingSize(WordprocessingDocument wd, Word_ScorePoint r)
    {
        var flag = false;
        if (r == null) return 0f;
        // The fields read below, strNew1 through fltScor, are used only after this call.
        getruler(r);
        try
        {
            // "4" means check all pictures, where one match is enough; any other value is a
            // picture number.
            if ((string)strNew1 == "4")
            {
                var document = wd.MainDocumentPart;
                var document_ = document?.Document;
                var body = document_?.Body;
                if (body != null)
                {
                    var pic = new List<OpenXmlElement>();
                    GetAppointedSlidePartElementListpicsize(body, ref pic, new Drawing());
                    // Only the count of collected elements is used; each picture is fetched again
                    // by its 1-based number.
                    for (var num2 = 1; num2 <= pic.Count; num2++)
                    {
                        var drawing = (Drawing)GetDrawingByIndex(wd, num2);
                        if (drawing == null) continue;

                        var inline = drawing.Inline;
                        var anchor = drawing.Anchor;
                        if (inline == null && anchor == null) break;

                        var size = inline != null ? inline.Extent : anchor.Extent;
                        if (size == null) continue;

                        if (MatchesAppointedSize(MeasureExtent(size)))
                            flag = true;
                    }
                }
            }
            else
            {
                // A non-numeric strNew1 makes Convert.ToInt32 throw, which ends in the catch and a
                // zero score.
                var drawing2 = (Drawing)GetDrawingByIndex(wd, Convert.ToInt32(strNew1));
                if (drawing2 != null)
                {
                    var inline2 = drawing2.Inline;
                    var anchor2 = drawing2.Anchor;
                    if (inline2 != null || anchor2 != null)
                    {
                        var size2 = inline2 != null ? inline2.Extent : anchor2.Extent;
                        if (size2 != null && MatchesAppointedSize(MeasureExtent(size2)))
                            flag = true;
                    }
                }
            }
        }
        catch
        {
            WriteError((string)strBackError, (string)strError);
            return 0f;
        }

        if (flag) return fltScor;

        WriteError((string)strBackError, (string)strError);
        return 0f;
    }
    #endregion Public Functions

    private double MeasureExtent(Extent size)
    {
        var value = 0.0;
        if ((string)strNew2 == "Width")
        {
            // Extents are in EMU, 360000 per centimetre, so a Cx of 1800000 gives 5.0; an unset
            // size or another strNew2 leaves 0.
            if (size.Cx != null) value = Math.Round(size.Cx.Value / 360000.0, 2);
        }
        else if ((string)strNew2 == "Height")
        {
            if (size.Cy != null) value = Math.Round(size.Cy.Value / 360000.0, 2);
        }

        return value;
    }

    private bool MatchesAppointedSize(double value)
    {
        switch (Convert.ToInt32(strStar))
        {
            case 2:
                return value >= Convert.ToDouble(strNew3);
            case 4:
                return value <= Convert.ToDouble(strNew3);
            case 6:
                return Math.Abs(value - Convert.ToDouble(strNew3)) > 0.1;
            case 0:
                // Code 0 means equal within 0.1 cm: 5.05 against 5 passes, 5.2 fails; code 6 is
                // the inverse.
                return Math.Abs(value - Convert.ToDouble(strNew3)) < 0.1;
            default:
                return false;
        }
    }
}
