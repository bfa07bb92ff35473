/*
 * Scores a Word document on whether section header or footer parts contain expected text. Each
 * check splits the part types (strNew2) and candidate texts (strNew3) on '|'. It then looks up the
 * part for the section number in strNew1 and compares lowercased, normalized inner text. It
 * returns fltScor or 0, and after getruler(r) runs, each zero result is logged through WriteError.
 */
using System;

namespace GalneRa
{
	internal partial class ClassWordXML  // 文件格式檢測
	{
		// 开始检查指定节页眉是否包含指定文本内容
		public float CheckAppointedSectionHeaderReferenceIsContainAppointedText(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool bl1 = false;
			string[] strArrayOld = default;
			string[] strArrayNew = default;
			DocumentFormat.OpenXml.Packaging.HeaderPart prpReference = default;
			DocumentFormat.OpenXml.Wordprocessing.Header prpFirstHeader = default;

			try
			{
				if (r == null)
				{
					return 0;
				}

				// The fields read below (strNew1 to strNew3, fltScor, strBackError, strError) are
				// consulted only after this call.
				getruler(r);

				strArrayOld = (string[])SplitText(strNew2, new char[] { '|' });
				strArrayNew = (string[])SplitText(strNew3, new char[] { '|' });

				foreach (string item in strArrayOld)
				{
					prpReference = (DocumentFormat.OpenXml.Packaging.HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), item);

					// A section lacking this header type is skipped so the next type in strNew2 is
					// tried; if none yields a match the method ends with zero.
					if (prpReference == null || GetHeader(prpReference) == null)
					{
						continue;
					}

					prpFirstHeader = (DocumentFormat.OpenXml.Wordprocessing.Header)GetHeader(prpReference);

					foreach (string forChild2 in strArrayNew)
					{
						if (GetInnerText(prpFirstHeader) == null)
						{
							continue;
						}

						// The first match wins: header text "Annual Report" with strNew3
						// "draft|report" matches on "report" after lowercasing, and both loops
						// stop.
						if (StringContains(NormalizeText(GetInnerText(prpFirstHeader)), NormalizeText(forChild2)))
						{
							bl1 = true;
							break;
						}
					}

					if (bl1)
					{
						break;
					}
				}
			}
			catch (Exception)
			{
				// Any exception, including a failed cast or lookup, is logged and yields zero
				// instead of propagating.
				WriteError(strBackError, strError);
				return 0;
			}

			// 得分
			if (bl1)
			{
				return fltScor;
			}

			WriteError(strBackError, strError);
			return 0;
		}

		// 开始检查指定节引用的文本内容（任一组全部未出现时得分）
		public float CheckAppointedSectionFooterReferenceIsContainAppointedText(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool bl1 = false;
			bool blDone = false;
			string[] strArrayOld = default;
			string[] strArrayNew = default;
			string[] strChilds = default;
			DocumentFormat.OpenXml.Packaging.FooterPart prpReference = default;
			DocumentFormat.OpenXml.Wordprocessing.Footer prpFirstHeader = default;

			try
			{
				if (r == null)
				{
					return 0;
				}

				getruler(r);

				strArrayOld = (string[])SplitText(strNew2, new char[] { '|' });
				strArrayNew = (string[])SplitText(strNew3, new char[] { '|' });

				foreach (string item in strArrayOld)
				{
					prpReference = (DocumentFormat.OpenXml.Packaging.FooterPart)FindSectionFooterPart(wd, ParseInt(strNew1), item);

					if (prpReference == null || GetFooter(prpReference) == null)
					{
						continue;
					}

					prpFirstHeader = (DocumentFormat.OpenXml.Wordprocessing.Footer)GetFooter(prpReference);

					foreach (string item2 in strArrayNew)
					{
						strChilds = (string[])SplitText(item2, new char[] { '|' });

						foreach (string forChild2 in strChilds)
						{
							// A found text clears bl1 and ends the search with no score; a missing
							// text sets bl1, which stays true only if no later text in the group
							// is found.
							if (GetInnerText(prpFirstHeader) != null && StringContains(NormalizeText(GetInnerText(prpFirstHeader)), NormalizeText(forChild2)))
							{
								bl1 = false;
								blDone = true;
								break;
							}

							bl1 = true;
						}

						// A group that produced any text decides the result, so later groups and
						// footer types are not examined; footer "Page 1" with group "draft" leaves
						// bl1 true and scores.
						if (blDone || bl1)
						{
							blDone = true;
							break;
						}
					}

					if (blDone)
					{
						break;
					}
				}
			}
			catch (Exception)
			{
				WriteError(strBackError, strError);
				return 0;
			}

			// 得分
			if (bl1)
			{
				return fltScor;
			}

			WriteError(strBackError, strError);
			return 0;
		}

		// 轉為小寫並去除指定字元後的文本
		private object NormalizeText(object objValue)
		{
			// Lowercases first, then removes every occurrence of one resource literal, so
			// comparisons ignore case and that literal.
			return ReplaceText(ToLowerText(objValue), StringResources.Literals.e8Z2cyNK3(630), "");
		}

		// 依比對方式判斷屬性值是否與指定值相同或包含指定值
		private bool IsPropertyMatched(object objValue, object objExpected)
		{
			// When strOld equals a specific resource literal the normalized values must match
			// exactly; any other strOld uses a containment test.
			if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(5320)))
			{
				return StringEquals(NormalizeText(objValue), NormalizeText(objExpected));
			}

			return StringContains(NormalizeText(objValue), NormalizeText(objExpected));
		}
	}
}
