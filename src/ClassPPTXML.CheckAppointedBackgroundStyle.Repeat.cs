/*
 * Scores whether the slide master behind a chosen slide uses one expected background style. It
 * walks from slide to layout to master, then reads the master background's style index, its scheme
 * colour and four colour-map entries. These are compared against one of twelve combinations picked
 * by strAns. A match returns fltScor; anything else, including any exception, goes through
 * WriteError and returns 0. getruler(r) runs before the slide is looked up through strSlider.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// NoInlining stops the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float CheckAppointedBackgroundStyle(PresentationDocument pd, PPT_ScorePoint r)
        {
            // Only a matching branch inside the try sets this to true, and it alone decides the
            // score after the try.
            bool flagcheck = false;
            try
            {
                // A null r reports the error and returns 0 at once, without calling getruler.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0f;
                }
                else
                    getruler(r);

                //getting the slidedata..
                SlidePart oSldPart = (SlidePart)GetSlidePart(pd, strSlider);

                //getting the slidelayout
                SlideLayoutPart oSldLayPart = oSldPart.SlideLayoutPart;

                //getting the slidemaster
                SlideMaster oSldMst = (SlideMaster)oSldLayPart.SlideMasterPart.SlideMaster;

                // The background is read from the slide master, not from the slide or its layout.
                CommonSlideData objCommSldDta = oSldMst.CommonSlideData;

                // If the master has no Background, reading its style reference throws; the empty
                // catch swallows that, so the result is 0.
                P.Background bdata = objCommSldDta.Background;

                // A background defined by fill properties rather than a style reference leaves
                // this null, so flagcheck stays false and the score is 0.
                BackgroundStyleReference bStyldata = bdata.BackgroundStyleReference;
                if (bStyldata != null)
                {
                    // If the reference has no scheme colour this is null, and reading Val below
                    // throws, which also ends in 0.
                    A.SchemeColor oSchemeClr = bStyldata.Elements<A.SchemeColor>().FirstOrDefault();
                    string strAns = strNew1;

                    // Compared below against 1001, 1002 and 1003.
                    uint bgStyleIdx = bStyldata.Index;
                    string strSchemeClr = oSchemeClr.Val.Value.ToString();

                    var clrMapd = oSldMst.ColorMap;
                    string strBg1 = clrMapd.Background1.Value.ToString();
                    string strBg2 = clrMapd.Background2.Value.ToString();
                    string strTx1 = clrMapd.Text1.Value.ToString();
                    string strTx2 = clrMapd.Text2.Value.ToString();

                    // clrMapMatch2 is this same mapping with the background pair and text pair
                    // swapped: bg1/bg2 take the values tx1/tx2 need here, and the reverse.
                    bool clrMapMatch1 = strBg1 == Localization.Messages.GetString(31042)
                        && strBg2 == Localization.Messages.GetString(31058)
                        && strTx1 == Localization.Messages.GetString(23082)
                        && strTx2 == Localization.Messages.GetString(31074);

                    bool clrMapMatch2 = strBg1 == Localization.Messages.GetString(23082)
                        && strBg2 == Localization.Messages.GetString(31074)
                        && strTx1 == Localization.Messages.GetString(31042)
                        && strTx2 == Localization.Messages.GetString(31058);

                    bool schemeClr1 = strSchemeClr == Localization.Messages.GetString(31016);
                    bool schemeClr2 = strSchemeClr == Localization.Messages.GetString(31088);

                    // The twelve branches cover 3 indices × 2 scheme colours × 2 colour maps; for
                    // example, strAns equal to message 30940 needs index 1002, schemeClr2 and
                    // clrMapMatch1. If strAns matches no branch, flagcheck stays false.
                    if (strAns == Localization.Messages.GetString(30890))
                        flagcheck = bgStyleIdx == 1001u && schemeClr1 && clrMapMatch1;
                    else if (strAns == Localization.Messages.GetString(30900))
                        flagcheck = bgStyleIdx == 1001u && schemeClr2 && clrMapMatch1;
                    else if (strAns == Localization.Messages.GetString(30910))
                        flagcheck = bgStyleIdx == 1001u && schemeClr2 && clrMapMatch2;
                    else if (strAns == Localization.Messages.GetString(30920))
                        flagcheck = bgStyleIdx == 1001u && schemeClr1 && clrMapMatch2;
                    else if (strAns == Localization.Messages.GetString(30930))
                        flagcheck = bgStyleIdx == 1002u && schemeClr1 && clrMapMatch1;
                    else if (strAns == Localization.Messages.GetString(30940))
                        flagcheck = bgStyleIdx == 1002u && schemeClr2 && clrMapMatch1;
                    else if (strAns == Localization.Messages.GetString(30950))
                        flagcheck = bgStyleIdx == 1002u && schemeClr2 && clrMapMatch2;
                    else if (strAns == Localization.Messages.GetString(30960))
                        flagcheck = bgStyleIdx == 1002u && schemeClr1 && clrMapMatch2;
                    else if (strAns == Localization.Messages.GetString(30970))
                        flagcheck = bgStyleIdx == 1003u && schemeClr1 && clrMapMatch1;
                    else if (strAns == Localization.Messages.GetString(30980))
                        flagcheck = bgStyleIdx == 1003u && schemeClr2 && clrMapMatch1;
                    else if (strAns == Localization.Messages.GetString(30992))
                        flagcheck = bgStyleIdx == 1003u && schemeClr2 && clrMapMatch2;
                    else if (strAns == Localization.Messages.GetString(31004))
                        flagcheck = bgStyleIdx == 1003u && schemeClr1 && clrMapMatch2;
                }
            }
            catch { }

            if (flagcheck)
                return fltScor;

            // Reached on a mismatch, an unmatched strAns or any exception caught above.
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
