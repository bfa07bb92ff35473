/*
 * Scores one character-spacing item by reading the spacing value from the run properties of a
 * paragraph found by text and index, and comparing it with a target given in points. If those run
 * properties exist but set no spacing, the spacing is read from the paragraph's style instead. The
 * shared fields strNew1, strNew2, strNew3, strOld and strStar choose the paragraph, the direction,
 * the comparison and the target. The method returns fltScor on a match; otherwise it writes
 * strBackError and strError and returns zero.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
	internal partial class ClassWordXML
	{
		/// <summary>
		/// Returns fltScor only when flag ends true. A null item, an unmatched option text, an
		/// unlisted comparison code or any exception leaves it false.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float Wenben_Wenzijianju(WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool flag = false;
			ParagraphProperties paragraphProperties = null;
			StyleRunProperties styleRunProperties = null;
			string text = "";
			int num = 0;
			// A null item returns zero at once, without writing an error.
			if (r == null)
			{
				return 0f;
			}
			// Called before any of the str fields below are read, so the rest of the method
			// depends on it running first.
			this.getruler(r);
			try
			{
				// strNew1 and strNew2 pick the paragraph, and strNew2 is parsed as an integer.
				// When this yields null, neither check runs and the item scores zero, because the
				// style fallback is reached only through the else branch below.
				RunProperties runProperties = (RunProperties)GetParagraphRunProperties(wd, this.strNew1, ParseInt(this.strNew2));
				if (runProperties != null)
				{
					// Spacing set directly on the run is used first. The paragraph style is
					// checked only when the run has properties but no spacing element.
					if (GetRunSpacing(runProperties) != null)
					{
						text = strNew3;
						// strNew3 picks the sign of the target. This first option compares against
						// the target in points times 20, which gives a positive value in
						// twentieths of a point.
						if (StringEquals(text, StringResources.Texts.e8Z2cyNK3(46634)))
						{
							num = ParseInt(this.strOld);
							switch (num)
							{
							case 0:
								// For example, strStar "2" gives a target of 40, so only a stored
								// spacing of exactly 40 matches.
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) == ParseDouble(this.strStar) * 20.0)
								{
									flag = true;
								}
								break;
							// strOld codes 1 to 4 mean greater than, less than, at least and at
							// most the target. Any other code leaves flag false.
							case 1:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) > ParseDouble(this.strStar) * 20.0)
								{
									flag = true;
								}
								break;
							case 2:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) < ParseDouble(this.strStar) * 20.0)
								{
									flag = true;
								}
								break;
							case 3:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) >= ParseDouble(this.strStar) * 20.0)
								{
									flag = true;
								}
								break;
							case 4:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) <= ParseDouble(this.strStar) * 20.0)
								{
									flag = true;
								}
								break;
							}
						}
						else if (StringEquals(text, StringResources.Texts.e8Z2cyNK3(46642)))
						{
							// The second option uses the same codes against the target times -20,
							// so strStar "2" gives -40. Here code 1 with a stored value of -20
							// matches, because -20 is greater than -40.
							num = ParseInt(this.strOld);
							switch (num)
							{
							case 0:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) == ParseDouble(this.strStar) * -20.0)
								{
									flag = true;
								}
								break;
							case 1:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) > ParseDouble(this.strStar) * -20.0)
								{
									flag = true;
								}
								break;
							case 2:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) < ParseDouble(this.strStar) * -20.0)
								{
									flag = true;
								}
								break;
							case 3:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) >= ParseDouble(this.strStar) * -20.0)
								{
									flag = true;
								}
								break;
							case 4:
								if (GetInt32Value(GetSpacingValue(GetRunSpacing(runProperties))) <= ParseDouble(this.strStar) * -20.0)
								{
									flag = true;
								}
								break;
							case 5:
								// Code 5 ignores strStar and matches any negative stored spacing,
								// so any amount of spacing in this direction passes.
								if (ConvertIntToDouble(((OpenXmlSimpleValue<int>)GetSpacingValue(GetRunSpacing(runProperties))).Value) < 0.0)
								{
									flag = true;
								}
								break;
							}
						}
					}
					else
					{
						// Fallback path: the paragraph is found again, this time for its paragraph
						// properties, using the same text and index.
						paragraphProperties = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, this.strNew1, ParseInt(this.strNew2));
						// Each link in the style chain is null-checked, so a paragraph with no
						// named style scores zero.
						if (paragraphProperties != null && paragraphProperties.ParagraphStyleId != null && paragraphProperties.ParagraphStyleId.Val != null)
						{
							// Reads the run properties of the style with this id. The checks below
							// repeat the run-level ones but take the spacing from the style.
							styleRunProperties = (StyleRunProperties)GetStyleRunProperties(wd, paragraphProperties.ParagraphStyleId.Val.Value);
							if (styleRunProperties != null && GetStyleRunSpacing(styleRunProperties) != null)
							{
								text = strNew3;
								if (StringEquals(text, StringResources.Texts.e8Z2cyNK3(46634)))
								{
									num = ParseInt(this.strOld);
									switch (num)
									{
									case 0:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) == ParseDouble(this.strStar) * 20.0)
										{
											flag = true;
										}
										break;
									case 1:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) > ParseDouble(this.strStar) * 20.0)
										{
											flag = true;
										}
										break;
									case 2:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) < ParseDouble(this.strStar) * 20.0)
										{
											flag = true;
										}
										break;
									case 3:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) >= ParseDouble(this.strStar) * 20.0)
										{
											flag = true;
										}
										break;
									case 4:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) <= ParseDouble(this.strStar) * 20.0)
										{
											flag = true;
										}
										break;
									}
								}
								else if (StringEquals(text, StringResources.Texts.e8Z2cyNK3(46642)))
								{
									num = ParseInt(this.strOld);
									switch (num)
									{
									// Same -20 scaling as the run-level branch, so equal strStar
									// values give the same target at both levels.
									case 0:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) == ParseDouble(this.strStar) * -20.0)
										{
											flag = true;
										}
										break;
									case 1:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) > ParseDouble(this.strStar) * -20.0)
										{
											flag = true;
										}
										break;
									case 2:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) < ParseDouble(this.strStar) * -20.0)
										{
											flag = true;
										}
										break;
									case 3:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) >= ParseDouble(this.strStar) * -20.0)
										{
											flag = true;
										}
										break;
									case 4:
										if (GetInt32Value(GetSpacingValue(GetStyleRunSpacing(styleRunProperties))) <= ParseDouble(this.strStar) * -20.0)
										{
											flag = true;
										}
										break;
									case 5:
										if (ConvertIntToDouble(((OpenXmlSimpleValue<int>)GetSpacingValue(GetStyleRunSpacing(styleRunProperties))).Value) < 0.0)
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
			catch
			{
				// Any exception in the lookups or parsing is caught here; it logs the error once and
				// scores zero.
				this.WriteError(strBackError, strError);
				return 0f;
			}
			if (flag)
			{
				return this.fltScor;
			}
			// Reached whenever flag is false.
			this.WriteError(strBackError, strError);
			return 0f;
		}
	}
}
