/*
 * Looks up elements of a presentation by walking Open XML parts. Each lookup starts from a slide
 * or slide master part chosen by index, then goes through its common slide data and shape tree to
 * shapes, pictures, tables, table cells and paragraphs. Every lookup returns null when any link in
 * that chain is missing, so callers test the result rather than catch errors. Two of the lookups
 * also swallow exceptions. Table cell and paragraph lookups resolve the slide's table first and
 * then work down to rows, cells and text, while table style entries come from the
 * presentation-level table styles part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Microsoft.CSharp;
using ICSharpCode.SharpZipLib.Zip;

using System.Windows.Forms;

namespace GalneRa
{
internal partial class ClassPPTXML
{
    /// <summary>
    /// Returns the name of the shape or picture on the slide master for slidePartIndex whose
    /// non-visual drawing id matches id under AreStringsEqual. It returns null if the master, its
    /// shape tree or a match is missing. Only direct children of the shape tree are examined, so
    /// elements nested inside a group are not reached. The loop has no break, so when several
    /// elements share the id, the name of the last one wins.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] private static  String GetAppointedElementNameInAppointedSlideMasterShapeTreeById(Object pd, Object slidePartIndex, Object id)
    {
        String elementName = null;
        SlideMasterPart slideMasterPart = ClassPPTXML.GetSlideMasterPart(pd, slidePartIndex);
        if (slideMasterPart != null)
        {
            SlideMaster slideMaster = (SlideMaster)ClassPPTXML.GetSlideMaster(slideMasterPart);
            if (slideMaster != null)
            {
                CommonSlideData commonSlideData = (CommonSlideData)ClassPPTXML.GetSlideMasterCommonSlideData(slideMaster);
                if (commonSlideData != null)
                {
                    ShapeTree shapeTree = (ShapeTree)ClassPPTXML.GetShapeTree(commonSlideData);
                    if (shapeTree != null)
                    {
                        IEnumerable<OpenXmlCompositeElement> myShapeTreeShape = shapeTree.Elements<OpenXmlCompositeElement>();
                        NonVisualDrawingProperties nonVisualDrawingProperties = null;
                        foreach (OpenXmlCompositeElement openXmlCompositeElement in myShapeTreeShape)
                        {
                            Shape shape = openXmlCompositeElement as Shape;
                            if (shape != null)
                            {
                                if (ClassPPTXML.GetNonVisualShapeProperties(shape) != null)
                                {
                                    nonVisualDrawingProperties = (NonVisualDrawingProperties)ClassPPTXML.GetNonVisualDrawingProperties2(ClassPPTXML.GetNonVisualShapeProperties(shape));
                                }
                            }
                            else
                            {
                                Picture picture = openXmlCompositeElement as Picture;
                                if (picture != null)
                                {
                                    if (ClassPPTXML.GetNonVisualPictureProperties(picture) != null)
                                    {
                                        nonVisualDrawingProperties = (NonVisualDrawingProperties)ClassPPTXML.GetNonVisualDrawingProperties2(ClassPPTXML.GetNonVisualPictureProperties(picture));
                                    }
                                }
                                else
                                {
                                    // Children that are neither Shape nor Picture, such as graphic
                                    // frames or groups, are skipped before the id test.
                                    continue;
                                }
                            }
                            // The drawing id is converted with ToString before the comparison, so
                            // the caller's id is matched against its text form rather than a
                            // number.
                            if ((nonVisualDrawingProperties != null)&&(ClassPPTXML.GetNonVisualDrawingId(nonVisualDrawingProperties) != null)&&(ClassPPTXML.AreStringsEqual(ClassPPTXML.GetNonVisualDrawingId(nonVisualDrawingProperties).ToString(), id)))
                            {
                                elementName = (string)ClassPPTXML.ToStringValueText(ClassPPTXML.GetShapeName(nonVisualDrawingProperties));
                            }
                        }
                    }
                }
            }
        }
        return elementName;
    }
	/// <summary>
	/// Collects into elementList every descendant of element whose runtime type equals
	/// elementType.GetType(), searching depth first. Each child is recursed into before it is
	/// itself tested, so within one branch deeper matches are added ahead of their ancestors.
	/// Elements without children end the recursion. Entries already in elementList are kept and new
	/// matches are appended after them.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] private static  void GetAppointedSlidePartElementListPic(Object element, ref List<OpenXmlElement> elementList, Object elementType)
    {
        if (ClassPPTXML.HasChildren(element))
        {
            foreach (OpenXmlElement openXmlElement in (OpenXmlElementList)ClassPPTXML.GetChildElements(element))
            {
				ClassPPTXML.GetAppointedSlidePartElementListPic(openXmlElement, ref elementList, elementType);
                if (openXmlElement.GetType() == elementType.GetType())
                {
					elementList.Add(openXmlElement);
                }
            }
        }
    }
    /// <summary>
    /// Returns the first table found at any depth under the shape tree of the slide at
    /// slidePartIndex, or null. Any exception raised along the way is caught and also yields null,
    /// so a failed lookup and a slide without a table look the same to the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] private static  Drawing.Table GetTableInAppointedSlidePartIfExist(Object pd, Object slidePartIndex)
    {
		Drawing.Table table = null;

        try
        {
            SlidePart slidePart = ClassPPTXML.GetSlidePart(pd, slidePartIndex);
            if (slidePart != null)
            {
                Slide slide = (Slide)ClassPPTXML.GetSlide(slidePart);
                if (slide != null)
                {
                    CommonSlideData commonSlideData = (CommonSlideData)ClassPPTXML.GetCommonSlideData(slide);
                    if (commonSlideData != null)
                    {
                        ShapeTree shapeTree = (ShapeTree)ClassPPTXML.GetShapeTree(commonSlideData);
                        if (shapeTree != null)
                        {
							List<OpenXmlElement> elementList = new List<OpenXmlElement>();
							// The list is filled by a recursive search, so tables inside graphic
							// frames at any nesting depth are found, and FirstOrDefault picks the
							// first one added.
							ClassPPTXML.GetAppointedSlidePartElementList(shapeTree, ref elementList, typeof(Drawing.Table));
                            if (ClassPPTXML.CountOpenXmlElements(elementList) >= 1)
                            {
								table = (Drawing.Table)elementList.FirstOrDefault();
                            }
                        }
                    }
                }
            }
        }
        catch
        {
        }
        return table;
    }
	/// <summary>
	/// Finds a table only among graphic frames that are direct children of the shape tree, and does
	/// not catch exceptions. Each step returns null as soon as a part or element is missing.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] private static  Drawing.Table GetAppointedSlidePartTableIfIsExist(Object pd, Object index)
    {
		Drawing.Table table = null;
		SlidePart slidePart;
		Slide slide;
		CommonSlideData commonSlideData;
		ShapeTree shapeTree;
		IEnumerable<GraphicFrame> myShapeTreeGraphicFrames;
		GraphicFrame graphicFrame;
		Drawing.Graphic graphic;
		Drawing.GraphicData graphicData;
		IEnumerable<Drawing.Table> tables;

		slidePart = ClassPPTXML.GetSlidePart(pd, index);
		if (slidePart == null)
		{
			return table;
		}
		slide = (Slide)ClassPPTXML.GetSlide(slidePart);
		if (slide == null)
		{
			return table;
		}
		commonSlideData = (CommonSlideData)ClassPPTXML.GetCommonSlideData(slide);
        if (commonSlideData == null)
        {
            return table;
        }
        shapeTree = (ShapeTree)ClassPPTXML.GetShapeTree(commonSlideData);
        if (shapeTree == null)
        {
            return table;
        }
        myShapeTreeGraphicFrames = shapeTree.Elements<GraphicFrame>();
        if (myShapeTreeGraphicFrames == null)
        {
            return table;
        }
        // Frames whose graphic data holds no table are passed over, so the first frame that does
        // hold one is chosen even when other frames come before it.
        graphicFrame = myShapeTreeGraphicFrames.FirstOrDefault(f => f.Graphic != null && f.Graphic.GraphicData != null && f.Graphic.GraphicData.Elements<Drawing.Table>().Any());
        if (graphicFrame == null)
        {
            return table;
        }
        graphic = (Drawing.Graphic)ClassPPTXML.GetGraphic(graphicFrame);
        if (graphic == null)
        {
            return table;
        }
        graphicData = (Drawing.GraphicData)ClassPPTXML.GetGraphicData(graphic);
        if (graphicData == null)
        {
            return table;
        }
        tables = graphicData.Elements<Drawing.Table>();
        if (tables == null)
        {
            return table;
        }
        table = tables.FirstOrDefault();
        return table;
    }
	/// <summary>
	/// Looks up a table style in the presentation's table styles part. It returns the first entry
	/// whose style id matches styleId under AreStringsEqual, or null when the part, the list or a
	/// match is missing. Entries without a style id are skipped rather than compared.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] private static  Drawing.TableStyleEntry GetAppointedTableStyleEntryByStyleId(Object pd, Object styleId)
    {
		Drawing.TableStyleEntry tableStyleEntry = null;
		PresentationPart presentationPart = (PresentationPart)ClassPPTXML.GetPresentationPart(pd);
		Drawing.TableStyleList tableStyleList;
		
		if (presentationPart == null)
		{
			return tableStyleEntry;
		}
		if (ClassPPTXML.GetTableStylesPart(presentationPart) == null)
		{
			return tableStyleEntry;
		}
		tableStyleList = (Drawing.TableStyleList)ClassPPTXML.GetTableStyleList(ClassPPTXML.GetTableStylesPart(presentationPart));
		if (tableStyleList == null)
		{
			return tableStyleEntry;
		}
		IEnumerable<Drawing.TableStyleEntry> myTableStyleEntries = tableStyleList.Elements<Drawing.TableStyleEntry>();
		foreach(Drawing.TableStyleEntry myTableStyleEntry in myTableStyleEntries)
		{
			if (myTableStyleEntry == null)
			{
				continue;
			}
			if (ClassPPTXML.GetTableStyleId(myTableStyleEntry) == null)
			{
				continue;
			}
			if (ClassPPTXML.AreStringsEqual(((StringValue)ClassPPTXML.GetTableStyleId(myTableStyleEntry)).Value, styleId))
			{
				tableStyleEntry = myTableStyleEntry;
				break;
			}
		}
		return tableStyleEntry;
	}
	/// <summary>
	/// Returns the inner text of the cell at rowIndex and columnIndex, both counted from 1, in the
	/// slide's table, or null. For a table with 3 rows, rowIndex 3 reads ElementAt(2), the last
	/// row, while rowIndex 4 fails the count test and leaves null. An index of 0 or below passes
	/// the count test, but ElementAt then throws ArgumentOutOfRangeException, which the empty catch
	/// turns into null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] private static  String GetTableCellDataInAppointedSlidePart(Object pd, Object slidePartIndex, int rowIndex, int columnIndex)
    {
		String value = null;

		try
		{
            // The table comes from ResolveTableIfExists, so which of the two table lookups
            // applies, if either, depends on that method.
            Drawing.Table table = (Drawing.Table)ClassPPTXML.ResolveTableIfExists(pd, slidePartIndex);
			if (table != null)
			{
                IEnumerable<Drawing.TableRow> tableRows = table.Elements<Drawing.TableRow>();
				if (tableRows != null)
				{
					if (tableRows.Count() >= rowIndex)
					{
						IEnumerable<Drawing.TableCell> tableCells = tableRows.ElementAt(rowIndex - 1).Elements<Drawing.TableCell>();
						if (tableCells != null)
						{
							if (tableCells.Count() >= columnIndex)
							{
                                Drawing.TableCell tableCell = tableCells.ElementAt(columnIndex - 1);
								if (ClassPPTXML.GetInnerText(tableCell) != null)
								{
									value = (string)ClassPPTXML.GetInnerText(tableCell);
								}
							}
						}
					}
				}
			}
        }
		catch
		{
		}
		return value;
	}
	/// <summary>
	/// Returns the first paragraph in the cell's text body for which ContainsText reports that its
	/// inner text holds text. It returns null when the cell, its text body or a matching paragraph
	/// is missing. Row and column indexes are passed to ResolveTableCell unchanged.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] private static  Drawing.Paragraph GetAppointedParagraphInAppointedTableCellByText(Object pd, Object slidePartIndex, int rowIndex, int columnIndex, Object text)
    {
		Drawing.Paragraph paragraph = null;
		Drawing.TableCell tableCell = (Drawing.TableCell)ClassPPTXML.ResolveTableCell(pd, slidePartIndex, rowIndex, columnIndex);
		Drawing.TextBody textBody;

		if (tableCell == null)
		{
			return paragraph;
		}
		textBody = (Drawing.TextBody)ClassPPTXML.GetTableCellTextBody(tableCell);
		if (textBody == null)
		{
			return paragraph;
		}
		IEnumerable<Drawing.Paragraph> paragraphs = textBody.Elements<Drawing.Paragraph>();
		foreach(Drawing.Paragraph myParagraph in paragraphs)
		{
			if (myParagraph == null)
			{
				continue;
			}
			if (ClassPPTXML.GetInnerText(myParagraph) == null)
			{
				continue;
			}
			// The search stops at the first match, so later paragraphs holding the same text are
			// never returned.
			if (ClassPPTXML.ContainsText(ClassPPTXML.GetInnerText(myParagraph), text))
			{
				paragraph = myParagraph;
				break;
			}
		}
		return paragraph;
    }
}
}
