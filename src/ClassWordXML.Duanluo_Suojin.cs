/*
 * Scores one exam point by reading a paragraph's left or right character indentation from a Word
 * document and comparing it with an expected value. The expected value is taken from strNew2, and
 * strNew1 chooses which indentation to read. A match returns fltScor. A null point, a thrown
 * exception or a mismatch writes an error and returns zero.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// 判斷段落縮排
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="r"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private float Duanluo_Suojin(WordprocessingDocument doc, Word_ScorePoint r)
        {
            bool boo = false;
            ParagraphProperties paragraphProperties1 = null;

            if ((r == null))
            {
                ////沒有描述縮排
                WriteError(strBackError, strError);
                return 0f;
            }
            // getruler runs before the strOld and strNew fields are read below.
            getruler(r);
            boo = false;

            try
            {
                string txt = "";
                string strInd = "";
                int num = 0;
                double s = 0;

                // Removing the firstLineChars path from strNew2 leaves the expected number in txt.
                // For example, that path followed by "2" leaves "2".
                txt = strNew2.Replace("/w:pPr/w:ind/@w:firstLineChars", "");
                if (txt.Trim().Length < strNew2.Trim().Length)
                    strInd = "/w:pPr/w:ind/@w:firstLineChars";
                // Only when firstLineChars is absent does the code try the leftChars path.
                if (txt == strNew2)
                {
                    txt = strNew2.Replace("/w:pPr/w:ind/@w:leftChars", "");
                    if (txt.Trim().Length < strNew2.Trim().Length)
                        strInd = "/w:pPr/w:ind/@w:leftChars";
                }
                // If neither path appears in strNew2, this writes an error and returns zero.
                if (txt == "" || strInd == "")
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }

                paragraphProperties1 = (ParagraphProperties)GetAppointedParagraphPropertyByText(doc, strOld, ParseInt(strNew3));
                if (paragraphProperties1 != null && paragraphProperties1.Indentation != null)
                {
                    num = 0;
                    s = 0;
                    string str = strNew1;
                    // For any other strNew1, num stays zero.
                    if (str == "/w:pPr/w:ind/@w:leftChars")
                    {
                        if ((paragraphProperties1.Indentation.LeftChars != null))
                            num = paragraphProperties1.Indentation.LeftChars.Value;
                    }
                    else if (str == "/w:pPr/w:ind/@w:rightChars")
                    {
                        if ((paragraphProperties1.Indentation.RightChars != null))
                            num = paragraphProperties1.Indentation.RightChars.Value;
                    }
                    // Character indents are stored in hundredths of a character, so LeftChars 250
                    // becomes 2.5.
                    s = Math.Round(num / 100.0, 1);
                    if (Math.Abs(ParseDouble(txt) - s) < 0.00001)
                        boo = true;
                }
            }
            catch
            {
                // Any exception, such as txt failing to parse, scores zero.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (!boo)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            return this.fltScor;
        }
    }
}
