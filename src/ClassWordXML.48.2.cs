using System;

namespace GalneRa
{
	internal partial class ClassWordXML  // 文件格式檢測
	{
		// 開始檢查文件屬性（標題、作者、公司、關鍵字、主旨）
		public float CheckDocumentCreatorName(DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd, Word_ScorePoint r)
		{
			bool bl1 = false;
			System.IO.Packaging.PackageProperties prpPa1Value = default;
			string strCreatorName = default;
			DocumentFormat.OpenXml.Packaging.ExtendedFilePropertiesPart prpOld = default;
			string[] strArray = default;

			try
			{
				if (r == null)
				{
					return 0;
				}

				getruler(r);

				prpPa1Value = (System.IO.Packaging.PackageProperties)GetPackageProperties(wd);

				if (prpPa1Value != null)
				{
					strCreatorName = (string)strNew1;

					if (StringEquals(strCreatorName, StringResources.Literals.e8Z2cyNK3(22202)))
					{
						// 標題
						bl1 = IsPropertyMatched(GetPackageTitle(prpPa1Value), strNew2);
					}
					else if (StringEquals(strCreatorName, StringResources.Literals.e8Z2cyNK3(58898)))
					{
						// 作者
						bl1 = IsPropertyMatched(GetPackageCreator(prpPa1Value), strNew2);
					}
					else if (StringEquals(strCreatorName, StringResources.Literals.e8Z2cyNK3(58906)))
					{
						// 公司
						prpOld = (DocumentFormat.OpenXml.Packaging.ExtendedFilePropertiesPart)GetExtendedFilePropertiesPart(wd);

						if (prpOld != null && GetExtendedProperties(prpOld) != null && GetCompanyName(GetExtendedProperties(prpOld)) != null)
						{
							bl1 = IsPropertyMatched(GetInnerText(GetCompanyName(GetExtendedProperties(prpOld))), strNew2);
						}
					}
					else if (StringEquals(strCreatorName, StringResources.Literals.e8Z2cyNK3(58914)))
					{
						// 關鍵字
						strArrayValue = SplitText(strNew2, new char[] { '|' });
						strArray = (string[])strArrayValue;

						foreach (string strFor in strArray)
						{
							bl1 = ContainsText(NormalizeText(GetPackageKeywords(prpPa1Value)), NormalizeText(strFor));
						}
					}
					else if (StringEquals(strCreatorName, StringResources.Literals.e8Z2cyNK3(58924)))
					{
						// 主旨
						bl1 = IsPropertyMatched(GetPackageSubject(prpPa1Value), strNew2);
					}
				}
			}
			catch (Exception)
			{
				WriteError((string)strBackError, (string)strError);
				return 0;
			}

			// 得分
			if (bl1)
			{
				return fltScor;
			}

			WriteError((string)strBackError, (string)strError);
			return 0;
		}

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

				getruler(r);

				strArrayOld = (string[])SplitText(strNew2, new char[] { '|' });
				strArrayNew = (string[])SplitText(strNew3, new char[] { '|' });

				foreach (string item in strArrayOld)
				{
					prpReference = (DocumentFormat.OpenXml.Packaging.HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), item);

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

						if (ContainsText(NormalizeText(GetInnerText(prpFirstHeader)), NormalizeText(forChild2)))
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
				WriteError((string)strBackError, (string)strError);
				return 0;
			}

			// 得分
			if (bl1)
			{
				return fltScor;
			}

			WriteError((string)strBackError, (string)strError);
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
			DocumentFormat.OpenXml.Packaging.HeaderPart prpReference = default;
			DocumentFormat.OpenXml.Wordprocessing.Header prpFirstHeader = default;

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
					prpReference = (DocumentFormat.OpenXml.Packaging.HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), item);

					if (prpReference == null || GetHeader(prpReference) == null)
					{
						continue;
					}

					prpFirstHeader = (DocumentFormat.OpenXml.Wordprocessing.Header)GetHeader(prpReference);

					foreach (string item2 in strArrayNew)
					{
						strChilds = (string[])SplitText(item2, new char[] { '|' });

						foreach (string forChild2 in strChilds)
						{
							if (GetInnerText(prpFirstHeader) != null && ContainsText(NormalizeText(GetInnerText(prpFirstHeader)), NormalizeText(forChild2)))
							{
								bl1 = false;
								blDone = true;
								break;
							}

							bl1 = true;
						}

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
				WriteError((string)strBackError, (string)strError);
				return 0;
			}

			// 得分
			if (bl1)
			{
				return fltScor;
			}

			WriteError((string)strBackError, (string)strError);
			return 0;
		}

		// 轉為小寫並去除指定字元後的文本
		private object NormalizeText(object objValue)
		{
			return ReplaceText(ToLowerText(objValue), StringResources.Literals.e8Z2cyNK3(630), "");
		}

		// 依比對方式判斷屬性值是否與指定值相同或包含指定值
		private bool IsPropertyMatched(object objValue, object objExpected)
		{
			if (StringEquals(strOld, StringResources.Literals.e8Z2cyNK3(5320)))
			{
				return StringEquals(NormalizeText(objValue), NormalizeText(objExpected));
			}

			return ContainsText(NormalizeText(objValue), NormalizeText(objExpected));
		}
	}
}
