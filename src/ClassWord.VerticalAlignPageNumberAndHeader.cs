/*
 * Grades page-setup answers in a candidate's Word document by reading its PageSetup and the
 * headers and footers of section 1 through Word Interop, then comparing them with expected values
 * held in the class's shared fields. Each method rejects a null score point first, then calls
 * getruler(r) before it reads fields such as strNew1, strNew2, strNew3, strOld and fltScor. Any
 * mismatch or exception calls WriteError with strBackError and strError and returns 0. Passing
 * every check returns fltScor. Two methods look up an expected-value code in parallel key/value
 * arrays and write the result back into a shared field, so later readers of that field in the same
 * pass see the translated value.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;


namespace GalneRa
{
	internal partial class ClassWord
	{
		/// <summary>
		/// Checks the page margin selected by strNew1 against the expected value in centimetres.
		/// Returns fltScor when the value matches or when strNew1 matches none of the four codes,
		/// and 0 otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Yemian_CZDuiQiFangShi(Document doc, Word_ScorePoint r)
		{
			float fltTop = 0f;
			float fltBottom = 0f;
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			// Runs only once r is known to be non-null, and before any shared field is read below.
			getruler(r);
			string strStandard = (string)strNew2;
			try
			{
				if (Equals(Convert.ToString(strNew1), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(37828)))
				{
					// Word reports margins in points, and dividing by 28.35 points per centimetre
					// gives centimetres: a TopMargin of 72 points becomes about 2.54.
					fltTop = Convert.ToSingle(doc.PageSetup.TopMargin) / Convert.ToSingle(28.35);
					// The centimetre value is formatted to text with a fixed format and parsed
					// back, so the comparison happens at that format's precision rather than on
					// the raw float.
					if (Convert.ToDouble(fltTop.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) != Convert.ToDouble(strStandard))
					{
						WriteError((string)strBackError, (string)strError);
						fltTop = 0f;
						return fltTop;
					}
				}
				if (Equals(Convert.ToString(strNew1), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6650)))
				{
					fltBottom = Convert.ToSingle(doc.PageSetup.BottomMargin) / Convert.ToSingle(28.35);
					if (Convert.ToDouble(fltBottom.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) != Convert.ToDouble(strStandard))
					{
						WriteError((string)strBackError, (string)strError);
						fltTop = 0f;
						return fltTop;
					}
				}
				if (Equals(Convert.ToString(strNew1), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(6666)))
				{
					fltBottom = Convert.ToSingle(doc.PageSetup.BottomMargin) / Convert.ToSingle(28.35);
					if (Convert.ToDouble(fltBottom.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) != Convert.ToDouble(strStandard))
					{
						WriteError((string)strBackError, (string)strError);
						fltTop = 0f;
						return fltTop;
					}
				}
				if (Equals(Convert.ToString(strNew1), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(37856)))
				{
					fltBottom = Convert.ToSingle(doc.PageSetup.BottomMargin) / Convert.ToSingle(28.35);
					if (Convert.ToDouble(fltBottom.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) != Convert.ToDouble(strStandard))
					{
						WriteError((string)strBackError, (string)strError);
						fltTop = 0f;
						return fltTop;
					}
				}
			}
			catch
			{
				// A failed conversion or an Interop exception counts as a wrong answer and does
				// not propagate to the caller.
				WriteError((string)strBackError, (string)strError);
				fltTop = 0f;
				return fltTop;
			}
			// Reached when no branch rejected the margin, which includes the case where strNew1
			// matches none of the codes.
			return fltScor;
		}

		/// <summary>
		/// Checks page numbering in one of two ways. It either checks the primary footer's number
		/// style and starting number, or it checks the alignment of the first paragraph of the
		/// chosen header or footer together with the different-first-page setting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Yemian_Yema(Document doc, Word_ScorePoint r)
		{
			float fltResult = 0f;
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			// Keeps strNew2 as it was given, before the lookup below can replace it, so the style
			// branch tests the untranslated code.
			string strRequire = (string)strNew2;
			string[] arrKey = new string[9]
			{
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60630),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60644),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60658),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60672),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60692),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60712),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(30700),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60732),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60742)
			};
			string[] arrValue = new string[9]
			{
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49676),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49720),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49768),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49676),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60750),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60800),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60750),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60848),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60848)
			};
			// A linear lookup: the first key equal to strNew2 replaces strNew2 with the value at
			// the same index, and with no match strNew2 stays unchanged. The last two keys are
			// also the codes that send strRequire into the style branch.
			for (int m = 0; m < 9; m++)
			{
				if (Equals(Convert.ToString(arrKey[m]), Convert.ToString(strNew2)))
				{
					strNew2 = arrValue[m].ToString();
					break;
				}
			}
			try
			{
				Paragraph paragraph = null;
				// When strNew1 equals this fixed code, the even-page header of section 1 is
				// checked. Word collections are 1-based, so Sections[1] and Paragraphs[1] are the
				// first items.
				if (Equals(strNew1, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60900)))
				{
					if (doc.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].PageNumbers.Count >= 1)
					{
						paragraph = doc.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].Range.Paragraphs[1];
					}
					else
					{
						WriteError((string)strBackError, (string)strError);
						fltResult = 0f;
						return fltResult;
					}
				}
				else if (Equals(strRequire, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60732)) || Equals(strRequire, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60742)))
				{
					// This branch returns fltScor as soon as the style and the start both match,
					// so it skips the alignment and first-page checks.
					WdPageNumberStyle numberStyle = doc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.NumberStyle;
					if (!Equals(numberStyle.ToString(), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60912)))
					{
						WriteError((string)strBackError, (string)strError);
						fltResult = 0f;
						return fltResult;
					}
					// The starting number is compared with strOld as text, so a start of 1 passes
					// only when strOld is exactly "1".
					int startingNumber = doc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.StartingNumber;
					if (!Equals(startingNumber.ToString(), strOld))
					{
						WriteError((string)strBackError, (string)strError);
						fltResult = 0f;
						return fltResult;
					}
					fltResult = fltScor;
					return fltResult;
				}
				else if (doc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].PageNumbers.Count >= 1)
				{
					paragraph = doc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Paragraphs[1];
				}
				else
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
				if (paragraph == null)
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
				// The name of the alignment enum member is compared with the translated strNew2,
				// so the lookup values must spell those names exactly.
				WdParagraphAlignment alignment = paragraph.Alignment;
				if (alignment.ToString() != (string)strNew2)
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
				// The two fixed strNew3 codes demand opposite settings. One requires
				// DifferentFirstPageHeaderFooter to be 0, the other requires it to be non-zero,
				// and any other strNew3 skips both checks.
				if (Equals(strNew3, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(926)) && doc.PageSetup.DifferentFirstPageHeaderFooter != 0)
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
				if (Equals(strNew3, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(920)) && doc.PageSetup.DifferentFirstPageHeaderFooter == 0)
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
			}
			catch
			{
				// An out-of-range section or paragraph index, or any other Interop failure, ends
				// here and scores 0.
				WriteError((string)strBackError, (string)strError);
				fltResult = 0f;
				return fltResult;
			}
			return fltScor;
		}

		/// <summary>
		/// Checks that the even-page header or the primary footer of section 1 contains at least
		/// one shape, then applies the same first-page rule as Yemian_Yema.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Yemian_ChaRuYeMei(Document doc, Word_ScorePoint r)
		{
			float fltResult = 0f;
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			string[] arrKey = new string[8]
			{
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60630),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60644),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60658),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60672),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60692),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60712),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60962),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(30700)
			};
			string[] arrValue = new string[8]
			{
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49676),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49720),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49768),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(49676),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60750),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60800),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60800),
				e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60800)
			};
			// Rewrites the shared field strNew1 with the mapped value of the first matching key,
			// and leaves unmatched codes as they are.
			for (int i = 0; i < 8; i++)
			{
				if (Equals(Convert.ToString(arrKey[i]), Convert.ToString(strNew1)))
				{
					strNew1 = arrValue[i].ToString();
					break;
				}
			}
			try
			{
				// Here strOld, not strNew1, selects the even-page header, and every other value
				// falls through to the primary footer.
				if (Equals(strOld, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(60900)))
				{
					if (!(doc.Sections[1].Headers[WdHeaderFooterIndex.wdHeaderFooterEvenPages].Shapes.Count > 0))
					{
						WriteError((string)strBackError, (string)strError);
						fltResult = 0f;
						return fltResult;
					}
				}
				else if (!(doc.Sections[1].Footers[WdHeaderFooterIndex.wdHeaderFooterPrimary].Shapes.Count >= 1))
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
				// Uses the same pair of opposite first-page rules keyed by strNew3 as Yemian_Yema.
				if (Equals(strNew3, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(926)) && doc.PageSetup.DifferentFirstPageHeaderFooter != 0)
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
				if (Equals(strNew3, e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(920)) && doc.PageSetup.DifferentFirstPageHeaderFooter == 0)
				{
					WriteError((string)strBackError, (string)strError);
					fltResult = 0f;
					return fltResult;
				}
			}
			catch
			{
				WriteError((string)strBackError, (string)strError);
				fltResult = 0f;
				return fltResult;
			}
			return fltScor;
		}
	}
}
