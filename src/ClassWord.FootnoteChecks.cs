/*
 * Checks footnote and endnote settings of a Word document against the expected values of one score
 * point, returning fltScor on a match and 0 otherwise. Each check follows the same path: a null
 * score point is rejected, getruler(r) is called, and only after that are the shared fields
 * strNew1, strNew2, strNew3, strOld and strStar read, so this call order must be kept. Some checks
 * translate an expected key in place into the text that a Word enum's ToString() must equal, which
 * overwrites the shared field. Every failure, including any exception from Word or from number
 * parsing, calls WriteError with strBackError and strError and returns 0.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;
using Word = Microsoft.Office.Interop.Word;
using Office = Microsoft.Office.Core;
namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// 文本-文本-校注显示是上角还是题注页下角-含有XXXXX
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="r">文档类型</param>
        /// <returns>获得分数</returns>
        private float Wenben_jiaozhuszwz(Word.Document doc, Word_ScorePoint r)
        {
            // A missing score point scores 0 before getruler is reached, so no shared field is
            // read.
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {
                Word.WdFootnoteLocation c;

                string e = (string)strNew1;
               
                // strNew1 selects which expected text the name of the Footnotes.Location value
                // must equal; the two branches differ only in that text.
                if ("文本-文本-校注-校注显示是上角还是题注页下角-含有XXXXX" == e)
                {
                    c = doc.Footnotes.Location;
                    if (c.ToString() == "文本-文本-校注-校注显示位置-XXXXX1")
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }


                }

                else if ("文本-文本-校注-校注1显示是上角还是题注页下角-XXXXX" == e)
                {
                    c = doc.Footnotes.Location;
                    if (c.ToString() == "文本-文本-校注-校注显示位置-XXXXX2")
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }
                }
            }
            catch
            {
                // Any exception raised while reading the document, such as a COM error from Word,
                // ends here with 0.
                WriteError((string)strBackError, (string)strError);
                return 0;

            }


            // Reached only when strNew1 matches neither key: no location is read and 0 is
            // returned.
            WriteError((string)strBackError, (string)strError);
            return 0;
        }


        /// <summary>
        /// 文本-文本-校注标号-编号方式-含有XXXXX
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="r">文档类型</param>
        /// <returns>获得分数</returns>
        private float Wenben_jiaozhubhgs(Word.Document doc, Word_ScorePoint r)
        {
            // arrOld and arrNew are parallel arrays: a key at index i in arrOld is replaced by the
            // entry at the same index in arrNew, so both must keep thirteen entries in the same
            // order.
            string[] arrOld = {
                                  "编号样式XXXXX1",
                                  "编号样式XXXXX2",
                                  "编号样式XXXXX3",
                                  "编号样式XXXXX4",
                                  "编号样式XXXXX5",
                                  "编号样式XXXXX6",
                                  "编号样式XXXXX7",
                                  "编号样式XXXXX8",
                                  "编号样式XXXXX9",
                                  "编号样式XXXXX10",
                                  "编号样式XXXXX11",
                                  "编号样式XXXXX12",
                                  "编号样式XXXXX13"
                              };

            string[] arrNew = { 
                                  
                              #region 文本-文本-校注标号-编号方式-含有XXXXX
                                  "文本-文本-校注标号-编号方式-含有XXXXX",
                                  "文本-文本-校注标号-编号方式-含有XXXXX1",
                                  "文本-文本-校注标号-编号方式-含有XXXXX​2",
                                  "文本-文本-校注标号-编号方式-含有XXXXX​3",
                                  "文本-文本-校注标号-编号方式-含有XXXXX__1",
                                  "文本-文本-校注标号-编号方式-含有XXXXX_4",
                                  "文本-文本-校注标号-编号方式-含有XXXXX1",
                                  "文本-文本-校注标号-编号方式-含有XXXXX21",
                                  "文本-文本-校注标号-编号方式-含有XXXXX__12",
                                  "文本-文本-校注标号-编号方式-含有XXXXX_41",
                                  "文本-文本-校注标号-编号方式-含有XXXXX11",
                                  "文本-文本-校注标号-编号方式-含有XXXXX211",
                                  "文本-文本-校注标号-编号方式-含有XXXXX​31"
                              
                              #endregion

                              };

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {

                int i = 0;


                Word.WdNoteNumberStyle m;

                // The bound of 13 equals the array length. A key that is not found leaves strNew1
                // unchanged, and it is then compared as given. Example: a strNew1 equal to
                // arrOld[2] becomes arrNew[2] before the comparison.
                while (i < 13)
                {
                    if (arrOld[i].ToString() == strNew1.ToString())
                    {
                        // The shared field itself is overwritten with the translated text, not a
                        // local copy.
                        strNew1 = arrNew[i].ToString();
                        break;
                    }
                    else
                    {

                        i = i + 1;
                    }

                }

                // The comparison uses the enum member's name, so the expected text must spell the
                // WdNoteNumberStyle member exactly, including case.
                m = doc.Footnotes.NumberStyle;

                if (m.ToString() == strNew1.ToString())
                {
                    return fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
                
            }
            catch
            {
                // A null strNew1 makes ToString throw, so it also lands here and scores 0.
                WriteError((string)strBackError, (string)strError);
                return 0;

            }
        }


        /// <summary>
        /// 文本-文本-校注-内容-含有XXXXX
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="r">文档类型</param>
        /// <returns>获得分数</returns>
        private float Wenben_jiaoZhuNeiRong(Word.Document doc, Word_ScorePoint r)
        {
            // This is the same thirteen-entry parallel lookup as in Wenben_jiaozhubhgs, but it is
            // applied to strNew3, which is later compared with the endnote numbering style.
            string[] arrOld = {
                                  "编号样式XXXXX1",
                                  "编号样式XXXXX2",
                                  "编号样式XXXXX3",
                                  "编号样式XXXXX4",
                                  "编号样式XXXXX5",
                                  "编号样式XXXXX6",
                                  "编号样式XXXXX7",
                                  "编号样式XXXXX8",
                                  "编号样式XXXXX9",
                                  "编号样式XXXXX10",
                                  "编号样式XXXXX11",
                                  "编号样式XXXXX12",
                                  "编号样式XXXXX13"
                              };

            string[] arrNew = { 
                                  
                              #region 文本-文本-校注-内容-含有XXXXX
                                  "文本-文本-校注-内容-含有XXXXX",
                                  "文本-文本-校注-内容-含有XXXXX1",
                                  "文本-文本-校注-内容-含有XXXXX​2",
                                  "文本-文本-校注-内容-含有XXXXX​3",
                                  "文本-文本-校注-内容-含有XXXXX__1",
                                  "文本-文本-校注-内容-含有XXXXX_4",
                                  "文本-文本-校注-内容-含有XXXXX1",
                                  "文本-文本-校注-内容-含有XXXXX21",
                                  "文本-文本-校注-内容-含有XXXXX__12",
                                  "文本-文本-校注-内容-含有XXXXX_41",
                                  "文本-文本-校注-内容-含有XXXXX11",
                                  "文本-文本-校注-内容-含有XXXXX211",
                                  "文本-文本-校注-内容-含有XXXXX​31"
                              
                              #endregion

                              };

            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {

                int i = 0;


                Word.WdNoteNumberStyle m;

                while (i < 13)
                {
                    if (arrOld[i].ToString() == strNew3.ToString())
                    {
                        strNew3 = arrNew[i].ToString();
                        break;
                    }
                    else
                    {

                        i = i + 1;
                    }

                }

                // An empty strNew3 skips the numbering-style check entirely. A mismatch fails
                // before any note text is examined.
                if (!"".Equals(strNew3))
                {
                    m = doc.Endnotes.NumberStyle;
                    if (m.ToString() != strNew3.ToString())
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;

                    }
                }

                // When strNew2 holds no expected text, passing or skipping the style check is
                // enough for the full score.
                if ("".Equals(strNew2))
                {
                    return fltScor;
                }

                else if ("文本-文本-校注-内容-含有1" == strOld.ToString())

                {
                    // strOld chooses endnotes over footnotes, and strNew1 is parsed as the note's
                    // index in Word's one-based collection. The cleanup removes carriage returns,
                    // trims the edges, then deletes inner tabs: the text A, tab, B, carriage
                    // return becomes AB before the exact comparison with strNew2.
                    if (doc.Endnotes[Convert.ToInt32(strNew1)].Range.Text.ToString().Replace("\r", "").Trim().Replace("\t", "").Equals(strNew2))
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                        
                    }

                }

                else
                {
                    // The same cleanup is applied to footnote number strNew1. A non-numeric
                    // strNew1, or an index past the end of the collection, throws and is scored 0
                    // by the catch.
                    if (doc.Footnotes[Convert.ToInt32(strNew1)].Range.Text.ToString().Replace("\r", "").Trim().Replace("\t", "").Equals(strNew2))
                    {
                        return fltScor;
                    }
                    else
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;

                    }

                }
                
            }
            
            catch
            {
                WriteError((string)strBackError, (string)strError);

                return 0;
            }
        }


        /// <summary>
        /// 文本-文本-校注标号-起始标号-是
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="r">文档类型</param>
        /// <returns>获得分数</returns>
        private float Wenben_jiaozhuqsbh(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {
                int x;
                // StartingNumber is compared as text, so strNew1 must hold the plain decimal form:
                // a start of 3 passes with "3" but not with "03".
                x = doc.Footnotes.StartingNumber;
                if (x.ToString() == strNew1.ToString())
                {
                    return fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }


        /// <summary>
        /// 文本-文本-校注标号-编号方式是-规对与否
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="r">文档类型</param>
        /// <returns>获得分数</returns>
        private float Wenben_jiaozhubhfs(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {
                int x;
                Word.WdNumberingRule m;
                // The three keys are rewritten to the text that the NumberingRule enum name must
                // equal. Any other strNew1 is instead treated as literal text to find in a
                // paragraph.
                if (strNew1.ToString().Equals("文本-文本-注释区-编号方式是-连续-规对与否-1"))
                {
                    strNew1 = "文本-文本-注释区-编号方式是-连续-规对与否";
                }
                else if (strNew1.ToString().Equals("文本-文本-注释区-编号方式是-连续-规对与否-2"))
                {
                    strNew1 = "文本-文本-校注标号-编号方式是-页每页重新编码";
                }
                else if (strNew1.ToString().Equals("文本-文本-注释区-编号方式是-连续-规对与否-3"))
                {
                    strNew1 = "文本-文本-校注标号-编号方式是-章每章重新编码";
                }
                else
                {
                    // Paragraph strStar is searched from character 0. The found index must equal
                    // strNew2 as text: a match at 5 needs strNew2 "5".
                    x = doc.Paragraphs[Convert.ToInt32(strStar.ToString())].Range.Text.IndexOf(strNew1.ToString(), 0);

                    if (x.ToString() != strNew2.ToString())
                    {
                        WriteError((string)strBackError, (string)strError);
                        return 0;
                    }

                    // Substring starts at strNew2 and takes strNew1's length. It throws when that
                    // range runs past the end of the paragraph or starts at -1, and the catch
                    // turns this into 0.
                    if (doc.Paragraphs[Convert.ToInt32(strStar.ToString())].Range.Text.Substring(Convert.ToInt32(strNew2.ToString()), strNew1.ToString().Length).Trim() == strNew1.ToString().Trim())
                    {
                        return fltScor;
                    }

                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }

                // Reached only after one of the three rewrites above, so strNew1 now holds the
                // rewritten text.
                m = doc.Footnotes.NumberingRule;
                if (m.ToString() == strNew1.ToString())
                {
                    return fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch
            {
                // A non-numeric strStar or strNew2, or a paragraph index out of range, also ends
                // here with 0.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }


        /// <summary>
        /// 文本-文本-校注-内容-插入成题注-含有XXXXX
        /// </summary>
        /// <param name="doc">文档</param>
        /// <param name="r">文档类型</param>
        /// <returns>获得分数</returns>
        private float Wenben_FootnoteContent(Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }

            getruler(r);

            try
            {
                // Unlike Wenben_jiaoZhuNeiRong, the footnote text is compared raw, with no removal
                // of carriage returns or tabs, so strNew1 must match Word's Range.Text exactly.
                if (doc.Footnotes[Convert.ToInt32(strStar)].Range.Text.ToString() == strNew1.ToString())
                {
                    return fltScor;
                }
                else
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0;
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
        }

    }
}
