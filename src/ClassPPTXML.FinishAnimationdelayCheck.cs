/*
 * Ends an animation-delay check by turning its pass/fail flag into a score, logging error text on
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;

namespace GalneRa
{
    partial class ClassPPTXML
    {
        #region CheckAppointedSlidePartElementAnimationdelay

        private float FinishAnimationdelayCheck(bool blnTrue)
        {
            if (!blnTrue)
            {
                // A failed check writes the current text of strBackError and strError, then scores
                // zero instead of fltScor.
                WriteError(strBackError.ToString(), strError.ToString());
                return 0;
            }
            return fltScor;
        }



        #endregion

    }

}
