/*
 * Scores two checks on the headers of a chosen section in a Word document. Each check first finds
 * a header whose text contains the expected reference text. The first check then requires a marker
 * in that header's XML; the second requires the marker to be present or absent depending on
 * strOld. Both methods call getruler first and then read shared instance fields. Each returns
 * fltScor when at least one header qualifies; otherwise it records an error with WriteError and
 * returns 0.
 */
using DocumentFormat.OpenXml.Packaging ;
using DocumentFormat.OpenXml.Wordprocessing ;


namespace GalneRa
{

    partial class ClassWordXML
    {




        /// <summary>
        /// 检查指定节的页眉中参考部分的字体色彩
        /// </summary>
        public float CheckAppointedSectionHeaderReferenceTextFontColr(WordprocessingDocument wd, Word_ScorePoint r)
        {

            // Any one qualifying header sets this and nothing clears it, so a single match among
            // the listed headers is enough to score.
            bool isOK = false;   // 判断是否有符合要求的页眉
            float fltResult =1;

            try
            {
                if (r == null)
                {
                    // A null score point gives 0 without calling WriteError, unlike the failure
                    // paths below.
                    fltResult = 0;
                }
                else
                {
                    // Runs before strNew1, strNew2, strNew3, strStar, strOld and fltScor are read,
                    // so it must stay first.
                    getruler(r);
                    HeaderPart headerPart = null;
                    Header header = null;

                    // Each '|'-separated key is looked up in the section numbered by strNew1; for
                    // example "a|b" gives two lookups.
                    string[] PageNoArray = strNew2.ToString().Split('|');
                    for (int counter = 0; counter < PageNoArray.Length; ++counter)
                    {
                        headerPart = (HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), PageNoArray[counter]);
                        // Missing parts or headers are skipped rather than failing the check.
                        if (headerPart == null || GetHeader(headerPart) == null)
                            continue;

                        header = (Header)GetHeader(headerPart);
                        if (GetInnerText(header) != null)
                        {
                            // Both sides are lower-cased and have the same literal removed before
                            // the containment test, so case and that literal do not affect the
                            // match.
                            if (StringContains(ReplaceText(ToLowerText(GetInnerText(header)), StringResources.Literals.GetString(630), ""),
                                             ReplaceText(ToLowerText(strNew3), StringResources.Literals.GetString(630), "")))
                                {
                                // Unlike the second check, this one searches the raw outer XML for
                                // the marker without lower-casing it.
                                if (StringContains(GetOuterXml(header), strStar))
                                {
                                    isOK = true;
                                }
                            }
                        }

                    }

                    if (!isOK)
                    {

                        WriteError(strBackError, strError);
                        return 0;
                    }
                    
                    fltResult = fltScor ;
                }
            }
            catch
            {
                // Any exception thrown during the checks scores 0 and reports the same error as a
                // failed match.
                WriteError(strBackError, strError);
                return 0;
            }

            return fltResult;
        }



        /// <summary>
        /// 检查指定节的页眉中参考部分的中文字体斜体
        /// </summary>
        public float CheckAppointedSectionHeaderReferenceTextFontItalic(WordprocessingDocument wd, Word_ScorePoint r)
        {

            bool isOK = false;   // 判断是否有符合要求的页眉
            float fltResult = 0;

            try
            {
                if (r == null)
                {
                    fltResult = 0;
                }
                else
                {
                    getruler(r);
                    HeaderPart headerPart = null;
                    Header header = null;

                    string[] PageNoArray = strNew2.ToString().Split('|');
                    for (int counter = 0; counter < PageNoArray.Length; ++counter)
                    {
                        headerPart = (HeaderPart)FindSectionHeaderPart(wd, ParseInt(strNew1), PageNoArray[counter]);
                        if (headerPart == null || GetHeader(headerPart) == null)
                            continue;

                        header = (Header)GetHeader(headerPart);
                        if (GetInnerText(header) != null)
                        {
                            if (StringContains(ReplaceText(ToLowerText(GetInnerText(header)), StringResources.Literals.GetString(630), ""),
                                             ReplaceText(ToLowerText(strNew3), StringResources.Literals.GetString(630), "")))
                                {
                                // Here the XML is lower-cased and has the same literal removed as
                                // the text before the marker is searched.
                                bool hasMark = StringContains(ReplaceText(ToLowerText(GetOuterXml(header)), StringResources.Literals.GetString(630), ""), strStar);
                                // When strOld equals this literal the marker must be present; for
                                // any other value the header qualifies only if the marker is
                                // absent.
                                if (StringEquals(strOld, StringResources.Literals.GetString(5708)))
                                {
                                    if (hasMark)
                                        isOK = true;
                                }
                                else
                                {
                                    if (!hasMark)
                                        isOK = true;
                                }
                            }
                        }
                    }

                    if (!isOK)
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }



                    fltResult = fltScor;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            return fltResult;
        }


    }
}
