/*
 * Two scoring checks read their targets from fields after calling getruler(r), open the slide
 * numbered by strSlider and inspect the text of one shape or all of its shapes.
 * Huandengpian_Zixing compares bold and italic flags against the mode held in strNew1.
 * Huandengpian_Zih compares font size with strNew1. Each returns fltScor on success. Every other
 * outcome, thrown exceptions included, logs through WriteError and returns zero.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Runtime.CompilerServices;

namespace GalneRa
{
	internal partial class ClassPPT
	{
		/// <summary>
		/// Requires the chosen shape, or every shape on the slide, to satisfy the style mode. The
		/// first shape that fails ends the check with zero.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_Zixing(Presentation ppt, PPT_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			// The fields read below are only used after this call.
			this.getruler(r);
			try
			{
				// Slides are numbered from 1, so a number above Count is rejected here before
				// indexing. A value of 0 or text that is not a number throws and ends in the
				// catch.
				if (ppt.Slides.Count < Conversions.ToInteger(strSlider))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				Microsoft.Office.Interop.PowerPoint.Slide slide = ppt.Slides[Conversions.ToInteger(strSlider)];
				// A positive shape number checks only that shape. Zero or a negative number falls
				// through to the loop over every shape.
				if (Conversions.ToDouble(strShape) > 0)
				{
					Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes[Conversions.ToInteger(strShape)];
					MsoTriState hasText = shape.TextFrame.HasText;
					// Only a HasText whose numeric string form is exactly "-1" continues. Any other
					// value scores zero.
					if (Operators.CompareString(((int)hasText).ToString(), "-1", false) != 0)
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
					string text = Conversions.ToString(strNew1);
					bool matched;
					// "Size" requires plain text (neither bold nor italic). "B" and "I" accept any
					// value other than msoFalse, so mixed formatting also passes. "A" needs both
					// flags to be msoTrue. Any other mode counts as a match.
					if (Operators.CompareString(text, "Size", false) == 0)
					{
						matched = shape.TextFrame.TextRange.Font.Bold == MsoTriState.msoFalse && shape.TextFrame.TextRange.Font.Italic == MsoTriState.msoFalse;
					}
					else if (Operators.CompareString(text, "B", false) == 0)
					{
						matched = shape.TextFrame.TextRange.Font.Bold != MsoTriState.msoFalse;
					}
					else if (Operators.CompareString(text, "I", false) == 0)
					{
						matched = shape.TextFrame.TextRange.Font.Italic != MsoTriState.msoFalse;
					}
					else if (Operators.CompareString(text, "A", false) == 0)
					{
						matched = shape.TextFrame.TextRange.Font.Bold == MsoTriState.msoTrue && shape.TextFrame.TextRange.Font.Italic == MsoTriState.msoTrue;
					}
					else
					{
						matched = true;
					}
					if (!matched)
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
					return fltScor;
				}
				// Unlike the single-shape path, every shape must pass. A slide with no shapes
				// never enters the loop and earns fltScor.
				IEnumerator enumerator = slide.Shapes.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Microsoft.Office.Interop.PowerPoint.Shape shape = (Microsoft.Office.Interop.PowerPoint.Shape)enumerator.Current;
						MsoTriState hasText = shape.TextFrame.HasText;
						if (Operators.CompareString(((int)hasText).ToString(), "-1", false) != 0)
						{
							WriteError((string)strBackError, (string)strError);
							return 0f;
						}
						string text = Conversions.ToString(strNew1);
						bool matched;
						if (Operators.CompareString(text, "Size", false) == 0)
						{
							matched = shape.TextFrame.TextRange.Font.Bold == MsoTriState.msoFalse && shape.TextFrame.TextRange.Font.Italic == MsoTriState.msoFalse;
						}
						else if (Operators.CompareString(text, "B", false) == 0)
						{
							matched = shape.TextFrame.TextRange.Font.Bold != MsoTriState.msoFalse;
						}
						else if (Operators.CompareString(text, "I", false) == 0)
						{
							matched = shape.TextFrame.TextRange.Font.Italic != MsoTriState.msoFalse;
						}
						else if (Operators.CompareString(text, "A", false) == 0)
						{
							matched = shape.TextFrame.TextRange.Font.Bold == MsoTriState.msoTrue && shape.TextFrame.TextRange.Font.Italic == MsoTriState.msoTrue;
						}
						else
						{
							matched = true;
						}
						if (!matched)
						{
							WriteError((string)strBackError, (string)strError);
							return 0f;
						}
					}
				}
				finally
				{
					// Releases the COM enumerator even when the loop returns early.
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				return fltScor;
			}
			catch (Exception)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
		}

		/// <summary>
		/// Passes as soon as one qualifying shape has a font size equal to strNew1, and fails only
		/// when none do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_Zih(Presentation ppt, PPT_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			this.getruler(r);
			try
			{
				if (ppt.Slides.Count < Conversions.ToInteger(strSlider))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				Microsoft.Office.Interop.PowerPoint.Slide slide = ppt.Slides[Conversions.ToInteger(strSlider)];
				// Rejects a shape number greater than the number of shapes on the slide before any
				// shape is indexed.
				if (Operators.CompareString(Conversions.ToString(strShape), "All", false) != 0 && slide.Shapes.Count < Conversions.ToInteger(strShape))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				IEnumerator enumerator;
				// In "All" mode, a shape counts only if its text contains strNew3. Shapes without
				// text are skipped, not failed.
				if (Operators.CompareString(Conversions.ToString(strShape), "All", false) == 0)
				{
					enumerator = slide.Shapes.GetEnumerator();
					try
					{
						while (enumerator.MoveNext())
						{
							Microsoft.Office.Interop.PowerPoint.Shape shape = (Microsoft.Office.Interop.PowerPoint.Shape)enumerator.Current;
							MsoTriState hasText = shape.TextFrame.HasText;
							if (Operators.CompareString(((int)hasText).ToString(), "-1", false) != 0)
							{
								continue;
							}
							if (!shape.TextFrame.TextRange.Text.Contains(Conversions.ToString(strNew3)))
							{
								continue;
							}
							float size = shape.TextFrame.TextRange.Font.Size;
							// The comparison is between strings. A size of 18 prints as "18", so
							// strNew1 "18" matches but "18.0" does not.
							if (Operators.CompareString(size.ToString(), Conversions.ToString(strNew1), false) == 0)
							{
								return fltScor;
							}
						}
					}
					finally
					{
						IDisposable disposable = enumerator as IDisposable;
						if (disposable != null)
						{
							disposable.Dispose();
						}
					}
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				// With a single shape number, a shape that has no text and a shape whose size
				// differs both score zero.
				if (Conversions.ToDouble(strShape) > 0)
				{
					Microsoft.Office.Interop.PowerPoint.Shape shape = slide.Shapes[Conversions.ToInteger(strShape)];
					MsoTriState hasText = shape.TextFrame.HasText;
					if (Operators.CompareString(((int)hasText).ToString(), "-1", false) == 0)
					{
						float size = shape.TextFrame.TextRange.Font.Size;
						if (Operators.CompareString(size.ToString(), Conversions.ToString(strNew1), false) == 0)
						{
							return fltScor;
						}
					}
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				// This path is the same as "All" mode without the strNew3 text filter. Any shape
				// with text can supply the match.
				enumerator = slide.Shapes.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						Microsoft.Office.Interop.PowerPoint.Shape shape = (Microsoft.Office.Interop.PowerPoint.Shape)enumerator.Current;
						MsoTriState hasText = shape.TextFrame.HasText;
						if (Operators.CompareString(((int)hasText).ToString(), "-1", false) != 0)
						{
							continue;
						}
						float size = shape.TextFrame.TextRange.Font.Size;
						if (Operators.CompareString(size.ToString(), Conversions.ToString(strNew1), false) == 0)
						{
							return fltScor;
						}
					}
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			catch (Exception)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
		}
	}
}
