/*
 * Scores a table question in a Word document by checking the inside borders of one numbered table.
 * Each method calls getruler with the score point and then works only from instance fields:
 * strStar names the table, strNew1 and strNew2 hold the expected value, strOld picks the colour
 * mode, and fltScor is the score. Biaoge_Neixianxx compares the line style of the inside vertical
 * and horizontal borders. Biaoge_Neixianys compares their colour as a name, an RGB code or a
 * colour index. Any failed check calls WriteError with strBackError and strError and yields zero.
 * A full pass yields fltScor, so there is never partial credit.
 */
using System;
using Microsoft.Office.Interop.Word;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Runtime.CompilerServices;
namespace GalneRa
{
	internal partial class ClassWord
	{
		/// <summary>
		/// Checks the inside line style of one table. Passes only if both the inside vertical and
		/// the inside horizontal border show the style that strNew1 names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_Neixianxx(Document doc, Word_ScorePoint r)
		{
			// A missing score point is scored as a failure before getruler runs, so only
			// strBackError and strError are read in this case.
			if (r == null)
			{
				this.WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// Runs before any field is read. Every later step depends on strStar, strNew1 and
			// fltScor.
			getruler(r);
			// Removes a fixed substring from strStar, and the rest is used as the table number.
			// For example, if what remains is "2", the method checks doc.Tables[2].
			string text = (string)Conversions.ToString(this.strStar).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57848), "");
			// If the stripped table number has the same length as strNew1, the point fails before
			// any table is touched.
			if (text.Length == Conversions.ToString(this.strNew1).Length)
			{
				this.WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// Word's Tables collection is 1-based, so the number must be at most Count. A number
			// of zero or less gets past this test, but the table access inside the try below then
			// throws, and the catch scores it as zero.
			if (doc.Tables.Count < 1 || doc.Tables.Count < Conversions.ToInteger(text))
			{
				this.WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// names and styles are parallel arrays. Entry i of names is replaced by entry i of
			// styles, so both must keep the same order and length, which is 25 to match the loop
			// bound.
			string[] names = new string[]
			{
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(61798),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58490),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58500),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58512),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58524),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58536),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58548),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58560),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58570),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58580),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58594),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58608),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58624),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58638),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58652),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58668),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58686),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58704),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(51434),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58724),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58736),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58746),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58760),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58774),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58786)
			};
			string[] styles = new string[]
			{
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(51602),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58798),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58836),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58868),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58918),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(58968),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59008),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59054),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59092),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59130),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59190),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59250),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59318),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59374),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59430),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59494),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59554),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59614),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59682),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59728),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59774),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59828),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59870),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59914),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59950)
			};
			// Uses a case-sensitive binary comparison, and the first match wins. If nothing
			// matches, strNew1 keeps its own text and is compared unchanged. The field is
			// overwritten, so a later reader sees the translated value.
			for (int i = 0; i < 25; i++)
			{
				if (Operators.ConditionalCompareObjectEqual(names[i], Conversions.ToString(this.strNew1), false))
				{
					this.strNew1 = styles[i];
					break;
				}
			}
			try
			{
				// LineStyle.ToString() yields the enum member name for a defined value (for
				// example "wdLineStyleSingle"), so strNew1 must equal that text exactly.
				WdLineStyle left = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderVertical].LineStyle;
				if (Operators.ConditionalCompareObjectNotEqual(left.ToString(), this.strNew1, false))
				{
					this.WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
				// The vertical border is checked first, so a mismatch there returns zero without
				// reading the horizontal border.
				left = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderHorizontal].LineStyle;
				if (Operators.ConditionalCompareObjectNotEqual(left.ToString(), this.strNew1, false))
				{
					this.WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
			}
			catch (Exception)
			{
				// Any COM or conversion failure while reading the table is scored as zero instead
				// of reaching the caller.
				this.WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// Both inside borders matched, so the full score is returned.
			return this.fltScor;
		}

		/// <summary>
		/// Checks the inside border colour of one table in one of three ways. If strOld selects RGB
		/// mode, it compares a numeric RGB value. Otherwise it compares the WdColor name, and if
		/// that fails it falls back to the WdColorIndex name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Biaoge_Neixianys(Document doc, Word_ScorePoint r)
		{
			if (r == null)
			{
				this.WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
			// Runs before any field is read. strStar, strNew1, strNew2, strOld and fltScor all
			// come into play afterwards.
			getruler(r);
			// The try here also covers the parsing of the table number and of the RGB text. A
			// non-numeric value for either is therefore scored as zero through the catch.
			try
			{
				string text = (string)Conversions.ToString(this.strStar).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57848), "");
				if (text.Length == Conversions.ToString(this.strNew1).Length)
				{
					this.WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
				if (doc.Tables.Count < 1 || doc.Tables.Count < Conversions.ToInteger(text))
				{
					this.WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
				// colors and names are parallel arrays of 35 entries. The entry at an index in
				// names is replaced by the entry at the same index in colors.
				string[] colors = new string[]
				{
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52626),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(59988),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56492),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52680),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52720),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52748),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56526),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52782),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56562),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52814),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56596),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56622),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52852),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56648),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56678),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56712),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56748),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56786),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56826),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56872),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56912),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56950),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(56980),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57014),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57040),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52910),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57066),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52934),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(52968),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53000),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53026),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53062),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53092),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53120),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57134)
				};
				// Lookup keys matched against strNew1. Because the loop breaks on the first hit, a
				// key that appears at two indexes always maps to the earlier colour.
				string[] names = new string[]
				{
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2690),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2722),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2956),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57352),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(3018),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2770),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(3000),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2754),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2982),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2778),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57362),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2930),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2762),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57372),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2886),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2902),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2852),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2938),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2842),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2860),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(3008),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57380),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57390),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57400),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(3026),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2706),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2876),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2992),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2834),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(3018),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53180),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2786),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2698),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(2730),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(57446)
				};
				// If no key matches, strNew1 keeps its own text. The field is overwritten with the
				// translation.
				for (int i = 0; i < 35; i++)
				{
					if (Operators.ConditionalCompareObjectEqual(names[i], Conversions.ToString(this.strNew1), false))
					{
						this.strNew1 = colors[i];
						break;
					}
				}
				WdColor color;
				// RGB mode compares only the numeric Color value and returns here without trying
				// the name or the index.
				if (Operators.ConditionalCompareObjectEqual(Conversions.ToString(this.strOld), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(31544), false))
				{
					string rgb = Conversions.ToString(this.strNew2);
					this.strNew2 = Conversions.ToString(Conversions.ToDouble(Strings.Mid(rgb, 4, 3)) + Conversions.ToDouble(Strings.Mid(rgb, 7, 3)) * 256.0 + Conversions.ToDouble(Strings.Mid(rgb, 10, 3)) * 65536.0);
					// The value is compared as text with Color.ToString(), and the vertical border
					// is checked before the horizontal one.
					color = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderVertical].Color;
					if (Operators.ConditionalCompareObjectNotEqual(color.ToString(), this.strNew2, false))
					{
						this.WriteError((string)this.strBackError, (string)this.strError);
						return 0f;
					}
					color = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderHorizontal].Color;
					if (Operators.ConditionalCompareObjectNotEqual(color.ToString(), this.strNew2, false))
					{
						this.WriteError((string)this.strBackError, (string)this.strError);
						return 0f;
					}
					return this.fltScor;
				}
				// Name mode compares both borders against the translated strNew1 and returns the
				// score only if both match. Any other result falls through to the colour-index
				// check instead of failing.
				color = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderVertical].Color;
				if (Operators.ConditionalCompareObjectEqual(color.ToString(), this.strNew1, false))
				{
					color = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderHorizontal].Color;
					if (Operators.ConditionalCompareObjectEqual(color.ToString(), this.strNew1, false))
					{
						return this.fltScor;
					}
				}
				// The fallback removes a fixed substring from strNew1 and compares what remains
				// with the ColorIndex name. The horizontal border is checked first here, which is
				// the reverse of the order above.
				WdColorIndex colorIndex = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderHorizontal].ColorIndex;
				if (!Operators.ConditionalCompareObjectEqual(colorIndex.ToString(), Conversions.ToString(this.strNew1).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53216), ""), false))
				{
					this.WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
				colorIndex = doc.Tables[Conversions.ToInteger(text)].Borders[WdBorderType.wdBorderVertical].ColorIndex;
				// Both borders must pass the index comparison for the score to be returned.
				if (!Operators.ConditionalCompareObjectEqual(colorIndex.ToString(), Conversions.ToString(this.strNew1).Replace(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(53216), ""), false))
				{
					this.WriteError((string)this.strBackError, (string)this.strError);
					return 0f;
				}
				return this.fltScor;
			}
			catch (Exception)
			{
				// Any failure inside the try, including a bad table number or bad RGB text,
				// records the error and returns zero.
				this.WriteError((string)this.strBackError, (string)this.strError);
				return 0f;
			}
		}
	}
}
