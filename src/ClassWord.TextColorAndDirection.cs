/*
 * Both graders score one exam item against a Word document and follow the same path. They call
 * getruler on the score point, then read the shared fields strStar and strEnd as a 1-based range
 * of non-blank paragraphs. strNew1 picks the expected value from a lookup table, and each
 * paragraph in the range is checked in turn. Any mismatch, bad range or exception calls WriteError
 * with strBackError and strError and gives 0. Only when every paragraph passes is fltScor
 * returned.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;

namespace GalneRa
{
    partial class ClassWord
    {
        /// <summary>
        /// Returns fltScor when the paragraphs in the range have the expected font colour, and 0
        /// otherwise; a null score point gives 0 without logging anything.
        /// </summary>
        private float Wenben_yanse(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }
            // getruler must run first, because every field read below (strStar, strEnd, strNew1,
            // strNew2, strOld, fltScor) is only used after this call.
            getruler(r);
            try
            {
                //检查颜色正确性
                string[] strColors = { "Black", "EmphasisText", "HyperlinkSource", "AccentText2", "AccentText5", "AccentText4", 
                                    "AccentText6", "CommentText", "Dark1Text", "InvertedBackgroundText", "LongCitationText", 
                                    "ActiveHyperlinkSource", "DocDefaultsText1", "DocDefaultsText4", "CommentText1", "SubtleEmphasis", 
                                    "SubtleReference", "SpecialText", "AccentText2Darker50percent", "AccentText5Darker50percent", 
                                    "AccentText6Darker50percent", "ActiveHyperlinkSourceDarker25percent", "BalloonTextCharDarker50percent", 
                                    "BookTitleDarker50percent", "CommentSubjectCharDarker50percent", "CommentTextCharDarker50percent", 
                                    "DocumentMapTextCharDarker50percent", "EmailStyleDarker50percent", 
                                    "FollowedHyperlinkSourceDarker50percent", "FootnoteTextCharDarker50percent", 
                                    "HeaderCharDarker50percent", "HyperlinkSourceDarker50percent", "++++++", "" };
                string[] strColorNames = { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", 
                                    "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                string strColor = "";
                int intStar = 0, intEnd = 0, i = 0, j = 0, index = 0, intNo = 1, intPos = 0;
                int[] intIndex;

                WdColor TC = new WdColor();
                WdColorIndex TCIndex = new WdColorIndex();

                // A non-numeric start or end makes Convert throw, which lands in the catch below
                // and logs an error.
                intStar = Convert.ToInt32(strStar.ToString());
                intEnd = Convert.ToInt32(strEnd.ToString());
                if (doc.Paragraphs.Count < intEnd)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                // A reversed range gives 0 but, unlike the overlong range above, writes no error.
                if (intEnd < intStar)
                {
                    return 0;
                }

                strColor = "";
                // The position of strNew1 in strColorNames selects the colour name at the same
                // position in strColors, so the two arrays must stay the same length and order.
                for (index = 0; index < 34; index++)
                {
                    if (strColorNames[index] == strNew1.ToString())
                    {
                        strColor = strColors[index];
                        break;
                    }
                }
                if (strColor == "")
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }

                for (i = intStar; i <= intEnd; i++)
                {
                    intNo = 1;
                    // The map from document paragraph to non-blank ordinal is rebuilt on every
                    // pass. Paragraphs with empty text keep 0. For example, with four paragraphs
                    // where the second is empty, the map is {1,0,2,3}.
                    intIndex = new int[doc.Paragraphs.Count];
                    for (j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        intIndex[j - 1] = 0;
                    }
                    for (j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        if (doc.Paragraphs[j].Range.Text.TrimEnd('\r', '\a') == "" || doc.Paragraphs[j].Range.Text == "")
                        {
                            continue;
                        }
                        intIndex[j - 1] = intNo++;
                    }
                    // Finds the document position whose ordinal equals i; with the map {1,0,2,3}
                    // and i = 3 it sets intPos to 4. The loop variable keeps the ordinal.
                    for (j = 0; j <= intIndex.Length; j++)
                    {
                        if (intIndex[j] == i)
                        {
                            intPos = j + 1;
                            break;
                        }
                    }

                    //比较颜色
                    if (strOld.ToString() == "wdColorRed")
                    {
                        // strNew2 holds three 3-digit groups starting at offsets 4, 7 and 10,
                        // packed as first + second×256 + third×65536. For example, 255, 000, 000
                        // gives 255.
                        if (i == intStar)
                            strNew2 = Convert.ToDouble(strNew2.ToString().Substring(4, 3))
                            + Convert.ToDouble(strNew2.ToString().Substring(7, 3)) * 256
                            + Convert.ToDouble(strNew2.ToString().Substring(10, 3)) * 65536;
                        // In this branch every paragraph of the range is compared by its
                        // numeric colour value.
                        TC = doc.Paragraphs[intPos].Range.Font.Color;
                        if (((int)TC).ToString() != strNew2.ToString())
                        {
                            WriteError(strBackError.ToString(), strError.ToString());
                            return 0;
                        }
                        continue;
                    }

                    // A paragraph passes if the text of either its Font.Color or its
                    // Font.ColorIndex equals the chosen colour name.
                    TC = doc.Paragraphs[intPos].Range.Font.Color;
                    if (TC.ToString() == strColor)
                    {
                        continue;
                    }
                    TCIndex = doc.Paragraphs[intPos].Range.Font.ColorIndex;
                    if (TCIndex.ToString() == strColor)
                    {
                        continue;
                    }
                    TCIndex = doc.Paragraphs[intPos].Range.Font.ColorIndex;
                    if (TCIndex.ToString() == strColor.Replace("", ""))
                    {
                        continue;
                    }
                    // The first paragraph that matches neither form ends the check with an error
                    // and a score of 0.
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                // Reached only after every paragraph in the range has passed.
                return fltScor;
            }
            catch
            {
                // Every exception, whether from conversion, indexing or a Word call, is logged the
                // same way and scores 0.
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Returns fltScor when every non-blank paragraph in the range has the expected text
        /// orientation, and 0 otherwise; a null score point gives 0 without logging anything.
        /// </summary>
        private float Wenben_WenZhifx(Microsoft.Office.Interop.Word.Document doc, Word_ScorePoint r)
        {
            if (r == null)
            {
                return 0;
            }
            getruler(r);
            try
            {
                //检查横竖排版
                string[] strOrientations = { "", "", "", "", "" };
                // strNew1 must equal one of these five phrases exactly; its position selects the
                // expected orientation text from strOrientations.
                string[] strWillWord = { "知礼明德 严辨黑白", "宪法之光 温暖心田", "法律如磐 信念坚定", "普法提升 公平正义", "法随时代 与时俱进" };
                string strWord;
                int intStar = 0, i = 0, j = 0, m = 0, scope = 1, intPos = 0;
                WdTextOrientation TX = new WdTextOrientation();

                int[] intIndex;

                intStar = Convert.ToInt32(strStar.ToString());
                m = Convert.ToInt32(strEnd.ToString());
                if (doc.Paragraphs.Count < m)
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }
                if (m < intStar)
                {
                    return 0;
                }

                strWord = "";
                for (i = 0; i < 5; i++)
                {
                    if (strWillWord[i] == strNew1.ToString())
                    {
                        strWord = strOrientations[i];
                        break;
                    }
                }
                // No matching phrase leaves strWord empty, which is logged as an error.
                if (strWord == "")
                {
                    WriteError(strBackError.ToString(), strError.ToString());
                    return 0;
                }

                int indent = 0;
                for (indent = intStar; indent <= m; indent++)
                {
                    scope = 1;
                    intIndex = new int[doc.Paragraphs.Count];
                    for (j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        intIndex[j - 1] = 0;
                    }
                    // Numbers the non-blank paragraphs from 1 in document order, with the same
                    // mapping as the colour check.
                    for (j = 1; j <= doc.Paragraphs.Count; j++)
                    {
                        if (doc.Paragraphs[j].Range.Text.TrimEnd('\r', '\a') == "" || doc.Paragraphs[j].Range.Text == "")
                        {
                            continue;
                        }
                        intIndex[j - 1] = scope++;
                    }
                    // Keeps the document position of the ordinal in indent in intPos, and the
                    // outer loop goes on counting ordinals.
                    for (i = 0; i <= intIndex.Length; i++)
                    {
                        if (intIndex[i] == indent)
                        {
                            intPos = i + 1;
                            break;
                        }
                    }

                    // The paragraph range's orientation is compared by its enum text with the
                    // expected value.
                    TX = doc.Paragraphs[intPos].Range.Orientation;
                    if (TX.ToString() != strWord)
                    {
                        WriteError(strBackError.ToString(), strError.ToString());
                        return 0;
                    }
                }
                return fltScor;
            }
            catch
            {
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
        }
    }
}
