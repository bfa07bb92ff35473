/*
 * Scores two checks on a word-processing document against a rule loaded from a Word_ScorePoint.
 * The first finds a paragraph and resolves its list numbering through the numbering instance and
 * abstract definition to one level, then compares that level's format and text with the rule. The
 * second counts the picture elements under the body and compares the count with a target under a
 * chosen relation. Both call getruler(r) first and then read the rule fields strNew1, strNew2,
 * strNew3, strOld and strEnd. Each returns fltScor on a pass; on a failure or any exception it
 * calls WriteError with strBackError and strError and returns 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;

namespace GalneRa
{
    internal partial class ClassWordXML
    {
        /// <summary>
        /// The paragraph is looked up by strNew1 and strNew3, the rule format is strNew2
        /// (translated through the table below), and the expected level text is strEnd.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Duanluo_xianmufh(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            // A null rule returns 0 without calling WriteError, because no error fields have been
            // loaded yet.
            if (r == null)
            {
                return 0f;
            }
            // Runs before the try so that the fields used by the catch and by the final WriteError
            // are set before anything can throw.
            getruler(r);
            try
            {
                // Parallel to array2: when strNew2 equals array2[i], it is replaced by array[i].
                // Several slots share the same resource id, so different rule values translate to
                // the same target.
                string[] array = new string[]
                {
                    StringResources.Texts.e8Z2cyNK3(3590),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(8830),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(4084),
                    StringResources.Texts.e8Z2cyNK3(20486),
                    StringResources.Texts.e8Z2cyNK3(20492),
                    StringResources.Texts.e8Z2cyNK3(3596),
                    StringResources.Texts.e8Z2cyNK3(20498),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(46720),
                    StringResources.Texts.e8Z2cyNK3(46720)
                };
                string[] array2 = new string[]
                {
                    StringResources.Texts.e8Z2cyNK3(9214),
                    StringResources.Texts.e8Z2cyNK3(46736),
                    StringResources.Texts.e8Z2cyNK3(46746),
                    StringResources.Texts.e8Z2cyNK3(46754),
                    StringResources.Texts.e8Z2cyNK3(46762),
                    StringResources.Texts.e8Z2cyNK3(46770),
                    StringResources.Texts.e8Z2cyNK3(46778),
                    StringResources.Texts.e8Z2cyNK3(46786),
                    StringResources.Texts.e8Z2cyNK3(19960),
                    StringResources.Texts.e8Z2cyNK3(46796),
                    StringResources.Texts.e8Z2cyNK3(46804),
                    StringResources.Texts.e8Z2cyNK3(46810),
                    StringResources.Texts.e8Z2cyNK3(46818),
                    StringResources.Texts.e8Z2cyNK3(46828),
                    StringResources.Texts.e8Z2cyNK3(46842),
                    StringResources.Texts.e8Z2cyNK3(46856)
                };
                // If nothing matches, strNew2 keeps its original value and is compared as given.
                // The bound of 16 must stay equal to the length of both arrays.
                for (int i = 0; i < 16; i++)
                {
                    if (array2[i] == strNew2)
                    {
                        strNew2 = array[i];
                    }
                }
                // Convert.ToInt32 throws on a non-numeric strNew3, and the catch then scores 0.
                ParagraphProperties paraPr = (ParagraphProperties)GetAppointedParagraphPropertyByText(wd, strNew1, Convert.ToInt32(strNew3));
                if (paraPr != null)
                {
                    // num is the level to look up and num2 the numbering id; -1 marks "not found".
                    int num = -1;
                    int num2 = -1;
                    NumberingLevelReference numberingLevelReference = null;
                    NumberingId numberingId = null;
                    // Direct numbering on the paragraph wins. The paragraph style is consulted
                    // only when the paragraph has no numbering properties at all, so a paragraph
                    // with numbering properties but no id never falls back to its style.
                    if (paraPr.NumberingProperties != null)
                    {
                        numberingLevelReference = paraPr.NumberingProperties.NumberingLevelReference;
                        numberingId = paraPr.NumberingProperties.NumberingId;
                    }
                    else if (paraPr.ParagraphStyleId != null)
                    {
                        Style style = (Style)GetStyleById(wd, paraPr.ParagraphStyleId.Val.Value);
                        if (style != null && style.StyleParagraphProperties != null && style.StyleParagraphProperties.NumberingProperties != null)
                        {
                            numberingId = style.StyleParagraphProperties.NumberingProperties.NumberingId;
                            numberingLevelReference = style.StyleParagraphProperties.NumberingProperties.NumberingLevelReference;
                        }
                    }
                    // Without a numbering id, flag stays false and the method logs an error.
                    if (numberingId != null && !(numberingId.Val == null))
                    {
                        num2 = numberingId.Val.Value;
                        NumberingInstance numberingInstance = (NumberingInstance)GetNumberingInstanceById(wd, num2);
                        if (numberingInstance.AbstractNumId != null && !(numberingInstance.AbstractNumId.Val == null))
                        {
                            int num3 = numberingInstance.AbstractNumId.Val.Value;
                            OpenXmlElement abstractNum = (OpenXmlElement)GetAbstractNumById(wd, num3);
                            // A missing level reference means level 0. If the reference exists but
                            // has no value, num stays -1, so a level is found only if its index is
                            // -1.
                            if (numberingLevelReference == null)
                            {
                                num = 0;
                            }
                            else if (!(numberingLevelReference.Val == null))
                            {
                                num = numberingLevelReference.Val.Value;
                            }
                            // The first level whose index equals num is used, and any later
                            // duplicates are ignored.
                            IEnumerable<Level> enumerable = abstractNum.Elements<Level>();
                            if (enumerable != null)
                            {
                                Level level = null;
                                foreach (Level level2 in enumerable)
                                {
                                    if (!(level2.LevelIndex == null) && level2.LevelIndex.Value == num)
                                    {
                                        level = level2;
                                        break;
                                    }
                                }
                                // If any of the level, its format or its text is absent, flag
                                // stays false.
                                if (level != null && level.NumberingFormat != null && level.LevelText != null)
                                {
                                    // The text is the name of the format enum member, so strNew2
                                    // must match that name exactly, including case.
                                    string text = level.NumberingFormat.Val.Value.ToString();
                                    string text2 = level.LevelText.Val.Value;
                                    string end = strEnd;
                                    string separator = StringResources.Texts.e8Z2cyNK3(608);
                                    // If strEnd contains the separator after its first character,
                                    // it holds two alternatives and the level text needs to
                                    // contain only one of them. With the separator at index 3 of a
                                    // 7-character value, the parts are Substring(0, 3) and
                                    // Substring(4, 3). A separator at index 0, or no separator at
                                    // all, makes the whole of strEnd the required substring.
                                    // Either way, the format must match too.
                                    if (end.IndexOf(separator) > 0)
                                    {
                                        int index = end.IndexOf(separator);
                                        if (text == strNew2 && (text2.Contains(end.Substring(0, index)) || text2.Contains(end.Substring(index + 1, end.Length - index - 1))))
                                        {
                                            flag = true;
                                        }
                                    }
                                    else if (text == strNew2 && text2.Contains(end))
                                    {
                                        flag = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception, whether a failed conversion or a null element dereferenced along
                // the numbering chain, scores 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }

        /// <summary>
        /// Counts the pictures the helper collects from the body and compares the count with the
        /// integer in strNew1, using the relation named by strOld.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float Duanluo_Picture(WordprocessingDocument wd, Word_ScorePoint r)
        {
            bool flag = false;
            if (r == null)
            {
                return 0f;
            }
            getruler(r);
            try
            {
                // A missing main part, document or body leaves flag false, so the method logs an
                // error and returns 0.
                MainDocumentPart documentPart = wd.MainDocumentPart;
                if (documentPart != null)
                {
                    Document document = documentPart.Document;
                    if (document != null)
                    {
                        Body body = document.Body;
                        if (body != null)
                        {
                            // The helper fills list through the ref parameter and is passed a new,
                            // empty Drawing. Only list.Count is used afterwards.
                            List<OpenXmlElement> list = new List<OpenXmlElement>();
                            Drawing drawing = new Drawing();
                            GetAppointedSlidePartElementListpicsize(body, ref list, drawing);
                            // Every count reaches the relation tests, and the relation named by
                            // strOld alone decides whether the count passes. With 4 pictures and
                            // a target of 3, the equality and less-or-equal tests fail, while the
                            // greater and greater-or-equal tests pass.
                            if (list != null)
                            {
                                // An strOld that matches none of the five resource strings leaves
                                // flag false.
                                string text = strOld;
                                if (text == StringResources.Texts.e8Z2cyNK3(3590))
                                {
                                    if (list.Count == Convert.ToInt32(strNew1))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (text == StringResources.Texts.e8Z2cyNK3(8796))
                                {
                                    if (list.Count > Convert.ToInt32(strNew1))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (text == StringResources.Texts.e8Z2cyNK3(8884))
                                {
                                    if (list.Count >= Convert.ToInt32(strNew1))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (text == StringResources.Texts.e8Z2cyNK3(8836))
                                {
                                    if (list.Count < Convert.ToInt32(strNew1))
                                    {
                                        flag = true;
                                    }
                                }
                                else if (text == StringResources.Texts.e8Z2cyNK3(4084))
                                {
                                    if (list.Count <= Convert.ToInt32(strNew1))
                                    {
                                        flag = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                // Any exception logs the error once and scores 0.
                WriteError(strBackError, strError);
                return 0f;
            }
            // A pass returns the rule score without calling WriteError.
            if (flag)
            {
                return fltScor;
            }
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
