/*
 * Scores two page-layout items of a Word document against rule values. Each method returns 0 at
 * once for a null score point, and calls getruler(r) before reading strOld, strNew1 and strNew2.
 * It then compares properties of the first section's borders, or of the page setup, with those
 * values. A mismatch or any exception calls WriteError with strBackError and strError and yields
 * 0. Passing every check that applies returns fltScor, and checks whose rule value is an empty
 * string are skipped.
 */
using System;

using Microsoft.Office.Interop;
using Microsoft.Office.Interop.Word;
//引入命名空间。
using UtilityTools;
namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Checks the shadow, the outside line width and the outside colour of the first section's
        /// borders, in that order; the first failed check ends the method with 0.
        /// </summary>
        private float Yemian_BianKuan(Document doc, Word_ScorePoint r)
        {
            string pyBianKuan;
            float fltPoi = 0f;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            // Every check below reads strOld, strNew1 and strNew2 only after this call.
            getruler(r);
            try
            {
                if (Convert.ToString(strOld) != "")//边框类型
                {
                    pyBianKuan = (string)strOld;
                    // "阴影" requires the border shadow to be on, while the four types in the else
                    // branch require it to be off; any other non-empty type leaves the shadow
                    // unchecked.
                    if (pyBianKuan == "阴影")
                    {
                        if (!doc.Sections[1].Borders.Shadow)
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltPoi = 0f;
                            return fltPoi;
                        }
                    }
                    else
                        if (pyBianKuan == "方框" || pyBianKuan == "框记边线" || pyBianKuan == "3D" || pyBianKuan == "自定义")
                    {
                        if (doc.Sections[1].Borders.Shadow)
                        {
                            WriteError((string)strBackError, (string)strError);
                            fltPoi = 0f;
                            return fltPoi;
                        }
                    }
                }
                if (!object.Equals(strNew1, ""))//边框线宽
                {
                    string[] pyString1;
                    string[] pyString2;
                    pyString1 = new string[] { "<unreadable 70>", "<unreadable 71>", "<unreadable 72>", "<unreadable 73>", "<unreadable 74>", "<unreadable 75>", "<unreadable 76>", "<unreadable 77>", "<unreadable 78>" };
                    pyString2 = new string[] { "1磅实线", "2磅线宽", "3磅线宽", "4磅线宽", "5磅线宽", "6磅线宽", "7磅线宽", "8磅线宽", "9磅线宽" };
                    // Translates a width label to its stored form by position, so "3磅线宽" at index
                    // 2 becomes pyString1[2]; a label not found in pyString2 is compared
                    // unchanged.
                    for (int k = 0; k < 9; k++)
                    {
                        if (pyString2[k].Equals(strNew1))
                        {
                            strNew1 = pyString1[k];
                        }
                    }
                    WdLineWidth wdWid;
                    wdWid = doc.Sections[1].Borders.OutsideLineWidth;
                    // Compares the WdLineWidth member name of OutsideLineWidth as text, so strNew1
                    // must match that name exactly, including case.
                    if (wdWid.ToString() != strNew1.ToString())
                    {
                        WriteError((string)strBackError, (string)strError);
                        fltPoi = 0f;
                        return fltPoi;
                    }
                }
                if (Convert.ToString(strNew2) != "")//边框颜色
                {
                    string[] pyString;
                    string[] pyString3;
                    pyString = new string[] { "<unreadable 1>", "<unreadable 2>", "<unreadable 3>", "<unreadable 4>", "<unreadable 5>", "<unreadable 6>", "<unreadable 7>", "<unreadable 8>", "<unreadable 9>", "<unreadable 10>",
                        "<unreadable 11>", "<unreadable 12>", "<unreadable 13>", "<unreadable 14>", "<unreadable 15>", "<unreadable 16>", "<unreadable 17>", "<unreadable 18>", "<unreadable 19>", "<unreadable 20>",
                        "<unreadable 21>", "<unreadable 22>", "<unreadable 23>", "<unreadable 24>", "<unreadable 25>", "<unreadable 26>", "<unreadable 27>", "<unreadable 28>", "<unreadable 29>", "<unreadable 30>",
                        "<unreadable 31>", "<unreadable 32>", "<unreadable 33>", "<unreadable 34>", "<unreadable 35>" };
                    pyString3 = new string[] { "<unreadable 36>", "<unreadable 37>", "<unreadable 38>", "<unreadable 39>", "<unreadable 40>", "<unreadable 41>", "<unreadable 42>", "<unreadable 43>", "<unreadable 44>", "<unreadable 45>",
                        "<unreadable 46>", "<unreadable 47>", "<unreadable 48>", "<unreadable 49>", "<unreadable 50>", "<unreadable 51>", "<unreadable 52>", "<unreadable 53>", "<unreadable 54>", "<unreadable 55>",
                        "<unreadable 56>", "<unreadable 57>", "<unreadable 58>", "<unreadable 59>", "<unreadable 60>", "<unreadable 61>", "<unreadable 62>", "<unreadable 63>", "<unreadable 64>", "<unreadable 40>",
                        "<unreadable 65>", "<unreadable 66>", "<unreadable 67>", "<unreadable 68>", "<unreadable 69>" };
                    // Uses the same positional mapping for colours, stopping at the first match in
                    // pyString3; a value not listed there is used as given.
                    for (int k = 0; k < 35; k++)
                    {
                        if (pyString3[k].Equals(Convert.ToString(strNew2)))
                        {
                            strNew2 = pyString[k];
                            break;
                        }
                    }
                    WdColor wdCol;
                    wdCol = doc.Sections[1].Borders.OutsideColor;
                    // The colour passes on any of three matches: the WdColor name of OutsideColor,
                    // the WdColorIndex name of OutsideColorIndex, or that index name against
                    // strNew2 with a fixed substring removed. The item fails only when all three
                    // differ.
                    if (wdCol.ToString() != strNew2.ToString())
                    {
                        WdColorIndex wdC;
                        wdC = doc.Sections[1].Borders.OutsideColorIndex;
                        if (wdC.ToString() != strNew2.ToString())
                        {
                            wdC = doc.Sections[1].Borders.OutsideColorIndex;
                            if (wdC.ToString() != strNew2.ToString().Replace("<unreadable 79>", ""))
                            {
                                WriteError((string)strBackError, (string)strError);
                                fltPoi = 0f;
                                return fltPoi;
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception raised by the Word interop calls or conversions in the try block
                // scores the item 0 with the same error record.
                WriteError((string)strBackError, (string)strError);
                fltPoi = 0f;
                return fltPoi;
            }
            // Reached only when every non-empty rule value matched.
            return fltScor;
        }
        /// <summary>
        /// Checks the header or footer distance chosen by strNew1 against the number in strNew2; if
        /// strNew1 names neither, nothing is compared and fltScor is returned.
        /// </summary>
        private float Yemian_Jubianjie(Document doc, Word_ScorePoint r)
        {
            string pyJuLi;
            float fltPoi = 0f, fltJuLi = 0f;
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            getruler(r);
            pyJuLi = "";
            // Removes a fixed substring from strNew2 to leave the expected number, which
            // float.Parse reads inside the try block; text that still fails to parse throws there
            // and is scored 0.
            pyJuLi = strNew2.ToString().Replace("<unreadable 80>", "");
            if (Convert.ToString(pyJuLi).Length < Convert.ToString(strNew2).Length)
            {
                Console.WriteLine(pyJuLi);
            }
            try
            {
                if (Convert.ToString(strNew1) == "<unreadable 82>")
                {
                    // Divides by 28.35 to get the value compared with pyJuLi; for example, a
                    // HeaderDistance of 56.7 gives 2.0, which passes only if pyJuLi parses to 2.
                    fltPoi = Convert.ToSingle(doc.PageSetup.HeaderDistance) / Convert.ToSingle(28.35);
                    // Formats the quotient with a fixed format string and parses it back before an
                    // exact float comparison, so the formatted value is compared rather than the
                    // raw quotient.
                    if (float.Parse(fltPoi.ToString("<unreadable 81>")) != float.Parse(pyJuLi))
                    {
                        WriteError((string)strBackError, (string)strError);
                        fltPoi = 0f;
                        return fltPoi;
                    }
                }
                if (Convert.ToString(strNew1) == "<unreadable 83>")
                {
                    // Applies the same conversion and comparison to FooterDistance, using fltJuLi.
                    fltJuLi = Convert.ToSingle(doc.PageSetup.FooterDistance) / Convert.ToSingle(28.35);
                    if (float.Parse(fltJuLi.ToString("<unreadable 81>")) != float.Parse(pyJuLi))
                    {
                        WriteError((string)strBackError, (string)strError);
                        fltPoi = 0f;
                        return fltPoi;
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                fltPoi = 0f;
                return fltPoi;
            }
            // Reached when the selected distance matched, or when strNew1 selected neither check.
            return fltScor;
        }
    }
}
