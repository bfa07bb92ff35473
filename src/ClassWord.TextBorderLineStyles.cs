/*
 * Grades two Word formatting checks over a paragraph range, each returning the question's score
 * fltScor when the check passes and zero otherwise. Both methods call getruler(r) first, then read
 * the range from strStar and strEnd and the expected value from strNew1, so those fields must hold
 * this score point's data before the body runs. Each position in the range counts only non-empty
 * paragraphs, so it is mapped to a real 1-based Word paragraph index before the borders are read.
 * Every failure except a reversed range is logged through WriteError with strBackError and
 * strError, and any exception is caught and scored as zero.
 */
using System;
using Microsoft.Office.Interop.Word;
using System.Windows.Forms;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.Zip;
using Excel1 = Microsoft.Office.Interop.Excel;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// 文本基于边框线对齐一致性计算
        /// </summary>
        private float Wenben_biankuangysh(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // A missing score point yields zero without logging an error.
            if (r == null)
            {
                return 0f;
            }
            getruler(r);//获取预览标尺数据
            try
            {
                int intStar = ToNumber(ToText(strStar));
                int intEnd = ToNumber(ToText(strEnd));
                // The upper bound is compared with the total paragraph count, empty ones included,
                // while positions are later counted over non-empty paragraphs only.
                if (GetParagraphCount(doc.Paragraphs) < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // A reversed range returns zero without calling WriteError, unlike the other
                // failure paths.
                if (intEnd < intStar)
                {
                    return 0f;
                }
                // Only five values of strNew1 pass this guard. Of those, only two lead to a check
                // inside the loop, so the other three reach fltScor as long as the range is valid
                // and no call throws.
                if (!IsSame(strNew1, EncodedStrings.Get(2410))
                    && !IsSame(strNew1, EncodedStrings.Get(60578))
                    && !IsSame(strNew1, EncodedStrings.Get(51464))
                    && !IsSame(strNew1, EncodedStrings.Get(60586))
                    && !IsSame(strNew1, EncodedStrings.Get(31544)))
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                for (int i = intStar; i <= intEnd; i++)
                {
                    // intNum is rebuilt on every pass. Slot k-1 holds the ordinal of paragraph k
                    // among non-empty paragraphs, or 0 for a paragraph whose text is empty or
                    // equals the fixed marker. Example: paragraphs "A", empty, "B" give {1, 0, 2}.
                    int count = 1;
                    int[] intNum = new int[GetParagraphCount(doc.Paragraphs)];
                    for (int k = 1; k <= GetParagraphCount(doc.Paragraphs); k++)
                    {
                        intNum[k - 1] = 0;
                    }
                    for (int k = 1; k <= GetParagraphCount(doc.Paragraphs); k++)
                    {
                        if (IsSame(ToText(doc.Paragraphs[k].Range.Text), "")
                            || IsSame(doc.Paragraphs[k].Range.Text, EncodedStrings.Get(49638)))
                        {
                            continue;
                        }
                        intNum[k - 1] = count++;
                    }
                    // The ordinal i is replaced by the 1-based Word index of the matching
                    // paragraph. With {1, 0, 2} and i = 2, the match is at j = 2, so i becomes 3.
                    // If no slot matches, i keeps its value.
                    for (int j = 0; j < intNum.Length; j++)
                    {
                        if (intNum[j] == i)
                        {
                            i = j + 1;
                            break;
                        }
                    }
                    string strType = (string)strNew1;
                    // Under this value every paragraph reached in the range must have its borders
                    // enabled, and the first one without them fails the question.
                    if (IsSame(strType, EncodedStrings.Get(51464)))
                    {
                        if (!IsBorderEnabled(doc.Paragraphs[i].Borders))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                    else if (!IsSame(strType, EncodedStrings.Get(60578)) && IsSame(strType, EncodedStrings.Get(2410)))
                    {
                        // The name of the paragraph's line style enum is tested with HasText
                        // against a fixed value, and a match fails the question at once.
                        Microsoft.Office.Interop.Word.WdLineStyle intStyle = GetLineStyle(doc.Paragraphs[i].Borders);//边框线类型
                        if (HasText(intStyle.ToString(), EncodedStrings.Get(51602)))
                        {
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                    }
                }
                return fltScor;
            }
            catch
            {
                // Any exception raised inside the try, including from the Word interop calls, is
                // logged and scored as zero.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }

        /// <summary>
        /// 文本一致性无边框计算
        /// </summary>
        private float Wenben_biankuangxx(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0f;
            }
            getruler(r);//获取预览标尺数据
            try
            {
                // xunhuan and danweixunhuan are parallel arrays of 25 entries. The loop below
                // swaps strNew1 for the entry at the same index in danweixunhuan. The field itself
                // is overwritten, so later readers of strNew1 see the mapped value. With no match,
                // strNew1 stays as given.
                string[] xunhuan =
                 { 
                 EncodedStrings.Get(61798),
                 EncodedStrings.Get(58490),
                 EncodedStrings.Get(58500),
                 EncodedStrings.Get(58512), 
                 EncodedStrings.Get(58524),
                 EncodedStrings.Get(58536),
                 EncodedStrings.Get(58548),
                 EncodedStrings.Get(58560),
                 EncodedStrings.Get(58570),
                 EncodedStrings.Get(58580),
                 EncodedStrings.Get(58594),
                 EncodedStrings.Get(58608),
                 EncodedStrings.Get(58624),
                 EncodedStrings.Get(58638),
                 EncodedStrings.Get(58652),
                 EncodedStrings.Get(58668),
                 EncodedStrings.Get(58686),
                 EncodedStrings.Get(58704),
                 EncodedStrings.Get(51434),
                 EncodedStrings.Get(58724),
                 EncodedStrings.Get(58736), 
                 EncodedStrings.Get(58746),
                 EncodedStrings.Get(58760),
                    EncodedStrings.Get(58774),
                    EncodedStrings.Get(58786)
                 };
                string[] danweixunhuan = {
                EncodedStrings.Get(51602),
                EncodedStrings.Get(58798),
                EncodedStrings.Get(58836),
                EncodedStrings.Get(58868),  
                EncodedStrings.Get(58918),
                EncodedStrings.Get(58968),
                EncodedStrings.Get(59008),
                EncodedStrings.Get(59054),
                EncodedStrings.Get(59092),
                EncodedStrings.Get(59130),
                EncodedStrings.Get(59190),
                EncodedStrings.Get(59250),
                EncodedStrings.Get(59318),
                EncodedStrings.Get(59374),
                EncodedStrings.Get(59430),
                EncodedStrings.Get(59494),
                EncodedStrings.Get(59554),
                EncodedStrings.Get(59614),
                EncodedStrings.Get(59682),
                EncodedStrings.Get(59728),
                EncodedStrings.Get(59774),
                            EncodedStrings.Get(59828),
                            EncodedStrings.Get(59870),
                            EncodedStrings.Get(59914),
                            EncodedStrings.Get(59950)
            };
                for (int s = 0; s < xunhuan.Length; s++)
                {
                    if (IsSame(ToText(xunhuan[s]), ToText(strNew1)))
                    {
                        strNew1 = danweixunhuan[s].ToString();
                        break;
                    }
                }
                int intStar = ToNumber(ToText(strStar));
                int intEnd = ToNumber(ToText(strEnd));
                if (GetParagraphCount(doc.Paragraphs) < intEnd)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // hasBorder becomes 1 once any paragraph in the range shows a line style whose
                // name matches strNew1. That single hit fails the whole question after the loop.
                int hasBorder = 0;
                if (intEnd < intStar)
                {
                    return 0f;
                }
                for (int i = intStar; i <= intEnd; i++)
                {
                    int count = 1;
                    int[] intNum = new int[GetParagraphCount(doc.Paragraphs)];
                    for (int k = 1; k <= GetParagraphCount(doc.Paragraphs); k++)
                    {
                        intNum[k - 1] = 0;
                    }
                    for (int k = 1; k <= GetParagraphCount(doc.Paragraphs); k++)
                    {
                        if (IsSame(ToText(doc.Paragraphs[k].Range.Text), "")
                            || IsSame(doc.Paragraphs[k].Range.Text, EncodedStrings.Get(49638)))
                        {
                            continue;
                        }
                        intNum[k - 1] = count++;
                    }
                    for (int j = 0; j < intNum.Length; j++)
                    {
                        if (intNum[j] == i)
                        {
                            i = j + 1;
                            break;
                        }
                    }
                    // strNew3 chooses the border source: one value reads the borders on the
                    // paragraph's font, and the other reads the paragraph's own borders. Any other
                    // value checks nothing, so the range passes.
                    if (IsSame(strNew3, EncodedStrings.Get(62930)))
                    {
                        Microsoft.Office.Interop.Word.WdLineStyle intStyle = GetLineStyle(doc.Paragraphs[i].Range.Font.Borders);
                        if (HasText(intStyle.ToString(), strNew1))
                        {
                            hasBorder = 1;
                        }
                    }
                    else if (IsSame(strNew3, EncodedStrings.Get(60570)))
                    {
                        Microsoft.Office.Interop.Word.WdLineStyle intStyle = GetLineStyle(doc.Paragraphs[i].Borders);
                        if (HasText(intStyle.ToString(), strNew1))
                        {
                            hasBorder = 1;
                        }
                    }
                }
                // Scoring is inverted here: finding the style is the error, and the score is
                // returned only when no paragraph matched.
                if (hasBorder == 1)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                return fltScor;
            }
            catch
            {
                // Exceptions from the interop calls or the helpers end the check with a logged
                // error and zero, just as in the method above.
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
        }
    }
}
