/*
 * Scores page-layout rules in a Word document against expected values held in the class's rule
 * fields. Each method first calls getruler with the score point, then reads a section's properties
 * (a numbered section or the final one) through the Open XML SDK, turns the twips values into a
 * number and compares it with the expected figure. A match returns fltScor. A null rule, a
 * mismatch, a missing element or any exception calls WriteError with strBackError and strError and
 * returns 0. One method checks a single page margin; the other two derive lines per page and
 * characters per line from page size, margins and grid spacing.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace GalneRa
{
	internal partial class ClassWordXML
	{
		/// <summary>
		/// Checks one page margin of the chosen section: strNew1 names the side, strNew2 holds the
		/// expected number followed by one of two unit literals, and strOld picks the comparison.
		/// </summary>
		private float Yemian_bianju(WordprocessingDocument doc, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			try
			{
				SectionProperties sectionProperties = null;
				IEnumerable<PageMargin> enumerable = null;
				PageMargin pageMargin = null;
				int num = 0;
				double num2 = 0.0;
				string text = "";
				string text2 = "";
				// Strips the first unit literal; a shorter result means it was present, so text2
				// is set non-empty to mark a recognised unit.
				text = (string)ReplaceText(TrimString(strNew2), StringResources.Literals.e8Z2cyNK3(40338), "");
				if (GetStringLength(TrimString(text)) < GetStringLength(TrimString(strNew2)))
				{
					text2 = StringResources.Literals.e8Z2cyNK3(40346);
				}
				// The second unit literal is stripped only when the first was absent; the
				// remaining number is then parsed and reformatted with the format literal.
				if (StringEquals(text, TrimString(strNew2)))
				{
					text = (string)ReplaceText(strNew2, StringResources.Literals.e8Z2cyNK3(40346), "");
					if (GetStringLength(TrimString(text)) < GetStringLength(TrimString(strNew2)))
					{
						double num3 = ParseDouble(text);
						text = num3.ToString(StringResources.Literals.e8Z2cyNK3(40352));
						text2 = StringResources.Literals.e8Z2cyNK3(40346);
					}
				}
				// With no recognised unit, or with nothing left once the unit is removed, the rule
				// cannot be evaluated and scores zero.
				if (StringEquals(text, "") || StringEquals(text2, ""))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				if (StringNotEquals(strStar, ""))
				{
					// strStar is a 1-based section number, so 1 selects index 0; an empty strStar
					// uses the document's final section instead.
					sectionProperties = (SectionProperties)FindSectionPropertiesByIndex(doc, ParseInt(strStar) - 1);
				}
				else
				{
					sectionProperties = (SectionProperties)FindFinalSectionProperties(doc);
				}
				if (sectionProperties != null)
				{
					enumerable = sectionProperties.Elements<PageMargin>();
					if (enumerable != null)
					{
						pageMargin = enumerable.FirstOrDefault<PageMargin>();
						if (pageMargin != null)
						{
							// Top and bottom are read as signed Int32Value and the other sides as
							// UInt32Value, matching the SDK attribute types; an unmatched side
							// name or a missing attribute leaves num at 0.
							num = 0;
							string text3 = (string)TrimString(strNew1);
							if (StringEquals(text3, StringResources.Literals.e8Z2cyNK3(40368)))
							{
								if (GetPageMarginLeft(pageMargin) != null)
								{
									num = (int)((UInt32Value)GetPageMarginLeft(pageMargin)).Value;
								}
							}
							else if (StringEquals(text3, StringResources.Literals.e8Z2cyNK3(40382)))
							{
								if (GetPageMarginRight(pageMargin) != null)
								{
									num = (int)((UInt32Value)GetPageMarginRight(pageMargin)).Value;
								}
							}
							else if (StringEquals(text3, StringResources.Literals.e8Z2cyNK3(40396)))
							{
								if (GetPageMarginTop(pageMargin) != null)
								{
									num = ((Int32Value)GetPageMarginTop(pageMargin)).Value;
								}
							}
							else if (StringEquals(text3, StringResources.Literals.e8Z2cyNK3(40410)))
							{
								if (GetPageMarginBottom(pageMargin) != null)
								{
									num = ((Int32Value)GetPageMarginBottom(pageMargin)).Value;
								}
							}
							else if (StringEquals(text3, StringResources.Literals.e8Z2cyNK3(40424)))
							{
								if (GetPageMarginHeader(pageMargin) != null)
								{
									num = (int)((UInt32Value)GetPageMarginHeader(pageMargin)).Value;
								}
							}
							else if (StringEquals(text3, StringResources.Literals.e8Z2cyNK3(40438)))
							{
								if (GetPageMarginFooter(pageMargin) != null)
								{
									num = (int)((UInt32Value)GetPageMarginFooter(pageMargin)).Value;
								}
							}
							// Margins are stored in twips: dividing by 20 gives points and by 567
							// gives centimetres, rounded to two places, so 1134 twips becomes 56.7
							// or 2.0. The divisor depends on whether dYASatZSIXynenddJ1t returns a
							// negative value for strNew2 and the first unit literal.
							if (dYASatZSIXynenddJ1t(strNew2, StringResources.Literals.e8Z2cyNK3(40338)) < 0)
							{
								num2 = RoundValue(num / 20.0, 2);
							}
							else
							{
								num2 = RoundValue(num / 567.0, 2);
							}
							// Code 0 needs equality within 1e-5, 1 needs the margin to exceed the
							// expected value, and 3 needs it to be below; any other code falls
							// through to the zero return.
							switch (ParseInt(strOld))
							{
							case 0:
								if (AbsoluteValue(num2 - ParseDouble(text)) < 1E-05)
								{
									return fltScor;
								}
								break;
							case 1:
								if (num2 > ParseDouble(text))
								{
									return fltScor;
								}
								break;
							case 3:
								if (num2 < ParseDouble(text))
								{
									return fltScor;
								}
								break;
							}
						}
					}
				}
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			WriteError((string)strBackError, (string)strError);
			return 0f;
		}

		/// <summary>
		/// Compares the expected line count in strNew1 with the count derived from the final
		/// section only.
		/// </summary>
		private float CheckLineCountsOfPerPage(WordprocessingDocument doc, Word_ScorePoint r)
		{
			bool flag = false;
			try
			{
				if (r == null)
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				getruler(r);
				SectionProperties sectionProperties = (SectionProperties)FindFinalSectionProperties(doc);
				if (sectionProperties != null)
				{
					IEnumerable<PageSize> pageSizes = sectionProperties.Elements<PageSize>();
					if (pageSizes != null && pageSizes.Count<PageSize>() >= 1)
					{
						uint value3 = ((UInt32Value)GetPageHeight(pageSizes.FirstOrDefault<PageSize>())).Value;
						IEnumerable<PageMargin> enumerable = sectionProperties.Elements<PageMargin>();
						if (enumerable != null && enumerable.Count<PageMargin>() >= 1)
						{
							PageMargin pageMargin = enumerable.FirstOrDefault<PageMargin>();
							int value = ((Int32Value)GetPageMarginTop(pageMargin)).Value;
							int value2 = ((Int32Value)GetPageMarginBottom(pageMargin)).Value;
							IEnumerable<DocGrid> enumerable2 = sectionProperties.Elements<DocGrid>();
							if (enumerable2 != null && enumerable2.Count<DocGrid>() >= 1)
							{
								DocGrid docGrid = enumerable2.FirstOrDefault<DocGrid>();
								// The grid counts only when its type attribute is set; otherwise
								// flag stays false and the rule fails.
								if (docGrid.Type != null)
								{
									double num2 = ((Int32Value)GetDocGridLinePitch(docGrid)).Value * 1.0;
									// Usable height divided by line pitch, rounded to whole lines:
									// 16838 height minus 1440 top and 1440 bottom leaves 13958,
									// and with pitch 312 that gives 44.7, which rounds to 45.
									if (RoundValue(((int)value3 - value - value2) / num2, 0) == ParseInt(strNew1))
									{
										flag = true;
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
				return 0f;
			}
			if (!flag)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			return fltScor;
		}

		/// <summary>
		/// Characters per line are the final section's usable width divided by the horizontal
		/// drawing grid spacing from the document settings, compared with strNew1.
		/// </summary>
		private float CheckLineCountsOfPerPageChar(WordprocessingDocument doc, Word_ScorePoint r)
		{
			bool flag = false;
			double num = 0.0;
			try
			{
				if (r == null)
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				getruler(r);
				object settings = GetFinalSettingsProperties(doc);
				GetSettingsPart(settings);
				DrawingGridHorizontalSpacing drawingGridHorizontalSpacing = ((OpenXmlElement)settings).Elements<DrawingGridHorizontalSpacing>().FirstOrDefault<DrawingGridHorizontalSpacing>();
				// When the settings carry no spacing value, num stays 0.
				if (GetTwipsValue(drawingGridHorizontalSpacing) != null)
				{
					num = ParseDouble(((StringValue)GetTwipsValue(drawingGridHorizontalSpacing)).Value);
				}
				else
				{
					num = 0.0;
				}
				SectionProperties sectionProperties = (SectionProperties)FindFinalSectionProperties(doc);
				if (sectionProperties != null)
				{
					IEnumerable<PageSize> enumerable2 = sectionProperties.Elements<PageSize>();
					if (enumerable2 != null && enumerable2.Count<PageSize>() >= 1)
					{
						uint value3 = ((UInt32Value)GetPageWidth(enumerable2.FirstOrDefault<PageSize>())).Value;
						IEnumerable<PageMargin> enumerable = sectionProperties.Elements<PageMargin>();
						if (enumerable != null && enumerable.Count<PageMargin>() >= 1)
						{
							PageMargin pageMargin = enumerable.FirstOrDefault<PageMargin>();
							uint value = ((UInt32Value)GetPageMarginLeft(pageMargin)).Value;
							uint value2 = ((UInt32Value)GetPageMarginRight(pageMargin)).Value;
							IEnumerable<DocGrid> sectionDocGrid = sectionProperties.Elements<DocGrid>();
							if (sectionDocGrid != null && sectionDocGrid.Count<DocGrid>() >= 1)
							{
								if (sectionDocGrid.FirstOrDefault<DocGrid>().Type != null)
								{
									// Example: width 11906 minus 1800 left and 1800 right leaves
									// 8306, and with spacing 210 that gives 39.55, which rounds to
									// 40; as in the line check, the section grid must have its
									// type set.
									if (RoundValue((int)(value3 - value - value2) / num, 0) == ParseInt(strNew1))
									{
										flag = true;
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
				return 0f;
			}
			if (!flag)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			return fltScor;
		}
	}
}
