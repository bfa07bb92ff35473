/*
 * Scores one formatting check on a Word document by comparing a paragraph's left or right
 * character indentation with an expected number. After getruler(r) is called, strNew2 is read to
 * get the expected number with one of two table marker strings removed, and the paragraph
 * properties are found by strOld and the index in strNew3. strNew1 picks LeftChars or RightChars,
 * and fltScor is returned on a match, otherwise 0.
 */
using System;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        private float Duanluo_Suojin(WordprocessingDocument doc, Word_ScorePoint r)
        {
            bool fl = false;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            try
            {
                string sl = "";
                string so = "";
                // Removing the marker shortens the trimmed text only if the marker was present,
                // which is how so records which marker matched.
                sl = ((string)strNew2).Replace(StringTable.Strings.e8Z2cyNK3(40338), "");
                if (sl.Trim().Length < ((string)strNew2).Trim().Length)
                {
                    so = StringTable.Strings.e8Z2cyNK3(40338);
                }
                // The second marker is tried only when the first left the text unchanged.
                if (sl == (string)strNew2)
                {
                    sl = ((string)strNew2).Replace(StringTable.Strings.e8Z2cyNK3(40894), "");
                    if (sl.Trim().Length < ((string)strNew2).Trim().Length)
                    {
                        so = StringTable.Strings.e8Z2cyNK3(40894);
                    }
                }
                // If neither marker is found, this returns 0 without writing an error.
                if (sl == "" || so == "")
                {
                    return 0f;
                }
                ParagraphProperties pPr = (ParagraphProperties)FindParagraphPropertiesByText(doc, strOld, Convert.ToInt32(strNew3));
                if (pPr != null && pPr.Indentation != null)
                {
                    // l stays 0 if strNew1 matches neither choice or the attribute is absent, so
                    // an expected value of 0 would still match.
                    int l = 0;
                    double s = 0;
                    string z = (string)strNew1;
                    if (z == StringTable.Strings.e8Z2cyNK3(40990))
                    {
                        if (pPr.Indentation.LeftChars != null)
                        {
                            l = pPr.Indentation.LeftChars.Value;
                        }
                    }
                    else if (z == StringTable.Strings.e8Z2cyNK3(40996))
                    {
                        if (pPr.Indentation.RightChars != null)
                        {
                            l = pPr.Indentation.RightChars.Value;
                        }
                    }
                    // Character indents are stored in hundredths of a character, so 150 becomes
                    // 1.5.
                    s = Math.Round(l / 100d, 1);
                    if (Math.Abs(Convert.ToDouble(sl) - s) < 0.00001)
                    {
                        fl = true;
                    }
                }
            }
            catch (Exception)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // fl stays false if no properties or indentation were found.
            if (fl)
            {
                return fltScor;
            }

            WriteError((string)strBackError, (string)strError);
            return 0f;
        }
    }
}
