/*
 * Scores one font-formatting item in a PowerPoint presentation: it loads the rule for the score
 * point, finds the target slide, then either checks one numbered shape or scans the slide's shapes
 * for text whose fonts match the expected names. The expected font in strNew1 may hold two
 * alternatives joined by "=", and a non-empty strNew2 switches the check from the single font name
 * to a far-east font plus an ASCII font. The first matching shape returns fltScor. A missing rule,
 * out-of-range index, no match or any exception calls WriteError with strBackError and strError,
 * and the method returns zero.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Office.Core;

namespace GalneRa
{
	internal partial class ClassPPT
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_Zit(Microsoft.Office.Interop.PowerPoint.Presentation ppt, PPT_ScorePoint r)
		{
			float result = default(float);
			MsoTriState mTS = default(MsoTriState);
			// With no rule, nothing is read from the presentation and the item is marked wrong at
			// once.
			if (r == null)
			{
				WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
				return 0f;
			}
			// This runs before any of the rule fields (strSlider, strShape, strNew1, strNew2,
			// strNew3, fltScor) are read below.
			getruler(r);
			try
			{
				string qianwei = "";
				string zhongwei = "";
				// The slide collection is indexed from 1, so a deck with 3 slides accepts
				// strSlider values up to 3; a larger value is scored as an error rather than left
				// to throw.
				if (ppt.Slides.Count < Conversions.ToInteger(strSlider))
				{
					WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
					result = 0f;
					return result;
				}
				Microsoft.Office.Interop.PowerPoint.Slide slide = ppt.Slides[Conversions.ToInteger(strSlider)];
				if (slide.Shapes.Count < Conversions.ToInteger(strShape))
				{
					WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
					result = 0f;
					return result;
				}
				// The value -9500 selects a scan of every shape, and only shapes whose whole text
				// equals strNew3 are compared.
				if (Conversions.ToString(strShape) == "-9500")
				{
					foreach (Microsoft.Office.Interop.PowerPoint.Shape sp in slide.Shapes)
					{
						mTS = sp.TextFrame.HasText;
						// A shape is considered only when HasText reports msoTrue; any
						// other value skips it.
						if (mTS.ToString() != "msoTrue")
						{
							continue;
						}
						if (sp.TextFrame.TextRange.Text != Conversions.ToString(strNew3))
						{
							continue;
						}
						// Both sides are lowercased before comparison, so in this branch font
						// names match regardless of case.
						string farEast = Strings.LCase(Strings.Replace(Conversions.ToString(sp.TextFrame.TextRange.Font.NameFarEast), "", ""));
						string ascii = Strings.LCase(Strings.Replace(Conversions.ToString(sp.TextFrame.TextRange.Font.NameAscii), "", ""));
						string name = Strings.LCase(Strings.Replace(Conversions.ToString(sp.TextFrame.TextRange.Font.Name), "", ""));
						string new1 = Strings.LCase(Strings.Replace(Conversions.ToString(strNew1), "", ""));
						string new2 = Strings.LCase(Strings.Replace(Conversions.ToString(strNew2), "", ""));
						// An "=" in strNew1 marks two accepted alternatives; pos is -1 when there
						// is none.
						int pos = Conversions.ToString(strNew1).IndexOf("=");
						// A non-empty strNew2 requires both the far-east font and the ASCII font
						// to match; otherwise only Font.Name is checked.
						if (Operators.ConditionalCompareObjectNotEqual(strNew2, "", TextCompare: false))
						{
							if (pos < 0)
							{
								if (farEast == new1 && ascii == new2)
								{
									result = fltScor;
									return result;
								}
							}
							else
							{
								// For strNew1 "x=y", pos is 1, qianwei becomes "x" and zhongwei
								// becomes "y", and either one is accepted as the far-east font.
								qianwei = Conversions.ToString(strNew1).Substring(0, pos);
								zhongwei = Conversions.ToString(strNew1).Substring(pos + 1);
								string qian = Strings.LCase(Strings.Replace(qianwei, "", ""));
								string zhong = Strings.LCase(Strings.Replace(zhongwei, "", ""));
								if ((farEast == qian || farEast == zhong) && ascii == new2)
								{
									result = fltScor;
									return result;
								}
							}
						}
						else if (pos < 0)
						{
							if (name == new1)
							{
								result = fltScor;
								return result;
							}
						}
						else
						{
							qianwei = Conversions.ToString(strNew1).Substring(0, pos);
							zhongwei = Conversions.ToString(strNew1).Substring(pos + 1);
							if (name == Strings.LCase(Strings.Replace(qianwei, "", "")) || name == Strings.LCase(Strings.Replace(zhongwei, "", "")))
							{
								result = fltScor;
								return result;
							}
						}
					}
				}
				else if (Strings.Len(strShape) > 0)
				{
					// A specific shape number checks only that shape, and no text check against
					// strNew3 is made.
					Microsoft.Office.Interop.PowerPoint.Shape sp2 = slide.Shapes[Conversions.ToInteger(strShape)];
					mTS = sp2.TextFrame.HasText;
					if (mTS.ToString() == "msoTrue")
					{
						string farEast = Strings.LCase(Strings.Replace(Conversions.ToString(sp2.TextFrame.TextRange.Font.NameFarEast), "", ""));
						string ascii = Strings.LCase(Strings.Replace(Conversions.ToString(sp2.TextFrame.TextRange.Font.NameAscii), "", ""));
						string name = Strings.LCase(Strings.Replace(Conversions.ToString(sp2.TextFrame.TextRange.Font.Name), "", ""));
						string new1 = Strings.LCase(Strings.Replace(Conversions.ToString(strNew1), "", ""));
						string new2 = Strings.LCase(Strings.Replace(Conversions.ToString(strNew2), "", ""));
						int pos = Conversions.ToString(strNew1).IndexOf("=");
						if (Operators.ConditionalCompareObjectNotEqual(strNew2, "", TextCompare: false))
						{
							if (pos >= 0)
							{
								qianwei = Conversions.ToString(strNew1).Substring(0, pos);
								zhongwei = Conversions.ToString(strNew1).Substring(pos + 1);
								string qian = Strings.LCase(Strings.Replace(qianwei, "", ""));
								string zhong = Strings.LCase(Strings.Replace(zhongwei, "", ""));
								if ((farEast == qian || farEast == zhong) && ascii == new2)
								{
									result = fltScor;
									return result;
								}
							}
							else if (farEast == new1 && ascii == new2)
							{
								result = fltScor;
								return result;
							}
						}
						else if (pos >= 0)
						{
							qianwei = Conversions.ToString(strNew1).Substring(0, pos);
							zhongwei = Conversions.ToString(strNew1).Substring(pos + 1);
							if (name == Strings.LCase(Strings.Replace(qianwei, "", "")) || name == Strings.LCase(Strings.Replace(zhongwei, "", "")))
							{
								result = fltScor;
								return result;
							}
						}
						else if (name == new1)
						{
							result = fltScor;
							return result;
						}
					}
				}
				else
				{
					// With an empty strShape every shape that passes the HasText test is checked
					// regardless of its text, and the first match wins.
					foreach (Microsoft.Office.Interop.PowerPoint.Shape sp3 in slide.Shapes)
					{
						mTS = sp3.TextFrame.HasText;
						if (mTS.ToString() != "msoTrue")
						{
							continue;
						}
						// Unlike the other branches, these names and the expected values are
						// compared without lowercasing, so the case must match exactly.
						string farEast = Conversions.ToString(sp3.TextFrame.TextRange.Font.NameFarEast);
						string ascii = Conversions.ToString(sp3.TextFrame.TextRange.Font.NameAscii);
						string name = Conversions.ToString(sp3.TextFrame.TextRange.Font.Name);
						int pos = Conversions.ToString(strNew1).IndexOf("=");
						if (Operators.ConditionalCompareObjectNotEqual(strNew2, "", TextCompare: false))
						{
							if (pos < 0)
							{
								if (farEast == Conversions.ToString(strNew1) && ascii == Conversions.ToString(strNew2))
								{
									result = fltScor;
									return result;
								}
							}
							else
							{
								qianwei = Conversions.ToString(strNew1).Substring(0, pos);
								zhongwei = Conversions.ToString(strNew1).Substring(pos + 1);
								if ((farEast == qianwei || farEast == zhongwei) && ascii == Conversions.ToString(strNew2))
								{
									result = fltScor;
									return result;
								}
							}
						}
						else if (pos >= 0)
						{
							qianwei = Conversions.ToString(strNew1).Substring(0, pos);
							zhongwei = Conversions.ToString(strNew1).Substring(pos + 1);
							if (name == qianwei || name == zhongwei)
							{
								result = fltScor;
								return result;
							}
						}
						else if (name == Conversions.ToString(strNew1))
						{
							result = fltScor;
							return result;
						}
					}
				}
				// Reached when no shape matched, or the single shape failed the HasText test or
				// the font comparison.
				WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
				result = 0f;
			}
			catch (Exception)
			{
				// Any exception thrown while reading the slide, shape or font properties is scored
				// as a wrong answer.
				WriteError(Conversions.ToString(strBackError), Conversions.ToString(strError));
				result = 0f;
			}
			return result;
		}
	}
}
