/*
 * Scores one formatting check on a Word document. It finds a run by text, using strNew1 and an
 * integer parsed from strNew2, then looks for a set of markers in the XML of that run's text-fill
 * effect, falling back to the XML of the whole run. It returns the score when every marker for the
 * preset named by strNew3 is present. These instance fields are read only after getruler(r) has
 * been called. Failures are logged through WriteError with strBackError and strError and return 0.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word;
using System.Linq;
using System.Text;
using System.Runtime.CompilerServices;
using System.Xml.Linq;
using System.Windows.Forms;
namespace GalneRa
{
    internal partial class ClassWordXML
    {

        /// <summary>
        /// Returns fltScor on a match and 0 otherwise; a null r returns 0 at once, without calling
        /// getruler or WriteError.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  float CheckAppointedTextPresetWrap(WordprocessingDocument wd, Word_ScorePoint r)
        {
            // Stays false unless one of the preset comparisons below finds every marker it
            // requires; the final branch decides the result from this flag alone.
            bool bDone = false;
            if (r == null)
            { return 0; }
            else
            { getruler(r); };

            // Any exception inside, whether from the run lookup, the parsing or the serialization,
            // is caught below and becomes a logged 0.
            try
            {
                // A null result skips the effect check and goes straight to the whole-run check
                // further down.
                Run run = FindRunByText(wd, strNew1, ParseInt(strNew2));
                string sName;

                if (run!=null)
                {
                    RunProperties pr;
                    FillTextEffect fte;
                    // Only the first RunProperties and, within it, the first FillTextEffect are
                    // examined; any later ones are ignored.
                    pr = run.Elements<RunProperties>().FirstOrDefault();
                    if (pr != null)
                    {
                        fte = pr.Elements<FillTextEffect>().FirstOrDefault();
                        if (fte != null)
                        {
                            sName = strNew3;
                            // strNew3 selects one of three presets by comparison with resource
                            // strings; a name that matches none of them leaves bDone false.
                            if (StringEquals(sName, StringResources.Literals.GetString(24680)))
                            {
                                // The effect XML is lowercased and one resource substring is
                                // removed before matching, so the markers are tested against that
                                // normalized text; all five must appear.
                                object sEffect = ReplaceText(ToLowerText(GetElementXml(fte).ToString()), StringResources.Literals.GetString(630), "");
                                if (StringContains(sEffect, StringResources.Literals.GetString(58430))
                                    && StringContains(sEffect, StringResources.Literals.GetString(58486))
                                    && StringContains(sEffect, StringResources.Literals.GetString(58530))
                                    && StringContains(sEffect, StringResources.Literals.GetString(58574))
                                    && StringContains(sEffect, StringResources.Literals.GetString(58630)))
                                {
                                    bDone = true;
                                }
                            }
                            else if (StringEquals(sName, StringResources.Literals.GetString(58374)))
                            {
                                // This preset needs two markers, the second of which is shared
                                // with the third preset.
                                object sEffect = ReplaceText(ToLowerText(GetElementXml(fte).ToString()), StringResources.Literals.GetString(630), "");
                                if (StringContains(sEffect, StringResources.Literals.GetString(58680))
                                    && StringContains(sEffect, StringResources.Literals.GetString(58736)))
                                {
                                    bDone = true;
                                }
                            }
                            else if (StringEquals(sName, StringResources.Literals.GetString(58402)))
                            {
                                object sEffect = ReplaceText(ToLowerText(GetElementXml(fte).ToString()), StringResources.Literals.GetString(630), "");
                                if (StringContains(sEffect, StringResources.Literals.GetString(58766))
                                    && StringContains(sEffect, StringResources.Literals.GetString(58736)))
                                {
                                    bDone = true;
                                }
                            }
                        }
                    }
                }

                // This fallback runs when there is no fill effect or it did not match. The same
                // preset names are tested against the XML of the whole run, which also covers
                // markup outside the effect element.
                if (!bDone)
                {
                    sName = strNew3;
                    if (StringEquals(sName, StringResources.Literals.GetString(24680)))
                    {
                        object sRun = ReplaceText(ToLowerText(GetElementXml(run).ToString()), StringResources.Literals.GetString(630), "");
                        if (StringContains(sRun, StringResources.Literals.GetString(58430))
                            && StringContains(sRun, StringResources.Literals.GetString(58486))
                            && StringContains(sRun, StringResources.Literals.GetString(58530))
                            && StringContains(sRun, StringResources.Literals.GetString(58574))
                            && StringContains(sRun, StringResources.Literals.GetString(58630)))
                        {
                            bDone = true;
                        }
                    }
                    else if (StringEquals(sName, StringResources.Literals.GetString(58374)))
                    {
                        object sRun = ReplaceText(ToLowerText(GetElementXml(run).ToString()), StringResources.Literals.GetString(630), "");
                        // Unlike the effect check for this preset, the whole-run check looks for a
                        // different pair of markers.
                        if (StringContains(sRun, StringResources.Literals.GetString(58820))
                            && StringContains(sRun, StringResources.Literals.GetString(58860)))
                        {
                            bDone = true;
                        }
                    }
                    else if (StringEquals(sName, StringResources.Literals.GetString(58402)))
                    {
                        object sRun = ReplaceText(ToLowerText(GetElementXml(run).ToString()), StringResources.Literals.GetString(630), "");
                        if (StringContains(sRun, StringResources.Literals.GetString(58766))
                            && StringContains(sRun, StringResources.Literals.GetString(58736)))
                        {
                            bDone = true;
                        }
                    }
                }
            }

            catch
            {
                // Logging happens both here and in the final else, so every failing path after the
                // null check reports the same strBackError and strError.
                WriteError(strBackError, strError);
                return 0;
            }          
          
            if (bDone)
            {
                // Returns the fltScor field unchanged; this method never computes a partial score.
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

    }
}
