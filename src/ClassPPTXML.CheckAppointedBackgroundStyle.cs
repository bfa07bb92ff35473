/*
 * Scores one background step of a presentation exam by following the slide part whose relationship
 * id is held in strSlider to its layout and then its slide master, and reading the master's
 * background style reference. The answer string in strNew1 is looked up in a fixed table of twelve
 * resource texts. The table gives the expected style index, the resource holding the expected
 * scheme colour name, and which of two colour-map arrangements applies. Only when the index, the
 * scheme colour and all four colour-map entries match is fltScor returned; every other outcome,
 * including any exception, writes the same error and returns zero.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Text;
using System.Linq;
using Background = DocumentFormat.OpenXml.Presentation.Background;
using BackgroundStyleReference = DocumentFormat.OpenXml.Presentation.BackgroundStyleReference;

namespace GalneRa
{
        partial class ClassPPTXML
        {
            /// <summary>
            /// 背景スタイルを参照している場合の評価関数のこと。
            /// </summary>
            /// <param name="pd">スライド情報</param>
           /// <param name="r">結果用紙情報</param>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public float CheckAppointedBackgroundStyle(PresentationDocument pd, PPT_ScorePoint r)
            {
                // Stays false unless every check passes, so a null part, a missing element or a
                // caught exception all end in the zero-score path below.
                bool isCorrect = false;
                try
                {
                    // A missing score point is reported at once with the same error as a failed
                    // check, so getruler is only reached with a non-null r.
                    if (r == null)
                    {
                        WriteError(strBackError, strError);
                        return 0.0F;
                    }
                    getruler(r);
                    // The cast throws if the relationship id leads to a part of another type; the
                    // catch below turns that into a zero score.
                    SlidePart slidePart = (SlidePart)pd.PresentationPart.GetPartById(strSlider);
                    if (slidePart != null)
                    {
                        SlideLayoutPart slideLayoutPart = slidePart.SlideLayoutPart;
                        if (slideLayoutPart != null)
                        {
                            // Only the master's background and colour map are graded; a background
                            // set directly on the slide or the layout is never looked at.
                            SlideMaster master = slideLayoutPart.SlideMasterPart.SlideMaster;
                            if (master != null)
                            {
                                CommonSlideData slideMasterData = master.CommonSlideData;
                                if (slideMasterData != null)
                                {
                                    Background background1 = slideMasterData.Background;
                                    if (background1 != null)
                                    {
                                        BackgroundStyleReference backgroundStyleReference1 = background1.BackgroundStyleReference;
                                        if (backgroundStyleReference1 != null)
                                        {
                                            // May be null when the reference holds a colour of
                                            // another kind; reading Val below then throws and the
                                            // step scores zero.
                                            SchemeColor schemeColor1 = backgroundStyleReference1.Elements<SchemeColor>().FirstOrDefault();
                                            string strColorMap = strNew1;

                                            uint expectedIndex;
                                            int schemeColorId;
                                            bool firstColorMap;
                                            // Each of the twelve answer texts fixes three facts:
                                            // style index 1001, 1002 or 1003, the resource holding
                                            // the expected scheme colour name (22476 or 22548),
                                            // and whether the first colour-map arrangement
                                            // applies. For example, an answer equal to resource
                                            // 22390 expects index 1002, colour resource 22476 and
                                            // the first arrangement. Comparison is ordinal and
                                            // case-sensitive, and any other answer leaves
                                            // expectedIndex at zero, which the check below treats
                                            // as failure.
                                            if (String.Equals(strColorMap, StringResources.Texts.GetString(22350))) { expectedIndex = 1001U; schemeColorId = 22476; firstColorMap = true; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22360))) { expectedIndex = 1001U; schemeColorId = 22548; firstColorMap = true; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22370))) { expectedIndex = 1001U; schemeColorId = 22548; firstColorMap = false; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22380))) { expectedIndex = 1001U; schemeColorId = 22476; firstColorMap = false; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22390))) { expectedIndex = 1002U; schemeColorId = 22476; firstColorMap = true; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22400))) { expectedIndex = 1002U; schemeColorId = 22548; firstColorMap = true; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22410))) { expectedIndex = 1002U; schemeColorId = 22548; firstColorMap = false; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22420))) { expectedIndex = 1002U; schemeColorId = 22476; firstColorMap = false; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22430))) { expectedIndex = 1003U; schemeColorId = 22476; firstColorMap = true; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22440))) { expectedIndex = 1003U; schemeColorId = 22548; firstColorMap = true; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22452))) { expectedIndex = 1003U; schemeColorId = 22548; firstColorMap = false; }
                                            else if (String.Equals(strColorMap, StringResources.Texts.GetString(22464))) { expectedIndex = 1003U; schemeColorId = 22476; firstColorMap = false; }
                                            else { expectedIndex = 0U; schemeColorId = 0; firstColorMap = false; }

                                            // Index.Value throws when the idx attribute is absent,
                                            // and that is caught like any other failure.
                                            if (expectedIndex != 0U && backgroundStyleReference1.Index.Value == expectedIndex)
                                            {
                                                // ToString gives the enum member name, so the
                                                // resource text must hold that name exactly for the
                                                // comparison to succeed.
                                                SchemeColorValues schemeColorValue1 = schemeColor1.Val.Value;
                                                if (String.Equals(schemeColorValue1.ToString(), StringResources.Texts.GetString(schemeColorId)))
                                                {
                                                    // The second arrangement swaps the expected values
                                                    // of Background1 with Text1 and Background2 with
                                                    // Text2. Traced: with firstColorMap true,
                                                    // Background1 must match resource 22502, Background2
                                                    // 22518, Text1 16850 and Text2 22534; with it false,
                                                    // they must match 16850, 22534, 22502 and 22518.
                                                    int background1Id = firstColorMap ? 22502 : 16850;
                                                    int background2Id = firstColorMap ? 22518 : 22534;
                                                    int text1Id = firstColorMap ? 16850 : 22502;
                                                    int text2Id = firstColorMap ? 22534 : 22518;
                                                    // All four mapping entries must match; a master
                                                    // without a ColorMap, or with one of these
                                                    // attributes missing, throws and scores zero.
                                                    if (String.Equals(master.ColorMap.Background1.Value.ToString(), StringResources.Texts.GetString(background1Id))
                                                        && String.Equals(master.ColorMap.Background2.Value.ToString(), StringResources.Texts.GetString(background2Id))
                                                        && String.Equals(master.ColorMap.Text1.Value.ToString(), StringResources.Texts.GetString(text1Id))
                                                        && String.Equals(master.ColorMap.Text2.Value.ToString(), StringResources.Texts.GetString(text2Id)))
                                                    {
                                                        isCorrect = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                catch
                {
                }
                // Mismatches and swallowed exceptions share this single failure exit, so the error
                // written cannot tell which check failed.
                if (!isCorrect)
                {
                    WriteError(strBackError, strError);
                    return 0.0F;
                }
                // The full step score is returned, and there is no partial credit.
                return fltScor;
            }
        }
}
