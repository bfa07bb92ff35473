/*
 * Scores one exam step by checking that every cell in a block of Word tables has the required
 * shading texture. The method reads a start and end position from strStar and strEnd and turns the
 * expected value in strNew1 into a texture name. It then walks every table, row and column between
 * those positions. Any bad input, mismatch or interop failure goes through WriteError with
 * strBackError and strError and yields 0; otherwise the method returns fltScor.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using ICSharpCode.SharpZipLib.Zip;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
namespace GalneRa
{
    internal partial class ClassWord
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Biaoge_diwenys(Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0f;
            }
            // Runs before any check, so it comes ahead of every read of strStar, strEnd and
            // strNew1 below.
            this.getruler(r);
            if (doc.Tables.Count < 1)
            {
                this.WriteError(this.strBackError, this.strError);
                return 0f;
            }

            // Each position must split on '-' into exactly three numbers: table, row and column.
            // For example, "1-2-3" to "1-4-5" covers table 1, rows 2 to 4, columns 3 to 5.
            char[] separator = new char[] { '-' };
            string[] start = this.strStar.Split(separator);
            string[] end = this.strEnd.Split(separator);
            if (start.Length != 3 || end.Length != 3)
            {
                this.WriteError(this.strBackError, this.strError);
                return 0f;
            }
            // Each part is checked on its own, so the range is a rectangular block, not a run of
            // cells in reading order.
            if (int.Parse(end[0]) < int.Parse(start[0])
                || int.Parse(end[1]) < int.Parse(start[1])
                || int.Parse(end[2]) < int.Parse(start[2]))
            {
                this.WriteError(this.strBackError, this.strError);
                return 0f;
            }

            string[] textureNames = new string[]
            {
                "texture01", "texture02", "texture03", "texture04", "texture05",
                "texture06", "texture07", "texture08", "texture09", "texture10",
                "texture11", "texture12", "texture13", "texture14", "texture15",
                "texture16", "texture17", "texture18", "texture19", "texture20",
                "texture21", "texture22", "texture23", "texture24", "texture25",
                "texture26", "texture27", "texture28", "texture29", "texture30",
                "texture31", "texture32", "texture33", "texture34", "texture35",
                "texture36", "texture37", "texture38", "texture39", "texture40",
                "texture41", "texture42", "texture43", "texture44", "texture45",
                "texture46", "texture47", "texture48", "texture49", "texture50",
                "texture51", "texture52", "texture53", "texture54", "texture02"
            };
            // Indexes match textureNames one to one, so the entry found here picks the texture
            // name at the same position.
            string[] shadingNames = new string[]
            {
                "texture01", "texture02", "shading03", "shading04", "shading05",
                "shading06", "shading07", "shading08", "shading09", "shading10",
                "shading11", "shading12", "shading13", "shading14", "shading15",
                "shading16", "shading17", "shading18", "shading19", "shading20",
                "shading21", "shading22", "shading23", "shading24", "shading25",
                "shading26", "shading27", "shading28", "shading29", "shading30",
                "shading31", "shading32", "shading33", "shading34", "shading35",
                "shading36", "shading37", "shading38", "shading39", "shading40",
                "shading41", "shading42", "shading43", "shading44", "shading45",
                "shading46", "shading47", "shading48", "shading49", "shading50",
                "shading51", "shading52", "shading53", "shading54", "shading55"
            };

            string text = "";
            // For example, strNew1 "shading03" gives text "texture03"; only the first match is
            // used.
            for (int num = 0; num < 55; num++)
            {
                if (shadingNames[num].Equals(this.strNew1))
                {
                    text = textureNames[num];
                    break;
                }
            }
            // An empty text means strNew1 matched no entry.
            if (text == "")
            {
                this.WriteError(this.strBackError, this.strError);
                return 0f;
            }

            try
            {
                for (int table = int.Parse(start[0]); table <= int.Parse(end[0]); table++)
                {
                    for (int row = int.Parse(start[1]); row <= int.Parse(end[1]); row++)
                    {
                        for (int col = int.Parse(start[2]); col <= int.Parse(end[2]); col++)
                        {
                            // Word interop tables and cells are 1-based, so the numbers from the
                            // positions are used as given.
                            WdTextureIndex wdTextureIndex = doc.Tables[table].Cell(row, col).Shading.Texture;
                            // Compares the enum's name as a string with the mapped name, so the
                            // two must be spelled exactly the same.
                            if (wdTextureIndex.ToString() != text)
                            {
                                this.WriteError(this.strBackError, this.strError);
                                return 0f;
                            }
                        }
                    }
                }
            }
            catch
            {
                this.WriteError(this.strBackError, this.strError);
                return 0f;
            }
            // Reached only when every cell in the block matched.
            return this.fltScor;
        }
    }
}
