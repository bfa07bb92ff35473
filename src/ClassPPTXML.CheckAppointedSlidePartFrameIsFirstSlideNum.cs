/*
 * Scores a presentation by comparing its starting slide number, as text, with strNew2. It returns
 * fltScor on a match, or calls WriteError and returns 0 on a mismatch, a null rule or an
 * exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Drawing = DocumentFormat.OpenXml.Drawing;


namespace GalneRa
{
    //ppt.xml 標記擷取
    partial class ClassPPTXML
    {



        // 檢查演示文稿的起始投影片編號是否為指定值
        public float CheckAppointedSlidePartFrameIsFirstSlideNum (PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnSlp = false;

            try
            {
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                // Runs before strNew2 and fltScor are read below.
                getruler(r);
                Presentation p1 = pd.PresentationPart.Presentation;
                if (p1 != null)
                {
                    // An absent FirstSlideNum counts as 1, so such a deck matches only when
                    // strNew2 is "1"; the comparison is textual, so "01" never matches.
                    int iSlideIDIncremental = p1.FirstSlideNum != null ? p1.FirstSlideNum.Value : 1;
                    if (iSlideIDIncremental.ToString() == strNew2)
                        blnSlp = true;
                }
            }//try
            catch
            {
                // Exceptions, such as a null PresentationPart, score 0.
                WriteError(strBackError, strError);
                return 0;
            }

            if (blnSlp)
                return fltScor;

            // Also reached when the Presentation element is null.
            WriteError(strBackError, strError);
            return 0;
        }


    }//ClassPPTXML
}//namespace
