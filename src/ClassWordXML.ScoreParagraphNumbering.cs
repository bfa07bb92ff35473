/*
 * Grades one rule point for list numbering. It locates the target paragraph's properties and takes
 * its numbering id and level, either from the paragraph itself or from its paragraph style. With
 * numbering, it follows the instance to its abstract definition, picks the level, and compares
 * that level's format and level text with the rule. Without numbering, it looks for the expected
 * numbering typed as plain text in the paragraph. A match returns fltScor. Every other outcome,
 * including any exception, records the error and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.IO.Packaging;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using D = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
namespace GalneRa
{
    partial class ClassWordXML
    {
        //检索文档中指定段落的编号级别
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float ScoreParagraphNumbering(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // A null rule returns 0 without recording an error.
            if (r == null) return 0;
            // getruler is called before any rule field (strOld, strNew1 to strNew3, fltScor,
            // strBackError, strError) is read below.
            getruler(r);
            bool blnStop = false;
            //首先根据参数AppointParagrapText定位到编号所在段落，并获取编号类型和级别
            try
            {
                // strNew3 is used as a 1-based occurrence number alongside the search text strOld.
                // A value that does not convert to an integer throws and ends in the catch.
                ParagraphProperties pPr = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, strOld, Convert.ToInt32(strNew3));
                if (pPr != null)
                {
                    // lvl keeps -1 unless a level is resolved from a numbering reference.
                    int lvl = -1;
                    int abstractNumVal = -1;
                    NumberingLevelReference numberingLevelReference = null;
                    NumberingId numberingId = null;
                    // Numbering set directly on the paragraph takes precedence. The style is
                    // consulted only when the paragraph has no NumberingProperties element at all.
                    // If that element exists without a NumberingId, control goes to the
                    // literal-text check.
                    if (pPr.NumberingProperties != null)
                    {
                        numberingLevelReference = pPr.NumberingProperties.NumberingLevelReference;
                        numberingId = pPr.NumberingProperties.NumberingId;
                    }
                    else if (pPr.ParagraphStyleId != null)
                    {
                        //针对样式有编号的情况处理
                        Style style = (Style)GetStyleById(wd, pPr.ParagraphStyleId.Val.Value);
                        if (style != null && style.StyleParagraphProperties != null && style.StyleParagraphProperties.NumberingProperties != null)
                        {
                            numberingId = style.StyleParagraphProperties.NumberingProperties.NumberingId;
                            numberingLevelReference = style.StyleParagraphProperties.NumberingProperties.NumberingLevelReference;
                        }
                    }
                    // With no usable numbering id, the numbering is expected to be typed as
                    // ordinary text in the paragraph.
                    if (numberingId == null || numberingId.Val == null)
                    {
                        //为新的设定规则方式：直接文本+编号的方式
                        IEnumerable<Paragraph> listAppointedParagraph = GetAppointedParagraphCollectionByText(wd, strOld);
                        // For example, strNew3 of "3" with only two matching paragraphs records
                        // the error and returns 0. A value of 0 or less makes ElementAt throw,
                        // which ends in the catch.
                        if (listAppointedParagraph == null || Convert.ToInt32(strNew3) > listAppointedParagraph.Count())
                        {
                            WriteError(strBackError, strError);
                            return 0;
                        }

                        Paragraph p = listAppointedParagraph.ElementAt(Convert.ToInt32(strNew3) - 1);
                        // "后" splits strNew1 into a part before and a part after it, and either
                        // part is enough for a match. For example, "A后B" passes when the text
                        // contains "A" or "B". A "后" at position 0 does not count as a split.
                        if (strNew1.IndexOf("后") > 0)
                        {
                            // Both sides have spaces removed and are lowercased before the
                            // containment test.
                            if (p.InnerText.Replace(" ", "").ToLower().Contains(strNew1.Remove(strNew1.IndexOf("后")).Replace(" ", "").ToLower()) || p.InnerText.Replace(" ", "").ToLower().Contains(strNew1.Substring(strNew1.IndexOf("后") + 1, strNew1.Length - strNew1.IndexOf("后") - 1).Replace(" ", "").ToLower()))
                            {
                                blnStop = true;
                            }
                        }
                        else
                        {
                            if (p.InnerText.Replace(" ", "").ToLower().Contains(strNew1.Replace(" ", "").ToLower())) blnStop = true;

                        }

                    }
                    else
                    {
                        //根据编号ID，计算出编号类型和级别
                        abstractNumVal = numberingId.Val.Value;
                        NumberingInstance numbering = (NumberingInstance)GetAppointedNumbering(wd, abstractNumVal);
                        if (numbering != null && numbering.AbstractNumId != null && numbering.AbstractNumId.Val != null)
                        {
                            int abstractNumId = numbering.AbstractNumId.Val.Value;
                            AbstractNum abstractNum = (AbstractNum)GetAppointedAbstractNumbering(wd, abstractNumId);
                            // A missing level reference means level 0. A reference without a value
                            // leaves lvl at -1, so only a level with index -1 would match.
                            if (numberingLevelReference == null)
                            {
                                lvl = 0;
                            }
                            else if (numberingLevelReference.Val != null)
                            {
                                lvl = numberingLevelReference.Val.Value;
                            }
                            // If the abstract numbering is not found, abstractNum is null and this
                            // line throws into the catch, which scores 0.
                            IEnumerable<Level> levels = abstractNum.Elements<Level>();
                            if (levels != null)
                            {
                                Level wantedLevel = null;
                                // Takes the first level whose index equals lvl. Levels without an
                                // index are skipped.
                                foreach (Level l in levels)
                                {
                                    if (l.LevelIndex == null)
                                        continue;

                                    if (l.LevelIndex.Value == lvl)
                                    {
                                        wantedLevel = l;
                                        break;
                                    }
                                }
                                if (wantedLevel != null)
                                {

                                    // If either the format or the level text is missing, blnStop
                                    // stays false and the point fails.
                                    if (wantedLevel.NumberingFormat != null && wantedLevel.LevelText != null)
                                    {
                                        //编号的数据类型
                                        string numValue = (wantedLevel.NumberingFormat.Val.Value).ToString();

                                        //编号当中的文字
                                        string strTemp = wantedLevel.LevelText.Val.Value;

                                        // Here strNew2 must equal the format's string form
                                        // exactly. The level text is compared case-sensitively,
                                        // with spaces kept, unlike in the literal-text path.
                                        if (strNew1.IndexOf("后") > 0)
                                        {
                                            if (strNew2.Equals(numValue) && (strTemp.Contains(strNew1.Remove(strNew1.IndexOf("后"))) || strTemp.Contains(strNew1.Substring(strNew1.IndexOf("后") + 1, strNew1.Length - strNew1.IndexOf("后") - 1)))) blnStop = true;
                                        }
                                        else
                                        {
                                            if (strNew2.Equals(numValue) && strTemp.Contains(strNew1)) blnStop = true;
                                        }

                                    }
                                }

                            }

                        }
                    }

                }
            }
            catch { WriteError(strBackError, strError); return 0; }

            // Only a confirmed match scores. A null pPr and every unmatched path fall through to
            // the error.
            if (blnStop == true)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
            }
            return (0);
        }
    }
}
