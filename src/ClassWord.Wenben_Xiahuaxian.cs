/*
 * Scores one grading point by checking the underline style and font colour of text in a Word
 * document against expected values held in shared fields of the partial class. The expected
 * underline and colour names are first converted through parallel lookup arrays. The paragraph
 * range is then read from strStar and strEnd. Each requested paragraph number counts only
 * non-blank paragraphs that differ from one fixed text, so it is remapped to Word's 1-based index
 * before any text is read. In STRNEW3_MODE one occurrence of strOld is checked; otherwise whole
 * paragraphs are. Any mismatch or exception calls WriteError and yields zero, and success yields
 * fltScor.
 */
using System;
using System.Linq;
using System.Timers;
using Microsoft.Office.Interop.Word;   //导入必要的Word命名空间
using Microsoft.Win32;
using System.Data.OleDb; 

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor only when every check passes. A null point, a bad range, a mismatch or
        /// an exception gives 0. The str fields compared below are read only after getruler(r) has
        /// run.
        /// </summary>
        private float Wenben_Xiahuaxian(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // A null point returns 0 at once, without calling WriteError.
            if (r == null)
            {
                return 0;
            }
            getruler(r);
            float score = 0f;
            try
            {
                // strold and underlineNames are parallel arrays: a match at index o replaces
                // strNew1 with strold[o]. If no name matches, strNew1 keeps its value and is
                // compared as written.
                string[] strold =
                {"下划线", "着重号", "项目符号和编号", "段落位置", "段前间距", "段后间距", "加粗", "字号"};

                string[] underlineNames =
                {"UNDERLINE_1", "UNDERLINE_2", "UNDERLINE_3", "UNDERLINE_4", "UNDERLINE_5", "UNDERLINE_6", "UNDERLINE_7", "UNDERLINE_8"};

                for (int o = 0; o < 8; o++)
                {
                    if (underlineNames[o] == (string)strNew1)
                    {
                        strNew1 = strold[o];
                    }
                }

                // An empty strNew2 turns off the colour check in both branches below.
                if ((string)strNew2 != "")
                {
                    string[] colorValues =
                    {
                        "COLOR_VALUE_1", "COLOR_VALUE_2", "COLOR_VALUE_3", "COLOR_VALUE_4", "COLOR_VALUE_5",
                        "COLOR_VALUE_6", "COLOR_VALUE_7", "COLOR_VALUE_8", "COLOR_VALUE_9", "COLOR_VALUE_10",
                        "COLOR_VALUE_11", "COLOR_VALUE_12", "COLOR_VALUE_13", "COLOR_VALUE_14", "COLOR_VALUE_15",
                        "COLOR_VALUE_16", "COLOR_VALUE_17", "COLOR_VALUE_18", "COLOR_VALUE_19", "COLOR_VALUE_20",
                        "COLOR_VALUE_21", "COLOR_VALUE_22", "COLOR_VALUE_23", "COLOR_VALUE_24", "COLOR_VALUE_25",
                        "COLOR_VALUE_26", "COLOR_VALUE_27", "COLOR_VALUE_28", "COLOR_VALUE_29", "COLOR_VALUE_30",
                        "COLOR_VALUE_31", "COLOR_VALUE_32", "COLOR_VALUE_33", "COLOR_VALUE_34", "COLOR_VALUE_35"
                    };
                    string[] colorNames =
                    {
                        "COLOR_NAME_1", "COLOR_NAME_2", "COLOR_NAME_3", "COLOR_NAME_4", "COLOR_NAME_5",
                        "COLOR_NAME_6", "COLOR_NAME_7", "COLOR_NAME_8", "COLOR_NAME_9", "COLOR_NAME_10",
                        "COLOR_NAME_11", "COLOR_NAME_12", "COLOR_NAME_13", "COLOR_NAME_14", "COLOR_NAME_15",
                        "COLOR_NAME_16", "COLOR_NAME_17", "COLOR_NAME_18", "COLOR_NAME_19", "COLOR_NAME_20",
                        "COLOR_NAME_21", "COLOR_NAME_22", "COLOR_NAME_23", "COLOR_NAME_24", "COLOR_NAME_25",
                        "COLOR_NAME_26", "COLOR_NAME_27", "COLOR_NAME_28", "COLOR_NAME_29", "COLOR_NAME_5",
                        "COLOR_NAME_31", "COLOR_NAME_32", "COLOR_NAME_33", "COLOR_NAME_34", "COLOR_NAME_35"
                    };
                    // The first matching name wins, and the expected name is trimmed before
                    // comparing. If nothing matches, strNew2 stays as given.
                    for (int y = 0; y < 35; y++)
                    {
                        if (colorNames[y] == ((string)strNew2).Trim())
                        {
                            strNew2 = colorValues[y];
                            break;
                        }
                    }
                }

                // Non-numeric text makes Convert.ToInt32 throw, which the catch turns into an
                // error and zero. For example, strStar "2" and strEnd "4" check counted paragraphs
                // 2 to 4.
                int start = Convert.ToInt32(((string)strStar).Trim());
                int end = Convert.ToInt32(((string)strEnd).Trim());
                if (doc.Paragraphs.Count < end)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
                // A reversed range returns zero without logging an error, unlike the out-of-range
                // case above.
                if (end < start)
                {
                    return 0f;
                }

                if ((string)strNew3 == "STRNEW3_MODE")
                {
                    int found = 1;
                    int occurrence = 0;
                    int endPos = 0;
                    int offset = 0;
                    // target is the character count of strEnd's text, not its value. For example,
                    // strEnd "12" gives target 2 and strEnd "5" gives 1. It picks which counted
                    // occurrence of strOld gets checked.
                    int endLength = ((string)strEnd).Length;
                    int target = Convert.ToInt32(endLength.ToString().Trim());
                    if (doc.Paragraphs.Count < end)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    bool ok = true;
                    for (int reqPara = start; reqPara <= end; reqPara++)
                    {
                        int para = reqPara;
                        int number = 1;
                        // ids maps Word index k to its counted number, and skipped paragraphs stay
                        // 0. For example, paragraphs [text, blank, text] give ids [1, 0, 2], so
                        // requested paragraph 2 maps to Word paragraph 3.
                        int[] ids = new int[doc.Paragraphs.Count];
                        for (int k = 1; k <= doc.Paragraphs.Count; k++)
                        {
                            ids[k - 1] = 0;
                        }
                        for (int k = 1; k <= doc.Paragraphs.Count; k++)
                        {
                            if (doc.Paragraphs[k].Range.Text.Trim() == "")
                            {
                                continue;
                            }
                            if (doc.Paragraphs[k].Range.Text == "Sample Enterprise: IQForce v10.0 - Production")
                            {
                                continue;
                            }
                            ids[k - 1] = number++;
                        }
                        // para is overwritten with the Word index k+1, and the outer loop
                        // keeps counting requested paragraphs.
                        for (int k = 0; k < ids.Length; k++)
                        {
                            if (ids[k] == para)
                            {
                                para = k + 1;
                                break;
                            }
                        }

                        string oldText = ((string)strOld).Trim();
                        // found is a 0-based character offset inside the paragraph text. A
                        // paragraph without strOld is skipped and leaves found negative.
                        found = doc.Paragraphs[para].Range.Text.IndexOf(oldText);
                        endPos = found + ((string)strOld).Trim().Length;
                        if (found < 0)
                        {
                            continue;
                        }
                        // occurrence is declared outside the paragraph loop, so the count carries
                        // across paragraphs. The check runs once it reaches target.
                        for (int times = 0; times <= target; times++)
                        {
                            occurrence++;
                            if (occurrence == target)
                            {
                                // This converts the paragraph-relative offsets into document
                                // character positions by adding the text lengths of all earlier
                                // paragraphs, paragraph marks included. For example, with earlier
                                // lengths 10 and 8, a match at 3 in paragraph 3 starts at 21.
                                for (int q = 1; q < para; q++)
                                {
                                    offset += doc.Paragraphs[q].Range.Text.Length;
                                }
                                found += offset;
                                endPos += offset;
                                object rangeStart = found;
                                object rangeEnd = endPos;
                                object pastEnd = endPos + 1;
                                // The range normally extends one character past the match. It
                                // stays at endPos when the match reaches the paragraph's final
                                // characters.
                                if (!(endPos - offset < doc.Paragraphs[para].Range.Text.Length - 1))
                                {
                                    pastEnd = endPos;
                                }
                                ((Microsoft.Office.Interop.Word._Document)doc).Range(ref rangeStart, ref rangeEnd);
                                Microsoft.Office.Interop.Word.Range range = ((Microsoft.Office.Interop.Word._Document)doc).Range(ref rangeStart, ref pastEnd);
                                if ((string)strNew1 != "")
                                {
                                    // The enum's ToString gives the member name, such as
                                    // wdUnderlineSingle, so strNew1 must hold that name to match.
                                    WdUnderline underline = range.Font.Underline;
                                    if (underline.ToString().Trim() != (string)strNew1)
                                    {
                                        ok = false;
                                    }
                                }
                                if ((string)strNew2 != "")
                                {
                                    // WdColor prints a member name such as wdColorRed. A colour
                                    // with no named member prints as a number, so strNew2 must use
                                    // the same form.
                                    WdColor color = range.Font.Color;
                                    if (color.ToString().Trim() != (string)strNew2)
                                    {
                                        ok = false;
                                    }
                                }
                                break;
                            }
                            // Each new search starts after the previous match, so matches never
                            // overlap.
                            found = doc.Paragraphs[para].Range.Text.IndexOf(((string)strOld).Trim(), found + ((string)strOld).Trim().Length);
                            endPos = found + ((string)strOld).Trim().Length;
                            if (found < 0)
                            {
                                break;
                            }
                        }
                        if (occurrence == target)
                        {
                            break;
                        }
                    }
                    // found is negative only when the searches ran out before the target
                    // occurrence, which fails the point.
                    if (found < 0)
                    {
                        ok = false;
                    }
                    if (!ok)
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0f;
                    }
                    score = fltScor;
                }
                else
                {
                    // In this mode the whole paragraph's font is checked instead of a matched
                    // substring.
                    for (int reqPara = start; reqPara <= end; reqPara++)
                    {
                        int para = reqPara;
                        int number = 1;
                        // This is the same counted-to-Word index mapping as in the occurrence
                        // branch, rebuilt for every requested paragraph.
                        int[] order = new int[doc.Paragraphs.Count];
                        for (int k = 1; k <= doc.Paragraphs.Count; k++)
                        {
                            order[k - 1] = 0;
                        }
                        for (int k = 1; k <= doc.Paragraphs.Count; k++)
                        {
                            if (doc.Paragraphs[k].Range.Text.Trim() == "")
                            {
                                continue;
                            }
                            if (doc.Paragraphs[k].Range.Text == "Sample Enterprise: IQForce v10.0 - Production")
                            {
                                continue;
                            }
                            order[k - 1] = number++;
                        }
                        for (int k = 0; k < order.Length; k++)
                        {
                            if (order[k] == para)
                            {
                                para = k + 1;
                                break;
                            }
                        }

                        // Unlike the occurrence branch, the underline is compared untrimmed.
                        WdUnderline underline = doc.Paragraphs[para].Range.Font.Underline;
                        if ((string)strNew1 != "" && underline.ToString() != (string)strNew1)
                        {
                            // The first failing paragraph logs the error and stops the loop, so
                            // later paragraphs are never read.
                            WriteError((string)strBackError, (string)strError);
                            return 0f;
                        }
                        if ((string)strNew2 != "")
                        {
                            WdColor color = doc.Paragraphs[para].Range.Font.Color;
                            if (color.ToString() != (string)strNew2)
                            {
                                WriteError((string)strBackError, (string)strError);
                                return 0f;
                            }
                        }
                    }
                    // The full score is reached only after every paragraph in the range has
                    // passed.
                    score = fltScor;
                }
            }
            catch
            {
                // A COM error from Word or a bad number logs the same error as a failed check and
                // scores zero.
                WriteError((string)strBackError, (string)strError);
                score = 0f;
            }
            return score;
        }
    }
}
