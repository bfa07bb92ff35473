/*
 * Scores one page-setup item from the open Word document: it reads the orientation and page
 * dimensions, then picks a check based on the expected paper name in strNew1. Some names compare
 * the rounded width and height with fixed values, swapped when the page is not portrait. A custom
 * entry reads its two values from strNew2. Any other name is mapped through two parallel tables
 * and compared with the document's paper-size enum name. A match returns fltScor, and every other
 * outcome writes an error and returns zero.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.Word;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Body = DocumentFormat.OpenXml.Wordprocessing.Body;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;

namespace GalneRa
{
    internal partial class ClassWord
    {
        #region 页面设置
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Yemian_Zhixingk(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // With no score point there is nothing to check, so the item scores zero before the
            // document is touched.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            getruler(r);

            float num;
            try
            {
                // The whole check sits in one try block, so a COM failure or a bad parse of
                // strNew2 ends in the catch and scores zero.
                WdOrientation orientation = doc.PageSetup.Orientation;
                bool portrait = orientation.ToString() == "str65330";
                // Dividing by 28.35 and formatting with "0.0" rounds to one decimal, so the exact
                // float comparisons below can match values such as 18.4.
                float width = Convert.ToSingle((doc.PageSetup.PageWidth / 28.35f).ToString("0.0"));
                float height = Convert.ToSingle((doc.PageSetup.PageHeight / 28.35f).ToString("0.0"));
                string paperName = strNew1.Trim();
                bool sizeOk;

                if (paperName == "str65366")
                {
                    sizeOk = portrait
                        ? (width == 18.4f && height == 26f)
                        : (width == 26f && height == 18.4f);
                }
                else if (paperName == "str65398")
                {
                    sizeOk = portrait
                        ? (width == 13f && height == 18.4f)
                        : (width == 18.4f && height == 13f);
                }
                else if (paperName == "str65408")
                {
                    sizeOk = portrait
                        ? (width == 14f && height == 20.3f)
                        : (width == 20.3f && height == 14f);
                }
                else if (portrait && paperName == "str65420")
                {
                    sizeOk = width == 17.6f && height == 25f;
                }
                else if (portrait && paperName == "str65438")
                {
                    sizeOk = width == 18.2f && height == 25.7f;
                }
                else if (paperName == "str31544")
                {
                    string separator = "/4:4";
                    // The first value is the text before the first "/4:4". The second comes from
                    // text starting two characters after that separator, up to its next
                    // occurrence. A missing separator makes IndexOf return -1, Substring throws,
                    // and the item scores zero.
                    float first = Convert.ToSingle(strNew2.Substring(0, strNew2.IndexOf(separator)));
                    string rest = strNew2.Substring(strNew2.IndexOf(separator) + 2, strNew2.Length - strNew2.IndexOf(separator) - 2);
                    float second = Convert.ToSingle(rest.Substring(0, rest.IndexOf(separator)));
                    sizeOk = portrait
                        ? (width == first && height == second)
                        : (width == second && height == first);
                }
                else
                {
                    string[] names = new string[] { "str65456", "str65464", "str65472", "str65492", "str65500", "str65508", "str65516", "str31544", "str65546", "str65576", "str65614", "str65658", "str65698", "str65734", "str65748", "str65778", "str65806", "str65822", "str65850", "str65876", "str65892", "str65928" };
                    string[] array = new string[] { "str65960", "str65982", "str66004", "str66036", "str66058", "str66080", "str65516", "str66102", "str65546", "str65576", "str66132", "str66186", "str65698", "str66236", "str65748", "str65778", "str66264", "str66294", "str65850", "str66334", "str65892", "str65928" };
                    // The arrays are index-aligned, and the first matching name wins. Writing the
                    // result back to strNew1 changes that field beyond this call.
                    for (int num2 = 0; num2 < 22; num2++)
                    {
                        if (names[num2].Trim() == strNew1.Trim())
                        {
                            strNew1 = array[num2].ToString();
                            break;
                        }
                    }
                    WdPaperSize paperSize = doc.PageSetup.PaperSize;
                    // A name with no table entry is compared unchanged against the enum's
                    // ToString().
                    sizeOk = paperSize.ToString() == strNew1;
                }

                if (sizeOk)
                {
                    // A full match earns the item's whole fltScor, with no partial credit.
                    num = fltScor;
                }
                else
                {
                    WriteError(strBackError, strError);
                    num = 0f;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                num = 0f;
            }
            return num;
        }
        #endregion
    }
}
