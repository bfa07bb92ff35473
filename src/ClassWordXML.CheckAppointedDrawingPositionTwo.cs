/*
 * Scores whether a picture in a Word document sits at an expected place relative to the page
 * content area. It returns the rule's score on success and 0 otherwise. The public entry calls
 * getruler and then CheckDrawingPositionTwo, which picks a section and measures its content width
 * or height in centimetres. That method then tests either one drawing chosen by strNew1 or every
 * drawing through CheckAllDrawingsPositionTwo. CheckPicturePositionTwo first accepts a text match
 * of strEnd against the drawing's position XML; otherwise IsPositionMatchedTwo compares the
 * picture centre with half the content size, according to strOld. These methods share the instance
 * fields strStar, strNew1, strNew2, strEnd, strOld and fltScor.
 */
#pragma warning disable 169, 414
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Wordprocessing = DocumentFormat.OpenXml.Wordprocessing;
namespace GalneRa  
{
partial class ClassWordXML     
{

#region ====判断Word中的图片位置是否正确（第二种独立的方法）====



///  
/// 判断Word中的图片位置是否正确
/// wd -- WordprocessingDocument
/// r -- 图片标尺
///  
[MethodImpl(MethodImplOptions.NoInlining)] 
public float CheckAppointedDrawingPositionTwo(WordprocessingDocument wd, Word_ScorePoint r) 
{ 
    bool isCorrect = false;
    if (r == null)
    {
        // A null rule yields 0 without writing an error.
        return 0;
    }
    // getruler runs before the try block, ahead of every field read in the checks below.
    getruler(r);
    try
    {
        isCorrect = CheckDrawingPositionTwo(wd);
    }
    catch
    {
        // Any exception while checking counts as a wrong answer: the error is recorded and the
        // score is 0.
        WriteError(strBackError, strError);
        return 0F;
    }
    if (isCorrect)
    {
        // Only a passing check earns fltScor; a failed check falls through to record the error and
        // return 0.
        return fltScor;
    }
    WriteError(strBackError, strError);
    return 0F;
}

private bool CheckDrawingPositionTwo(WordprocessingDocument wd)
{
    Wordprocessing.SectionProperties sectionProperties;
    // A non-empty strStar is a 1-based section number, shifted down by one for the lookup;
    // otherwise the final section properties are used.
    if (StringNotEquals(strStar, ""))
    {
        sectionProperties = (Wordprocessing.SectionProperties)FindSectionPropertiesByIndex(wd, ParseInt(strStar) - 1);
    }
    else
    {
        sectionProperties = (Wordprocessing.SectionProperties)GetFinalSectionProperties(wd);
    }
    if (sectionProperties == null)
    {
        return false;
    }
    IEnumerable<Wordprocessing.PageSize> pageSizes = sectionProperties.Elements<Wordprocessing.PageSize>();
    if (pageSizes == null)
    {
        return false;
    }
    Wordprocessing.PageSize pageSize = pageSizes.FirstOrDefault();
    if (pageSize == null || GetPageWidth(pageSize) == null)
    {
        return false;
    }
    IEnumerable<Wordprocessing.PageMargin> pageMargins = sectionProperties.Elements<Wordprocessing.PageMargin>();
    if (pageMargins == null)
    {
        return false;
    }
    Wordprocessing.PageMargin pageMargin = pageMargins.FirstOrDefault();
    if (pageMargin == null)
    {
        return false;
    }
    // Page size and margins are in twips, so dividing by 567 gives centimetres, rounded to two
    // places; left and right margins are unsigned values while top and bottom are signed, hence
    // the two converters. Example: width 11906 with margins 1800 and 1800 gives 8306 / 567 =
    // 14.65.
    double contentWidth = RoundValue((((OpenXmlSimpleValue<uint>)GetPageWidth(pageSize)).Value - ConvertUInt32Value(GetPageMarginLeft(pageMargin)) - ConvertUInt32Value(GetPageMarginRight(pageMargin))) / 567d, 2);
    double contentHeight = RoundValue((((OpenXmlSimpleValue<uint>)GetPageHeight(pageSize)).Value - ConvertInt32Value(GetPageMarginTop(pageMargin)) - ConvertInt32Value(GetPageMarginBottom(pageMargin))) / 567d, 2);
    // The same literal that selects the vertical branch in CheckPicturePositionTwo makes the
    // height the reference size; any other strNew2 uses the width.
    double contentSize = StringEquals(strNew2, StringResources.Literals.GetString(22602)) ? contentHeight : contentWidth;
    // strEnd is split on '|' into the parts that IsPositionTextMatchedTwo looks for.
    string[] positionParts = (string[])SplitText(strEnd, new char[] { '|' });

    // Literal 5320 in strNew1 means every drawing is tried; otherwise strNew1 is parsed as the
    // index of a single drawing.
    if (StringEquals(strNew1, StringResources.Literals.GetString(5320)))
    {
        return CheckAllDrawingsPositionTwo(wd, contentSize, positionParts);
    }

    Wordprocessing.Drawing drawing = (Wordprocessing.Drawing)GetDrawingByIndex(wd, ParseInt(strNew1));
    if (drawing == null)
    {
        return false;
    }
    Drawing.Wordprocessing.Inline inline = (Drawing.Wordprocessing.Inline)GetDrawingInline(drawing);
    Drawing.Wordprocessing.Anchor anchor = (Drawing.Wordprocessing.Anchor)GetDrawingAnchor(drawing);
    if (inline == null && anchor == null)
    {
        return false;
    }
    // Inline is preferred when both are present.
    OpenXmlElement container = inline != null ? inline : anchor;
    return CheckPicturePositionTwo(container, contentSize, positionParts);
}

private bool CheckAllDrawingsPositionTwo(WordprocessingDocument wd, double contentWidth, string[] positionParts)
{
    MainDocumentPart mainPart = (MainDocumentPart)GetMainDocumentPart(wd);
    if (mainPart == null)
    {
        return false;
    }
    Wordprocessing.Document document = (Wordprocessing.Document)GetDocument(mainPart);
    if (document == null)
    {
        return false;
    }
    Wordprocessing.Body body = (Wordprocessing.Body)GetBody(document);
    if (body == null)
    {
        return false;
    }
    List<OpenXmlElement> pictures = new List<OpenXmlElement>();
    Wordprocessing.Drawing drawingTemplate = new Wordprocessing.Drawing();
    // pictures is filled only to learn how many drawings to visit; the loop then fetches each one
    // by index 1 to Count through GetDrawingByIndex.
    GetAppointedSlidePartElementListpicsize(body, ref pictures, drawingTemplate);
    if (GetElementCount(pictures) <= 0)
    {
        return false;
    }
    for (int index = 1; index <= pictures.Count; index++)
    {
        Wordprocessing.Drawing drawing = (Wordprocessing.Drawing)GetDrawingByIndex(wd, index);
        if (drawing == null)
        {
            // Missing drawings are skipped, but a drawing with neither inline nor anchor ends the
            // search with false.
            continue;
        }
        Drawing.Wordprocessing.Inline inline = (Drawing.Wordprocessing.Inline)GetDrawingInline(drawing);
        Drawing.Wordprocessing.Anchor anchor = (Drawing.Wordprocessing.Anchor)GetDrawingAnchor(drawing);
        if (inline == null && anchor == null)
        {
            return false;
        }
        OpenXmlElement container = inline != null ? inline : anchor;
        if (CheckPicturePositionTwo(container, contentWidth, positionParts))
        {
            // The first drawing that passes is enough.
            return true;
        }
    }
    return false;
}

private bool CheckPicturePositionTwo(OpenXmlElement container, double contentWidth, string[] positionParts)
{
    Drawing.Wordprocessing.HorizontalPosition horizontalPosition = container.Elements<Drawing.Wordprocessing.HorizontalPosition>().FirstOrDefault();
    Drawing.Wordprocessing.VerticalPosition verticalPosition = container.Elements<Drawing.Wordprocessing.VerticalPosition>().FirstOrDefault();
    Drawing.Wordprocessing.Extent extent = container.Elements<Drawing.Wordprocessing.Extent>().FirstOrDefault();
    double position = 0;
    // The text comparison is attempted only when strEnd is non-empty.
    bool hasPositionText = StringNotEquals(strEnd, "");

    if (StringEquals(strNew2, StringResources.Literals.GetString(5386)))
    {
        if (horizontalPosition != null)
        {
            if (hasPositionText && IsPositionTextMatchedTwo(horizontalPosition, positionParts))
            {
                return true;
            }
            // If no offset is found, or strNew2 matches neither literal, position stays 0 and is
            // still compared below.
            if (GetHorizontalOffset(horizontalPosition) != null)
            {
                position = GetPositionCentreTwo(GetHorizontalOffset(horizontalPosition), GetExtentCx(extent));
            }
        }
    }
    else if (StringEquals(strNew2, StringResources.Literals.GetString(22602)))
    {
        if (verticalPosition != null)
        {
            if (hasPositionText && IsPositionTextMatchedTwo(verticalPosition, positionParts))
            {
                return true;
            }
            if (GetVerticalOffset(verticalPosition) != null)
            {
                position = GetPositionCentreTwo(GetVerticalOffset(verticalPosition), GetExtentCy(extent));
            }
        }
    }
    return IsPositionMatchedTwo(position, contentWidth);
}

private bool IsPositionTextMatchedTwo(OpenXmlElement position, string[] positionParts)
{
    // Both the first and second parts of strEnd must occur in the element's lowercased outer XML,
    // with literal 630 removed from both sides before comparing.
    return StringContains(ReplaceText(ToLowerText(GetOuterXml(position).ToString()), StringResources.Literals.GetString(630), ""), ReplaceText(ToLowerText(positionParts[0]), StringResources.Literals.GetString(630), ""))
        && StringContains(ReplaceText(ToLowerText(GetOuterXml(position).ToString()), StringResources.Literals.GetString(630), ""), ReplaceText(ToLowerText(positionParts[1]), StringResources.Literals.GetString(630), ""));
}

private double GetPositionCentreTwo(object offset, object extentValue)
{
    // Offset and extent are in EMUs, 360000 per centimetre; the centre is the offset plus half the
    // extent. Example: offset 1800000 and extent 3600000 give 5 + 5 = 10.00 cm.
    return RoundValue(ParseDouble(GetLeafTextContent(offset)) / 360000d + ConvertLongToDouble(((OpenXmlSimpleValue<long>)extentValue).Value) / 360000d / 2d, 2);
}

private bool IsPositionMatchedTwo(double position, double contentWidth)
{
    // strOld selects the comparison against half the content size, with a 0.1 cm tolerance for
    // cases 0 and 6. Example: content 14.65 gives half 7.325; a centre of 7.30 differs by 0.025,
    // so case 0 passes and case 6 fails. Any other code fails.
    switch (ParseInt(strOld))
    {
        case 0:
            return AbsoluteValue(position - contentWidth / 2d) < 0.1;
        case 2:
            return position >= contentWidth / 2d;
        case 4:
            return position <= contentWidth / 2d;
        case 6:
            return AbsoluteValue(position - contentWidth / 2d) > 0.1;
        default:
            return false;
    }
}
#endregion
}
}
