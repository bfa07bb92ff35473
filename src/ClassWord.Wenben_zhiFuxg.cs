/*
 * Grades one Word exam task by checking font attributes, emphasis marks or borders over a numbered
 * range of non-empty paragraphs. Wenben_zhiFuxg calls getruler with the score point and then reads
 * the shared fields strOld, strNew1, strNew2, strNew3, strStar, strEnd, strBackError, strError and
 * fltScor. strOld either selects whole-paragraph checking or names the text to find. strNew1 picks
 * which attribute is tested. Every failed check, bad parameter or Word exception calls WriteError
 * with strBackError and strError and returns 0; passing all checks returns fltScor.
 */
using Microsoft.Office.Interop.Word;
using System;
using WordApp = Microsoft.Office.Interop.Word.Application;
using WordDocument = Microsoft.Office.Interop.Word.Document;
using System.Management;
using System.Windows.Forms;
using GalneRa.ConfigFile;
using GalneRa;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// 检查指定段落中指定文字的字体格式
        /// </summary>
        /// <returns></returns>
        private float Wenben_zhiFuxg(Document doc, Word_ScorePoint r)
        {
            // A missing score point gives 0 without recording an error, unlike the parameter and
            // document failures below.
            if (r == null)
            {
                return 0f;
            }
            // getruler runs before any of the str fields are read, so every check below uses the
            // values present after this call.
            getruler(r);
            //判断考点参数是否存在
            if (GetTextLength(ToText(strOld)) < 1
                || GetTextLength(ToText(strNew1)) < 1
                || GetTextLength(ToText(strNew2)) < 1
                || GetTextLength(ToText(strNew3)) < 1)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // strStar and strEnd are converted to numbers that count only non-empty paragraphs,
            // not Word's physical paragraphs. The mapping happens inside the loop.
            int startParagraph = ToNumber(ToText(strStar));
            int endParagraph = ToNumber(ToText(strEnd));
            // The end of the range may not exceed the physical paragraph count. Asking for
            // paragraph 12 of a 10-paragraph document records an error.
            if (GetParagraphCount(doc.Paragraphs) < endParagraph)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // A reversed range, for example start 5 and end 3, gives 0 but records no error.
            if (endParagraph < startParagraph)
            {
                return 0f;
            }
            // Any exception thrown inside this block, from Word interop or from a helper, ends in
            // the catch below. That records an error and gives no score.
            try
            {
                // offset adds up the text lengths of the paragraphs already visited. found counts
                // visited paragraphs in which the search text was located. occurrence, read from
                // strNew2, picks which of those matches is checked.
                int offset = 0;
                int found = 0;
                int occurrence = ToNumber(ToText(strNew2));
                for (int x = startParagraph; x <= endParagraph; x++)
                {
                    //为非空段落编号
                    int counter = 1;
                    // The numbering table is rebuilt on every pass, sized to the current paragraph
                    // count. Slot i holds the non-empty ordinal of Word paragraph i+1, and 0 means
                    // the paragraph gets no number.
                    int[] paragraphNumbers = new int[GetParagraphCount(doc.Paragraphs)];
                    for (int row = 1; row <= GetParagraphCount(doc.Paragraphs); row++)
                    {
                        paragraphNumbers[row - 1] = 0;
                    }
                    // Word's Paragraphs collection is 1-based, so row runs from 1 to the count and
                    // writes to slot row-1.
                    for (int row = 1; row <= GetParagraphCount(doc.Paragraphs); row++)
                    {
                        // A paragraph is skipped when its text is empty or equals a fixed
                        // protected string. Skipped paragraphs keep 0, and the others get
                        // consecutive numbers. Example: paragraphs with text, blank, text give the
                        // table [1, 0, 2].
                        if (TextEquals(ToText(doc.Paragraphs[row].Range.Text), "")
                            || TextEquals(doc.Paragraphs[row].Range.Text, ProtectedStrings.Get(49638)))
                        {
                            continue;
                        }
                        paragraphNumbers[row - 1] = counter++;
                    }
                    // x is turned from a non-empty ordinal into a physical paragraph number. With
                    // the table [1, 0, 2], x = 2 is found at index 2, so x becomes 3. If no slot
                    // holds x, x is left unchanged.
                    int ordinal = x;
                    for (int index = 0; index < paragraphNumbers.Length; index++)
                    {
                        if (paragraphNumbers[index] == x)
                        {
                            x = index + 1;
                            break;
                        }
                    }

                    // When strOld equals this fixed value, no text is searched and the whole
                    // paragraph's font is tested. Any other value is treated as text to locate.
                    if (TextEquals(ToText(strOld), ProtectedStrings.Get(50140)))
                    {
                        //检查整个段落的字体格式
                        string checkItem = strNew1;
                        // Each branch compares strNew1 with one fixed protected string and calls
                        // the matching font getter on the whole paragraph. A return of 0 counts as
                        // the attribute being absent. If strNew1 matches no branch, no check runs
                        // and the paragraph passes.
                        if (TextEquals(checkItem, ProtectedStrings.Get(51394)))
                        {
                            if (GetFontAttribute3(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51446)))
                        {
                            WdEmphasisMark emphasis = GetEmphasisMark(doc.Paragraphs[x].Range.Font);
                            // The emphasis mark's enum name must equal a fixed name. Any other
                            // mark on the paragraph, including none, fails.
                            if (TextNotEquals(emphasis.ToString(), ProtectedStrings.Get(51540)))
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51434)))
                        {
                            if (GetFontAttribute2(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51480)))
                        {
                            if (GetFontAttribute4(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51412)))
                        {
                            if (GetFontAttribute5(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51496)))
                        {
                            if (GetFontAttribute6(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51472)))
                        {
                            if (GetFontAttribute7(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51488)))
                        {
                            if (GetFontAttribute8(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51528)))
                        {
                            if (GetFontAttribute9(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51422)))
                        {
                            if (GetFontAttribute10(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51512)))
                        {
                            if (GetFontAttribute11(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51464)))
                        {
                            if (GetFontAttribute1(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                        else if (TextEquals(checkItem, ProtectedStrings.Get(51456)))
                        {
                            if (GetFontAttribute12(doc.Paragraphs[x].Range.Font) == 0)
                            {
                                WriteError(strBackError, strError);
                                return 0f;
                            }
                        }
                    }
                    else
                    {
                        //查找指定文字的位置
                        int itt = FindText(doc.Paragraphs[x].Range.Text, ToText(strOld));
                        // itt is where strOld starts in this paragraph's text and ff is just past
                        // its end. Example: text found at 4 with length 3 gives itt 4 and ff 7.
                        int ff = itt + GetTextLength(ToText(strOld));
                        // For these two strNew1 values the checked span moves past the search
                        // text. It starts at the last character of the found text and runs strNew3
                        // characters on. Example: itt 4, length 3 and strNew3 5 give itt 6 and ff
                        // 11.
                        if (itt >= 0 && (TextEquals(strNew1, ProtectedStrings.Get(51394))
                            || TextEquals(strNew1, ProtectedStrings.Get(51402))))
                        {
                            itt = itt + GetTextLength(ToText(strOld)) - 1;
                            ff = itt + ToNumber(ToText(strNew3));
                        }
                        // A negative itt is treated as not found in this paragraph. found counts
                        // at most one match per paragraph, because only one position is taken from
                        // each paragraph's text.
                        if (itt >= 0)
                        {
                            found++;
                            // Only the match whose count equals occurrence is checked. With
                            // occurrence 2, the first paragraph containing the text is passed over
                            // and the second one is tested.
                            if (found == occurrence)
                            {
                                // The paragraph-relative positions become document character
                                // positions. The text length of every paragraph before x is
                                // added, so the Range calls below address the right
                                // characters.
                                for (int previous = 1; previous < x; previous++)
                                {
                                    itt += GetTextLength(doc.Paragraphs[previous].Range.Text);
                                    ff += GetTextLength(doc.Paragraphs[previous].Range.Text);
                                }
                                // doc.Range takes its start and end by ref as object, so the
                                // integers are boxed into locals first. rag is exactly [itt, ff).
                                // range1 extends one character past the end, and range2 starts one
                                // character before the start.
                                object j = itt;
                                object b = ff;
                                object after = ff + 1;
                                object before = itt - 1;
                                Range rag = doc.Range(ref j, ref b);
                                Range range1 = doc.Range(ref j, ref after);
                                Range range2 = doc.Range(ref before, ref b);

                                //检查指定文字的字体格式
                                string checkItem = strNew1;
                                // The same strNew1 values as in the whole-paragraph branch choose
                                // the getter. Here rag, range1 and range2 must all pass, so a 0
                                // from the getter on any of the three spans rejects the answer.
                                if (TextEquals(checkItem, ProtectedStrings.Get(51394)))
                                {
                                    if (GetFontAttribute3(range1.Font) == 0 || GetFontAttribute3(range2.Font) == 0 || GetFontAttribute3(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51446)))
                                {
                                    // Both widened ranges must carry some emphasis mark, since 0
                                    // is the enum's no-mark value. The exact span's mark must
                                    // match the fixed name by its enum name.
                                    if (GetEmphasisMark(range1.Font) == 0 || GetEmphasisMark(range2.Font) == 0
                                        || TextNotEquals(GetEmphasisMark(rag.Font).ToString(), ProtectedStrings.Get(51540)))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51434)))
                                {
                                    if (GetFontAttribute2(range1.Font) == 0 || GetFontAttribute2(range2.Font) == 0 || GetFontAttribute2(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51480)))
                                {
                                    if (GetFontAttribute4(range1.Font) == 0 || GetFontAttribute4(range2.Font) == 0 || GetFontAttribute4(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51412)))
                                {
                                    if (GetFontAttribute5(range1.Font) == 0 || GetFontAttribute5(range2.Font) == 0 || GetFontAttribute5(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51496)))
                                {
                                    if (GetFontAttribute6(range1.Font) == 0 || GetFontAttribute6(range2.Font) == 0 || GetFontAttribute6(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51472)))
                                {
                                    if (GetFontAttribute7(range1.Font) == 0 || GetFontAttribute7(range2.Font) == 0 || GetFontAttribute7(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51488)))
                                {
                                    if (GetFontAttribute8(range1.Font) == 0 || GetFontAttribute8(range2.Font) == 0 || GetFontAttribute8(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51528)))
                                {
                                    if (GetFontAttribute9(range1.Font) == 0 || GetFontAttribute9(range2.Font) == 0 || GetFontAttribute9(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51422)))
                                {
                                    if (GetFontAttribute10(range1.Font) == 0 || GetFontAttribute10(range2.Font) == 0 || GetFontAttribute10(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51512)))
                                {
                                    if (GetFontAttribute11(range1.Font) == 0 || GetFontAttribute11(range2.Font) == 0 || GetFontAttribute11(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51464)))
                                {
                                    if (GetFontAttribute1(range1.Font) == 0 || GetFontAttribute1(range2.Font) == 0 || GetFontAttribute1(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(51456)))
                                {
                                    if (GetFontAttribute12(range1.Font) == 0 || GetFontAttribute12(range2.Font) == 0 || GetFontAttribute12(rag.Font) == 0)
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }

                                //检查边框格式
                                checkItem = ToText(strNew1);
                                // For this value, the exact span's border line style must differ
                                // from the fixed style name. The range that extends one character
                                // past the end must have exactly that style, by enum name.
                                if (TextEquals(checkItem, ProtectedStrings.Get(11584)))
                                {
                                    WdLineStyle lineStyle = GetBorderLineStyle(rag.Font.Borders);
                                    if (TextEquals(lineStyle.ToString(), ProtectedStrings.Get(51602)))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                    lineStyle = GetBorderLineStyle(range1.Font.Borders);
                                    if (TextNotEquals(lineStyle.ToString(), ProtectedStrings.Get(51602)))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                    lineStyle = GetBorderLineStyle(range1.Font.Borders);
                                    if (TextNotEquals(lineStyle.ToString(), ProtectedStrings.Get(51602)))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                                else if (TextEquals(checkItem, ProtectedStrings.Get(2410)))
                                {
                                    // For this value, only the exact span is tested, and its
                                    // border line style must equal the fixed style name.
                                    WdLineStyle lineStyle = GetBorderLineStyle(rag.Font.Borders);
                                    if (TextNotEquals(lineStyle.ToString(), ProtectedStrings.Get(51602)))
                                    {
                                        WriteError(strBackError, strError);
                                        return 0f;
                                    }
                                }
                            }
                        }
                    }
                    // The length of the paragraph just visited, at its physical number x, is added
                    // to offset. Later matches take their document positions from the paragraphs
                    // before them. x then returns to its non-empty ordinal.
                    offset += GetTextLength(doc.Paragraphs[x].Range.Text);
                    x = ordinal;
                }
            }
            catch
            {
                // The exception itself is discarded. Only WriteError with the task's error fields
                // is recorded, and the task scores 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            // Reached only when no check returned early, so the task's full score held in fltScor
            // is returned.
            return fltScor;
        }

    }
}
