/*
 * Scores one formatting check on a Word document by finding a paragraph's run properties and
 * testing the one property that a rule code selects. The method first calls getruler with the rule
 * object. It then reads the class fields strNew1 and strNew2 to find the run, and strNew3 to pick
 * the switch case. It reads strBackError and strError to report a failure. Every failed test calls
 * WriteError and returns 0. A passing test, a code that matches no case, or a run that is not
 * found all go to the shared return at the end. Any exception thrown inside the try block is
 * reported the same way and also scores 0.
 */
using System;
using System.Management;
using System.Windows.Forms;

using System.Security.Cryptography;

using GalneRa.Properties;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace GalneRa
{
    partial class ClassWordXML
    
    {

        /// <summary>
        /// NoInlining stops the JIT from folding this method into its callers, so it always runs as
        /// its own call frame.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl ( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
private float Wenben_zhiFuxg ( DocumentFormat.OpenXml.Packaging.WordprocessingDocument wd , Word_ScorePoint r )
        {
            string str2 ;
            float fltScore;
            // These locals hold the enum values read from the run so they can be compared as text
            // against expected strings.
            DocumentFormat.OpenXml.Wordprocessing.VerticalPositionValues vVPV ;
            DocumentFormat.OpenXml.Wordprocessing.EmphasisMarkValues eMV ;

            // Every exit that returns fltScore returns 0. Only the final return uses a different
            // value.
            fltScore = 0;

            // A null rule scores 0 at once, before getruler or WriteError run, so no error message
            // is written for it.
            if ( r == null )
            {
                return 0;
            }
            else
            {
                // This call sits outside the try block, so an exception thrown by getruler is not
                // caught here and reaches the caller. The fields read below are read only after
                // this call.
                this.getruler(r);
            }

            try
            {
                // Looks up run properties using strNew1 and the integer that ParseInt makes from
                // strNew2. If the lookup, ParseInt or the cast throws, the catch block reports an
                // error and scores 0.
                DocumentFormat.OpenXml.Wordprocessing.RunProperties RP = (DocumentFormat.OpenXml.Wordprocessing.RunProperties)this.GetParagraphRunPropertiesByText(wd, strNew1, ParseInt(strNew2));

                // When no run properties are found, no check runs and control goes straight to the
                // final return without writing an error.
                if ( (RP != null))
                {
                    // The code string in strNew3 selects the check. A value that matches no case
                    // label skips every check.
                    str2 = (string)strNew3;
                    switch (str2)
                    {
                        // The run must have a VerticalTextAlignment whose value, as text, equals
                        // strNew3. If it is missing or different, the failure is reported and
                        // scores 0. If Val is null, reading Val.Value throws, and the catch block
                        // reports the error the same way.
                        case "-51156772":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                // Both sides are compared as strings, so the match uses ordinal,
                                // case-sensitive equality of the enum's text and strNew3.
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                // A run with no vertical alignment counts as a failure, not as a
                                // default value that might match.
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            // A passing run leaves the switch here and reaches the final return.
                            break;

                        // Same test as the case above: a vertical alignment must exist and its
                        // text must equal strNew3.
                        case "19069508":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // Here the alignment's value is never read. The run only needs some
                        // VerticalTextAlignment element, plus a Strike element.
                        case "178450704":
                        if (RP.VerticalTextAlignment != null)
                        {
                            // Only the presence of Strike is tested, not its Val. A Strike element
                            // whose value is false therefore also passes.
                            if (RP.Strike == null)
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                        }
                        else
                        {
                            this.WriteError((string)strBackError, (string)strError);
                            fltScore = 0;
                            return fltScore;
                        }
                        break;

                        // Like the strike case, except the second element required is
                        // DoubleStrike. Its value is not inspected either.
                        case "496818488":
                            if (RP.VerticalTextAlignment != null)
                            {
                                if (RP.DoubleStrike == null)
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // The expected alignment text comes from StringTable.Strings.e8Z2cyNK3
                        // with a fixed key, not from strNew3.
                        case "-404207158":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                // The lookup result is compared as a string with the alignment's
                                // text. Any difference is reported and scores 0.
                                if (vVPV.ToString() != StringTable.Strings.e8Z2cyNK3(54340))
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // Same check as the case above, but a different key is passed to e8Z2cyNK3
                        // for the expected text.
                        case "-588274243":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (vVPV.ToString() != StringTable.Strings.e8Z2cyNK3(54314))
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // This case can pass in two ways. If a vertical alignment exists, it must
                        // equal strNew3 and Emphasis is ignored. Only when there is no alignment
                        // is an emphasis mark checked instead.
                        case "238268137":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else if (RP.Emphasis != null)
                            {
                                // Emphasis is read only when the run has no VerticalTextAlignment.
                                // A null Val here throws and is handled by the catch block.
                                eMV = ((DocumentFormat.OpenXml.Wordprocessing.Emphasis)RP.Emphasis).Val.Value;
                                // The emphasis mark's text must equal the string that e8Z2cyNK3
                                // returns for its fixed key.
                                if (eMV.ToString() != StringTable.Strings.e8Z2cyNK3(42216))
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                // A run with neither an alignment nor an emphasis mark fails this
                                // case.
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // This case and the five after it repeat the first check: an existing
                        // vertical alignment whose text equals strNew3.
                        case "-212434322":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // Same alignment-equals-strNew3 test. Any failure writes strBackError and
                        // strError and returns 0.
                        case "557948931":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // Same alignment-equals-strNew3 test, with the same failure handling as
                        // the cases above.
                        case "561999268":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // Same alignment-equals-strNew3 test. A missing alignment fails, as in the
                        // other cases.
                        case "948340226":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // Same alignment-equals-strNew3 test, with the same failure handling.
                        case "-851830935":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;

                        // This is the last case in the switch. Codes not listed fall out of the
                        // switch with no check and no error written.
                        case "-489618177":
                            if (RP.VerticalTextAlignment != null)
                            {
                                vVPV = ((DocumentFormat.OpenXml.Wordprocessing.VerticalTextAlignment)RP.VerticalTextAlignment).Val.Value;
                                if (strNew3.ToString() != vVPV.ToString())
                                {
                                    this.WriteError((string)strBackError, (string)strError);
                                    fltScore = 0;
                                    return fltScore;
                                }
                            }
                            else
                            {
                                this.WriteError((string)strBackError, (string)strError);
                                fltScore = 0;
                                return fltScore;
                            }
                            break;
                    }
                }

                // Shared exit for passing checks, unmatched codes and runs that were not found. It
                // returns the value held in fltScor, and no error is written on this path.
                return fltScor;
            }
            catch (Exception e)
            {
                // Any exception inside the try block, such as a null Val or a failed lookup, is
                // reported through the same WriteError call as a failed check and scores 0. The
                // exception object itself is not used.
                this.WriteError((string)strBackError, (string)strError);
                fltScore = 0;
                return fltScore;
            }
        }

    }
}
