/*
 * Scores one paragraph-border step by checking a Word document against the expected settings held
 * in the str fields, which are read after getruler(r). The task's paragraph number in strStar
 * counts only non-empty paragraphs, so it is first rewritten as Word's 1-based paragraph index.
 * strOld chooses the border sides to check. strNew1, strNew2 and strNew3 give the expected line
 * style, colour and width as names, which parallel lookup tables turn into enum member names.
 * strStar and strNew1 to strNew3 are overwritten in place, and any mismatch or exception calls
 * WriteError and returns 0.
 */
using System;
using System.Runtime.CompilerServices;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
	internal partial class ClassWord
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Wenben_BorderSingle(Word.Document doc, Word_ScorePoint r)
		{
			// A null score point counts as a failed check and scores 0 without touching the
			// document.
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			// This call sits outside the try block, so anything it throws reaches the caller
			// instead of being scored as 0.
			getruler(r);
			try
			{
				// A blank line style fails the step at once, so every graded border step must name
				// a line style, while colour and width stay optional.
				if (strNew1.Trim().Length == 0)
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}

				// Number the non-empty paragraphs so that the task's paragraph number can be mapped to the document's.
				int ordinal = 1;
				// paragraphNumbers is zero-based while Word paragraphs are 1-based, so entry s - 1
				// holds the ordinal of paragraph s, or 0 if that paragraph was skipped; for
				// paragraphs "Title", "" and "Body" the array becomes [1, 0, 2].
				int[] paragraphNumbers = new int[doc.Paragraphs.Count];
				for (int s = 1; s <= doc.Paragraphs.Count; s++)
				{
					string paragraphText = doc.Paragraphs[s].Range.Text;
					// A paragraph is skipped when its text is only whitespace or equals one fixed
					// table string; a skipped paragraph keeps 0 and does not advance ordinal.
					if (paragraphText.Trim() == "" || paragraphText == StringTable.Current.Get(49638))
					{
						continue;
					}
					paragraphNumbers[s - 1] = ordinal++;
				}
				// Finds the first entry equal to the task's ordinal and stores its 1-based Word
				// index back into strStar; with [1, 0, 2] and strStar "2", x stops at 2 and
				// strStar becomes "3". A non-numeric strStar makes Convert.ToInt32 throw, and the
				// catch scores that as 0.
				for (int x = 0; x < paragraphNumbers.Length; x++)
				{
					if (paragraphNumbers[x] == Convert.ToInt32(strStar.Trim()))
					{
						strStar = (x + 1).ToString();
						break;
					}
				}

				if (strNew1 != "")
				{
					// lineStyleNames[k] maps to lineStyleValues[k], so both arrays must keep the
					// same length and order whenever entries change.
					string[] lineStyleNames = new string[]
					{
						StringTable.Current.Get(58480),
						StringTable.Current.Get(58490),
						StringTable.Current.Get(58500),
						StringTable.Current.Get(58512),
						StringTable.Current.Get(58524),
						StringTable.Current.Get(58536),
						StringTable.Current.Get(58548),
						StringTable.Current.Get(58560),
						StringTable.Current.Get(58570),
						StringTable.Current.Get(58580),
						StringTable.Current.Get(58594),
						StringTable.Current.Get(58608),
						StringTable.Current.Get(58624),
						StringTable.Current.Get(58638),
						StringTable.Current.Get(58652),
						StringTable.Current.Get(58668),
						StringTable.Current.Get(58686),
						StringTable.Current.Get(58704),
						StringTable.Current.Get(51434),
						StringTable.Current.Get(58724),
						StringTable.Current.Get(58736),
						StringTable.Current.Get(58746),
						StringTable.Current.Get(58760),
						StringTable.Current.Get(58774),
						StringTable.Current.Get(58786)
					};
					string[] lineStyleValues = new string[]
					{
						StringTable.Current.Get(51602),
						StringTable.Current.Get(58798),
						StringTable.Current.Get(58836),
						StringTable.Current.Get(58868),
						StringTable.Current.Get(58918),
						StringTable.Current.Get(58968),
						StringTable.Current.Get(59008),
						StringTable.Current.Get(59054),
						StringTable.Current.Get(59092),
						StringTable.Current.Get(59130),
						StringTable.Current.Get(59190),
						StringTable.Current.Get(59250),
						StringTable.Current.Get(59318),
						StringTable.Current.Get(59374),
						StringTable.Current.Get(59430),
						StringTable.Current.Get(59494),
						StringTable.Current.Get(59554),
						StringTable.Current.Get(59614),
						StringTable.Current.Get(59682),
						StringTable.Current.Get(59728),
						StringTable.Current.Get(59774),
						StringTable.Current.Get(59828),
						StringTable.Current.Get(59870),
						StringTable.Current.Get(59914),
						StringTable.Current.Get(59950)
					};
					// Only the first matching name is translated; if no name matches, strNew1 is
					// compared unchanged and must then already equal a WdLineStyle member name.
					for (int k = 0; k < lineStyleNames.Length; k++)
					{
						if (lineStyleNames[k] == strNew1.Trim())
						{
							strNew1 = lineStyleValues[k];
							break;
						}
					}
				}

				string borderKind = (string)strOld;
				Word.WdBorderType[] sides;
				// Each fixed string selects one side, and one selects all four outer sides; any
				// other value leaves sides empty, so every check below passes without reading a
				// border and fltScor is returned.
				if (borderKind == StringTable.Current.Get(6998))
				{
					sides = new Word.WdBorderType[] { Word.WdBorderType.wdBorderTop };
				}
				else if (borderKind == StringTable.Current.Get(7008))
				{
					sides = new Word.WdBorderType[] { Word.WdBorderType.wdBorderBottom };
				}
				else if (borderKind == StringTable.Current.Get(7018))
				{
					sides = new Word.WdBorderType[] { Word.WdBorderType.wdBorderLeft };
				}
				else if (borderKind == StringTable.Current.Get(7028))
				{
					sides = new Word.WdBorderType[] { Word.WdBorderType.wdBorderRight };
				}
				else if (borderKind == StringTable.Current.Get(7038))
				{
					sides = new Word.WdBorderType[] { Word.WdBorderType.wdBorderDiagonalDown };
				}
				else if (borderKind == StringTable.Current.Get(7052))
				{
					sides = new Word.WdBorderType[] { Word.WdBorderType.wdBorderDiagonalUp };
				}
				else if (borderKind == StringTable.Current.Get(9368))
				{
					sides = new Word.WdBorderType[]
					{
						Word.WdBorderType.wdBorderTop,
						Word.WdBorderType.wdBorderBottom,
						Word.WdBorderType.wdBorderLeft,
						Word.WdBorderType.wdBorderRight
					};
				}
				else
				{
					sides = new Word.WdBorderType[0];
				}

				if (strNew1 != "")
				{
					foreach (Word.WdBorderType side in sides)
					{
						// The comparison uses the enum's ToString, which gives the member name, or
						// the numeric text for a value without a name, so the mapped strings must
						// match that exact spelling.
						Word.WdLineStyle lineStyle = doc.Paragraphs[Convert.ToInt32(strStar.Trim())].Format.Borders[side].LineStyle;
						if (lineStyle.ToString() != strNew1)
						{
							WriteError((string)strBackError, (string)strError);
							return 0f;
						}
					}
				}

				if (strNew2 != "")
				{
					// colorValues is declared before colorNames, but the pairing still holds:
					// colorNames[k] maps to colorValues[k], and if a name appears twice the first
					// match wins.
					string[] colorValues = new string[]
					{
						StringTable.Current.Get(52626),
						StringTable.Current.Get(52654),
						StringTable.Current.Get(56492),
						StringTable.Current.Get(52680),
						StringTable.Current.Get(52720),
						StringTable.Current.Get(52748),
						StringTable.Current.Get(56526),
						StringTable.Current.Get(52782),
						StringTable.Current.Get(56562),
						StringTable.Current.Get(52814),
						StringTable.Current.Get(56596),
						StringTable.Current.Get(56622),
						StringTable.Current.Get(52852),
						StringTable.Current.Get(56648),
						StringTable.Current.Get(56678),
						StringTable.Current.Get(56712),
						StringTable.Current.Get(56748),
						StringTable.Current.Get(56786),
						StringTable.Current.Get(56826),
						StringTable.Current.Get(56872),
						StringTable.Current.Get(56912),
						StringTable.Current.Get(56950),
						StringTable.Current.Get(56980),
						StringTable.Current.Get(57014),
						StringTable.Current.Get(57040),
						StringTable.Current.Get(52910),
						StringTable.Current.Get(57066),
						StringTable.Current.Get(52934),
						StringTable.Current.Get(52968),
						StringTable.Current.Get(53000),
						StringTable.Current.Get(53026),
						StringTable.Current.Get(53062),
						StringTable.Current.Get(53092),
						StringTable.Current.Get(53120)
					};
					string[] colorNames = new string[]
					{
						StringTable.Current.Get(2690),
						StringTable.Current.Get(2722),
						StringTable.Current.Get(2956),
						StringTable.Current.Get(57352),
						StringTable.Current.Get(3018),
						StringTable.Current.Get(2770),
						StringTable.Current.Get(3000),
						StringTable.Current.Get(2754),
						StringTable.Current.Get(2982),
						StringTable.Current.Get(2778),
						StringTable.Current.Get(57362),
						StringTable.Current.Get(2930),
						StringTable.Current.Get(2762),
						StringTable.Current.Get(57372),
						StringTable.Current.Get(2886),
						StringTable.Current.Get(2902),
						StringTable.Current.Get(2852),
						StringTable.Current.Get(2938),
						StringTable.Current.Get(2842),
						StringTable.Current.Get(2860),
						StringTable.Current.Get(3008),
						StringTable.Current.Get(57380),
						StringTable.Current.Get(57390),
						StringTable.Current.Get(57400),
						StringTable.Current.Get(3026),
						StringTable.Current.Get(2706),
						StringTable.Current.Get(2876),
						StringTable.Current.Get(2992),
						StringTable.Current.Get(2834),
						StringTable.Current.Get(3018),
						StringTable.Current.Get(53180),
						StringTable.Current.Get(2786),
						StringTable.Current.Get(2698),
						StringTable.Current.Get(2730)
					};
					for (int k = 0; k < colorNames.Length; k++)
					{
						if (colorNames[k] == strNew2.Trim())
						{
							strNew2 = colorValues[k];
							break;
						}
					}
					foreach (Word.WdBorderType side in sides)
					{
						// Each selected side is checked in array order, and the method returns on
						// the first side whose colour differs, so later sides are not read.
						Word.WdColor color = doc.Paragraphs[Convert.ToInt32(strStar.Trim())].Format.Borders[side].Color;
						if (color.ToString() != strNew2)
						{
							WriteError((string)strBackError, (string)strError);
							return 0f;
						}
					}
				}

				if (strNew3 != "")
				{
					// Width names map by index to WdLineWidth member names in the same way, and an
					// unmatched name is compared unchanged.
					string[] lineWidthValues = new string[]
					{
						StringTable.Current.Get(60068),
						StringTable.Current.Get(60104),
						StringTable.Current.Get(60140),
						StringTable.Current.Get(60176),
						StringTable.Current.Get(60212),
						StringTable.Current.Get(60248),
						StringTable.Current.Get(60284),
						StringTable.Current.Get(60320),
						StringTable.Current.Get(60356)
					};
					string[] lineWidthNames = new string[]
					{
						StringTable.Current.Get(60392),
						StringTable.Current.Get(60406),
						StringTable.Current.Get(60418),
						StringTable.Current.Get(60432),
						StringTable.Current.Get(60440),
						StringTable.Current.Get(60452),
						StringTable.Current.Get(60466),
						StringTable.Current.Get(60474),
						StringTable.Current.Get(60486)
					};
					for (int k = 0; k < lineWidthNames.Length; k++)
					{
						if (lineWidthNames[k] == strNew3.Trim())
						{
							strNew3 = lineWidthValues[k];
							break;
						}
					}
					foreach (Word.WdBorderType side in sides)
					{
						Word.WdLineWidth lineWidth = doc.Paragraphs[Convert.ToInt32(strStar.Trim())].Format.Borders[side].LineWidth;
						if (lineWidth.ToString() != strNew3)
						{
							WriteError((string)strBackError, (string)strError);
							return 0f;
						}
					}
				}
			}
			catch (Exception)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			// Reached only when every given setting matched on every selected side.
			return fltScor;
		}
	}
}
