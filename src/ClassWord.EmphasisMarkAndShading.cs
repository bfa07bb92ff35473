/*
 * Two scoring checks on a Word document follow one pattern. Each takes a score point and calls
 * getruler on it. It then reads strStar and strEnd as a 1-based paragraph range, strNew1 as the
 * target value and fltScor as the points. It walks the range, renumbers the paragraphs that have
 * text, and compares one property of the matching paragraph with the target. The first match, an
 * end beyond the document or any exception is reported through WriteError with strBackError and
 * strError and scores 0; a null score point scores 0 without logging.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Word = Microsoft.Office.Interop.Word;

namespace GalneRa
{
    internal partial class ClassWord
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_zhaozhonghao(Document doc, Word_ScorePoint r)
        {
            float result;
            if (r != null)
            {
                this.getruler(r);
            }
            else
            {
                return 0f;
            }
            try
            {
                // A non-numeric start or end throws here and ends in the catch block, which logs
                // the error and returns 0.
                int num = int.Parse(this.strStar.ToString());
                int num2 = int.Parse(this.strEnd.ToString());
                // The end index must exist in the document: with 10 paragraphs and an end of 12,
                // the error is logged and 0 returned.
                if (doc.Paragraphs.Count < num2)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                // A reversed range such as start 5 and end 3 scores 0 but, unlike the case above,
                // logs nothing.
                if (num2 < num)
                {
                    return 0f;
                }
                if (this.strNew1.ToString() == "")
                {
                    this.strNew1 = "";
                }
                else
                {
                    this.strNew1 = "";
                }
                for (int num3 = num; num3 <= num2; num3++)
                {
                    int num4 = 1;
                    // The numbering table is rebuilt once for each paragraph in the range, so
                    // every pass walks all of doc.Paragraphs through interop calls.
                    int[] array = new int[doc.Paragraphs.Count];
                    for (int i = 1; i <= doc.Paragraphs.Count; i++)
                    {
                        array[i - 1] = 0;
                    }
                    // Paragraphs with text get consecutive numbers from 1 and the rest keep 0: for
                    // four paragraphs where only the second is empty, the table is 1, 0, 2, 3.
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        if (doc.Paragraphs[j].Range.Text.ToString().TrimEnd('\r', '\a') != "" && doc.Paragraphs[j].Range.Text != "")
                        {
                            array[j - 1] = num4++;
                        }
                    }
                    // Finds the slot holding the wanted number and turns it into a 1-based
                    // paragraph index; in the example above, number 3 becomes paragraph 4.
                    for (int k = 0; k <= array.Length; k++)
                    {
                        if (array[k] == num3)
                        {
                            num3 = k + 1;
                            break;
                        }
                    }
                    // Word's Paragraphs collection is 1-based, which is why the slot index is
                    // shifted by one above.
                    WdEmphasisMark wdEmphasisMark = doc.Paragraphs[num3].Range.Font.EmphasisMark;
                    // The enum's name is compared as text with strNew1; equality means the checked
                    // mark is present, so the step fails at the first matching paragraph.
                    if (wdEmphasisMark.ToString().Equals(this.strNew1))
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                }
                result = this.fltScor;
            }
            catch
            {
                // Any COM or indexing failure during the walk is scored the same as a wrong
                // answer.
                this.WriteError((string)this.strBackError, (string)this.strError);
                result = 0f;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Wenben_Diwenysh(Document doc, Word_ScorePoint r)
        {
            float result;
            if (r != null)
            {
                this.getruler(r);
            }
            else
            {
                return 0f;
            }
            try
            {
                int num = int.Parse(this.strStar.ToString());
                int num2 = int.Parse(this.strEnd.ToString());
                if (doc.Paragraphs.Count < num2)
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                if (num2 < num)
                {
                    return 0f;
                }
                // Positional table: the entry at index i is the text compared with the texture
                // when strNew1 matches the name at index i of array2 below.
                string[] array = new string[]
                {
                    "CLEAR",
                    "WDTEXTURECROSS",
                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "",
                    "WDTEXTURECROSS"
                };
                string[] array2 = new string[]
                {
                    "CLEAR",
                    "WDTEXTURECROSS",
                    "WDTEXTUREDARKCROSSPATTERN",
                    "WDTEXTURECROSSPATTERN",
                    "WDTEXTUREDIAGONALCROSS",
                    "WDTEXTURESOLID",
                    "WDTEXTUREDARKDIAGONALCROSSPATTERN",
                    "WDTEXTUREDARKDIAGONALCROSSPATTERN2",
                    "WDTEXTUREDIAGONALCROSSPATTERN",
                    "WDTEXTUREDARKDIAGONALSTRIPE",
                    "WDTEXTUREDARKDIAGONALSTRIPE2",
                    "WDTEXTUREDARKHORIZONTAL",
                    "WDTEXTUREDARKVERTICAL",
                    "WDTEXTUREDARKREVERSEDIAGONALSTRIPE",
                    "WDTEXTUREDARKREVERSEDIAGONALSTRIPE2",
                    "WDTEXTUREHORIZONTAL",
                    "WDTEXTUREDARKHORIZONTALSTRIPE",
                    "WDTEXTURELIGHTHORIZONTAL",
                    "WDTEXTUREVERTICAL",
                    "WDTEXTUREDARKVERTICALSTRIPE",
                    "WDTEXTURELIGHTVERTICAL",
                    "WDTEXTURENEGATIVEGRAY10",
                    "WDTEXTUREREVERSEDIAGONALSTRIPE",
                    "WDTEXTURELIGHTDOWNWARDDIAGONAL",
                    "WDTEXTURENEGATIVEGRAY12",
                    "WDTEXTUREDIAGONALSTRIPE",
                    "WDTEXTURELIGHTUPWARDDIAGONAL",
                    "WDTEXTURENEGATIVEGRAY65",
                    "WDTEXTURENEGATIVEGRAY60",
                    "WDTEXTURENEGATIVEGRAY20",
                    "WDTEXTURENEGATIVEGRAY625",
                    "WDTEXTURENEGATIVEGRAY375",
                    "WDTEXTURENEGATIVEGRAY25",
                    "WDTEXTURENEGATIVEGRAY35",
                    "WDTEXTURENEGATIVEGRAY50",
                    "WDTEXTURENEGATIVEGRAY30",
                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", ""
                };
                string text = "";
                // Looks strNew1 up in array2. Only CLEAR at index 0 and WDTEXTURECROSS at index 1
                // map to non-empty entries; WDTEXTURESOLID, at index 5, gives an empty string.
                for (int i = 0; i < 55; i++)
                {
                    if (array2[i] == this.strNew1.ToString())
                    {
                        text = array[i];
                        break;
                    }
                }
                // A target name that is unknown or maps to an empty entry fails the step before
                // any paragraph is read.
                if (text == "")
                {
                    this.WriteError((string)this.strBackError, (string)this.strError);
                    return 0f;
                }
                for (int num3 = num; num3 <= num2; num3++)
                {
                    int num4 = 1;
                    int[] array3 = new int[doc.Paragraphs.Count];
                    for (int j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        array3[j - 1] = 0;
                    }
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        if (doc.Paragraphs[k].Range.Text.ToString().TrimEnd('\r', '\a') != "" && doc.Paragraphs[k].Range.Text != "")
                        {
                            array3[k - 1] = num4++;
                        }
                    }
                    for (int l = 0; l <= array3.Length; l++)
                    {
                        if (array3[l] == num3)
                        {
                            num3 = l + 1;
                            break;
                        }
                    }
                    // The texture is read from the shading of the paragraph range's font, not from
                    // paragraph shading.
                    WdTextureIndex wdTextureIndex = doc.Paragraphs[num3].Range.Font.Shading.Texture;
                    if (wdTextureIndex.ToString().ToUpperInvariant().Equals(text))
                    {
                        this.WriteError((string)this.strBackError, (string)this.strError);
                        return 0f;
                    }
                }
                // Reached only when no paragraph in the range carried the checked texture.
                result = this.fltScor;
            }
            catch
            {
                this.WriteError((string)this.strBackError, (string)this.strError);
                result = 0f;
            }
            return result;
        }
    }
}
