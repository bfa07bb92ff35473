/*
 * Scores one exam item by finding the rule's text within a span of counted paragraphs of a Word
 * document and testing the border around one occurrence of it. Rule fields set by getruler give
 * the span, the text, the occurrence number and the required line style, colour or width. The
 * method counts occurrences across the span until the wanted one is reached. For that occurrence
 * it builds three Word ranges and passes them, through a shared lambda, to a single border test. A
 * failed test, too few paragraphs or any exception is logged through WriteError and gives zero;
 * otherwise fltScor is returned.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;

using System.Data.OleDb;
using DocumentFormat.OpenXml.Office.Word;
using System.Management;
using System.Windows.Forms;

namespace GalneRa
{
    internal partial class ClassWord
    {
        #region 计算文本可能存在的线型错误项数量
        /// <summary>
        /// flag7 is the pass flag. It stays false until the span has been checked, then any failed
        /// test clears it, so the end of the method only has to test it.
        /// </summary>
        private float Wenben_WenBorderSingle(
            Microsoft.Office.Interop.Word.Document doc,
            Word_ScorePoint r)
        {
            //查找到的文字起止位置
            var flag1 = 1;
            var flag2 = 0;

            //已经历的出现次数
            var flag3 = 0;

            //当前段落之前所有段落的字符数
            var flag5 = 0;

            //起止段落
            var flag4 = default(int);
            var flag6 = default(int);

            //要检查的出现次数
            var flag8 = default(int);

            var flag7 = default(bool);

            //返回单个文件的得分情况
            var setN = default(float);

            //声明range对象
            var startRange = default(Microsoft.Office.Interop.Word.Range);
            // The borderWrong lambda captures these ranges and reads their current values when it
            // runs, so they must be assigned before it is called. paraRange covers exactly the
            // match, endRange adds one character after it and startRange one before it.
            var endRange = default(Microsoft.Office.Interop.Word.Range);
            var paraRange = default(Microsoft.Office.Interop.Word.Range);

            //声明选择范围的首尾Object
            var Object1 = default(Object);
            var Object2 = default(Object);
            var Object3 = default(Object);
            // These are typed object because the Interop doc.Range call takes its bounds by ref
            // object.
            var Object4 = default(Object);

            //文字范围四边都应符合要求，向后、向前多出一个字符的范围四边都不应符合要求
            Func<Func<Microsoft.Office.Interop.Word.Border, string>, string, bool> borderWrong = (valueOf, expected) =>
                valueOf(endRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderTop]) == expected
                || valueOf(endRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderBottom]) == expected
                || valueOf(endRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderLeft]) == expected
                || valueOf(endRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderRight]) == expected
                || (flag1 > 0
                    && (valueOf(startRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderTop]) == expected
                        || valueOf(startRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderBottom]) == expected
                        || valueOf(startRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderLeft]) == expected
                        || valueOf(startRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderRight]) == expected))
                || valueOf(paraRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderTop]) != expected
                || valueOf(paraRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderBottom]) != expected
                || valueOf(paraRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderLeft]) != expected
                || valueOf(paraRange.Borders[Microsoft.Office.Interop.Word.WdBorderType.wdBorderRight]) != expected;

            //没有评分规则则不得分
            if (r == null)
            {
                // With no rule, the method returns zero at once and logs nothing.
                return 0f;
            }

            // Must run before any rule field below is read.
            getruler(r);

            try
            {
                flag4 = Convert.ToInt32(strStar);
                flag6 = Convert.ToInt32(strEnd);
                // The last character of strNew3 is the occurrence number, so only one digit is
                // possible. For example, a value ending in 3 checks the third occurrence counted
                // across the span. A non-digit makes Convert throw, and the catch returns zero.
                flag8 = Convert.ToInt32(strNew3.Substring(strNew3.Length - 1, 1));

                //段落数量不足
                if (doc.Paragraphs.Count < flag6)
                {
                    // An end paragraph beyond the document's paragraph count is logged and scores
                    // zero.
                    WriteError(strBackError, strError);
                    setN = 0;
                    return setN;
                }

                flag7 = false;

                // A reversed span scores zero without logging, unlike the shortage case above.
                if (flag6 < flag4)
                {
                    setN = 0;
                    return setN;
                }

                //遍历段落
                for (var paraIndex = flag4; paraIndex <= flag6; paraIndex++)
                {
                    //非空段落的序号
                    var paraNumber = 1;
                    // paraMap gives each document paragraph a 1-based number that counts only
                    // paragraphs whose text is neither empty nor the marker string. Uncounted
                    // paragraphs keep 0. The map is rebuilt on every pass of the outer loop.
                    var paraMap = new int[doc.Paragraphs.Count];

                    for (var k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        paraMap[k - 1] = 0;
                    }

                    for (var k = 1; k <= doc.Paragraphs.Count; k++)
                    {
                        if (Convert.ToString(doc.Paragraphs[k].Range.Text) == "")
                        {
                            continue;
                        }

                        if (doc.Paragraphs[k].Range.Text == "str49638")
                        {
                            continue;
                        }

                        // Example: if paragraph 2 is skipped, paragraphs 1, 3 and 4 get the
                        // numbers 1, 2 and 3.
                        paraMap[k - 1] = paraNumber++;
                    }

                    //换算成实际的段落
                    var docIndex = paraIndex;
                    for (var k = 0; k < paraMap.Length; k++)
                    {
                        // Turns the counted number paraIndex into the 1-based document position of
                        // the first paragraph carrying it, so counted 2 becomes paragraph 3 in the
                        // example. The position is kept in docIndex, so paraIndex still counts
                        // the span.
                        if (paraMap[k] == paraIndex)
                        {
                            docIndex = k + 1;
                            break;
                        }
                    }

                    // These are offsets within this paragraph's text. A paragraph without the text
                    // is skipped and does not advance the occurrence count.
                    flag1 = doc.Paragraphs[docIndex].Range.Text.IndexOf(Convert.ToString(strOld));
                    flag2 = flag1 + Convert.ToString(strOld).Length;

                    if (flag1 < 0)
                    {
                        continue;
                    }

                    // flag3 counts occurrences across every paragraph of the span, so flag8
                    // numbers occurrences in the whole span, not per paragraph.
                    for (var found = 0; found <= flag8 && flag1 >= 0; found++)
                    {
                        flag3++;

                        if (flag3 == flag8)
                        {
                            // Summing the lengths of all earlier paragraphs into flag5 turns the
                            // in-paragraph offsets into document character positions. Example:
                            // earlier lengths of 10 and 6 and a 4-character match at offset 3 give
                            // flag1 19 and flag2 23. That makes paraRange 19–23, endRange 19–24
                            // and startRange 18–23.
                            for (var k = 1; k < docIndex; k++)
                            {
                                flag5 += doc.Paragraphs[k].Range.Text.Length;
                            }

                            flag1 += flag5;
                            flag2 += flag5;

                            Object1 = flag1;
                            Object2 = flag2;
                            Object3 = flag2 + 1;
                            Object4 = flag1 - 1;

                            // A match at document position 0 has no character before it, so
                            // startRange starts at 0. borderWrong also ignores startRange when
                            // flag1 is not positive.
                            if (!(flag1 > 0))
                            {
                                Object4 = flag1;
                            }

                            paraRange = doc.Range(ref Object1, ref Object2);
                            endRange = doc.Range(ref Object1, ref Object3);
                            startRange = doc.Range(ref Object4, ref Object2);

                            //检查线型
                            if (strNew1 != "")
                            {
                                // Only one property is tested per item: line style if strNew1 is
                                // set, otherwise colour, otherwise width. Each branch ends by
                                // breaking out of the occurrence loop.
                                var lineStyleKeys = new string[]
                                {
                                    "str58480", "str58490", "str58500", "str58512", "str58524",
                                    "str58536", "str58548", "str58560", "str58570", "str58580",
                                    "str58594", "str58608", "str58624", "str58638", "str58652",
                                    "str58668", "str58686", "str58704", "str51434", "str58724",
                                    "str58736", "str58746", "str58760", "str58774", "str58786"
                                };

                                var lineStyleValues = new string[]
                                {
                                    "str51602", "str58798", "str58836", "str58868", "str58918",
                                    "str58968", "str59008", "str59054", "str59092", "str59130",
                                    "str59190", "str59250", "str59318", "str59374", "str59430",
                                    "str59494", "str59554", "str59614", "str59682", "str59728",
                                    "str59774", "str59828", "str59870", "str59914", "str59950"
                                };

                                // Maps strNew1 by index from the key table to the value table and
                                // overwrites the field. A value found in neither table is compared
                                // unchanged.
                                for (var k = 0; k < 25; k++)
                                {
                                    if (lineStyleKeys[k] == strNew1)
                                    {
                                        strNew1 = lineStyleValues[k];
                                        break;
                                    }
                                }

                                flag7 = true;

                                //出错计数
                                if (borderWrong(b => b.LineStyle.ToString(), strNew1))
                                {
                                    // borderWrong is true if any side of a widened range already
                                    // has the expected value, meaning the border extends past the
                                    // text. It is also true if any side of paraRange differs from
                                    // that value. LineStyle is compared as the name of its enum
                                    // value.
                                    flag7 = false;
                                }

                                break;
                            }

                            //检查颜色
                            if (strNew2 != "")
                            {
                                var colorValues = new string[]
                                {
                                    "str52626", "str52654", "str56492", "str52680", "str52720",
                                    "str52748", "str56526", "str52782", "str56562", "str52814",
                                    "str56596", "str56622", "str52852", "str56648", "str56678",
                                    "str56712", "str56748", "str56786", "str56826", "str56872",
                                    "str56912", "str56950", "str56980", "str57014", "str57040",
                                    "str52910", "str57066", "str52934", "str52968", "str53000",
                                    "str53026", "str53062", "str53092", "str53120"
                                };

                                var colorKeys = new string[]
                                {
                                    "str2690", "str2722", "str2956", "str57352", "str3018",
                                    "str2770", "str3000", "str2754", "str2982", "str2778",
                                    "str57362", "str2930", "str2762", "str57372", "str2886",
                                    "str2902", "str2852", "str2938", "str2842", "str2860",
                                    "str3008", "str57380", "str57390", "str57400", "str3026",
                                    "str2706", "str2876", "str2992", "str2834", "str3018",
                                    "str53180", "str2786", "str2698", "str2730"
                                };

                                // The colour tables are matched by index over all 34 entries, and
                                // Color is compared as the text of its WdColor value.
                                for (var k = 0; k < 34; k++)
                                {
                                    if (colorKeys[k] == strNew2)
                                    {
                                        strNew2 = colorValues[k];
                                        break;
                                    }
                                }

                                flag7 = true;

                                //出错计数
                                if (borderWrong(b => b.Color.ToString(), strNew2))
                                {
                                    flag7 = false;
                                }

                                break;
                            }

                            //检查线宽
                            if (strNew3.Substring(strNew3.Length - 2, 1) != "str52450")
                            {
                                var widthValues = new string[]
                                {
                                    "str60068", "str60104", "str60140", "str60176", "str60212",
                                    "str60248", "str60284", "str60320", "str60356"
                                };

                                var widthKeys = new string[]
                                {
                                    "str60392", "str60406", "str60418", "str60432", "str60440",
                                    "str60452", "str60466", "str60474", "str60486"
                                };

                                for (var k = 0; k < 9; k++)
                                {
                                    // Width keys are compared with strNew3 minus its final
                                    // occurrence digit. A match replaces the whole of strNew3,
                                    // which is safe here because flag8 was read earlier.
                                    if (widthKeys[k] == strNew3.Substring(0, strNew3.Length - 1))
                                    {
                                        strNew3 = widthValues[k];
                                        break;
                                    }
                                }

                                flag7 = true;

                                //出错计数
                                if (borderWrong(b => b.LineWidth.ToString(), strNew3))
                                {
                                    flag7 = false;
                                }

                                break;
                            }
                        }

                        //查找下一次出现的位置
                        flag1 = doc.Paragraphs[docIndex].Range.Text.IndexOf(
                            Convert.ToString(strOld), flag1 + Convert.ToString(strOld).Length);
                        // If the text does not occur again in this paragraph, IndexOf returns -1
                        // and flag1 becomes negative.
                        flag2 = flag1 + Convert.ToString(strOld).Length;
                    }
                }

                //没有找到文字
                if (flag1 < 0 && flag3 < flag8)
                {
                    // A negative flag1 left by the last paragraph examined fails the item when the
                    // wanted occurrence was not reached.
                    flag7 = false;
                }

                if (!flag7)
                {
                    //报错部分
                    WriteError(strBackError, strError);
                    setN = 0;
                    return setN;
                }

                //没有错误则加分
                setN = fltScor;

                //返回得分
                return setN;
            }
            catch
            {
                // Any exception, whether from a conversion, a paragraph index or an Interop call,
                // is logged and scores zero.
                WriteError(strBackError, strError);
                setN = 0;
            }

            return setN;
        }
        #endregion
    }
}
