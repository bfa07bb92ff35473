/*
 * Scores three page-layout checks on a Word document's section properties: lines per page,
 * characters per line and text direction. Each method calls getruler with the scoring item first,
 * then compares a value computed from the document with strNew1. A match returns fltScor. A null
 * item, any exception or a mismatch calls WriteError with strBackError and strError and returns
 * zero. The geometry comes from the page size, margins and document grid of the section properties
 * that GetFinalSectionProperties returns. The character check also reads the drawing grid
 * horizontal spacing from the document settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    partial class ClassWordXML
    {
        /// <summary>
        /// Divides the usable page height by the grid line pitch and passes when the rounded
        /// quotient equals strNew1 parsed as an integer. If a page size, margin, grid or grid type
        /// is absent, isPass simply stays false, so the item scores zero without throwing.
        /// </summary>
        float CheckLineCountsOfPerPage(WordprocessingDocument doc, Word_ScorePoint r)
        {
            bool isPass = false;
            try
            {
                if (r != null)
                {
                    getruler(r);
                    SectionProperties sectPr;
                    sectPr = (SectionProperties)GetFinalSectionProperties(doc);
                    if (sectPr != null)
                    {
                        //get page size 
                        IEnumerable<PageSize> pgSz = sectPr.Elements<PageSize>();
                        if (pgSz.Count() >= 1)
                        {
                            uint height = pgSz.FirstOrDefault().Height;
                            //get margin 
                            IEnumerable<PageMargin> pageMargin = sectPr.Elements<PageMargin>();
                            if (pageMargin.Count() >= 1)
                            {
                                if (pageMargin != null)
                                {
                                    int top = pageMargin.FirstOrDefault().Top;
                                    int bottom = pageMargin.FirstOrDefault().Bottom;
                                    IEnumerable<DocGrid> docGridType = sectPr.Elements<DocGrid>();
                                    if (docGridType != null && docGridType.Count() >= 1)
                                    {
                                        DocGrid docGrid = docGridType.FirstOrDefault();
                                        if (docGrid.Type != null)
                                        {
                                            // LinePitch is read without its own check, so a grid
                                            // that has a type but no pitch throws here, and the
                                            // catch below returns zero.
                                            double page_height = (docGrid.LinePitch.Value) * 1.0;

                                            // All values are in twentieths of a point. For
                                            // example, a height of 16838 with top and bottom
                                            // margins of 1440 leaves 13958; with a pitch of 312
                                            // that gives about 44.74 rows, and RoundValue with
                                            // zero places is compared against strNew1.
                                            double rows = ((int)height - top - bottom) / page_height;
                                            if (RoundValue(rows, 0) == ParseInt(strNew1))
                                            {
                                                isPass = true;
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
                    WriteError(strBackError, strError);
                    return 0;                    //如果沒有名稱傳遞參數，丟回0
                }
            }
            catch
            {
                // Every exception is swallowed here, logged the same way as a null item, and
                // scored as zero.
                WriteError(strBackError, strError);
                return 0;
            }
            
            if (isPass)
            {
                
                return fltScor;
            }
            // Reached on any mismatch or missing element, so a wrong answer and an incomplete
            // section are logged identically.
            WriteError(strBackError, strError);
            return 0;
        }

        /// <summary>
        /// Divides the usable text width by the drawing grid horizontal spacing and passes when the
        /// rounded result equals strNew1 parsed as an integer.
        /// </summary>
        float CheckLineCountsOfPerPageChar(WordprocessingDocument doc, Word_ScorePoint r)
        {
            bool isPass = false;
            try
            {
                if (r != null)
                {
                    getruler(r);
                    SectionProperties sectPr;
                    Double horValue;
                    DrawingGridHorizontalSpacing hor;
                    //Get Count of char per page    
                    object settings = GetFinalSettingsProperties(doc);
                    GetSettingsPart(settings);
                    // Takes the first horizontal spacing element from the settings object; its
                    // text value is parsed with ParseDouble, and a missing Val falls back to 0.0.
                    hor = ((OpenXmlElement)settings).Elements<DrawingGridHorizontalSpacing>().FirstOrDefault();
                    if (hor.Val != null)
                    {
                        horValue = ParseDouble(hor.Val.Value);
                    }
                    else
                    {
                        horValue = 0.0;
                    }
                    sectPr = (SectionProperties)GetFinalSectionProperties(doc);
                    if (sectPr != null)
                    {
                        //get page size 
                        IEnumerable<PageSize> pgSz = sectPr.Elements<PageSize>();
                        if (pgSz.Count() >= 1)
                        {
                            PageSize pageSize = pgSz.FirstOrDefault();
                            uint width = pageSize.Width;
                            //get margin 
                            IEnumerable<PageMargin> pageMargin = sectPr.Elements<PageMargin>();
                            if (pageMargin.Count() >= 1)
                            {
                                if (pageMargin != null)
                                {
                                    PageMargin margins = pageMargin.FirstOrDefault();
                                    uint left = margins.Left;
                                    uint right = margins.Right;
                                    IEnumerable<DocGrid> docGridType = sectPr.Elements<DocGrid>();
                                    // A grid with a type is required even though only the
                                    // horizontal spacing enters the calculation.
                                    if (docGridType != null && docGridType.Count() >= 1 && docGridType.FirstOrDefault().Type != null)
                                    {
                                        // For example, a width of 11906 with left and right
                                        // margins of 1800 leaves 8306; divided by a spacing of 210
                                        // that gives about 39.55, which RoundValue with zero
                                        // places turns into the figure compared with strNew1.
                                        if (RoundValue((int)(width - left - right) / horValue, 0) == ParseInt(strNew1))
                                        {
                                            isPass = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    WriteError(strBackError, strError);
                    return 0;                    //如果沒有名稱傳遞參數，丟回0
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            if (isPass)
            {
                
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        /// <summary>
        /// Passes based on the section's TextDirection elements, using one of two string resources
        /// depending on what strNew1 holds.
        /// </summary>
        float CheckLineWordsArranged(WordprocessingDocument doc, Word_ScorePoint r)
        {
            bool isPass = false;
            try
            {
                if (r != null)
                {
                    getruler(r);
                    SectionProperties sectPr;
                    IEnumerable<TextDirection> textDir = null;
                    TextDirectionValues txtValue;

                    sectPr = (SectionProperties)GetFinalSectionProperties(doc);
                    if (sectPr != null)
                    {
                        textDir = sectPr.Elements<TextDirection>();
                        // When strNew1 equals this resource, the item passes only if the section
                        // has no TextDirection element at all.
                        if (StringEquals(strNew1, StringResources.Texts.e8Z2cyNK3(3610)))
                        {
                            if (textDir == null || textDir.Count() < 1)
                            {
                                isPass = true;
                            }
                        }
                        else if (textDir != null && textDir.Count() >= 1)
                        {
                            // Any other strNew1 value is not compared further; only the first
                            // TextDirection element is checked, against a second resource.
                            TextDirection direction = textDir.FirstOrDefault();
                            if (direction != null && direction.Val != null)
                            {
                                txtValue = (TextDirectionValues)direction.Val;
                                // ToString yields the enum member name, so the resource is matched
                                // against that name rather than the raw attribute text in the XML.
                                if (StringEquals(txtValue.ToString(), StringResources.Texts.e8Z2cyNK3(29662)))
                                {
                                    isPass = true;
                                }
                            }
                        }
                    }
                }
                else
                {
                    WriteError(strBackError, strError);
                    return 0;                    //如果沒有名稱傳遞參數，丟回0
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // As in the other checks, both a failed comparison and a section without properties
            // end in WriteError and a zero score.
            if (isPass)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0;
        }

    }
}
