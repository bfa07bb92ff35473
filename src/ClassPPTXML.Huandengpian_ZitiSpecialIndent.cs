/*
 * Scores one check on the indent of a paragraph in a presentation. The paragraph's properties are
 * found through ResolveParagraphPropertiesByText from strSlider and strNew1, and the indent is
 * converted from EMUs to centimetres. It is then compared with thresholds parsed from strNew3, and
 * from strShape in the range case, using the comparison that strOld selects. strNew2 decides
 * whether those thresholds are used as given or negated with each comparison reversed. A match
 * returns fltScor; every other outcome calls WriteError and returns 0.
 */
using System;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// Returns either the full fltScor or 0f, never a partial score, and reports every zero
        /// result through WriteError.
        /// </summary>
        private float Huandengpian_ZitiSpecialIndent(PresentationDocument pd, PPT_ScorePoint r)
        {
            // A null score point is logged and scores zero before the document is read at all.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0f;
            }
            // getruler receives r before any instance string field is read below, so this call
            // must stay ahead of the lookup and the comparisons.
            this.getruler(r);
            // Stays false unless one comparison branch succeeds, and only a true value leads to a
            // nonzero return.
            bool flag = false;
            try
            {
                // The explicit cast throws if the lookup returns some other type, which the catch
                // turns into a zero score. A null result simply leaves flag false.
                ParagraphProperties paragraphProperties = (ParagraphProperties)ResolveParagraphPropertiesByText(pd, this.strSlider, this.strNew1);
                if (paragraphProperties != null)
                {
                    // strOld picks one comparison per branch. A value that matches none of the
                    // selectors leaves flag false and scores zero.
                    string text = strOld;
                    // In this branch the parsed thresholds are compared with the indent as they
                    // are. The else branch mirrors every case.
                    if (strNew2 == Localization.Messages.e8Z2cyNK3(22788))
                    {
                        if (text == Localization.Messages.e8Z2cyNK3(10818))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                // Indent is in EMUs, and 360000 EMUs make one centimetre, so
                                // 720000 becomes 2.0. A paragraph with no Indent attribute matches
                                // in no case.
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // For example, an indent of 2.0 with strNew3 "2" passes here,
                                // because 2.0 <= 2.
                                if (num <= ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(10812))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // This is the strict form of the previous case, so 2.0 against "2"
                                // fails here.
                                if (num < ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(6004))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // Both bounds are exclusive, with strNew3 as the lower bound and
                                // strShape as the upper. Bounds 1 and 3 accept 2.0 but reject 1.0
                                // and 3.0.
                                if (num > ParseDouble(this.strNew3) && num < ParseDouble(this.strShape))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(22524))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                if (num >= ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(10866))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                if (num > ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(5708))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // This is an exact double inequality, unlike the tolerance used in
                                // the next case.
                                if (num != ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(5320))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // Equality is judged within 1E-05 cm, so 1.999995 counts as equal
                                // to "2".
                                if (Math.Abs(num - ParseDouble(this.strNew3)) < 1E-05)
                                {
                                    flag = true;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Each case below negates the thresholds and reverses the comparison. The
                        // same strOld selector therefore applies the direct branch's test to the
                        // negated indent.
                        if (text == Localization.Messages.e8Z2cyNK3(10818))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // With strNew3 "1", -360000 EMU (-1.0) passes, because -1.0 >= -1.
                                // -540000 EMU (-1.5) fails.
                                if (num >= -ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(10812))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // This is the strict form of the previous case, so -1.0 against
                                // "1" fails here.
                                if (num > -ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(6004))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // This is the mirrored range: the indent must lie strictly between
                                // -strShape and -strNew3. Bounds 1 and 3 accept -2.0 but not -1.0
                                // or -3.0.
                                if (num < -ParseDouble(this.strNew3) && num > -ParseDouble(this.strShape))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(22524))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                if (num <= -ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(10866))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // With strNew3 "1", -1.5 passes and -1.0 fails.
                                if (num < -ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(5708))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                if (num != -ParseDouble(this.strNew3))
                                {
                                    flag = true;
                                }
                            }
                        }
                        else if (text == Localization.Messages.e8Z2cyNK3(5320))
                        {
                            if (paragraphProperties.Indent != null)
                            {
                                double num = paragraphProperties.Indent.Value / 360000.0;
                                // A sum near zero means the indent is within 1E-05 of the negated
                                // threshold, so -2.0 matches "2".
                                if (Math.Abs(num + ParseDouble(this.strNew3)) < 1E-05)
                                {
                                    flag = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup, the cast or the threshold parsing scores zero and
                // is logged, the same as a failed check.
                WriteError(strBackError, strError);
                return 0f;
            }
            if (flag)
            {
                // The full point value is returned only after exactly one selected comparison has
                // succeeded.
                return this.fltScor;
            }
            // Reached when the properties were missing, the Indent was absent, the selector
            // matched nothing or the comparison failed.
            WriteError(strBackError, strError);
            return 0f;
        }
    }
}
