/*
 * Scores three checks on an Open XML presentation. Each returns fltScor when its check passes, and
 * otherwise writes an error and returns 0. Each method first hands the rule to getruler, then
 * reads the fields strNew1, strNew2, strOld and strSlider. The first compares the slide count of a
 * named custom show with a number. The second tests whether the first custom show reference in the
 * show properties points at the named custom show. The third matches shape names against a list
 * split from strNew1, trying the slide first, then its layout, then its master. An exception in
 * any check scores 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
namespace GalneRa
{
    internal partial class ClassPPTXML
    {
		/// <summary>
		/// Passes when the custom show named by strNew1 has a slide count that satisfies the
		/// comparison chosen by strOld against strNew2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float CheckPPTIsSetAppointedCustomShowList(PresentationDocument pd, PPT_ScorePoint r)
		{
			// A null rule is rejected before getruler runs, so no rule fields are read.
			if (r == null)
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			this.getruler(r);
			bool flag = false;
			try
			{
				PresentationPart presentationPart = pd.PresentationPart;
				if (presentationPart != null)
				{
					DocumentFormat.OpenXml.Presentation.Presentation presentation = presentationPart.Presentation;
					if (presentation != null)
					{
						CustomShowList customShowList = presentation.CustomShowList;
						if (customShowList != null)
						{
							IEnumerable<CustomShow> enumerable = customShowList.Elements<CustomShow>();
							if (enumerable != null)
							{
								CustomShow customShow = null;
								IEnumerator<CustomShow> enumerator = enumerable.GetEnumerator();
								try
								{
									while (enumerator.MoveNext())
									{
										CustomShow customShow2 = enumerator.Current;
										// Both names go through the same ReplaceText and
										// ToLowerCase steps, so the match ignores letter case. The
										// first matching show wins, and later shows with the same
										// name are ignored.
										if (customShow2.Name != null && AreStringsEqual(ToLowerCase(ReplaceText(customShow2.Name.Value, "", "")), ToLowerCase(ReplaceText(this.strNew1, "", ""))))
										{
											customShow = customShow2;
											break;
										}
									}
								}
								finally
								{
									if (enumerator != null)
									{
										enumerator.Dispose();
									}
								}
								if (customShow != null)
								{
									SlideList slideList = customShow.SlideList;
									if (slideList != null)
									{
										IEnumerable<SlideListEntry> enumerable2 = slideList.Elements<SlideListEntry>();
										if (enumerable2 != null)
										{
											// The count is the number of slide list entries in the
											// show, which can include repeats of the same slide.
											int num2 = enumerable2.Count<SlideListEntry>();
											// strOld selects the operator: 0 is equal, 1 is
											// greater, 3 is less and 5 is not equal. Any other
											// code leaves flag false. For example, with strOld
											// "1", strNew2 "3" and a show of 4 entries, 4 > 3
											// passes.
											switch (ParseInt(this.strOld))
											{
											case 0:
												if (num2 == ParseInt(this.strNew2))
												{
													flag = true;
												}
												break;
											case 1:
												if (num2 > ParseInt(this.strNew2))
												{
													flag = true;
												}
												break;
											case 3:
												if (num2 < ParseInt(this.strNew2))
												{
													flag = true;
												}
												break;
											case 5:
												if (num2 != ParseInt(this.strNew2))
												{
													flag = true;
												}
												break;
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
				// Any exception while reading the document or the rule values scores 0 instead of
				// propagating.
				this.WriteError(strBackError, strError);
				return 0f;
			}
			// A missing custom show list, no matching show, no slide list and a failed comparison
			// all fall through to this point with flag still false.
			if (!flag)
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			return this.fltScor;
		}

		/// <summary>
		/// Passes when the show properties select the custom show named by strNew1 through its Id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public float Huandengpian_FYFangSetProjectionMode(PresentationDocument pd, PPT_ScorePoint r)
		{
			if (r == null)
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			this.getruler(r);
			bool flag = false;
			try
			{
				PresentationPart presentationPart = pd.PresentationPart;
				DocumentFormat.OpenXml.Presentation.Presentation presentation = presentationPart.Presentation;
				if (presentation != null)
				{
					CustomShowList customShowList = presentation.CustomShowList;
					if (customShowList != null)
					{
						IEnumerable<CustomShow> enumerable = customShowList.Elements<CustomShow>();
						if (enumerable != null)
						{
							CustomShow customShow = null;
							IEnumerator<CustomShow> enumerator = enumerable.GetEnumerator();
							try
							{
								while (enumerator.MoveNext())
								{
									CustomShow customShow2 = enumerator.Current;
									// The name match is the same case-insensitive, first-match
									// test used by CheckPPTIsSetAppointedCustomShowList.
									if (customShow2.Name != null && AreStringsEqual(ToLowerCase(ReplaceText(customShow2.Name.Value, "", "")), ToLowerCase(ReplaceText(this.strNew1, "", ""))))
									{
										customShow = customShow2;
										break;
									}
								}
							}
							finally
							{
								if (enumerator != null)
								{
									enumerator.Dispose();
								}
							}
							if (presentationPart != null)
							{
								PresentationPropertiesPart presentationPropertiesPart = presentationPart.PresentationPropertiesPart;
								if (presentationPropertiesPart != null)
								{
									PresentationProperties presentationProperties = presentationPropertiesPart.PresentationProperties;
									if (presentationProperties != null)
									{
										ShowProperties showProperties = presentationProperties.ShowProperties;
										if (showProperties != null)
										{
											IEnumerable<CustomShowReference> enumerable2 = showProperties.Elements<CustomShowReference>();
											if (enumerable2 != null)
											{
												// Only the first custom show reference in the show
												// properties is compared.
												CustomShowReference customShowReference = enumerable2.FirstOrDefault<CustomShowReference>();
												// If no show matched the name, customShow is null
												// here. Reading its Id then throws, and the catch
												// scores 0.
												if (customShowReference != null && customShowReference.Id.Value == customShow.Id.Value)
												{
													flag = true;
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
				this.WriteError(strBackError, strError);
				return 0f;
			}
			if (!flag)
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			return this.fltScor;
		}

		/// <summary>
		/// Passes when the shapes found for slide strSlider carry the expected names in order,
		/// checking the slide first, then its layout, then its master.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_Bofang(PresentationDocument pd, PPT_ScorePoint r)
		{
			if (r == null)
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			this.getruler(r);
			bool flag = false;
			try
			{
				// strArrayValue holds the expected names, in the order they must be met.
				this.strArrayValue = SplitByChars(this.strNew1, new char[] { '|' });
				List<string> appointedSlidePartDifferentTargetElementShapeIdList = this.GetAppointedSlidePartDifferentTargetElementShapeIdList(pd, this.strSlider);
				string b = null;
				int num2 = 0;
				// num2 is both the count of matches and the index of the next expected name. A
				// shape that does not match is skipped, and the same expected name is tried
				// against the next shape. For example, with expected ["Title","Pic"] and shape
				// names "Title 1", "Oval", "Pic 2", the result is 1, then still 1, then 2, so the
				// check passes.
				foreach (string relId in appointedSlidePartDifferentTargetElementShapeIdList)
				{
					if (num2 == strArrayValue.Length)
					{
						break;
					}
					string text = (string)((object[])this.strArrayValue)[num2];
					b = (string)ResolveSlideShapeNameById(pd, this.strSlider, relId);
					// An entry holding "|" after its first character is split there, and either
					// part may appear in the shape name.
					if (FindIndexOf(text, "|") > 0)
					{
						string text2 = GetSubstring(text, 0, FindIndexOf(text, "|"));
						text = GetSubstring(text, FindIndexOf(text, "|") + 1, GetStringLength(text) - FindIndexOf(text, "|") - 1);
						// ContainsText is a substring test, so the expected text only has to occur
						// somewhere in the shape name.
						if (b != null && (ContainsText(b, text2) || ContainsText(b, text)))
						{
							num2++;
						}
					}
					else if (b != null && ContainsText(b, text))
					{
						num2++;
					}
				}
				// The check passes only if every expected name was matched before the shapes ran
				// out.
				if (num2 == strArrayValue.Length)
				{
					flag = true;
				}
				if (!flag)
				{
					// The layout pass restarts from the first expected name with its own counter
					// and uses the layout's name resolver.
					List<string> appointedSlideLayoutDifferentTargetElementShapeIdList = this.GetAppointedSlideLayoutDifferentTargetElementShapeIdList(pd, this.strSlider);
					string b2 = null;
					int num3 = 0;
					foreach (string relId2 in appointedSlideLayoutDifferentTargetElementShapeIdList)
					{
						if (num3 == strArrayValue.Length)
						{
							break;
						}
						string text3 = (string)((object[])this.strArrayValue)[num3];
						b2 = (string)ResolveLayoutShapeNameById(pd, this.strSlider, relId2);
						if (FindIndexOf(text3, "|") > 0)
						{
							string text4 = GetSubstring(text3, 0, FindIndexOf(text3, "|"));
							text3 = GetSubstring(text3, FindIndexOf(text3, "|") + 1, GetStringLength(text3) - FindIndexOf(text3, "|") - 1);
							if (b2 != null && (ContainsText(b2, text4) || ContainsText(b2, text3)))
							{
								num3++;
							}
						}
						else if (b2 != null && ContainsText(b2, text3))
						{
							num3++;
						}
					}
					if (num3 == strArrayValue.Length)
					{
						flag = true;
					}
				}
				if (!flag)
				{
					// The master pass is the last fallback and follows the same rules.
					List<string> appointedSlideMasterDifferentTargetElementShapeIdList = this.GetAppointedSlideMasterDifferentTargetElementShapeIdList(pd, this.strSlider);
					string b3 = null;
					int num4 = 0;
					foreach (string relId3 in appointedSlideMasterDifferentTargetElementShapeIdList)
					{
						if (num4 == strArrayValue.Length)
						{
							break;
						}
						string text5 = (string)((object[])this.strArrayValue)[num4];
						b3 = (string)ResolveMasterShapeNameById(pd, this.strSlider, relId3);
						if (FindIndexOf(text5, "|") > 0)
						{
							string text6 = GetSubstring(text5, 0, FindIndexOf(text5, "|"));
							text5 = GetSubstring(text5, FindIndexOf(text5, "|") + 1, GetStringLength(text5) - FindIndexOf(text5, "|") - 1);
							if (b3 != null && (ContainsText(b3, text6) || ContainsText(b3, text5)))
							{
								num4++;
							}
						}
						else if (b3 != null && ContainsText(b3, text5))
						{
							num4++;
						}
					}
					if (num4 == strArrayValue.Length)
					{
						flag = true;
					}
				}
			}
			catch
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			// flag stays false if none of the three passes matched all expected names.
			if (!flag)
			{
				this.WriteError(strBackError, strError);
				return 0f;
			}
			return this.fltScor;
		}
	}
}
