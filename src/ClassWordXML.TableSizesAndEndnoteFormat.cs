/*
 * Scores three checks on a WordprocessingDocument: the endnote numbering format of the first
 * section, and either the cell widths or the row heights over a range of cells in one table. Each
 * method first passes the score point to getruler and only then reads the fields strNew1, strStar,
 * strEnd, strOld, strError, strBackError and fltScor, so that call must come first. A passing
 * check returns fltScor. Every failure path, including a null score point, a malformed range or
 * any exception, calls WriteError with strBackError and strError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
	partial class ClassWordXML
	{
		#region 脚注格式
		/// <summary>
		/// Compares the expected format in strNew1 with the endnote numbering format of the first
		/// section only, ignoring case.
		/// </summary>
		public float Wenben_edendnotesNumberFormat(WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool flag;
			if (r == null)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			getruler(r);
			flag = false;
			try
			{
				// The two tables pair up by index: a value in e that matches strNew1 after
				// trimming is replaced by the entry at the same position in array. If nothing
				// matches, strNew1 is left as it was. The field itself is overwritten, so the new
				// value outlives this call.
				string[] e = new string[]
				{
					StringResources.Texts.e8Z2cyNK3(30222), StringResources.Texts.e8Z2cyNK3(30232), StringResources.Texts.e8Z2cyNK3(30244), StringResources.Texts.e8Z2cyNK3(30254), StringResources.Texts.e8Z2cyNK3(30264), StringResources.Texts.e8Z2cyNK3(30274), StringResources.Texts.e8Z2cyNK3(9834), StringResources.Texts.e8Z2cyNK3(30284), StringResources.Texts.e8Z2cyNK3(30294), StringResources.Texts.e8Z2cyNK3(30304), StringResources.Texts.e8Z2cyNK3(30314), StringResources.Texts.e8Z2cyNK3(30324), StringResources.Texts.e8Z2cyNK3(30334)
				};
				string[] array = new string[]
				{
					StringResources.Texts.e8Z2cyNK3(30344), StringResources.Texts.e8Z2cyNK3(30362), StringResources.Texts.e8Z2cyNK3(30430), StringResources.Texts.e8Z2cyNK3(30498), StringResources.Texts.e8Z2cyNK3(30566), StringResources.Texts.e8Z2cyNK3(30608), StringResources.Texts.e8Z2cyNK3(30674), StringResources.Texts.e8Z2cyNK3(30724), StringResources.Texts.e8Z2cyNK3(30732), StringResources.Texts.e8Z2cyNK3(30740), StringResources.Texts.e8Z2cyNK3(30802), StringResources.Texts.e8Z2cyNK3(30810), StringResources.Texts.e8Z2cyNK3(30870)
				};
				for (int i = 0; i < 13; i++)
				{
					if (e[i].Trim() == strNew1.Trim())
					{
						strNew1 = array[i].ToString();
						break;
					}
				}
				// If the document has no section properties, FirstOrDefault gives null and the
				// call that follows throws, which the catch turns into a score of 0.
				IEnumerable<EndnoteProperties> source = GetSectionPropertiesCollectionInDoc(wd).FirstOrDefault<SectionProperties>().Elements<EndnoteProperties>();
				if (source != null && source.Count<EndnoteProperties>() > 0)
				{
					EndnoteProperties endnoteProperties = source.FirstOrDefault<EndnoteProperties>();
					// A missing numbering format passes only when strNew1 equals one fixed
					// resource string.
					if (endnoteProperties.NumberingFormat == null)
					{
						if (strNew1 == StringResources.Texts.e8Z2cyNK3(30878))
						{
							flag = true;
						}
					}
					else
					{
						// The enum member name is compared as text, so strNew1 must spell the
						// member name, in any case.
						NumberFormatValues value = endnoteProperties.NumberingFormat.Val.Value;
						if (value.ToString().ToLower() == strNew1.ToLower())
						{
							flag = true;
						}
					}
				}
			}
			catch (Exception)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			if (!flag)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			return fltScor;
		}
		#endregion

		#region 表格列宽
		/// <summary>
		/// Checks every cell in the rectangle from strStar to strEnd. Every cell that has a width
		/// must pass; the first one that fails ends the check with 0.
		/// </summary>
		private float Biaoge_Liekuan(WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool flag;
			char[] chArr;
			string[] array;
			string[] array2;
			string str;
			if (r == null)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			getruler(r);
			chArr = new[] { '-' };
			// strStar and strEnd each hold "table-row-column", for example "1-2-1" to "1-3-2". Row
			// and column numbers count from 1.
			array = strStar.Split(chArr);
			array2 = strEnd.Split(chArr);
			if (array.Length != 3)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			if (array2.Length != 3)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			// Every part must be a number, and the end must not lie before the start on any of the
			// three parts.
			if (!array.Concat(array2).All(s => { int n; return Int32.TryParse(s, out n); })
				|| Convert.ToInt32(array2[0]) < Convert.ToInt32(array[0])
				|| Convert.ToInt32(array2[1]) < Convert.ToInt32(array[1])
				|| Convert.ToInt32(array2[2]) < Convert.ToInt32(array[2]))
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			str = strNew1.Replace(StringResources.Texts.e8Z2cyNK3(29484), "");
			flag = false;
			try
			{
				Table table = (Table)GetTableInDoc2(wd, Convert.ToInt32(array[0]));
				if (table != null)
				{
					IEnumerable<TableRow> rows = table.Elements<TableRow>();
					if (rows != null && rows.Count<TableRow>() >= 1)
					{
						int num = Convert.ToInt32(array[1]);
						bool stop = false;
						// stop lets a missing cell or missing cell properties end both the column
						// loop and the row loop.
						while (!stop && num <= Convert.ToInt32(array2[1]))
						{
							TableRow tableRow2 = rows.ElementAt<TableRow>(num - 1);
							if (tableRow2 == null)
							{
								break;
							}
							IEnumerable<TableCell> cells = tableRow2.Elements<TableCell>();
							if (cells == null || cells.Count<TableCell>() < 1)
							{
								break;
							}
							for (int col = Convert.ToInt32(array[2]); col <= Convert.ToInt32(array2[2]); col++)
							{
								TableCell tableCell = cells.ElementAt<TableCell>(col - 1);
								if (tableCell == null || tableCell.TableCellProperties == null)
								{
									stop = true;
									break;
								}
								IEnumerable<TableCellWidth> widths = tableCell.TableCellProperties.Elements<TableCellWidth>();
								if (widths == null)
								{
									stop = true;
									break;
								}
								TableCellWidth tableCellWidth = widths.FirstOrDefault<TableCellWidth>();
								// Cells whose width element has no value are skipped and decide
								// nothing.
								if (tableCellWidth == null || tableCellWidth.Width == null || tableCellWidth.Width.Value == null)
								{
									continue;
								}
								// For example, a stored width of 1134 gives 1134 / 567 = 2.00.
								// This is rounded to two decimals before the comparison.
								double a2 = Math.Round(Convert.ToDouble(tableCellWidth.Width.Value) / 567d, 2);
								int mode = Convert.ToInt32(strOld);
								// strOld picks the rule: 0 means within 0.01 of the expected
								// value, and 1 means strictly greater. With any other value flag
								// stays false, so the item fails.
								if (mode == 0)
								{
									if (Math.Abs(a2 - Convert.ToDouble(str)) < 0.01)
									{
										flag = true;
									}
									else
									{
										WriteError(strBackError, strError);
										return 0f;
									}
								}
								else if (mode == 1)
								{
									if (a2 > Convert.ToDouble(str))
									{
										flag = true;
									}
									else
									{
										WriteError(strBackError, strError);
										return 0f;
									}
								}
							}
							num++;
						}
					}
				}
			}
			catch
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			if (!flag)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			return fltScor;
		}
		#endregion

		#region 表格行高
		/// <summary>
		/// Checks the rows from the start row to the end row of one table. Unlike the width check,
		/// a failing row does not stop the loop or clear flag, so one passing row is enough.
		/// </summary>
		private float Biaoge_Hanggao(WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool flag;
			char[] chArr;
			string[] array;
			string[] array2;
			string str;
			if (r == null)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			getruler(r);
			chArr = new[] { '-' };
			array = strStar.Split(chArr);
			array2 = strEnd.Split(chArr);
			if (array.Length != 3)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			if (array2.Length != 3)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			if (!array.Concat(array2).All(s => { int n; return Int32.TryParse(s, out n); })
				|| Convert.ToInt32(array2[0]) < Convert.ToInt32(array[0])
				|| Convert.ToInt32(array2[1]) < Convert.ToInt32(array[1])
				|| Convert.ToInt32(array2[2]) < Convert.ToInt32(array[2]))
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			str = strNew1.Replace(StringResources.Texts.e8Z2cyNK3(29484), "");
			flag = false;
			try
			{
				Table table = (Table)GetTableInDoc2(wd, Convert.ToInt32(array[0]));
				if (table != null)
				{
					for (int num = Convert.ToInt32(array[1]); num <= Convert.ToInt32(array2[1]); num++)
					{
						IEnumerable<TableRow> rows = table.Elements<TableRow>();
						if (rows == null || rows.Count<TableRow>() < num)
						{
							break;
						}
						TableRow tableRow = rows.ElementAt<TableRow>(num - 1);
						if (tableRow.TableRowProperties == null)
						{
							continue;
						}
						IEnumerable<TableRowHeight> heights = tableRow.TableRowProperties.Elements<TableRowHeight>();
						if (heights == null || heights.Count<TableRowHeight>() < 1)
						{
							break;
						}
						TableRowHeight tableRowHeight = heights.FirstOrDefault<TableRowHeight>();
						// Rows without properties, or whose height has no value, are skipped. A
						// row with properties but no height element ends the loop.
						if (tableRowHeight.Val == null)
						{
							continue;
						}
						// For example, a height of 850 gives 850 / 567 ≈ 1.499, which rounds to
						// 1.5. Rounding to one decimal means the 1e-05 tolerance amounts to an
						// exact match on that tenth.
						double height = Math.Round(tableRowHeight.Val.Value / 567d, 1);
						int mode = Convert.ToInt32(strOld);
						if (mode == 0)
						{
							if (Math.Abs(height - Convert.ToDouble(str)) < 1e-05)
							{
								flag = true;
							}
						}
						else if (mode == 1)
						{
							if (height > Convert.ToDouble(str))
							{
								flag = true;
							}
						}
					}
				}
			}
			catch
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			// flag is still false if no row passed, or if strOld was neither 0 nor 1.
			if (!flag)
			{
				WriteError(strBackError, strError);
				return 0f;
			}
			return fltScor;
		}
		#endregion
	}
}
