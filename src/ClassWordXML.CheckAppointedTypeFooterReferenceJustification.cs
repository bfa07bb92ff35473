/*
 * Scores a Word document by checking whether one section's footers of given types have a required
 * justification and, optionally, required text. After getruler(r), the method reads its rule
 * fields for the section number, the footer types and the expected values. A match in any listed
 * footer earns fltScor; otherwise the error is logged and zero returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        public float CheckAppointedTypeFooterReferenceJustification(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Set by a match in any one footer type; later footers never clear it.
            bool flag = false;
            try
            {
                if (r == null)
                {
                    // A null score point returns zero without logging an error.
                    return 0f;
                }
                // Must run first, since the loop then reads strNew1, strNew2, strNew3 and strStar.
                getruler(r);
                // For example, "default|even" yields two footer types, each looked up in section
                // ParseInt(strNew1).
                string[] array = (string[])SplitText(strNew2, new char[] { '|' });
                for (int num = 0; num < array.Length; num++)
                {
                    string footerType = array[num];
                    FooterPart footerPart = (FooterPart)FindSectionFooterPart(wd, ParseInt(strNew1), footerType);
                    // A footer type with no footer is skipped rather than failing the whole check.
                    if (footerPart == null || GetFooter(footerPart) == null)
                    {
                        continue;
                    }
                    Footer footer = (Footer)GetFooter(footerPart);
                    if (StringNotEquals(strStar, "") && strStar != null)
                    {
                        if (GetInnerText(footer) == null)
                        {
                            continue;
                        }
                        // Both sides are lowercased and stripped of punctuation, so matching
                        // ignores case and punctuation; the text and the justification must both
                        // match.
                        if (StringContains(ReplaceText(ToLowerText(GetInnerText(footer)), RgxPattern._Punctuation, ""), ReplaceText(ToLowerText(strStar), RgxPattern._Punctuation, ""))
                            && StringContains(ReplaceText(ToLowerText(GetFooterJustification(footer)), RgxPattern._Punctuation, ""), ReplaceText(ToLowerText(strNew3), RgxPattern._Punctuation, "")))
                        {
                            flag = true;
                        }
                    }
                    else if (StringContains(ReplaceText(ToLowerText(GetFooterJustification(footer)), RgxPattern._Punctuation, ""), ReplaceText(ToLowerText(strNew3), RgxPattern._Punctuation, "")))
                    {
                        flag = true;
                    }
                }
            }
            catch
            {
                // Any exception scores zero after logging the error.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }

    }
}
