/*
 * Grades two PowerPoint checks on a student presentation, and each returns either the rule's score
 * fltScor or zero after WriteError logs strBackError and strError. Both methods follow the same
 * flow: a null rule fails at once, getruler(r) is called, and the checks then run inside a try
 * whose catch turns any exception into a zero. The notes check scans the notes-page shapes of the
 * slide selected by strSlider for one that matches strNew2. The master check tests the master
 * shape selected by strSlider against strShape, strOld, strNew1, strNew2 and strNew3 in turn.
 */
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.CompilerServices;

namespace GalneRa
{
	internal partial class ClassPPT
	{
		/// <summary>
		/// Scores the notes check: it returns fltScor when at least one notes shape of the selected
		/// slide qualifies, and zero otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_BeiZhuNeir(Presentation ppt, PPT_ScorePoint r)
		{
			bool found = false;
			float result;
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			// Called before any rule field is read, because every later step uses strSlider,
			// strNew2 and fltScor.
			getruler(r);
			try
			{
				// The shape loop runs only when the notes page range holds a slide;
				// otherwise found stays false and the point scores zero.
				if (GetSlideRangeCount(ppt.Slides[ToInt32(strSlider)].NotesPage) > 0)
				{
					// Interop Shapes collections are 1-based, so index runs from 1 through the
					// count inclusive.
					for (int index = 1; index <= GetShapesCount(ppt.Slides[ToInt32(strSlider)].NotesPage.Shapes); index++)
					{
						MsoTriState textState = zTs7imQxqU6PVN9PWQ6(ppt.Slides[ToInt32(strSlider)].NotesPage.Shapes[index]);
						// A shape must pass the tri-state comparison before its text is compared
						// with strNew2, and failing either test moves on to the next shape.
						if (!XN8vlXOh7DVnpcANSZf(textState.ToString(), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26410)))
						{
							found = false;
						}
						else if (!MkOYiPQANedSdT6bNE0(ppt.Slides[ToInt32(strSlider)].NotesPage.Shapes[index].TextEffect.Text.ToString(), strNew2))
						{
							found = false;
						}
						else
						{
							// The first matching shape ends the search, so a later shape that does
							// not match cannot reset found.
							found = true;
							break;
						}
					}
				}
				else
				{
					found = false;
				}
				if (found)
				{
					result = fltScor;
				}
				else
				{
					WriteError((string)strBackError, (string)strError);
					result = 0f;
				}
			}
			catch
			{
				// Any exception, such as a slide index outside the deck, is scored the same as a
				// mismatch.
				WriteError((string)strBackError, (string)strError);
				result = 0f;
			}
			return result;
		}

		/// <summary>
		/// Scores the master check: every configured condition on the master shape must hold, and
		/// the first one that fails logs the error and returns zero without evaluating the rest.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private float Huandengpian_Muban(Presentation ppt, PPT_ScorePoint r)
		{
			float result;
			if (r == null)
			{
				WriteError((string)strBackError, (string)strError);
				return 0f;
			}
			getruler(r);
			try
			{
				string[] parts = (string[])SplitString(strNew1, new char[] { '~' });
				string[] slideValues = new string[]
				{
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500),
					e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500), e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(9500)
				};
				for (int index = 1; index <= GetSlidesCount(ppt.Slides); index++)
				{
					if (index >= slideValues.Length)
					{
						System.Array.Resize(ref slideValues, index + 1);
					}
					slideValues[index] = oX0tBiQO95tA9B3tCJ1(ppt.Slides[index]).ToString();
				}
				// The font check on the master shape selected by strSlider compares the helper's
				// font value numerically against strShape.
				if (StringNotEquals(strShape, "") && OZRvDVQe13IgNlTYrU9(ppt.SlideMaster.Shapes[ToInt32(strSlider)].TextFrame.TextRange.Font) != RCKiVSQW0XMd02C5OYS(H5MfgtQmoP2dChkHH4y(strShape)))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				if (StringNotEquals(strOld, ""))
				{
					MsoTriState fontState = VL0I0XQcptuiwFaLH1i(ppt.SlideMaster.Shapes[ToInt32(strSlider)].TextFrame.TextRange.Font);
					if (StringNotEquals(fontState.ToString(), H5MfgtQmoP2dChkHH4y(strOld).ToString()))
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
				}
				if (StringNotEquals(strNew1, "") && StringNotEquals(H5MfgtQmoP2dChkHH4y(ppt.SlideMaster.Shapes[ToInt32(strSlider)].TextFrame.TextRange.Text).ToString(), H5MfgtQmoP2dChkHH4y(strNew1).ToString()))
				{
					WriteError((string)strBackError, (string)strError);
					return 0f;
				}
				float measured;
				if (StringNotEquals(strNew2, ""))
				{
					// Bounds check for strNew2: one shape measure divided by 28 must be at least
					// the expected value, and the same measure divided by 28.5 must be at most
					// that value. For example, a measure of 285 gives about 10.18 and exactly 10,
					// so an expected 10 lies between the two before the helpers and formatting are
					// applied.
					measured = FCo5K7QiRC6q5e4OtLK(gSegqBQvxuDU8EySwQU(ppt.SlideMaster.Shapes[ToInt32(strSlider)]) / 28f);
					if (!(RCKiVSQW0XMd02C5OYS(measured.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) >= RCKiVSQW0XMd02C5OYS(H5MfgtQmoP2dChkHH4y(strNew2))))
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
					measured = oEbhZjQyLVrrSNOXn40(gSegqBQvxuDU8EySwQU(ppt.SlideMaster.Shapes[ToInt32(strSlider)]) / 28.5);
					if (!(RCKiVSQW0XMd02C5OYS(measured.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) <= RCKiVSQW0XMd02C5OYS(H5MfgtQmoP2dChkHH4y(strNew2))))
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
				}
				if (StringNotEquals(strNew3, ""))
				{
					// strNew3 repeats the same pair of bounds, using the same shape helper on both
					// sides.
					measured = FCo5K7QiRC6q5e4OtLK(Dyid0aQSZM2WWaYfbrm(ppt.SlideMaster.Shapes[ToInt32(strSlider)]) / 28f);
					if (!(RCKiVSQW0XMd02C5OYS(measured.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) >= RCKiVSQW0XMd02C5OYS(H5MfgtQmoP2dChkHH4y(strNew3))))
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
					measured = oEbhZjQyLVrrSNOXn40(Dyid0aQSZM2WWaYfbrm(ppt.SlideMaster.Shapes[ToInt32(strSlider)]) / 28.5);
					if (!(RCKiVSQW0XMd02C5OYS(measured.ToString(e5d1OZESgxkHKTAiuF.eqqrt5LE3cVaS2s6Kr.e8Z2cyNK3(26428))) <= RCKiVSQW0XMd02C5OYS(H5MfgtQmoP2dChkHH4y(strNew3))))
					{
						WriteError((string)strBackError, (string)strError);
						return 0f;
					}
				}
				// Reached only when no enabled check returned early.
				result = fltScor;
			}
			catch
			{
				// Any exception, such as a master shape index that does not exist, yields zero
				// after the error is logged.
				WriteError((string)strBackError, (string)strError);
				result = 0f;
			}
			return result;
		}
	}
}
