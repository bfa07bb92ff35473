/*
 * Scores Word-document exam items by reading page setup and paragraph formatting through Word
 * Interop. Each scoring method calls getruler(r) first and then reads rule fields such as strNew1,
 * strNew2, strNew3, strStar, strEnd, strOld and fltScor, so those reads depend on that call coming
 * first. A passing item returns fltScor and a failing one returns 0. Two methods map a rule's
 * paragraph number onto Word's paragraph index by counting only paragraphs whose text is not empty
 * or the skipped text, then check formatting paragraph by paragraph. Some failures call WriteError
 * with strBackError and strError, while some early exits return 0 without logging.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Word;
using Word = Microsoft.Office.Interop.Word;
using wd = Microsoft.Office.Interop.Word.WdUnits;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.ExtendedProperties;

namespace GalneRa
{
    partial class ClassWord
    {
        //页面编辑扣分
        private float Yemian_Zhuangdingxianyyfw(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // Passes only when strNew3 names page top (页顶) or page bottom (页底) and the document's
            // PageSetup.VerticalAlignment, turned into its enum name text, equals the name
            // expected for that choice.
            Microsoft.Office.Interop.Word.WdVerticalAlignment alignment;
            float x_myjxzs = 0;
            if (r != null)
            {
                // getruler must run before the strNew3 test, since strNew3 and both error texts
                // are read right after it.
                getruler(r);//标尺

                // Any other value of strNew3 cannot be checked, so it scores 0 with a log entry.
                if ((string)strNew3 != "页顶" && (string)strNew3 != "页底")
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }

                // Reading PageSetup through Interop can throw; the catch turns any such failure
                // into a logged 0 instead of ending the scoring run.
                try
                {
                    if ((string)strNew3 == "页顶")
                    {
                        alignment = doc.PageSetup.VerticalAlignment;
                        if (alignment.ToString() != "<text 1>")
                        {
                            WriteError((string)strBackError, (string)strError);
                            x_myjxzs = 0;
                            return x_myjxzs;
                        }
                    }
                    if ((string)strNew3 == "页底")
                    {
                        alignment = doc.PageSetup.VerticalAlignment;
                        if (alignment.ToString() != "<text 2>")
                        {
                            WriteError((string)strBackError, (string)strError);
                            x_myjxzs = 0;
                            return x_myjxzs;
                        }
                    }
                }
                catch
                {
                    WriteError((string)strBackError, (string)strError);
                    x_myjxzs = 0;
                    return x_myjxzs;
                }

                // Reached only when the checked alignment matched, so the item's full points are
                // returned.
                return fltScor;
            }
            else
            {
                // A null rule is logged here, while the other two methods return 0 for null
                // without logging.
                WriteError((string)strBackError, (string)strError);//写日志
                return 0f;
            }
        }
        //文本间距
        private float wenben_jianju(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // Checks every paragraph numbered strStar to strEnd for line spacing (行间距) or
            // first-line indent (行首缩进) against the number and unit in strNew2, and returns fltScor
            // only if all of them match.
            int startIndex, endIndex;
            string value, unit;
            double converted;
            int[] shuzhu;
            float spacing, spacingAfter;

            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            startIndex = Convert.ToInt32(strStar);
            endIndex = Convert.ToInt32(strEnd);
            // An end index past the document's paragraph count is logged; a reversed range or an
            // unknown strNew1 scores 0 without logging.
            if (doc.Paragraphs.Count < endIndex)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (endIndex < startIndex)
            {
                return 0f;
            }
            if ((string)strNew1 != "行间距" && (string)strNew1 != "行首缩进")
            {
                return 0f;
            }

            // Unit detection tries three suffixes in turn: whichever one removes characters from
            // strNew2 sets unit, and each later test runs only while value still equals strNew2,
            // meaning nothing has been stripped yet.
            unit = "";
            value = ((string)strNew2).Replace("<text 3>", "");
            if (value.Length < strNew2.ToString().Length)
            {
                // This first suffix is converted rather than only stripped: the number is
                // multiplied by 0.035 and formatted, so 20 becomes 0.7, and it is then checked
                // under the same unit as the second suffix.
                unit = "<text 4>";
                converted = Convert.ToDouble(value) * 0.035;
                value = converted.ToString("<text 5>");
            }
            if (value == (string)strNew2)
            {
                value = ((string)strNew2).Replace("<text 4>", "");
                if (value.Length < strNew2.ToString().Length)
                {
                    unit = "<text 4>";
                }
            }
            if (value == (string)strNew2)
            {
                value = ((string)strNew2).Replace("<text 6>", "");
                if (value.Length < strNew2.ToString().Length)
                {
                    unit = "<text 6>";
                }
            }
            // An empty number or no recognized suffix means the rule cannot be checked, so 0 is
            // returned without logging.
            if (value == "")
            {
                return 0f;
            }
            if (unit == "")
            {
                return 0f;
            }

            try
            {
                int n = startIndex;
                while (n <= endIndex)
                {
                    int s = n;
                    // shuzhu is rebuilt on each pass: slot k-1 holds the running order of Word
                    // paragraph k, or 0 when its text is empty or equals the skipped text, so
                    // order numbers count only content paragraphs.
                    int order = 1;
                    shuzhu = new int[doc.Paragraphs.Count];
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        shuzhu[k - 1] = 0;
                    }
                    //段落皆已经用回车键隔开
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        if (doc.Paragraphs[k].Range.Text.ToString() == "" || doc.Paragraphs[k].Range.Text == "<text 7>")
                        {
                            continue;
                        }
                        shuzhu[k - 1] = order++;
                    }
                    // Finds the Word index whose order equals s; with paragraphs "A", skipped,
                    // "B", shuzhu is [1,0,2] and s = 2 becomes Word index 3.
                    for (int k = 0; k <= shuzhu.Length; k++)
                    {
                        if (shuzhu[k] == s)
                        {
                            s = k + 1;
                            break;
                        }
                    }

                    // Under 行间距 the first unit compares the LineSpacing text with the value
                    // formatted the same way, and the other unit compares SpaceBefore numerically.
                    if ((string)strNew1 == "行间距")
                    {
                        if (unit == "<text 4>")
                        {
                            spacing = doc.Paragraphs[s].Range.ParagraphFormat.LineSpacing;
                            // A single mismatching paragraph ends the check with 0 and no log
                            // entry.
                            if (spacing.ToString() != Convert.ToDecimal(value).ToString("<text 5>"))
                            {
                                return 0f;
                            }
                        }
                        if (unit == "<text 6>")
                        {
                            if (doc.Paragraphs[s].Range.ParagraphFormat.SpaceBefore != Convert.ToDouble(value))
                            {
                                return 0f;
                            }
                        }
                    }
                    // Under 行首缩进 the first unit compares the FirstLineIndent text with the formatted
                    // value, and the other unit compares FirstLineIndent numerically.
                    if ((string)strNew1 == "行首缩进")
                    {
                        if (unit == "<text 4>")
                        {
                            spacingAfter = doc.Paragraphs[s].Range.ParagraphFormat.FirstLineIndent;
                            if (spacingAfter.ToString() != Convert.ToDecimal(value).ToString("<text 5>"))
                            {
                                return 0f;
                            }
                        }
                        if (unit == "<text 6>")
                        {
                            if (doc.Paragraphs[s].Range.ParagraphFormat.FirstLineIndent != Convert.ToDouble(value))
                            {
                                return 0f;
                            }
                        }
                    }
                    // Moves to the next order number; the loop ends once n exceeds
                    // endIndex.
                    n++;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);//写日志
                return 0f;
            }
            return fltScor;
        }
        //文字边框
        private float Wenben_ZFBiankuang(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            // Finds the strNew2-th occurrence of strOld across paragraphs strStar to strEnd and
            // checks the character border style of that text against the kind named in strNew1.
            int startIndex, endIndex, x, position, rangeEnd, occurrence;
            int[] shuzhua;
            object k1;
            object k2;
            object k3;
            object k4;
            Microsoft.Office.Interop.Word.Range range1;
            Microsoft.Office.Interop.Word.Range range2;
            Microsoft.Office.Interop.Word.Range range3;
            Microsoft.Office.Interop.Word.WdLineStyle l1;
            string gdx;

            if (r == null)
            {
                return 0f;
            }
            getruler(r);//标尺
            startIndex = Convert.ToInt32(strStar);
            endIndex = Convert.ToInt32(strEnd);
            if (doc.Paragraphs.Count < endIndex)
            {
                WriteError((string)strBackError, (string)strError);
                return 0f;
            }
            if (endIndex < startIndex)
            {
                return 0f;
            }

            try
            {
                // length accumulates the text lengths of the paragraphs passed so far; found counts
                // the occurrences seen.
                int length = 0;
                int found = 0;
                occurrence = Convert.ToInt32(strNew2);
                int n = startIndex;
                while (n <= endIndex)
                {
                    // Uses the same content-only order mapping as wenben_jianju, rebuilt on every
                    // pass.
                    int order = 1;
                    shuzhua = new int[doc.Paragraphs.Count];
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        shuzhua[k - 1] = 0;
                    }
                    for (int k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        if (doc.Paragraphs[k].Range.Text.ToString() == "" || doc.Paragraphs[k].Range.Text == "<text 7>")
                        {
                            continue;
                        }
                        shuzhua[k - 1] = order++;
                    }
                    x = 0;
                    for (int k = 0; k < shuzhua.Length; k++)
                    {
                        if (shuzhua[k] == n)
                        {
                            x = k + 1;
                            break;
                        }
                    }
                    if (x == 0)
                    {
                        break;
                    }

                    // IndexOf gives only the first match within the paragraph, so at most one
                    // occurrence is counted per paragraph.
                    position = doc.Paragraphs[x].Range.Text.IndexOf(strOld.ToString());
                    rangeEnd = position + strOld.ToString().Length;
                    if (position >= 0)
                    {
                        found++;
                        // Only the requested occurrence is examined; earlier ones just raise
                        // found.
                        if (found == occurrence)
                        {
                            // Offsets are shifted by the paragraph start into document positions; with start
                            // 30 and position 4, position becomes 34 and k4 becomes 33, one
                            // character earlier.
                            position = doc.Paragraphs[x].Range.Start + position;
                            rangeEnd = doc.Paragraphs[x].Range.Start + rangeEnd;
                            k1 = position;
                            k2 = rangeEnd;
                            k3 = rangeEnd + 1;
                            k4 = position - 1;
                            // range1 covers the match, range2 extends it one character to the
                            // right and range3 one character to the left.
                            range1 = doc.Range(ref k1, ref k2);//ref 多余表示引用转入类型
                            range2 = doc.Range(ref k1, ref k3);
                            range3 = doc.Range(ref k4, ref k2);
                            gdx = (string)strNew1.ToString();
                            // For a box (方框), the bare match must not report a single outside
                            // line, while both extended ranges must, so all three reads have to
                            // agree for the item to score.
                            if (gdx == "方框")
                            {
                                l1 = range1.Font.Borders.OutsideLineStyle;
                                if (l1.ToString() == "wdLineStyleSingle")
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                                l1 = range2.Font.Borders.OutsideLineStyle;
                                if (l1.ToString() != "wdLineStyleSingle")
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                                l1 = range3.Font.Borders.OutsideLineStyle;
                                if (l1.ToString() != "wdLineStyleSingle")
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                            }
                            else if (gdx == "<text 8>")
                            {
                                // The other border kind only requires the bare match range to
                                // report a single outside line style.
                                l1 = range1.Font.Borders.OutsideLineStyle;
                                if (l1.ToString() != "wdLineStyleSingle")
                                {
                                    WriteError((string)strBackError, (string)strError);
                                    return 0f;
                                }
                            }
                        }
                    }
                    // The paragraph's length is added whether or not it matched.
                    length += doc.Paragraphs[x].Range.Text.Length;
                    n++;
                }
                if (found < occurrence)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0f;
                }
            }
            catch
            {
                // Exceptions, such as a non-numeric strNew2 or a range Word rejects, are logged
                // and score 0.
                WriteError((string)strBackError, (string)strError);//写日志
                return 0f;
            }
            // Full points are returned once the requested occurrence has passed its border check.
            return fltScor;
        }
    }
}
