/*
 * Scores one exam item by checking shape animation on a slide of an open presentation. The method
 * loads the rule, then turns the expected animation name into an effect string using two
 * index-paired tables. It then tests either one numbered shape or every shape on the slide against
 * that effect, the animation state and the text grouping. Every failure path calls WriteError with
 * strBackError and strError and returns 0, and every pass returns fltScor.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using QEA3DBY7RRGH21WNVYS8SOLTX9.NET4.Beans;



using PoreStudy.WINPH101;
using Bradetix.Bean;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Xml.Xsl;

using Microsoft.Office.Interop.Word;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Windows.Forms.DataVisualization.Charting;


namespace GalneRa
{
    internal partial class ClassPPT
    {
        /// <summary>
        /// Returns fltScor when the checked shape passes, otherwise 0 after WriteError. All
        /// criteria come from instance fields that are read only after getruler(r) has run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_Dongh(Microsoft.Office.Interop.PowerPoint.Presentation ppt, PPT_ScorePoint r)
        {
            // With no rule nothing can be checked, so the item fails before getruler is called.
            if (r == null)
            {
                this.WriteError(strBackError, strError);
                return 0;
            }
            // Runs before the try block, so an exception thrown here is not turned into a zero
            // score.
            getruler(r);
            try
            {
                // Effect strings, paired by index with nAnimationName below. Entry i here is the
                // value used for name i there.
                string[] allarg = new string[]{"fadeEffect","fade","whipEffect","whip","blindsEffect","blinds","dissolveEffect","dissolve","blinds","blinds","blindsvertical","blinds.vertical","blindshorizontal","blinds.horizontal","boxEffect","box","boxin","box.in","boxout","box.out","circleEffect","Checkerboard","checkerHorizontal","checkerboard.horizontal","checkerVertical","checkerboard.vertical","coverEffect","cover.Left","coverLeft","cover.LeftDown","coverLeftDown","coverLeftUp","cover.LeftUp","coverUp","cover.Up","coverRight","coverRightDown","coverRightUp","diagonallEffect","diagonal","diagonallEffect","diagonal","fanEffect","fan.In","fanInward","fan.Out","fanOutward","flashOnceEffect","flashOnce","flyInEffect","flyIn","flyIn","flyIn","flyInBottom","flyInBottom","flyInLeft","flyInLeft","flyInRight","flyInRight","flyInTop","flyInTop.In","glitterEffect","glitter.up","glitterUp","randomBarsEffect","randomBars","randomBars","randomBars","randomBarsHorizontal","randomBarsHorizontal","randomBarsVertical","randomBarsVertical","flipEffect","flip.Horizontal","flipHorizontal","flip.Vertical","flipVertical","revealEffect","RevealTransition","revealBlack","RevealTransition.Black","uncoverEffect","RevealTransition.UnCover",
                    "shapeEffect","shape.Diamond","shape.Parallelogram","split.HorizontalIn","splitHorizontalIn","split.HorizontalOut","splitHorizontalOut","split.VerticalIn","splitVerticalIn","split.VerticalOut","splitverticalOut","stretchEffect","stretchLeft","wedgeEffect","wedge","wheelEffect","wheel","neworEffect","newsFlash","wipeEffect","wipe.UP"};
                // Display names paired by index with allarg. Some names repeat, such as "Blinds
                // Open" at indexes 4 to 7, and because the lookup breaks on the first match only
                // the lowest index is ever used.
                string[] nAnimationName = new string[]{"Fade","Whip","Blinds","Dissolve","Blinds Open","Blinds Open","Blinds Open","Blinds Open","Blinds Close","Blinds Close","Blinds Close","Blinds Close","Box","Box Open","Box Open","Box Close","Box Close","Circle","Checkerboard","Checkerboard","Checkerboard","Checkerboard","Cover","Cover","Cover","Cover","Cover","Cover","Cover","Cover","Cover","Cover","Cover","Diamond","Diamond","Fly In","Fly In From Bottom","Fly In From Bottom","Fly In","Fly In","Fly In From","Fly In From","Fly In","Fly In","Flash Once","Center Wheel","Center Wheel","Center Wheel","Center Wheel","Collapse","Collapse","Collapse","Collapse","Flip Horizontal","Flip Horizontal","Flip Vertical","Flip Vertical","Reveal","Reveal From Black","UnCover","UnCover",
                    "Diamond","Diamond","Parallelogram","Parallelogram","Split","Split Open","Split","Split Open","Split","Split Open","Split","Split Close","Stretch","Stretch","Wedge","Wedge","Wheel","Wheel","Newspaper","Newspaper","Wipe","Wipe From Bottom"};

                // The animation name, shape and slide fields must all be non-blank, or the item
                // fails without touching the presentation.
                if (strNew1.Trim().Length < 1 || strShape.Trim().Length < 1 || strSlider.Trim().Length < 1)
                {
                    this.WriteError(strBackError, strError);
                    return 0;
                }
                // The scan stops at 96 entries or at the end of the shorter table, so it cannot
                // index past either array.
                for (int ss = 0; ss < 96 && ss < allarg.Length && ss < nAnimationName.Length; ss++)
                {
                    // strNew1 and strNew2 are trimmed and joined with no space between them. For
                    // example, "Fade" with an empty strNew2 gives "Fade", which matches index 0.
                    if (nAnimationName[ss].Trim() == (strNew1.Trim() + strNew2.Trim()))
                    {
                        // Continuing that example, strNew1 becomes "fadeEffect". If no name
                        // matches, strNew1 keeps its given text and is compared with the effect as
                        // it stands.
                        strNew1 = allarg[ss].ToString();
                        break;
                    }
                }

                // PowerPoint's Slides collection is 1-based, so a slide number above Count fails
                // here. Text that is not a number throws in Convert.ToInt32 and is scored 0 by the
                // catch.
                if (ppt.Slides.Count < Convert.ToInt32(strSlider.Trim()))
                {
                    this.WriteError(strBackError, strError);
                    return 0;                   
                }
                // Same bound check for the shape number against that slide's Shapes.Count.
                if (strShape != "all" && ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes.Count < Convert.ToInt32(strShape.Trim()))
                {
                    this.WriteError(strBackError, strError);
                    return 0;
                }
                // "all" passes if any single shape on the slide meets the test. Any other value
                // tests only the shape with that index.
                if (strShape == "all")
                {
                    // The first shape that passes returns fltScor at once. Only when the loop ends
                    // with no match does the item fail.
                    foreach (Microsoft.Office.Interop.PowerPoint.Shape shs in ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes)
                    {
                        // strOld picks the filter. "TextBox" tests only shapes whose name contains
                        // either marker, "table" tests only shapes whose text contains strNew2,
                        // and any other value tests every shape.
                        if (strOld == "TextBox")
                        {
                            if (shs.Name.ToString().Contains("文本") || shs.Name.ToString().Contains("TextBox"))
                            {
                                // The effect counts as right when its text equals the mapped
                                // strNew1 or is empty.
                                if (shs.AnimationSettings.EntryEffect.ToString() == strNew1.Trim() || shs.AnimationSettings.EntryEffect.ToString() == "")
                                {
                                    // A matching effect passes if Animate is msoFalse. Otherwise
                                    // it passes only when strNew2 is "all" and TextUnitEffect
                                    // reads empty.
                                    if (shs.AnimationSettings.Animate == MsoTriState.msoFalse)
                                    {
                                        return fltScor;
                                    }
                                    if (strNew2 == "all" && shs.AnimationSettings.TextUnitEffect.ToString() == "")
                                    {
                                        return fltScor;
                                    }
                                }
                            }
                        }
                        else if (strOld == "table")
                        {
                            // Unlike the TextBox branch, the shape is picked by its text frame
                            // content rather than its name.
                            if (shs.HasTextFrame == MsoTriState.msoTrue && shs.TextFrame.TextRange.Text.Contains(strNew2))
                            {
                                if (shs.AnimationSettings.EntryEffect.ToString() == strNew1.Trim() || shs.AnimationSettings.EntryEffect.ToString() == "")
                                {
                                    if (shs.AnimationSettings.Animate == MsoTriState.msoFalse)
                                    {
                                        return fltScor;
                                    }
                                    if (strNew2 == "all" && shs.AnimationSettings.TextUnitEffect.ToString() == "")
                                    {
                                        return fltScor;
                                    }
                                }
                            }
                        }
                        else if ((shs.AnimationSettings.EntryEffect.ToString() == strNew1.Trim() || shs.AnimationSettings.EntryEffect.ToString() == "") && shs.AnimationSettings.Animate == MsoTriState.msoFalse)
                        {
                            // Without a name or text filter, a shape needs both a matching effect
                            // and Animate at msoFalse.
                            return fltScor;
                        }
                    }
                    // No shape on the slide passed any branch.
                    this.WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // In single-shape mode, strNew2 picks the grouping check and strOld is the
                    // text to search for, the reverse of their roles in the "all" loop.
                    if (ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes[Convert.ToInt32(strShape.Trim())].AnimationSettings.EntryEffect.ToString() == strNew1.Trim() || ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes[Convert.ToInt32(strShape.Trim())].AnimationSettings.EntryEffect.ToString() == "")
                    {
                        // A matching effect with Animate at msoFalse passes whatever strNew2
                        // holds.
                        if (ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes[Convert.ToInt32(strShape.Trim())].AnimationSettings.Animate == MsoTriState.msoFalse)
                        {
                            return fltScor;
                        }
                        else if (strNew2 == "all")
                        {
                            // With strNew2 "all", the item passes only when TextUnitEffect reads
                            // empty.
                            if (ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes[Convert.ToInt32(strShape.Trim())].AnimationSettings.TextUnitEffect.ToString() == "")
                            {
                                return fltScor;
                            }
                            this.WriteError(strBackError, strError);
                            return 0;
                        }
                        else if (strNew2 == "table")
                        {
                            // With strNew2 "table", either an empty TextUnitEffect or shape text
                            // containing strOld is enough to pass.
                            if (ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes[Convert.ToInt32(strShape.Trim())].AnimationSettings.TextUnitEffect.ToString() == "" || ppt.Slides[Convert.ToInt32(strSlider.Trim())].Shapes[Convert.ToInt32(strShape.Trim())].TextFrame.TextRange.Text.Contains(strOld))
                            {
                                return fltScor;
                            }
                            this.WriteError(strBackError, strError);
                            return 0;
                        }
                        else
                        {
                            // Any other strNew2 value fails once Animate is not msoFalse.
                            this.WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else
                    {
                        // The shape's entry effect matched neither the mapped name nor empty text.
                        this.WriteError(strBackError, strError);
                        return 0;
                    }


                }
            }
            catch
            {
                // Any exception fails the item with the same error and a 0 score, including a
                // non-numeric slide or shape field, a COM failure, or reading a missing text
                // frame.
                this.WriteError(strBackError, strError);
                return 0;
            }

        }


    }
}
