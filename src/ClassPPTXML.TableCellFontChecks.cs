/*
 * Scores a single table-cell text check on a presentation by comparing the first run's properties
 * with an expected value. Each method takes a PresentationDocument and a PPT_ScorePoint, calls
 * getruler, then reads class fields to find a table cell through ResolveTableCellFontSize. It
 * serialises that run's RunProperties and tests, case-insensitively, whether the expected text
 * appears in them. The two methods share identical logic, and both read and write the same class
 * fields. A passing check returns fltScor; every other path calls WriteError with strBackError and
 * strError and returns zero.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace GalneRa
{
    partial class ClassPPTXML
    {


        /// <summary>
        /// Returns fltScor when the first run of the resolved cell meets the containment rule
        /// chosen by strOld, and 0 otherwise.
        /// </summary>
        float Huandengpian_TableZhiTi(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            // A null score point cannot be checked, so it is logged and scored zero before
            // getruler is reached.
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            getruler(r);
            bool CheckRes = false;
            string Res = "";
            try
            {
                // strNew1 and strNew2 must parse as integers. For example, "2" and "3" are passed
                // on as 2 and 3. A parse failure, a failed cast or a null TextBody throws, and the
                // catch below turns that into a zero score.
                DocumentFormat.OpenXml.Drawing.TableCell mytc = (DocumentFormat.OpenXml.Drawing.TableCell)ResolveTableCellFontSize(pd, strSlider, Convert.ToInt32(strNew1), Convert.ToInt32(strNew2));
                if (mytc != null)
                {
                    // Only the first paragraph, its first run and that run's first RunProperties
                    // are checked, so later runs in the cell are ignored.
                    DocumentFormat.OpenXml.Drawing.Paragraph mypar = mytc.TextBody.
                        Elements<DocumentFormat.OpenXml.Drawing.Paragraph>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.Paragraph>();
                    if (mypar != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Run myrun = mypar.Elements<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.Run>();
                        if (myrun != null)
                        {
                            DocumentFormat.OpenXml.Drawing.RunProperties rp = myrun.Elements<DocumentFormat.OpenXml.
                            Drawing.RunProperties>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.RunProperties>();
                            if (rp != null)
                            {
                                // The marker text is removed and the XML lowercased so that the
                                // comparison with strNew3, which is normalised the same way, is
                                // case-insensitive.
                                Res = rp.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().ToString();
                            }
                        }
                    }

                    // The mode is 0 when the expected text must be present and 1 when it must be
                    // absent. Any other value leaves CheckRes false.
                    switch (Convert.ToInt32(strOld))
                    {
                        case 0:
                            if (Res.Contains(strNew3.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                            {
                                CheckRes = true;
                            }
                            break;
                        case 1:
                            if (!Res.Contains(strNew3.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                            {
                                CheckRes = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // A null cell also falls through to this point with CheckRes false, so it scores zero.
            // For example, with strOld "1" and properties that lack strNew3, the method returns
            // fltScor.
            if (CheckRes == true)
            {
                return (fltScor);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }

        /// <summary>
        /// Performs exactly the same steps and scoring as the method above, for a second kind of
        /// check.
        /// </summary>
        float Huandengpian_TableZhiColor(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
            getruler(r);
            bool CheckRes = false;
            string Res = "";
            try
            {
                // The same cell lookup is used here, so the same parse and cast failures lead to
                // the catch and a zero score.
                DocumentFormat.OpenXml.Drawing.TableCell mytc = (DocumentFormat.OpenXml.Drawing.TableCell)ResolveTableCellFontSize(pd, strSlider, Convert.ToInt32(strNew1), Convert.ToInt32(strNew2));
                if (mytc != null)
                {
                    DocumentFormat.OpenXml.Drawing.Paragraph mypar = mytc.TextBody.
                        Elements<DocumentFormat.OpenXml.Drawing.Paragraph>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.Paragraph>();
                    if (mypar != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Run myrun = mypar.Elements<DocumentFormat.OpenXml.Drawing.Run>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.Run>();
                        if (myrun != null)
                        {
                            DocumentFormat.OpenXml.Drawing.RunProperties rp = myrun.Elements<DocumentFormat.OpenXml.
                            Drawing.RunProperties>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.RunProperties>();
                            if (rp != null)
                            {
                                Res = rp.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().ToString();
                            }
                        }
                    }

                    // Mode 0 requires the normalised strNew3 to appear in the run properties, and
                    // mode 1 requires it to be absent.
                    switch (Convert.ToInt32(strOld))
                    {
                        case 0:
                            if (Res.Contains(strNew3.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                            {
                                CheckRes = true;
                            }
                            break;
                        case 1:
                            if (!Res.Contains(strNew3.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                            {
                                CheckRes = true;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // Only a satisfied containment rule earns fltScor. A missing cell or an unmatched mode
            // logs the error and scores zero.
            if (CheckRes == true)
            {
                return (fltScor);
            }
            else
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }
        }

    }
}
