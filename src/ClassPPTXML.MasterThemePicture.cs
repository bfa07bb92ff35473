/*
 * Scores a presentation on whether a named slide master, with a given theme, holds a picture whose
 * name or description contains a target text. Each public method passes the rule to getruler
 * first, then reads the shared fields strSlider, strOld, strNew1, strNew2, strShape, fltScor,
 * strBackError and strError. The search goes from the slide master part to its theme name, then to
 * the pictures of each slide layout with the wanted name, and finally to the pictures on the
 * master itself. A match returns fltScor; every other outcome writes an error and returns 0. Both
 * methods run the same steps and read only picture names and descriptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


using System.Data.SqlClient;
using System.Data;
//Graph
using DrawingData = System.Windows.Forms.DataVisualization.Charting;
using DataTable = System.Data.DataTable;
using TextBox = System.Windows.Forms.TextBox;
using System.Runtime.CompilerServices;
//ScoreCard
using ZXing;
using ZXing.QrCode;
using ZXing.Common;
using System.Xml.Linq;
//PowerPoint
using DXml = DocumentFormat.OpenXml.Wordprocessing;
using Ovml = DocumentFormat.OpenXml.Vml.Office;
using A = DocumentFormat.OpenXml.Drawing;
using PDrawing = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PVml = DocumentFormat.OpenXml.Vml;
using PXml = DocumentFormat.OpenXml.Wordprocessing;
using Vml = DocumentFormat.OpenXml.Vml;
using W = DocumentFormat.OpenXml.Wordprocessing;
using System.Xml.XPath;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Collections;
using System.Net.NetworkInformation;
using System.Management;




namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        /// <summary>
        /// The attribute stops the JIT from inlining this method. The method returns fltScor when a
        /// picture matching strShape is found in a layout named strNew2 or on the master, provided
        /// the master's theme name equals strNew1; otherwise it returns 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlideMasterPartThemePicture(PresentationDocument pd, PPT_ScorePoint r)
        {
            // This is the only result flag. It stays false on every path that does not reach a
            // matching picture, so the check after the try turns any early miss into a score of 0.
            bool isTarget = false;





            try
            {
                // A missing rule is reported through the same WriteError call as a failed check,
                // and it scores 0 before getruler or any shared field is touched.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // getruler(r) runs before any of the shared fields below are read, so every later
                // lookup uses the values in force after this call.
                getruler(r);
                SlideMasterPart SMPart;

                // strSlider picks the slide master. A null part skips the whole search and leaves
                // isTarget false, which leads to the error and a return of 0.
                SMPart = GetSlideMasterPart(pd, strSlider);

                if (SMPart != null)
                {
                    DocumentFormat.OpenXml.Presentation.SlideMaster rootElement = (DocumentFormat.OpenXml.Presentation.SlideMaster)GetSlideMaster(SMPart);

                    // Counting the layout id list is inside the try, so if GetSlideLayoutIdList
                    // fails or yields null, the catch ends the method with 0.
                    int ans = ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(rootElement)).Count();

                    ThemePart tempThemePart = (ThemePart)GetThemePart(SMPart);
                    //--　テーマのデザインパターンのデータは「DocumentFormat.OpenXml.Drawing.Theme」の
                    //--　階層にある要素に置かれている（はず）。
                    if (tempThemePart != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Theme afs = (DocumentFormat.OpenXml.Drawing.Theme)GetTheme(tempThemePart);
                        if (afs != null && GetThemeName(afs) != null)
                        {
                            // The theme name has every character with code 8203 replaced by a
                            // space before TrimString is applied. The result, s1, is what gets
                            // compared with strNew1.
                            string s1 = TrimString(ReplaceCharacter(((OpenXmlComparableSimpleReference<string>)GetThemeName(afs)).Value, (char)8203, ' '));
                            // Only a parsed strOld of 0 runs the check. Any other value, for
                            // example 1, takes the default branch, leaves isTarget false and
                            // scores 0.
                            switch (ParseInt(strOld))
                            {
                                case 0:
                                    // Both sides go through the same chain: ToLowerCase, remove
                                    // message 630, remove message 22518, then remove 630 again.
                                    // The second 630 pass catches any occurrence formed only after
                                    // 22518 was cut out. Since the chain is symmetric, the two
                                    // names need to agree only after this normalisation.
                                    if (AreStringsEqual(ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), ""), ReplaceText(ReplaceText(ReplaceText(ToLowerCase(s1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "")))
                                    {




                                        // Layouts are visited in the order of SlideLayoutParts.
                                        // Several layouts may share the name strNew2, and each one
                                        // is searched until a match is found.
                                        foreach (SlideLayoutPart part in SMPart.SlideLayoutParts)
                                        {
                                            DocumentFormat.OpenXml.Presentation.CommonSlideData PP = part.SlideLayout.Elements<DocumentFormat.OpenXml.Presentation.CommonSlideData>().FirstOrDefault();
                                            if (PP != null)
                                            {
                                                // The layout name must equal strNew2 as given, with
                                                // no lowercasing or removals. If GetSlideDataName
                                                // yields null, the cast gives null, .Value throws,
                                                // and the catch returns 0.
                                                if (AreStringsEqual(((OpenXmlComparableSimpleReference<string>)GetSlideDataName(PP)).Value.ToString(), strNew2))
                                                {
                                                    DocumentFormat.OpenXml.Presentation.ShapeTree ST = PP.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault();
                                                    if (ST != null)
                                                    {
                                                        // Elements<T> lists only the direct children of the
                                                        // shape tree. A picture nested inside a group shape
                                                        // is therefore never tested.
                                                        var PIC = ST.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                                                        if (PIC.FirstOrDefault() != null)
                                                        {

                                                            foreach (DocumentFormat.OpenXml.Presentation.Picture gra in PIC)
                                                            {
                                                                // A picture without non-visual properties, or
                                                                // without the drawing properties inside them, is
                                                                // skipped rather than failing the check.
                                                                if (gra == null)
                                                                {
                                                                    continue;
                                                                }
                                                                if (GetNonVisualPictureProperties(gra) == null)
                                                                {
                                                                    continue;
                                                                }
                                                                if (GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra)) == null)
                                                                {
                                                                    continue;
                                                                }

                                                                // Only the picture's name is lowercased and stripped
                                                                // of message 630; strShape is passed unchanged. A
                                                                // name containing strShape sets the flag and ends
                                                                // the picture loop at once.
                                                                if (ContainsText(ReplaceText(ToLowerCase(GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                                {
                                                                    isTarget = true;

                                                                    break;
                                                                }

                                                                // The description is tried only when the name did
                                                                // not match. The null test keeps a picture with no
                                                                // description from throwing before ContainsText
                                                                // runs.
                                                                if (GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))) != null
                                                                    && ContainsText(ReplaceText(ToLowerCase(GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                                {
                                                                    isTarget = true;

                                                                    break;
                                                                }
                                                            }
                                                            // This exits the layout loop as well. For example,
                                                            // if the second of three layouts is named strNew2
                                                            // and its first picture matches, the third layout is
                                                            // never read.
                                                            if (isTarget)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }




                                                }
                                            }
                                        }


                                        // The master is searched only when no layout produced a
                                        // match. A picture placed directly on the slide master
                                        // therefore counts just as one on a matching layout does.
                                        if (isTarget == false)
                                        {

                                            // The master's own common slide data is taken from the
                                            // root element fetched earlier, not from a layout
                                            // part.
                                            var SlideSync = rootElement.Elements<DocumentFormat.OpenXml.Presentation.CommonSlideData>().FirstOrDefault();
                                            if (SlideSync != null)
                                            {

                                                var ST = SlideSync.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault();
                                                if (ST != null)
                                                {

                                                    // These are again only the direct Picture children
                                                    // of the master's shape tree, so grouped pictures
                                                    // are left out here too.
                                                    var PIC = ST.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                                                    if (PIC.FirstOrDefault() != null)
                                                    {

                                                        foreach (DocumentFormat.OpenXml.Presentation.Picture gra in PIC)
                                                        {
                                                            if (gra == null)
                                                            {
                                                                continue;
                                                            }
                                                            if (GetNonVisualPictureProperties(gra) == null)
                                                            {
                                                                continue;
                                                            }
                                                            if (GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra)) == null)
                                                            {
                                                                continue;
                                                            }
                                                            // This is the same name test used for layouts: the
                                                            // lowercased name, with message 630 removed, must
                                                            // contain strShape.
                                                            if (ContainsText(ReplaceText(ToLowerCase(GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                            {
                                                                isTarget = true;

                                                                break;
                                                            }

                                                            // The description fallback mirrors the layout
                                                            // search, including the null guard before
                                                            // ContainsText.
                                                            if (GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))) != null
                                                                && ContainsText(ReplaceText(ToLowerCase(GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                            {
                                                                isTarget = true;
                                                                break;
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    // Leaving case 0 sends control to the final flag test, whether
                                    // the theme names matched or not.
                                    break;
                                // Any strOld value other than 0 ends up here with no search done.
                                default:
                                    break;
                            }
                        }

                    }
                }





                // A missing master, theme, theme name, matching theme or matching picture all
                // arrive here with isTarget false and are reported the same way.
                if (isTarget == false)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // fltScor is returned unchanged as the score for this rule once any single
                    // picture matches.
                    return fltScor;
                }
            }

            catch
            {
                // Any exception inside the try, such as a null name reaching .Value, is swallowed
                // here. It writes the same error and returns the same 0 as a plain miss, so the
                // two cases cannot be told apart from the result.
                WriteError(strBackError, strError);

                return 0;
            }
        }
        /// <summary>
        /// Here the inlining is disabled as well. Step for step this method repeats the theme,
        /// layout and master picture search above, and it returns fltScor or 0 by the same rules.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlideMasterThemePictureTransparency(PresentationDocument pd, PPT_ScorePoint r)
        {
            // The flag is set true only inside the two picture loops. Nothing after a match clears
            // it.
            bool isTarget = false;




            try
            {
                // A null rule returns 0 before getruler runs, so the shared fields keep whatever
                // values they already had.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // The rule is applied to the shared fields before strSlider is used to look up the
                // master.
                getruler(r);
                SlideMasterPart SMPart;

                // If no master part is found for strSlider, the theme and picture steps are all
                // skipped.
                SMPart = GetSlideMasterPart(pd, strSlider);

                if (SMPart != null)
                {
                    DocumentFormat.OpenXml.Presentation.SlideMaster rootElement = (DocumentFormat.OpenXml.Presentation.SlideMaster)GetSlideMaster(SMPart);

                    int ans = ((IEnumerable<OpenXmlElement>)GetSlideLayoutIdList(rootElement)).Count();

                    // The theme comes from the chosen master's own theme part. A master without
                    // one leaves the flag false.
                    ThemePart tempThemePart = (ThemePart)GetThemePart(SMPart);
                    //--　テーマのデザインパターンのデータは「DocumentFormat.OpenXml.Drawing.Theme」の
                    //--　階層にある要素に置かれている（はず）。
                    if (tempThemePart != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Theme afs = (DocumentFormat.OpenXml.Drawing.Theme)GetTheme(tempThemePart);
                        if (afs != null && GetThemeName(afs) != null)
                        {
                            // Character 8203 is replaced by a space, and TrimString runs after
                            // that, so only the edges that remain after the replacement are
                            // affected.
                            string s1 = TrimString(ReplaceCharacter(((OpenXmlComparableSimpleReference<string>)GetThemeName(afs)).Value, (char)8203, ' '));
                            // As in the first method, only a parsed strOld of 0 leads into the
                            // search.
                            switch (ParseInt(strOld))
                            {
                                case 0:
                                    // Lowercasing and the 630, 22518, 630 removals are applied to
                                    // strNew1 and to s1 alike, then AreStringsEqual decides
                                    // whether the search continues.
                                    if (AreStringsEqual(ReplaceText(ReplaceText(ReplaceText(ToLowerCase(strNew1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), ""), ReplaceText(ReplaceText(ReplaceText(ToLowerCase(s1.ToString()), Localization.Messages.GetString(630), ""), Localization.Messages.GetString(22518), ""), Localization.Messages.GetString(630), "")))
                                    {



                                        // Every layout part of the master is checked in turn until
                                        // one of its pictures matches.
                                        foreach (SlideLayoutPart part in SMPart.SlideLayoutParts)
                                        {
                                            DocumentFormat.OpenXml.Presentation.CommonSlideData PP = part.SlideLayout.Elements<DocumentFormat.OpenXml.Presentation.CommonSlideData>().FirstOrDefault();
                                            if (PP != null)
                                            {
                                                // Layout names are compared with strNew2 without
                                                // normalisation, unlike the theme and picture names.
                                                if (AreStringsEqual(((OpenXmlComparableSimpleReference<string>)GetSlideDataName(PP)).Value.ToString(), strNew2))
                                                {
                                                    DocumentFormat.OpenXml.Presentation.ShapeTree ST = PP.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault();
                                                    if (ST != null)
                                                    {
                                                        // When the shape tree has no Picture children,
                                                        // FirstOrDefault returns null and this layout is
                                                        // passed over.
                                                        var PIC = ST.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                                                        if (PIC.FirstOrDefault() != null)
                                                        {

                                                            foreach (DocumentFormat.OpenXml.Presentation.Picture gra in PIC)
                                                            {
                                                                if (gra == null)
                                                                {
                                                                    continue;
                                                                }
                                                                if (GetNonVisualPictureProperties(gra) == null)
                                                                {
                                                                    continue;
                                                                }
                                                                if (GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra)) == null)
                                                                {
                                                                    continue;
                                                                }
                                                                // The picture's lowercased name, with message 630
                                                                // removed, must contain strShape for a match.
                                                                if (ContainsText(ReplaceText(ToLowerCase(GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                                {
                                                                    isTarget = true;

                                                                    break;
                                                                }
                                                                // If the name fails, a non-null description is given
                                                                // the same treatment and tested against strShape.
                                                                if (GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))) != null
                                                                    && ContainsText(ReplaceText(ToLowerCase(GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                                {
                                                                    isTarget = true;
                                                                    break;
                                                                }
                                                            }
                                                            // Once a picture matches, the loop over the
                                                            // remaining layouts stops.
                                                            if (isTarget)
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }




                                                }
                                            }
                                        }


                                        // This is reached after every layout has been tried
                                        // without success, or after none had the name strNew2.
                                        if (isTarget == false)
                                        {

                                            // The slide master's own shape tree is the last place
                                            // searched.
                                            var SlideSync = rootElement.Elements<DocumentFormat.OpenXml.Presentation.CommonSlideData>().FirstOrDefault();
                                            if (SlideSync != null)
                                            {

                                                var ST = SlideSync.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault();
                                                if (ST != null)
                                                {

                                                    var PIC = ST.Elements<DocumentFormat.OpenXml.Presentation.Picture>();
                                                    if (PIC.FirstOrDefault() != null)
                                                    {

                                                        // Pictures missing their non-visual properties are
                                                        // skipped, just as in the layout loop.
                                                        foreach (DocumentFormat.OpenXml.Presentation.Picture gra in PIC)
                                                        {
                                                            if (gra == null)
                                                            {
                                                                continue;
                                                            }
                                                            if (GetNonVisualPictureProperties(gra) == null)
                                                            {
                                                                continue;
                                                            }
                                                            if (GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra)) == null)
                                                            {
                                                                continue;
                                                            }
                                                            // Name first, then description, is the same test
                                                            // order used above.
                                                            if (ContainsText(ReplaceText(ToLowerCase(GetShapeName(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                            {
                                                                isTarget = true;

                                                                break;
                                                            }
                                                            if (GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))) != null
                                                                && ContainsText(ReplaceText(ToLowerCase(GetDescription(GetNonVisualDrawingProperties2(GetNonVisualPictureProperties(gra))).ToString()), Localization.Messages.GetString(630), ""), strShape))
                                                            {
                                                                isTarget = true;

                                                                break;
                                                            }
                                                        }
                                                    }

                                                }
                                            }
                                        }
                                    }
                                    // Control then falls to the flag test after the switch.
                                    break;
                                default:
                                    break;
                            }
                        }

                    }
                }





                // Every miss, whatever its cause, ends here with the error written and 0 returned.
                if (isTarget == false)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
                else
                {
                    // The returned score is the shared fltScor field as it stands after getruler
                    // ran.
                    return fltScor;
                }
            }

            catch
            {
                // Exceptions are caught without being inspected, so a failure while reading the
                // document scores 0 just as a miss does.
                WriteError(strBackError, strError);

                return 0;
            }
        }
    }
}
