/*
 * Checks a table's left indentation in a Word document against a rule and returns the score
 * fltScor when it passes, otherwise 0. After getruler(r), it reads the fields strStar (table
 * index), strNew1 (target value) and strOld (comparison code). Every failure path calls WriteError
 * before returning 0, including any thrown exception.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace GalneRa
{
	internal partial class ClassWordXML
	{
		#region Biaoge XML
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private float Biaoge_IndentationLeft(WordprocessingDocument wd, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError(strBackError, strError);
				return 0;
			}
			getruler(r);
			bool isRight = false;
			try {
				Table table = (Table)GetTableInDocument(wd, Convert.ToInt32(strStar));
				if (table != null)
				{
					TableProperties tp = table.Elements<TableProperties>().FirstOrDefault();
					// Indentation is only checked when the table has no justification element;
					// otherwise isRight stays false and the result is 0.
					if (tp != null && tp.TableJustification == null)
					{
						TableIndentation ti = tp.Elements<TableIndentation>().FirstOrDefault();
						if (ti != null)
						{
							// A "cm" suffix is stripped; any other text is converted to a number
							// and back, so non-numeric text throws and scores 0.
							if (strNew1.ToString().Contains("cm"))
							{
								strNew1 = strNew1.ToString().Replace("cm", "");
							}
							else
							{
								strNew1 = Convert.ToString(Convert.ToDouble(strNew1));
							}
							// The width is in twips, and 567 twips make about one centimetre: a
							// width of 1134 gives 2.0, which matches a target of "2cm" within the
							// 0.01 tolerance.
							if (strOld.ToString() == "0")
							{
								if (Math.Abs(Convert.ToInt32(ti.Width.Value) / 567.0 - Convert.ToDouble(strNew1)) <= 0.01) isRight = true;
							}
							// Codes 1 to 5 compare with no tolerance: greater, less, at least, at
							// most, not equal.
							if (strOld.ToString() == "1")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 > Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "2")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 < Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "3")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 >= Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "4")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 <= Convert.ToDouble(strNew1)) isRight = true;
							}
							if (strOld.ToString() == "5")
							{
								if (Convert.ToInt32(ti.Width.Value) / 567.0 != Convert.ToDouble(strNew1)) isRight = true;
							}
						}
					}
				}
			}
			catch
			{
				WriteError(strBackError, strError);
				return 0;
			}
			if (isRight) return fltScor;
			WriteError(strBackError, strError);
			return 0;
		}
		#endregion
	}
	
}
