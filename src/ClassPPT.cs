/*
 * Totals a presentation's score against a list of scoring points read from XML. CheckPPT loads the
 * list and opens the presentation once through GetPPT into stud. It then walks the points in
 * order, passes each to CheckPoint and sums the results. Points whose element 7 text holds the
 * flag marker form groups tracked by intKG and fltPz, so one failed point takes back the group's
 * earlier gains. closePPT then releases the presentation, quits the application held in myppt and
 * leaves both fields null.
 */
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace GalneRa
{
    internal partial class ClassPPT
    {
        /// <summary>
        /// Boxed integers 0 through 9; only strBackError is later replaced, with the error file
        /// path, in CheckPPT.
        /// </summary>
        private object strSlider = (object)0;
        private object strShape = (object)1;
        private object strOld = (object)2;
        private object strNew1 = (object)3;
        private object strNew2 = (object)4;
        private object strNew3 = (object)5;
        private object strfen = (object)6;
        private object strError = (object)7;
        private object strBackError = (object)8;
        private object strDescrErr = (object)9;
        private float fltScor;
        /// <summary>
        /// Points earned so far by the current flagged group, kept so they can be subtracted if the
        /// group fails.
        /// </summary>
        private float fltPz;
        /// <summary>
        /// Group state: 2 means outside a flagged group, 1 inside a group with no failure yet, 0 a
        /// failed group; the constructor and CheckPPT set it to 2.
        /// </summary>
        private int intKG;
        private object myppt;
        private object stud;
        private List<ScorePoint> ls_PPTScorePoint;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<ScorePoint> PPT_ScorePointDeserialize(string fileName)
        {
            List<ScorePoint> scorePointList;
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(List<ScorePoint>));
            // FileMode.Open throws when the file is missing; nothing here catches it, so the
            // exception reaches CheckPPT's caller.
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                scorePointList = xmlSerializer.Deserialize((Stream)fileStream) as List<ScorePoint>;
            return scorePointList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckPPT(string strFile, string strExcel, string strError)
        {
            this.ls_PPTScorePoint = this.PPT_ScorePointDeserialize(strExcel);
            if (this.ls_PPTScorePoint != null)
            {
                if (this.ls_PPTScorePoint.Count > 0)
                {
                    // Reuses an open presentation; closePPT nulls stud, so the next call opens the
                    // file again.
                    if (this.stud == null)
                        this.stud = this.GetPPT(strFile);
                    try
                    {
                        // Removes any old error file; a failed delete is ignored.
                        if (!string.IsNullOrEmpty(strError))
                            File.Delete(strError);
                    }
                    catch
                    {
                    }
                    this.strBackError = (object)strError;
                    float num1 = 0.0f;
                    this.intKG = 2;
                    this.fltPz = 0.0f;
                    foreach (PPT_ScorePoint pptScorePoint in this.ls_PPTScorePoint)
                    {
                        string str1 = pptScorePoint[0].ToString();
                        string str2 = pptScorePoint[7].ToString();
                        float num2 = 0.0f;
                        // A point with an empty element 0 is never checked and adds nothing.
                        if (str1.Length > 0)
                        {
                            // Entering a group from outside resets its tally; once a group has
                            // failed, later flagged points stay at state 0 and score nothing.
                            if (str2.IndexOf("【算法】") > -1)
                            {
                                if (this.intKG == 2)
                                {
                                    this.fltPz = 0.0f;
                                    this.intKG = 1;
                                }
                            }
                            else if (this.intKG == 0)
                            {
                                // An unflagged point after a failed group subtracts that group's
                                // gains. For example, flagged points scoring 2, then 0, then one
                                // skipped leave num1 up by 2 until this line removes them.
                                num1 -= this.fltPz;
                                this.intKG = 2;
                                this.fltPz = 0.0f;
                            }
                            else if (this.intKG == 1)
                            {
                                this.intKG = 2;
                                this.fltPz = 0.0f;
                            }
                            if (this.intKG != 0)
                                num2 = this.CheckPoint((Microsoft.Office.Interop.PowerPoint.Presentation)this.stud, str1, pptScorePoint);
                            else
                                num2 = 0.0f;
                            // A zero inside an active group marks it failed; only positive results
                            // add to the group tally.
                            if ((double)num2 == 0.0)
                            {
                                if (this.intKG == 1)
                                    this.intKG = 0;
                            }
                            else if ((double)num2 > 0.0 && this.intKG == 1)
                                this.fltPz += num2;
                        }
                        num1 += num2;
                    }
                    if (this.intKG == 0)
                        num1 -= this.fltPz;
                    // Runs after every point is checked, so stud and myppt are null on return.
                    this.closePPT();
                    return num1;
                }
            }
            return 0.0f;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void closePPT()
        {
            object missing = Missing.Value;
            // The presentation goes through Finalizer before the application is told to quit.
            if (this.stud != null)
                this.Finalizer(this.stud);
            this.stud = (object)null;
            if (this.myppt != null)
            {
                ((Microsoft.Office.Interop.PowerPoint._Application)this.myppt)?.Quit();
                this.myppt = (object)null;
            }
        }
    }
}
