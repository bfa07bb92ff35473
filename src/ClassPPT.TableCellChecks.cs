/*
 * Grades a table on one slide of an open presentation against a score point, with three checkers:
 * cell text, font size, and cell height or width. Each checker calls getruler with the score point
 * and then reads the shared class fields strSlider, strShape, strOld, strNew1 and strNew2 for the
 * slide, shape, cell position and expected values. On a match it returns fltScor. Every failure,
 * including any exception from parsing or from PowerPoint, calls WriteError with strBackError and
 * strError and returns 0.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Runtime.CompilerServices;

namespace GalneRa
{
	internal partial class ClassPPT
	{
		/// <summary>
		/// Scores a cell's text: exact equality by default, or a substring test when strNew1 holds
		/// the marker value checked below.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_TableNeiRong(Microsoft.Office.Interop.PowerPoint.Presentation ppt, PPT_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			// getruler must run before the fields below are read, since every later check depends
			// on them.
			getruler(r);
			try
			{
				if (strSlider.ToString().Length < 1 || strShape.ToString().Length < 1)
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				// Only a slide number above the slide count is rejected here; a non-numeric or
				// otherwise invalid index throws and ends in the catch block.
				if (ppt.Slides.Count < Convert.ToInt32(strSlider))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				Microsoft.Office.Interop.PowerPoint.Shape shape = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
				// Row and column are the single characters at positions 2 and 4 of strOld, so each
				// is one digit. A strOld with '3' and '2' at those positions selects row 3, column
				// 2.
				int row = Convert.ToInt32(strOld.ToString().Substring(2, 1));
				int column = Convert.ToInt32(strOld.ToString().Substring(4, 1));
				if (strNew1.ToString() == "快捷方式2566")
				{
					if (shape.Table.Rows[row].Cells[column].Shape.TextFrame.TextRange.Text.ToString().Contains(strNew2.ToString()))
					{
						return fltScor;
					}
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				if (shape.Table.Rows[row].Cells[column].Shape.TextFrame.TextRange.Text.ToString() == strNew2.ToString())
				{
					return fltScor;
				}
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
		}

		/// <summary>
		/// Scores font size: with an empty strOld every cell must match, otherwise only the cell
		/// named by strOld.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_TableZhiHao(Microsoft.Office.Interop.PowerPoint.Presentation ppt, PPT_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			try
			{
				if (strSlider.ToString().Length < 1 || strShape.ToString().Length < 1)
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				if (ppt.Slides.Count < Convert.ToInt32(strSlider))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				Microsoft.Office.Interop.PowerPoint.Shape shape = ppt.Slides[Convert.ToInt32(strSlider)].Shapes[Convert.ToInt32(strShape)];
				if (strOld.ToString() == "")
				{
					// Returns 0 at the first cell that differs, so the points are given only when
					// every cell agrees.
					for (int column = 1; column <= shape.Table.Columns.Count; column++)
					{
						for (int row = 1; row <= shape.Table.Rows.Count; row++)
						{
							float size = shape.Table.Rows[row].Cells[column].Shape.TextFrame.TextRange.Font.Size;
							// Sizes are compared as text, so the expected value must match float
							// formatting. A size of 18 prints as "18", which an expected "18.0"
							// would not equal.
							if (size.ToString() != strNew1.ToString())
							{
								WriteError((string)strBackError, (string)strError);
								return 0f;
							}
						}
					}
					return fltScor;
				}
				int targetRow = Convert.ToInt32(strOld.ToString().Substring(2, 1));
				int targetColumn = Convert.ToInt32(strOld.ToString().Substring(4, 1));
				float targetSize = shape.Table.Rows[targetRow].Cells[targetColumn].Shape.TextFrame.TextRange.Font.Size;
				if (targetSize.ToString() == strNew1.ToString())
				{
					return fltScor;
				}
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
		}

		/// <summary>
		/// Scores cell height or width, chosen by strNew1, against a length written in strNew2.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_TableLineHeight(Microsoft.Office.Interop.PowerPoint.Presentation ppt, PPT_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			try
			{
				if (strSlider.ToString().Length < 1 || strShape.ToString().Length < 1)
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				if (ppt.Slides.Count < Convert.ToInt32(strSlider))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				Slide slide = ppt.Slides[Convert.ToInt32(strSlider)];
				Microsoft.Office.Interop.PowerPoint.Shape tableShape = null;
				// With this marker in strShape, the first shape on the slide that holds a table is
				// used instead of a numeric shape index.
				if (strShape.ToString() == "快捷方式9500")
				{
					foreach (Microsoft.Office.Interop.PowerPoint.Shape shape in slide.Shapes)
					{
						if (shape.HasTable != MsoTriState.msoTrue)
						{
							continue;
						}
						tableShape = shape;
						break;
					}
					if (tableShape == null)
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
				}
				else
				{
					tableShape = slide.Shapes[Convert.ToInt32(strShape)];
				}
				// Any other strNew1 value compares widths instead of heights.
				bool byHeight = strNew1.ToString() == "快捷方式20011";
				if (strOld.ToString() == "")
				{
					for (int column = 1; column <= tableShape.Table.Columns.Count; column++)
					{
						for (int row = 1; row <= tableShape.Table.Rows.Count; row++)
						{
							Microsoft.Office.Interop.PowerPoint.Shape cell = tableShape.Table.Rows[row].Cells[column].Shape;
							float size = byHeight ? cell.Height : cell.Width;
							// The expected number is the text of strNew2 before the unit marker.
							// Without the marker, IndexOf returns -1, Substring throws, and the
							// catch scores 0.
							double expected = Convert.ToDouble(strNew2.ToString().Substring(0, strNew2.ToString().IndexOf("厘米")));
							// Dividing by 28.35 turns the size in points into centimetres, and the
							// result must lie within 0.001 of the expected value. A height of 56.7
							// gives 2.0, which passes when strNew2 is 2 followed by the marker.
							if (!(Math.Abs(size / 28.35 - expected) < 0.001))
							{
								WriteError((string)strBackError, (string)strError);
								return 0f;
							}
						}
					}
					return fltScor;
				}
				int targetRow = Convert.ToInt32(strOld.ToString().Substring(2, 1));
				int targetColumn = Convert.ToInt32(strOld.ToString().Substring(4, 1));
				Microsoft.Office.Interop.PowerPoint.Shape targetCell = tableShape.Table.Rows[targetRow].Cells[targetColumn].Shape;
				float targetSize = byHeight ? targetCell.Height : targetCell.Width;
				double targetExpected = Convert.ToDouble(strNew2.ToString().Substring(0, strNew2.ToString().IndexOf("厘米")));
				if (Math.Abs(targetSize / 28.35 - targetExpected) < 0.001)
				{
					return fltScor;
				}
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
		}
	}
}
