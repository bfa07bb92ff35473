/*
 * Scores one slide's transition duration against an expected value. getruler(r) runs first, before
 * strSlider, strOld and strNew1 are read. The slide is found, its transition is located, and its
 * duration is compared with strNew1 times 1000 using the operator chosen by strOld. A match
 * returns fltScor, and any other outcome writes an error and returns 0.
 */
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    { 



        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckEverySlidePartAdvanceAfterSpeed(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool flag1 = false;
            try
            {
                // A missing rule is scored 0 and not checked further.
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0.0f;
                }
                getruler(r);

                P.Slide slide = (P.Slide)GetSlide(GetSlidePart(pd, strSlider));

                var transition = slide.Elements<P.Transition>().FirstOrDefault();
                // When the slide has AlternateContent, the transition inside its first Choice
                // replaces the direct one, even if that Choice holds none; a missing Choice throws
                // and ends in the catch.
                var alternate = slide.Elements<AlternateContent>().FirstOrDefault();
                if (alternate != null)
                {
                    var alternateMain = alternate.Elements<AlternateContentChoice>().FirstOrDefault();
                    transition = alternateMain.Elements<P.Transition>().FirstOrDefault();
                }
                if ((transition != null))
                {
                    // strOld picks the test: 0 equal, 1 not equal, 2 greater, 3 less; any other
                    // value leaves flag1 false.
                    int oldValue = ParseInt(strOld);
                    switch (oldValue)
                    {
                        case 0:
                            // The expected value is scaled by 1000, so strNew1 "1.5" becomes 1500
                            // and a duration of "1500" passes; equality is an exact double
                            // comparison.
                            if (ParseDouble(((StringValue)GetTransitionDuration(transition)).Value) == ParseDouble(strNew1) * 1000)
                            {
                                flag1 = true;
                            }
                            break;
                        case 1:
                            if (ParseDouble(((StringValue)GetTransitionDuration(transition)).Value) != ParseDouble(strNew1) * 1000)
                            {
                                flag1 = true;
                            }
                            break;
                        case 2:
                            if (ParseDouble(((StringValue)GetTransitionDuration(transition)).Value) > ParseDouble(strNew1) * 1000)
                            {
                                flag1 = true;
                            }
                            break;
                        case 3:
                            if (ParseDouble(((StringValue)GetTransitionDuration(transition)).Value) < ParseDouble(strNew1) * 1000)
                            {
                                flag1 = true;
                            }
                            break;
                    }
                }
            }
            catch
            {
                // Any exception, such as a missing slide or unparsable value, scores 0.
                WriteError((string)strBackError, (string)strError);
                return 0;
            }
            if (flag1)
            {
                return fltScor;
            }

            // Reached when no transition exists or the comparison fails.
            WriteError((string)strBackError, (string)strError);
            return 0.0f;
        }
    }
}
