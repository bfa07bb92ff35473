/*
 * Grades table items in a candidate's Word document. Each method calls getruler with the score
 * point, then reads the shared fields strStar, strEnd and strNew1 to find a table or cell and the
 * expected value. A failed check calls WriteError and returns zero, and a passed check returns the
 * shared fltScor. The three checks cover text in a cell, the sign of a table's left indent, and a
 * table's automatic format type.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;

namespace GalneRa
{
	internal partial class ClassWord
	{
		/// <summary>
		/// Passes or fails a table on its left indent. strStar carries the TABLE_TAG marker and
		/// then the 1-based table number, and strNew1 selects which sign of Rows.LeftIndent is
		/// required.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_WenZihr(Document doc, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			getruler(r);
			float Result = 0;
			try
			{
				// Removing the marker leaves the number, so "TABLE_TAG2" gives "2". If the length
				// is unchanged, the marker was absent and the item fails.
				string countStr = strStar.ToString().Replace("TABLE_TAG", "");
				if (countStr.Length == strStar.ToString().Length)
				{
					WriteError((string)strBackError, (string)strError);
					Result = 0;
					return Result;
				}
				// INDENT_OPTION_A needs a negative indent and INDENT_OPTION_B needs zero or more.
				// Any other strNew1 value skips both tests and the item scores.
				if ((string)strNew1 == "INDENT_OPTION_A" && doc.Tables[Convert.ToInt32(countStr)].Rows.LeftIndent >= 0)
				{
					WriteError((string)strBackError, (string)strError);
					Result = 0;
					return Result;
				}
				if ((string)strNew1 == "INDENT_OPTION_B" && doc.Tables[Convert.ToInt32(countStr)].Rows.LeftIndent < 0)
				{
					WriteError((string)strBackError, (string)strError);
					Result = 0;
					return Result;
				}
			}
			catch
			{
				// Any Word or conversion error, such as a table number beyond doc.Tables.Count,
				// counts as a failed item.
				WriteError((string)strBackError, (string)strError);
				Result = 0;
				return Result;
			}
			return fltScor;
		}



		/// <summary>
		/// Checks that one cell contains strNew1. strStar and strEnd are each written as
		/// table-row-column, for example "1-2-3".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_wenzi(Document doc, Word_ScorePoint r)//表格中内容带（一）
		{
			if (r == null)
			{
				// Unlike the other checks, a null score point returns zero without logging.
				return 0;
			}
			int pdx = 0;
			int pdy = 0;
			int pdtable = 0;
			getruler(r);
			float Result = 0;
			string[] pdstrStar = strStar.ToString().Split(new char[] { '-' });
			string[] pdstrEnd = strEnd.ToString().Split(new char[] { '-' });
			if (pdstrStar.Length != 3)//表格坐标判断
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (pdstrEnd.Length != 3)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (doc.Tables.Count < 1)//如果没有表格的话
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			// Each part of strEnd must be at least the matching part of strStar, but only
			// strStar's values are used. So "1-2-3" to "1-4-5" reads table 1, row 2, column 3.
			if (Convert.ToInt32(pdstrEnd[0]) >= Convert.ToInt32(pdstrStar[0]))
				pdtable = Convert.ToInt32(pdstrStar[0]);
			else
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (Convert.ToInt32(pdstrEnd[1]) >= Convert.ToInt32(pdstrStar[1]))
				pdx = Convert.ToInt32(pdstrStar[1]);
			else
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (Convert.ToInt32(pdstrEnd[2]) >= Convert.ToInt32(pdstrStar[2]))
				pdy = Convert.ToInt32(pdstrStar[2]);
			else
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			try
			{
				// Word ends cell text with a paragraph mark and an end-of-cell mark, and both are
				// stripped so only the typed content is searched.
				string Str = doc.Tables[pdtable].Cell(pdx, pdy).Range.Text.Replace("\r", "").Replace("\a", "");
				// The cell passes when StringCount reports at least one occurrence of strNew1.
				if (StringCount(Str, (string)strNew1) < 1)
				{
					WriteError((string)strBackError, (string)strError);
					Result = 0;
					return Result;
				}
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				Result = 0;
				return Result;
			}
			return fltScor;
		}



		/// <summary>
		/// Compares a table's AutoFormatType with the code in strNew1. strStar names the table as
		/// TABLE_TAG plus its number.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_AutoFormat(Document doc, Word_ScorePoint r)  //检查表格是否使用自动套用格式
		{
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			getruler(r);
			string countStr = strStar.ToString().Replace("TABLE_TAG", "");
			if (countStr.Length == strStar.ToString().Length)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (doc.Tables.Count < 1)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			if (doc.Tables.Count < Convert.ToInt32(countStr))
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}
			float ConvertResult = 0;
			int pdx = 0;
			try
			{
				// An empty strNew1 skips the comparison, so the item scores.
				if ((string)strNew1 != "")
				{
					string[] NewName = { "AUTOFORMAT_NAME_01", "AUTOFORMAT_NAME_02", "AUTOFORMAT_NAME_03", "AUTOFORMAT_NAME_04",
						"AUTOFORMAT_NAME_05", "AUTOFORMAT_NAME_06", "AUTOFORMAT_NAME_07", "AUTOFORMAT_NAME_08",
						"AUTOFORMAT_NAME_09", "AUTOFORMAT_NAME_10", "AUTOFORMAT_NAME_11", "AUTOFORMAT_NAME_12",
						"AUTOFORMAT_NAME_13", "AUTOFORMAT_NAME_14", "AUTOFORMAT_NAME_15", "AUTOFORMAT_NAME_16",
						"AUTOFORMAT_NAME_17", "AUTOFORMAT_NAME_18", "AUTOFORMAT_NAME_19", "AUTOFORMAT_NAME_20",
						"AUTOFORMAT_NAME_21", "AUTOFORMAT_NAME_22", "AUTOFORMAT_NAME_23", "AUTOFORMAT_NAME_24",
						"AUTOFORMAT_NAME_25", "AUTOFORMAT_NAME_26", "AUTOFORMAT_NAME_27", "AUTOFORMAT_NAME_28",
						"AUTOFORMAT_NAME_29", "AUTOFORMAT_NAME_30", "AUTOFORMAT_NAME_31", "AUTOFORMAT_NAME_32",
						"AUTOFORMAT_NAME_33", "AUTOFORMAT_NAME_34", "AUTOFORMAT_NAME_35", "AUTOFORMAT_NAME_36",
						"AUTOFORMAT_NAME_37", "AUTOFORMAT_NAME_38", "AUTOFORMAT_NAME_39", "AUTOFORMAT_NAME_40",
						"AUTOFORMAT_NAME_41", "AUTOFORMAT_NAME_42", "AUTOFORMAT_NAME_43", "AUTOFORMAT_NAME_44" };
					string[] NewNumber = { "AUTOFORMAT_CODE_01", "AUTOFORMAT_CODE_02", "AUTOFORMAT_CODE_03", "AUTOFORMAT_CODE_04",
						"AUTOFORMAT_CODE_05", "AUTOFORMAT_CODE_06", "AUTOFORMAT_CODE_07", "AUTOFORMAT_CODE_08",
						"AUTOFORMAT_CODE_09", "AUTOFORMAT_CODE_10", "AUTOFORMAT_CODE_11", "AUTOFORMAT_CODE_12",
						"AUTOFORMAT_CODE_13", "AUTOFORMAT_CODE_14", "AUTOFORMAT_CODE_15", "AUTOFORMAT_CODE_16",
						"AUTOFORMAT_CODE_17", "AUTOFORMAT_CODE_18", "AUTOFORMAT_CODE_19", "AUTOFORMAT_CODE_20",
						"AUTOFORMAT_CODE_21", "AUTOFORMAT_CODE_22", "AUTOFORMAT_CODE_23", "AUTOFORMAT_CODE_24",
						"AUTOFORMAT_CODE_25", "AUTOFORMAT_CODE_26", "AUTOFORMAT_CODE_27", "AUTOFORMAT_CODE_28",
						"AUTOFORMAT_CODE_29", "AUTOFORMAT_CODE_30", "AUTOFORMAT_CODE_31", "AUTOFORMAT_CODE_32",
						"AUTOFORMAT_CODE_33", "AUTOFORMAT_CODE_34", "AUTOFORMAT_CODE_35", "AUTOFORMAT_CODE_36",
						"AUTOFORMAT_CODE_37", "AUTOFORMAT_CODE_38", "AUTOFORMAT_CODE_39", "AUTOFORMAT_CODE_40",
						"AUTOFORMAT_CODE_41", "AUTOFORMAT_CODE_42", "AUTOFORMAT_CODE_01", "AUTOFORMAT_CODE_01" };
					// NewName and NewNumber are parallel arrays. The first matching name
					// overwrites the shared strNew1 with its code, and an unmatched value is
					// compared as given.
					for (int i = 0; i < NewName.Length; i++)   //按名称查找对应的自动套用格式编号
					{
						if (NewName[i] == strNew1.ToString())
						{
							strNew1 = NewNumber[i];
							break;
						}
					}
					// AutoFormatType is an integer, so its decimal text is compared with the code
					// string.
					pdx = doc.Tables[Convert.ToInt32(countStr)].AutoFormatType;
					if (pdx.ToString() != (string)strNew1)
					{
						WriteError((string)strBackError, (string)strError);
						ConvertResult = 0;
						return ConvertResult;
					}
				}
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				ConvertResult = 0;
				return ConvertResult;
			}
			return fltScor;
		}
	}
}
