/*
 * Scores one check on a submitted presentation. It resolves a slide part by the relationship id in
 * strSlider and takes the first Picture that GetAppointedSlidePartElementList collects from that
 * slide. It then tests the serialized XML of the picture's shape properties for text fragments,
 * chosen by the value of strNew2. The rule r is handed to getruler before any of these fields is
 * read. Every failure path (a null rule, a thrown exception or no match) calls WriteError with
 * strBackError and strError and returns 0, while a match returns fltScor.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
	internal partial class ClassPPTXML
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float CheckAppointedPictureIsSetEffectInAppointedSlidePart(PresentationDocument pd, PPT_ScorePoint r)
		{
			// Records whether any candidate matched. It stays false when the slide, picture or
			// shape properties are missing, so those cases fall through to the zero return below.
			bool flag = false;
			SlidePart slidePart = null;
			Slide slide = null;
			Picture picture = null;
			List<OpenXmlElement> list = null;
			ShapeProperties shapeProperties = null;
			try
			{
				if (r == null)
				{
					this.WriteError(this.strBackError, this.strError);
					return 0f;
				}
				this.getruler(r);
				// The cast throws if the id names a part that is not a slide, and that exception
				// is handled by the catch block.
				slidePart = (SlidePart)pd.PresentationPart.GetPartById(this.strSlider);
				if (slidePart != null)
				{
					slide = slidePart.Slide;
					if (slide != null)
					{
						picture = null;
						list = new List<OpenXmlElement>();
						// The list is filled through the ref argument. Only its first element is
						// examined, so further pictures on the same slide are never checked.
						GetAppointedSlidePartElementList(slide, ref list, typeof(Picture));
						if (list.Count >= 1)
						{
							picture = list.FirstOrDefault<OpenXmlElement>() as Picture;
							if (picture != null)
							{
								shapeProperties = (ShapeProperties)GetPictureShapeProperties(picture);
								if (shapeProperties != null)
								{
									// strNew1 holds alternatives separated by '|'. For example,
									// "a|b" gives two candidates, and the loop condition ends the
									// loop as soon as one of them sets flag.
									string[] array = this.strNew1.Split('|');
									string blank = StringResources.Texts.Get(630);
									for (int num = 0; num < array.Length && !flag; num++)
									{
										string text = array[num];
										string effect = strNew2;
										string xml = shapeProperties.OuterXml;
										// The XML is lowercased and every occurrence of blank is
										// removed. The candidate item gets the same treatment on
										// the next line, so the comparison ignores case and that
										// text. Branches that do not use item compute the same
										// result on every pass.
										string normalized = xml.ToLower().Replace(blank, "");
										string item = text.ToLower().Replace(blank, "");

										if (effect == StringResources.Texts.Get(16864))
										{
											// The second test runs against the raw XML rather than
											// normalized, so that fragment must match with its
											// exact case.
											flag = normalized.Contains(item)
												&& xml.Contains(StringResources.Texts.Get(17310));
										}
										else if (effect == StringResources.Texts.Get(16928))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17450))
												&& normalized.Contains(StringResources.Texts.Get(17378))
												&& normalized.Contains(StringResources.Texts.Get(17416));
										}
										else if (effect == StringResources.Texts.Get(17004))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17450))
												&& normalized.Contains(StringResources.Texts.Get(17378))
												&& normalized.Contains(StringResources.Texts.Get(17416))
												&& normalized.Contains(StringResources.Texts.Get(17546));
										}
										else if (effect == StringResources.Texts.Get(17232))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17760))
												&& normalized.Contains(StringResources.Texts.Get(17630))
												&& normalized.Contains(StringResources.Texts.Get(17668));
										}
										else if (effect == StringResources.Texts.Get(17194))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17580))
												&& normalized.Contains(StringResources.Texts.Get(17630))
												&& normalized.Contains(StringResources.Texts.Get(17668));
										}
										else if (effect == StringResources.Texts.Get(17156))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17810))
												&& normalized.Contains(StringResources.Texts.Get(17630))
												&& normalized.Contains(StringResources.Texts.Get(17668));
										}
										else if (effect == StringResources.Texts.Get(17118))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17760))
												&& normalized.Contains(StringResources.Texts.Get(17630))
												&& normalized.Contains(StringResources.Texts.Get(17668));
										}
										else if (effect == StringResources.Texts.Get(17294))
										{
											flag = normalized.Contains(item)
												&& normalized.Contains(StringResources.Texts.Get(17994));
										}
										else if (effect == StringResources.Texts.Get(16876))
										{
											flag = normalized.Contains(item);
										}
										else if (effect == StringResources.Texts.Get(16958))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17450))
												&& normalized.Contains(StringResources.Texts.Get(17378))
												&& normalized.Contains(StringResources.Texts.Get(17416))
												&& normalized.Contains(StringResources.Texts.Get(17496));
										}
										else if (effect == StringResources.Texts.Get(17080))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17710))
												&& normalized.Contains(StringResources.Texts.Get(17630))
												&& normalized.Contains(StringResources.Texts.Get(17668));
										}
										else if (effect == StringResources.Texts.Get(16884))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17332))
												&& normalized.Contains(StringResources.Texts.Get(17378))
												&& normalized.Contains(StringResources.Texts.Get(17416));
										}
										else if (effect == StringResources.Texts.Get(17042))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17580))
												&& normalized.Contains(StringResources.Texts.Get(17630))
												&& normalized.Contains(StringResources.Texts.Get(17668));
										}
										else if (effect == StringResources.Texts.Get(17270))
										{
											flag = normalized.Contains(StringResources.Texts.Get(17860))
												&& normalized.Contains(StringResources.Texts.Get(17914))
												&& normalized.Contains(StringResources.Texts.Get(17956));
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
				// Catches every exception from the lookups and casts above and turns it into the
				// same logged zero result as a failed match.
				this.WriteError(this.strBackError, this.strError);
				return 0f;
			}
			// This is also reached when a nested null check skipped the comparison entirely, so a
			// missing picture is scored like a wrong effect.
			if (!flag)
			{
				this.WriteError(this.strBackError, this.strError);
				return 0f;
			}
			return this.fltScor;
		}
	}
}
