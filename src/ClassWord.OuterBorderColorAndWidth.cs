/*
 * Scores two checks on the outer borders of one table in a Word document. Each method reads the
 * scoring rule through getruler and turns its "TableN" target into a 1-based index into
 * doc.Tables. It then rejects a missing table before reading the top, left, bottom and right
 * borders. The colour check accepts a packed RGB value, matching Color text or matching ColorIndex
 * text, and the width check compares LineWidth text. Any mismatch or exception calls WriteError
 * and yields 0, while a full match yields fltScor.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
	internal partial class ClassWord
	{
		/// <summary>
		/// Returns fltScor only when all four outer borders of the chosen table agree with the
		/// expected colour; a single differing border gives 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_Waibiankuangys(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// The rule fields strStar, strNew1, strNew2, strOld and fltScor are read only after
			// this call, so it must stay first.
			this.getruler(r);
			// For example "Table2" becomes "2", which Convert.ToInt32 later turns into the table
			// index.
			string text = Convert.ToString(this.strStar).Replace("Table", "");
			if (text == Convert.ToString(this.strNew1))
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			if (doc.Tables.Count < 1)
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// With two tables and the target "Table3", 2 < 3 holds, so the method scores 0 before
			// Tables[3] is ever read.
			if (doc.Tables.Count < Convert.ToInt32(text))
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			string[] array = new string[]
			{
				"、",
				"。",
				"，",
				"．",
				"＊",
				"１",
				"２",
				"３",
				"４",
				"５",
				"６",
				"７",
				"８",
				"９",
				"％",
				"a",
				"b",
				"c",
				"ａ",
				"ｂ",
				"ｃ",
				"＋",
				"－",
				"＞",
				"＜",
				"＝",
				"≤",
				"≥",
				"＝＝",
				"１：",
				"２：",
				"３：",
				"４：",
				"５：",
				"６：",
				"７：",
				"８："
			};
			string[] array4 = new string[]
			{
				"1",
				"2",
				"3",
				"4╲",
				"5",
				"2↘",
				"3↘",
				"2╱",
				"4╱",
				"2↗",
				"4↗",
				"2↘╲",
				"4╲↘",
				"2↗╱",
				"4╱↗",
				"1234硅",
				"32",
				"23",
				"45",
				"54",
				"12",
				"21",
				"43",
				"34",
				"24╲",
				"23╲",
				"23╲",
				"25↓",
				"12↘",
				"13↘",
				"45↘",
				"2↘╲",
				"21↘",
				"14↘",
				"剔除数据",
				"９：",
				"（"
			};
			// If strNew1 equals an entry of array4, it is replaced by the entry at the same index
			// in array. Both arrays hold 37 entries, and the first match wins.
			for (int k = 0; k < 37; k++)
			{
				if (array4[k] == Convert.ToString(this.strNew1))
				{
					this.strNew1 = array[k];
					break;
				}
			}
			try
			{
				// An empty strOld selects the RGB path, which uses only strNew2 and never consults
				// strNew1.
				if (Convert.ToString(this.strOld) == "")
				{
					string strNew2 = Convert.ToString(this.strNew2);
					// Three three-digit fields at characters 4–6, 7–9 and 10–12 are packed with
					// the first in the lowest byte, so "255", "128" and "000" give 255 + 128×256 +
					// 0 = 33023.
					this.strNew2 = Convert.ToString(Convert.ToDouble(strNew2.Substring(4, 3)) + Convert.ToDouble(strNew2.Substring(7, 3)) * 256.0 + Convert.ToDouble(strNew2.Substring(10, 3)) * 65536.0);
					if (doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderTop].Color.ToString() != Convert.ToString(this.strNew2)
						|| doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderLeft].Color.ToString() != Convert.ToString(this.strNew2)
						|| doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderBottom].Color.ToString() != Convert.ToString(this.strNew2)
						|| doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderRight].Color.ToString() != Convert.ToString(this.strNew2))
					{
						WriteError((string)this.strBackError, (string)this.strError);
						return 0f;
					}
					return this.fltScor;
				}
				if (doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderTop].Color.ToString() == Convert.ToString(this.strNew1)
					&& doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderLeft].Color.ToString() == Convert.ToString(this.strNew1)
					&& doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderBottom].Color.ToString() == Convert.ToString(this.strNew1)
					&& doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderRight].Color.ToString() == Convert.ToString(this.strNew1))
				{
					return this.fltScor;
				}
				// When the Color text differs, strNew1 with "Cell" removed is compared against
				// each border's ColorIndex text instead.
				string colorIndex = Convert.ToString(this.strNew1).Replace("Cell", "");
				if (doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderTop].ColorIndex.ToString() == colorIndex
					&& doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderLeft].ColorIndex.ToString() == colorIndex
					&& doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderBottom].ColorIndex.ToString() == colorIndex
					&& doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderRight].ColorIndex.ToString() == colorIndex)
				{
					return this.fltScor;
				}
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			catch (Exception)
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
		}

		/// <summary>
		/// Returns fltScor only when all four outer borders of the chosen table have LineWidth text
		/// equal to the mapped strNew1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_Waibiankuangkd(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
		{
			if (r == null)
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			this.getruler(r);
			string text = Convert.ToString(this.strStar).Replace("Table", "");
			if (text == Convert.ToString(this.strNew1))
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			if (doc.Tables.Count < 1)
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			if (doc.Tables.Count < Convert.ToInt32(text))
			{
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			string[] array = new string[]
			{
				"↘",
				"›",
				"↗",
				"→",
				"↓",
				"⇔",
				"⇘",
				"↙",
				"❊"
			};
			string[] array2 = new string[]
			{
				"1",
				"2",
				"3",
				"1╲",
				"2╲",
				"2↘",
				"3↘",
				"2╱",
				"4╱"
			};
			// This loop maps from array to array2, the reverse of the colour check, and does not
			// stop at a match. No array2 value appears in array, so at most one replacement
			// happens.
			int num = 0;
			while (num < 9)
			{
				if (array[num] == Convert.ToString(this.strNew1))
				{
					this.strNew1 = array2[num];
				}
				num++;
			}
			try
			{
				if (doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderTop].LineWidth.ToString() != Convert.ToString(this.strNew1)
					|| doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderLeft].LineWidth.ToString() != Convert.ToString(this.strNew1)
					|| doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderBottom].LineWidth.ToString() != Convert.ToString(this.strNew1)
					|| doc.Tables[Convert.ToInt32(text)].Borders[WdBorderType.wdBorderRight].LineWidth.ToString() != Convert.ToString(this.strNew1))
				{
					WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
			}
			catch (Exception)
			{
				// Any error raised while reading the borders also scores 0.
				WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			return this.fltScor;
		}
	}
}
