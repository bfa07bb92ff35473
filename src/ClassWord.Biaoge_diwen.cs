/*
 * Grades one Word-document shading answer by checking that every cell in a rectangular block of
 * tables, rows and columns has the expected background colour. The checking rule, start and end
 * positions, expected colour and score come from shared fields that are read after getruler(r) is
 * called. Each failure path calls WriteError with the shared error fields and scores zero. Only a
 * full match returns fltScor.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        private float Biaoge_diwen(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }
            // getruler runs before any of the shared fields below are read.
            getruler(r);
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The start and end positions each hold three dash-separated integers: table, row and
            // column.
            char[] cString = new char[] { '-' };
            string[] List2 = strStar.ToString().Split(cString);
            string[] List3 = strEnd.ToString().Split(cString);
            if (List2.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (List3.Length != 3)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // All three end values must be at least their start values, and the ranges are
            // inclusive. For example, "1-2-1" to "1-3-4" checks table 1, rows 2–3 and columns 1–4,
            // which is eight cells.
            if (Convert.ToInt32(List3[0]) < Convert.ToInt32(List2[0])
                || Convert.ToInt32(List3[1]) < Convert.ToInt32(List2[1])
                || Convert.ToInt32(List3[2]) < Convert.ToInt32(List2[2]))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // List1 and List4 are parallel tables. The string whose index matches in List4 selects
            // the List1 entry at that same index.
            string[] List1 = new string[] { "0245348913", "0245707113", "0245043213", "1213", "157", "185", "0245430113", "213", "325", "429", "0245733413", "505", "0245766113", "597", "0245935713", "0246101813", "693", "0246204013", "0246278013", "0246372713", "0246477013", "0246564013", "0246638813", "0246667413", "0246794913", "0246869613", "0246932613", "0246968613", "0247019213", "0247066813", "0247123713", "0247176613", "0247248213", "0247299413", "0247344213", "0247377913", "0572448613", "0247464513", "0247506313", "0247537313", "0247588513", "544613", "0247643213", "0550028613", "661813", "777213", "0576616113", "0247720613", "0247809913", "0247889313", "0247954213", "0247992413", "0247053113", "0576616813" };
            string[] List4 = new string[] { "16711680", "16776960", "255", "16744448", "32768", "32896", "65280", "12968567", "187089", "12830656", "6684672", "0245147813", "0245199213", "0245260113", "0473", "0332", "0368", "0245361213", "0415", "0443", "0476", "0245400113", "0541", "0245494513", "0577", "0245505813", "0671", "0245538413", "0245589313", "0691", "0245615813", "0245636313", "0245655513", "0245686113", "0245714113", "0245736313", "0245760213", "0718", "0720", "0746", "0245797613", "0777", "0245820013", "0815", "0825", "0828", "0245873513", "0858", "0245898713", "0902", "0245924313", "0246945", "0246957", "0247010" };
            String str = "";
            // Only the first 54 entries are searched. The first match wins, and str stays empty if
            // nothing matches.
            for (int len1 = 0; len1 < 54; len1++)
            {
                if (List4[len1] == strNew1.ToString())
                {
                    str = List1[len1];
                    break;
                }
            }
            // In this mode the lookup result is the only fallback, so a miss is an immediate
            // error.
            if (strOld.ToString() == "0" && str == "")
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // A non-numeric position, a bad colour string, or a table or cell index that Word
            // rejects all land in the catch and score zero.
            try
            {
                if (strOld.ToString() == "0")
                {
                    // Three 3-digit fields at offsets 3, 6 and 9 are packed into one number as the
                    // first + second×256 + third×65536. For example, "255", "128" and "000" give
                    // 33023.
                    string strColor = strNew2.ToString();
                    strNew2 = (Convert.ToDouble(strColor.Substring(3, 3)) + Convert.ToDouble(strColor.Substring(6, 3)) * 256d + Convert.ToDouble(strColor.Substring(9, 3)) * 65536d).ToString();
                }
                for (int intTable = Convert.ToInt32(List2[0]); intTable <= Convert.ToInt32(List3[0]); intTable++)
                {
                    for (int intRow = Convert.ToInt32(List2[1]); intRow <= Convert.ToInt32(List3[1]); intRow++)
                    {
                        for (int intCol = Convert.ToInt32(List2[2]); intCol <= Convert.ToInt32(List3[2]); intCol++)
                        {
                            Shading shading = doc.Tables[intTable].Cell(intRow, intCol).Shading;
                            WdColor colorValue = shading.BackgroundPatternColor;
                            // The expected value is recomputed for each cell. It is the packed
                            // number when strOld is "0", and otherwise the looked-up string.
                            string strExpect = strOld.ToString() == "0" ? strNew2.ToString() : str;
                            if (colorValue.ToString() == strExpect)
                            {
                                continue;
                            }
                            // The colour index is a second chance for a cell whose colour value
                            // does not match.
                            WdColorIndex colorIndex = shading.BackgroundPatternColorIndex;
                            if (colorIndex.ToString() == str.Replace("PLACEHOLDER", ""))
                            {
                                continue;
                            }
                            WriteError((string)strBackError, (string)strError);
                            return 0;
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The loops finish only if every cell matched, so reaching here awards the item's
            // score.
            return fltScor;
        }
    }
}
