/*
 * Scores table formatting in a Word document through three checks that share one shape. Each check
 * takes a score point and calls getruler(r), then reads a start and an end cell address from
 * strStar and strEnd and the expected values from strNew1 and strNew2. An address is three
 * dash-separated integers, table-row-column, and the check walks every table, row and column
 * between the two addresses inclusive, reading each cell's font through Word Interop. The first
 * failing cell, bad address or Interop exception is logged through WriteError with strBackError
 * and strError and scores 0; if every cell passes, fltScor is returned.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Runtime.CompilerServices;
using System.Drawing;
using System.Reflection.Emit;
using ICSharpCode.SharpZipLib;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DF = DocumentFormat.OpenXml;
using IOPath = System.IO.Path;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
		/// 表格的字体指标：Biaoge_WenZhizt
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_WenZhizt(Word.Document doc, Word_ScorePoint r)
        {
            // strNewFf and strNewTf hold the two accepted alternatives when strNew1 lists font
            // names as "first@second".
            string strNewFf, strNewTf;
            char[] charSpit = { '-' };
            string[] strs14, strs15;
            int intTableIndex, intRow, intCol;
            // intWrong stays 0 until a cell mismatches; it is never reset, and the method returns
            // as soon as it becomes 1.
            int intWrong;

            strNewFf = "";
            strNewTf = "";
            intWrong = 0;

            // A missing score point is scored zero before any shared field is read.
            if (r == null)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Runs before strStar, strEnd, strNew1 and strNew2 are read below.
            getruler(r);

            // A document without tables cannot match. Word's Tables collection is 1-based, so
            // table indexes from the addresses count from 1.
            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Splitting on '-' turns "1-2-3" into table 1, row 2, column 3; an empty or two-part
            // address gives fewer than three parts and is refused just below.
            strs14 = strStar.ToString().Split(charSpit);

            strs15 = strEnd.ToString().Split(charSpit);

            if (strs14.Length != 3)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (strs15.Length != 3)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Each part of the end address is compared separately with the start, so the range is
            // a block of rows and columns repeated over a run of tables. Example: "1-2-1" to
            // "2-3-2" visits rows 2–3 and columns 1–2 in both table 1 and table 2, eight cells.
            if (!strs14.Concat(strs15).All(s => { int n; return int.TryParse(s, out n); }))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(strs15[0]) < Convert.ToInt32(strs14[0]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(strs15[1]) < Convert.ToInt32(strs14[1]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(strs15[2]) < Convert.ToInt32(strs14[2]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // An empty expected font name is refused rather than allowed to match.
            if (strNew1.ToString() == "")
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Inside the try, any Interop exception, such as a table index beyond Tables.Count or
            // a cell that does not exist because cells are merged, reaches the catch below and
            // scores zero.
            try
            {

                intTableIndex = Convert.ToInt32(strs14[0]);
                while (intTableIndex <= Convert.ToInt32(strs15[0]))
                {
                    intRow = Convert.ToInt32(strs14[1]);

                    while (intRow <= Convert.ToInt32(strs15[1]))
                    {

                        intCol = Convert.ToInt32(strs14[2]);

                        while (intCol <= Convert.ToInt32(strs15[2]))
                        {

                            // With strNew2 set, the cell's East Asian and ASCII font names are
                            // both checked; otherwise only Font.Name is compared.
                            if (strNew2.ToString() != "")
                            {

                                if ((strNew1.ToString().IndexOf("@") < 0))
                                {

                                    // The literal text is removed from both sides before each
                                    // comparison. The single & evaluates both name comparisons,
                                    // and the cell fails unless both match.
                                    if (!((doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.NameFarEast.ToString().Replace("PLACEHOLDER_1", "") == strNew1.ToString().Replace("PLACEHOLDER_1", "")) & (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.NameAscii.ToString().Replace("PLACEHOLDER_1", "") == strNew2.ToString().Replace("PLACEHOLDER_1", ""))))
                                    {
                                        intWrong = 1;
                                    }

                                }
                                else
                                {

                                    // For "AB@CD", IndexOf gives 2, so strNewFf is "AB", and
                                    // strNewTf starts at 3 with length 5 - 2 - 1 = 2, giving "CD".
                                    // Only the first '@' splits, so "A@B@C" leaves "B@C" in
                                    // strNewTf.
                                    strNewFf = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf("@"));

                                    strNewTf = strNew1.ToString().Substring(strNew1.ToString().IndexOf("@") + 1, strNew1.ToString().Length - strNew1.ToString().IndexOf("@") - 1);

                                    // The East Asian name may match either alternative, but the
                                    // ASCII name must still match strNew2.
                                    if (!(((doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.NameFarEast.ToString().Replace("PLACEHOLDER_1", "") == strNewFf.Replace("PLACEHOLDER_1", "")) || (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.NameFarEast.ToString().Replace("PLACEHOLDER_1", "") == strNewTf.Replace("PLACEHOLDER_1", ""))) & (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.NameAscii.ToString().Replace("PLACEHOLDER_1", "") == strNew2.ToString().Replace("PLACEHOLDER_1", ""))))
                                    {
                                        intWrong = 1;
                                    }

                                }

                            }
                            else
                            {

                                if ((strNew1.ToString().IndexOf("@") < 0))
                                {

                                    // This comparison is exact, with no literal text removed as in
                                    // the '@' branch.
                                    if (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Name.ToString() != strNew1.ToString())
                                    {
                                        intWrong = 1;
                                    }

                                }
                                else
                                {

                                    strNewFf = strNew1.ToString().Substring(0, strNew1.ToString().IndexOf("@"));

                                    strNewTf = strNew1.ToString().Substring(strNew1.ToString().IndexOf("@") + 1, strNew1.ToString().Length - strNew1.ToString().IndexOf("@") - 1);

                                    // The cell fails only when its name differs from both
                                    // alternatives.
                                    if ((doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Name.ToString().Replace("PLACEHOLDER_1", "") != strNewFf.Replace("PLACEHOLDER_1", "")) && (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Name.ToString().Replace("PLACEHOLDER_1", "") != strNewTf.Replace("PLACEHOLDER_1", "")))
                                    {
                                        intWrong = 1;
                                    }

                                }

                            }

                            // Checked after every cell, so the first mismatch ends the walk and
                            // later cells are never read.
                            if (intWrong == 1)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0;
                            }

                            // Column advances innermost, so cells are visited row by row within
                            // each table.
                            intCol = intCol + 1;
                        }

                        intRow = intRow + 1;
                    }


                    intTableIndex = intTableIndex + 1;
                }

            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Reached only when every addressed cell passed.
            return fltScor;
        }

        /// <summary>
        ///  含义与表格的字体效果：Biaoge_WZhxiaoguo
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_WZhxiaoguo(Word.Document doc, Word_ScorePoint r)
        {

            // Parses the addresses and walks the range exactly as the font-name check does; only
            // the per-cell test differs.
            int intTableIndex, intRow, intCol;
            string[] str16, str17;
            char[] charSpit = { '-' };

            if (r == null)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Runs before strStar, strEnd and strNew1 are read below.
            getruler(r);

            if (doc.Tables.Count < 1)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            // The same three-part table-row-column format is required for both addresses.
            str16 = strStar.ToString().Split(charSpit);

            str17 = strEnd.ToString().Split(charSpit);

            if (str16.Length != 3)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (str17.Length != 3)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (!str16.Concat(str17).All(s => { int n; return int.TryParse(s, out n); }))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(str17[0]) < Convert.ToInt32(str16[0]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(str17[1]) < Convert.ToInt32(str16[1]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(str17[2]) < Convert.ToInt32(str16[2]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // strNew1 selects which effect every cell must carry.
            if (strNew1.ToString() == "")
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            try
            {

                intTableIndex = Convert.ToInt32(str16[0]);
           
                while (intTableIndex <= Convert.ToInt32(str17[0]))

                {

                    intRow = Convert.ToInt32(str16[1]);
                    while (intRow <= Convert.ToInt32(str17[1]))
                    {
                        intCol = Convert.ToInt32(str16[2]);

                        while (intCol <= Convert.ToInt32(str17[2]))
                        {

                            // Font.Italic and Font.Bold are integers in Interop Word: 0 means off,
                            // -1 means on, and wdUndefined (9999999) marks a cell with mixed
                            // formatting. Only 0 fails, so a cell that is partly italic passes.
                            if (strNew1.ToString() == "PLACEHOLDER_2")
                            {
                                if (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Italic == 0)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                            }

                            // The literal "Y" requires bold. If strNew1 matches neither literal,
                            // no cell is tested and the full fltScor is returned.
                            if (strNew1.ToString() == "Y")
                            {
                                if (doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Bold == 0)
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                            }

                            // Column advances innermost, as in the font-name check.
                            intCol = intCol + 1;
                        }


                        intRow = intRow + 1;
                    }


                    intTableIndex = intTableIndex + 1;
                }

            }
            catch
            {
                // Interop exceptions, for example an out-of-range table or a missing cell, are
                // scored zero here.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Reached only when every cell carried the required effect, or when no effect was
            // selected.
            return fltScor;
        }

        /// <summary>
		/// 表格的文字间距:Biaoge_Wenzijianju
		/// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_Wenzijianju(Word.Document doc, Word_ScorePoint r)
        {

            int intTableIndex, intRow, intCol;
            string[] str19, str20;
            char[] charSpit = { '-' };

            // fltValue1 and fltValue2 receive the cell's Font.Spacing in points for whichever
            // literal strNew1 matches.
            float fltValue1 = (float)0.00, fltValue2 = (float)0.00;

            if (r == null)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            // Runs before strStar, strEnd, strNew1 and strNew2 are read below.
            getruler(r);

            if (doc.Tables.Count < 1)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }


            // Same table-row-column address format and range checks as the other two methods.
            str19 = strStar.ToString().Split(charSpit);

            str20 = strEnd.ToString().Split(charSpit);

            if (str19.Length != 3)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (str20.Length != 3)
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (!str19.Concat(str20).All(s => { int n; return int.TryParse(s, out n); }))
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(str20[0]) < Convert.ToInt32(str19[0]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(str20[1]) < Convert.ToInt32(str19[1]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            if (Convert.ToInt32(str20[2]) < Convert.ToInt32(str19[2]))
            {

                WriteError((string)strBackError, (string)strError);
                return 0;
            }


            // strNew1 selects the spacing case, and strNew2 holds the expected value as text.
            if (strNew1.ToString() == "")
            {
                WriteError((string)strBackError, (string)strError);
                return 0;

            }

            try
            {

                intTableIndex = Convert.ToInt32(str19[0]);

                while (intTableIndex <= Convert.ToInt32(str20[0]))

                {


                    intRow = Convert.ToInt32(str19[1]);
                    while (intRow <= Convert.ToInt32(str20[1]))
                    {
                        intCol = Convert.ToInt32(str19[2]);
                        while (intCol <= Convert.ToInt32(str20[2]))
                        {

                            // Font.Spacing is turned into text and compared with strNew2 as
                            // strings, so the expected value must be written as float.ToString
                            // prints it under the current culture: for example "2" rather than
                            // "2.0", and "1.5" for one and a half points.
                            if (strNew1.ToString() == "PLACEHOLDER_3")
                            {
                                fltValue1 = doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Spacing;

                                if (fltValue1.ToString() != strNew2.ToString())
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                            }

                            // This literal leads to the same string comparison against strNew2 as
                            // the branch above.
                            if (strNew1.ToString() == "PLACEHOLDER_4")
                            {
                                fltValue2 = doc.Tables[intTableIndex].Cell(intRow, intCol).Range.Font.Spacing;

                                if (fltValue2.ToString() != strNew2.ToString())
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0;
                                }
                            }

                            // Column advances innermost, so each row of the block is finished
                            // before the next.
                            intCol = intCol + 1;
                        }

                        intRow = intRow + 1;
                    }

                    intTableIndex = intTableIndex + 1;
                }
            }
            catch
            {
                // Any Interop exception during the walk scores zero.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }


            // Returned only if every addressed cell's spacing text equals strNew2, or if strNew1
            // matches neither literal.
            return fltScor;
        }
    }
}
