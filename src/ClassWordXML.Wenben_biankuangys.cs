/*
 * Grades one border item by finding either the properties of a run or the properties of a
 * paragraph, falling back to the paragraph's style, and comparing border attributes against the
 * shared expectation fields. Each failed check logs strBackError and strError and returns 0 at
 * once, and each passed check sets passed. The run branch checks width, colour and shadow on the
 * run border. The paragraph branch first picks a side and checks its element name, then checks
 * width, colour and spacing.
 */
using System;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
		/// <summary>
		/// Returns 0 for a null point or any mismatch, and returns fltScor only when at least one
		/// check ran and every check that ran matched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Wenben_biankuangys(DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, Word_ScorePoint r)
		{
			if (r == null)
			{
				return 0f;
			}
			// getruler runs before anything else, and after it the method reads the shared fields
			// strStar, strEnd, strOld, strNew1, strNew2, strNew3 and fltScor instead of r.
			getruler(r);
			bool passed = false;
			try
			{
				// strNew3 picks the branch: one fixed value means a text run inside the paragraph
				// located by strStar and the parsed strEnd, and any other value means the
				// paragraph itself.
				if (StringEquals(strNew3, StringResources.Texts.e8Z2cyNK3(30060)))
				{
					RunProperties runProperties = (RunProperties)GetAppointedParagraphAppointedInterTextRunProperties(doc, strStar, ParseInt(strEnd));
					if (strOld != null && StringNotEquals(strOld, ""))
					{
						double expectedSize;
						// Without the marker, another suffix is stripped and the number is used as
						// is. With the marker, the number is multiplied by 8 because Word stores
						// border widths in eighths of a point, so 1.5 becomes 12. strOld itself is
						// overwritten.
						if (IndexOfText(strOld, StringResources.Texts.e8Z2cyNK3(29492)) < 0)
						{
							strOld = ReplaceText(strOld, StringResources.Texts.e8Z2cyNK3(30072), "");
							expectedSize = ParseDouble(strOld);
						}
						else
						{
							strOld = ReplaceText(strOld, StringResources.Texts.e8Z2cyNK3(29492), "");
							expectedSize = ParseDouble(strOld) * 8.0;
						}
						if (GetUInt32Value(GetBorderSize(GetRunBorder(runProperties))) != expectedSize)
						{
							WriteError(strBackError, strError);
							return 0f;
						}
						passed = true;
					}
					if (strNew2 != null && StringNotEquals(strNew2, ""))
					{
						if (!StringEquals(ToStringValue(GetBorderColor(GetRunBorder(runProperties))), strNew2))
						{
							WriteError(strBackError, strError);
							return 0f;
						}
						passed = true;
					}
					if (strNew1 != null && StringNotEquals(strNew1, ""))
					{
						string shadowOption = strNew1;
						// One option requires a specific shadow value, and the other two require
						// the shadow attribute to be absent, so any shadow that is set fails.
						if (StringEquals(shadowOption, StringResources.Texts.e8Z2cyNK3(30080)))
						{
							if (!StringEquals(ToStringValue(GetBorderShadow(GetRunBorder(runProperties))), StringResources.Texts.e8Z2cyNK3(8796)))
							{
								WriteError(strBackError, strError);
								return 0f;
							}
							passed = true;
						}
						else if (StringEquals(shadowOption, StringResources.Texts.e8Z2cyNK3(30088)) || StringEquals(shadowOption, StringResources.Texts.e8Z2cyNK3(30096)))
						{
							OpenXmlComparableSimpleValue<bool> shadow = (OpenXmlComparableSimpleValue<bool>)GetBorderShadow(GetRunBorder(runProperties));
							if (shadow != null)
							{
								WriteError(strBackError, strError);
								return 0f;
							}
							passed = true;
						}
					}
				}
				else
				{
					ParagraphProperties paragraphProperties = (ParagraphProperties)GetAppointedParagraphPropertyByText(doc, strStar, ParseInt(strEnd));
					Paragraph paragraph = (Paragraph)GetParagraphByText(doc, strStar, ParseInt(strEnd));
					object borders = null;
					StyleParagraphProperties styleProperties = null;
					// Direct paragraph borders win. Only when they are absent is the string value
					// found on the paragraph properties used to look up style paragraph
					// properties, and then only their borders are used.
					if (paragraphProperties != null && GetParagraphBorders(paragraphProperties) != null)
					{
						borders = GetParagraphBorders(paragraphProperties);
					}
					else if (paragraphProperties != null && GetParagraphStyleIdElement(paragraphProperties) != null)
					{
						styleProperties = (StyleParagraphProperties)GetStyleParagraphProperties(doc, ((OpenXmlComparableSimpleReference<string>)GetStringTypeValue(GetParagraphStyleIdElement(GetParagraphProperties(paragraph)))).Value);
						if (styleProperties != null)
						{
							borders = GetStyleParagraphBorders(styleProperties);
						}
					}
					// When no borders are found, nothing is checked, passed stays false and the
					// item scores 0.
					if (borders != null && strNew3 != null)
					{
						string borderSide = strNew3;
						object border = null;
						bool sideFound = true;
						bool isLeft = false;
						// Each recognised side overwrites the shared strNew3 with the element name
						// expected for that side, and the found border's local name must equal it.
						// An unrecognised side skips every check, and only the left side sets
						// isLeft.
						if (StringEquals(borderSide, StringResources.Texts.e8Z2cyNK3(9278)))
						{
							strNew3 = StringResources.Texts.e8Z2cyNK3(30116);
							border = GetParagraphLeftBorder(borders);
							isLeft = true;
						}
						else if (StringEquals(borderSide, StringResources.Texts.e8Z2cyNK3(9286)))
						{
							strNew3 = StringResources.Texts.e8Z2cyNK3(30128);
							border = GetParagraphRightBorder(borders);
						}
						else if (StringEquals(borderSide, StringResources.Texts.e8Z2cyNK3(30104)))
						{
							strNew3 = StringResources.Texts.e8Z2cyNK3(30142);
							border = GetParagraphTopBorder(borders);
						}
						else if (StringEquals(borderSide, StringResources.Texts.e8Z2cyNK3(30110)))
						{
							strNew3 = StringResources.Texts.e8Z2cyNK3(30152);
							border = GetParagraphBottomBorder(borders);
						}
						else
						{
							sideFound = false;
						}
						if (sideFound)
						{
							if (!StringEquals(GetLocalName(border), strNew3))
							{
								WriteError(strBackError, strError);
								return 0f;
							}
							passed = true;
							// As in the run branch, an empty width is skipped; the colour and spacing
							// checks are skipped only when their field is null.
							if (strOld != null && StringNotEquals(strOld, ""))
							{
								double expectedSize;
								if (IndexOfText(strOld, StringResources.Texts.e8Z2cyNK3(29492)) < 0)
								{
									strOld = ReplaceText(strOld, StringResources.Texts.e8Z2cyNK3(30072), "");
									expectedSize = ParseDouble(strOld);
								}
								else
								{
									strOld = ReplaceText(strOld, StringResources.Texts.e8Z2cyNK3(29492), "");
									expectedSize = ParseDouble(strOld) * 8.0;
								}
								if (GetUInt32Value(GetBorderSize(border)) != expectedSize)
								{
									WriteError(strBackError, strError);
									return 0f;
								}
								passed = true;
							}
							if (strNew2 != null)
							{
								if (!StringEquals(ToStringValue(GetBorderColor(border)), strNew2))
								{
									WriteError(strBackError, strError);
									return 0f;
								}
								passed = true;
							}
							if (strNew1 != null)
							{
								// Any expected spacing requires zero space. A nonzero space is
								// accepted only when the borders came from the style, the side is
								// left, and the style's left indentation parses to 0.
								if (GetUInt32Value(GetBorderSpace(border)) != 0.0)
								{
									bool indentationMatches = styleProperties != null && isLeft
										&& ParseDouble(((OpenXmlComparableSimpleReference<string>)GetIndentationLeft(GetStyleIndentation(styleProperties))).Value) == 0.0;
									if (!indentationMatches)
									{
										WriteError(strBackError, strError);
										return 0f;
									}
								}
								passed = true;
							}
						}
					}
				}
			}
			catch (Exception)
			{
				// An exception anywhere, such as a failed cast or parse, counts as a wrong answer.
				WriteError(strBackError, strError);
				return 0f;
			}
			// Reached when no expectation field led to a check, for example when the side or the
			// borders were not found.
			if (!passed)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			return fltScor;
		}
    }
}
