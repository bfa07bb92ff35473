/*
 * Scores presentation exam rules against an open PresentationDocument. Each check receives a score
 * point, calls getruler on it, and then reads the slide and expected values from shared members
 * such as strSlider, strNew1 to strNew3, strOld and strShape. It finds its element on that slide,
 * compares it with those values, and returns fltScor on a match. Every other path logs WriteError
 * with strBackError and strError and returns 0: a null rule, a missing element, a failed
 * comparison or any exception caught inside the try. Because the rule values live in class
 * members, getruler must run for the current rule before any of them is read.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DX = DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using System.Runtime.CompilerServices;



namespace GalneRa
{
    partial class ClassPPTXML
    {
       #region  判断指定幻灯片  图片 艺术效果
       /// <summary>
       /// Walks the pictures in the slide's shape tree and compares the inner XML of each blip's
       /// extension data, with the text of string resource 630 removed, against strNew1 or strNew2.
       /// When strNew3 parses to a nonzero value the whole extension list is compared; otherwise
       /// only its first extension is. The search stops at the first match, and also at the first
       /// picture lacking a blip fill, blip or extension, so later pictures are not examined in
       /// that case.
       /// </summary>
       [MethodImpl(MethodImplOptions.NoInlining)]
       public float CheckAppointedSlideMasterPartThemeTransparArtisticEffect(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool boolResult = false; Blip blpExtendListExt = null; BlipExtensionList blpBlip = null; BlipExtension bleBlipExtension = null; P.BlipFill blpFill = null;

            try
            {
                // A null rule fails before getruler is reached, so the error texts logged here are
                // whatever the members held from the previous rule.
                if (r == null)
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

                // Must precede every read of strSlider, strNew1 to strNew3, fltScor and the error
                // texts below, since those members hold the values for the rule being checked.
                getruler(r);

                // A slide that cannot be found leaves boolResult false, which ends in the logged
                // error and 0 below.
                SlidePart slsSlide = GetSlidePart(pd, strSlider);
                if (slsSlide != null)
                    {
                    CommonSlideData csdSlide = slsSlide.Slide.CommonSlideData;
                    if (csdSlide != null)
                        {
                        // Only the first shape tree is searched, and Elements returns direct
                        // children only, so pictures nested inside group shapes are not reached.
                        ShapeTree shTree = csdSlide.Elements<ShapeTree>().FirstOrDefault();
                        if (shTree != null)
                            {
                            foreach (P.Picture picPicture in shTree.Elements<P.Picture>())
                                {
                                if (picPicture == null)
                                    break;

                                blpFill = picPicture.Elements<P.BlipFill>().FirstOrDefault();

                                if (blpFill == null)
                                    break;

                                blpExtendListExt = blpFill.Elements<Blip>().FirstOrDefault();

                                if (blpExtendListExt == null)
                                    break;

                                blpBlip = blpExtendListExt.Elements<BlipExtensionList>().FirstOrDefault();

                                // Convert.ToInt32 throws on a non-numeric strNew3, and the catch
                                // turns that into a logged 0; the value is parsed again for every
                                // picture visited.
                                if (Convert.ToInt32(strNew3) != 0)
                                    {
                                    // In this branch a blip without an extension list makes
                                    // InnerXml throw, which the catch also reports as a score of
                                    // 0.
                                    string strExtensionList = blpBlip.InnerXml.Replace(StringResources.Texts.GetString(630), "").ToString();
                                    // String.Equals compares ordinally, so case and whitespace in
                                    // the stripped XML must match one of the two expected strings
                                    // exactly.
                                    if (String.Equals(strExtensionList, strNew1.ToString()) || String.Equals(strExtensionList, strNew2.ToString()))
                                        {
                                        boolResult = true;
                                        break;
                                        }
                                    }
                                else
                                    {
                                    if (blpBlip == null)
                                        break;

                                    // Only the first extension is examined, so an effect stored in
                                    // a later extension of the same list is not matched here.
                                    bleBlipExtension = blpBlip.Elements<BlipExtension>().FirstOrDefault();
                                    if (bleBlipExtension == null)
                                        break;

                                    string strExtension = bleBlipExtension.InnerXml.Replace(StringResources.Texts.GetString(630), "").ToString();
                                    if (String.Equals(strExtension, strNew1.ToString()) || String.Equals(strExtension, strNew2.ToString()))
                                        {
                                        boolResult = true;
                                        break;
                                        }
                                    }
                              }
                              }
                              }
                              }

            }
            catch
            {
                // Any exception, including parse failures and missing elements, is reported the
                // same way as a non-match.
                WriteError(strBackError, strError);
                return 0;
            }

            // A loop that ended without a match, or never ran, still logs the rule's error before
            // returning 0.
            if (boolResult)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
            #endregion



        #region 表格之hao

        /// <summary>
        /// Checks the font size of the first run in the appointed table cell.
        /// </summary>
        /// <param name="pd">The pd.</param>
        /// <param name="r">The r.</param>
        /// <returns>System.Single.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private float Huandengpian_TableZhiHao(PresentationDocument pd, PPT_ScorePoint r)
        {

            bool boolResult = false;
            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // This call runs before the try, so an exception thrown inside getruler is not caught
            // by this method.
            getruler(r);

            try
            {
                // strNew1 and strNew2 are parsed as the two integer positions passed to
                // GetTableCellFontSize, and a non-numeric value throws into the catch. A null cell
                // skips the comparison and leaves boolResult false.
                DocumentFormat.OpenXml.Drawing.TableCell celTableCell = (DocumentFormat.OpenXml.Drawing.TableCell)ResolveTableCell(pd, strSlider, Convert.ToInt32(strNew1), Convert.ToInt32(strNew2));
                if (celTableCell != null)
                {
                    // Stays 0 when the cell has no paragraph, run or run properties. A type 1
                    // (less than) rule then succeeds for any positive target, while a type 0 rule
                    // fails.
                    int intCheckNumber = 0;
                    A.Paragraph par = celTableCell.TextBody.Elements<A.Paragraph>().FirstOrDefault();

                    if (par != null)
                    {
                        A.Run ru = par.Elements<A.Run>().FirstOrDefault();

                        if (ru != null)
                        {
                            A.RunProperties rProp = ru.Elements<A.RunProperties>().FirstOrDefault();

                            if (rProp != null)
                            {
                                // DrawingML stores font size in hundredths of a point, for example
                                // 1800 for 18 pt. If the run properties have no size attribute,
                                // the cast yields null and reading Value throws, which the catch
                                // reports as 0.
                                intCheckNumber = rProp.FontSize.Value;
                            }
                        }
                    }

                    // strOld selects the comparison and strNew3 holds the target in whole points,
                    // scaled by 100 to match the stored unit. Any strOld other than 0, 1, 2, 3 or
                    // 6 leaves boolResult false.
                    switch (Convert.ToInt32(strOld))
                    {
                        case 0:
                            {
                                // Both sides are integers, so this is an exact equality test: a
                                // strNew3 of 18 matches only a stored 1800.
                                if (Math.Abs(intCheckNumber - (Convert.ToInt32(strNew3) * 100)) < 0.00001f)
                                    boolResult = true;
                                break;
                            }
                        case 1:
                            {
                                if (intCheckNumber < (Convert.ToInt32(strNew3) * 100))
                                    boolResult = true;

                                break;
                            }
                        case 2:
                            {
                                if (intCheckNumber > (Convert.ToInt32(strNew3) * 100))
                                    boolResult = true;

                                break;
                            }
                        case 3:
                            {
                                if (intCheckNumber >= (Convert.ToInt32(strNew3) * 100))
                                    boolResult = true;

                                break;
                            }
                        case 6:
                            {
                                // Inclusive range from strNew3 to strShape, both in points: with
                                // 12 and 20, stored sizes 1200 through 2000 pass and 2050 does
                                // not.
                                if (intCheckNumber >= (Convert.ToInt32(strNew3) * 100) && intCheckNumber <= (Convert.ToInt32(strShape) * 100))
                                    boolResult = true;

                                break;
                            }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (boolResult)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }

        }

        #endregion
        #region 指定幻灯片智能图形是否使用了指定布局 
        /// <summary>
        /// Checks whether the SmartArt on the appointed slide uses the given layout.
        /// </summary>
        /// <param name="pd">The pd.</param>
        /// <param name="r">The r.</param>
        /// <returns>System.Single.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartSmartArtLayout(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool boolReault = false;
            string intCurrentY = "";
            if (r == null)
            {

                WriteError(strBackError, strError);
                return 0;
            }

            getruler(r);

            try
            {
                // A null slide part makes the property access below throw, which the catch turns
                // into a logged 0.
                SlidePart slsSlide = GetSlidePart(pd, strSlider);

                IEnumerable<DiagramLayoutDefinitionPart> dpiagDiagramLayoutDefinitionPart = slsSlide.DiagramLayoutDefinitionParts;

                if (dpiagDiagramLayoutDefinitionPart != null)
                {
                    // Only the first layout definition part related to the slide is checked, so
                    // when a slide has several diagrams the others are ignored.
                    DiagramLayoutDefinitionPart ilaDiagramLayoutPart = dpiagDiagramLayoutDefinitionPart.FirstOrDefault();

                    if (ilaDiagramLayoutPart != null)
                    {

                        DocumentFormat.OpenXml.Drawing.Diagrams.LayoutDefinition diaDiagramLayout = ilaDiagramLayoutPart.LayoutDefinition;

                        if (diaDiagramLayout.UniqueId != null)
                        {
                            string strUniqueid = diaDiagramLayout.UniqueId;
                            int iValue = 0;

                            // The layout name is the text after the last slash of the unique id,
                            // so an id ending in /layout/cycle2 yields cycle2. An id without a
                            // slash leaves boolReault false and scores 0.
                            iValue = strUniqueid.LastIndexOf('/');

                            if (iValue >= 0)
                            {
                                intCurrentY = strUniqueid.Substring(iValue + 1);

                                // strOld chooses the match: 0 needs exact equality with strNew1,
                                // and 5 accepts any name containing it, so cycle matches cycle2.
                                // Other values fail.
                                int intResult = Convert.ToInt32(strOld);

                                switch (intResult)
                                {
                                    case 0:
                                        {
                                            if (String.Equals(intCurrentY, strNew1.ToString()))
                                                boolReault = true;

                                            break;
                                        }
                                    case 5:
                                        {
                                            if (intCurrentY.Contains(strNew1.ToString()))
                                                boolReault = true;

                                            break;
                                        }
                                }
                            }

                        }
                        else
                        {

                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else
                    {

                        WriteError(strBackError, strError);
                        return 0;
                    }
                }
                else
                {
                    WriteError(strBackError, strError);
                    return 0;
                }

            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // The error is logged only here or on the early exits, so a successful check returns
            // fltScor without writing anything.
            if (boolReault == false)
            {
                WriteError(strBackError, strError);
                return 0;
            }
            else
            {
                return fltScor;
            }

        }
        #endregion


        #region 智能图形是否使用快速样式
        /// <summary>
        /// Checks whether the SmartArt on the appointed slide uses one of the given quick styles.
        /// </summary>
        /// <param name="pd">The pd.</param>
        /// <param name="r">The r.</param>
        /// <returns>System.Single.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartSmartQuickStyle(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool boolResult = false; string strUniqueid = ""; int intCurrentY = 0; string[] strUniqueids;

            if (r == null)
            {

                WriteError(strBackError, strError);
                return 0;
            }

            getruler(r);

            try
            {
                SlidePart slsSlide = GetSlidePart(pd, strSlider);

                // As in the layout check, only the first diagram style part of the slide is
                // examined, and a null slide part ends in the catch.
                IEnumerable<DiagramStylePart> disDiagramStyleParts = slsSlide.DiagramStyleParts;

                if (disDiagramStyleParts != null)
                {
                    DiagramStylePart idsDiagramStylePart = disDiagramStyleParts.FirstOrDefault();

                    if (idsDiagramStylePart != null)
                    {

                        DocumentFormat.OpenXml.Drawing.Diagrams.StyleDefinition diaDiagramStyle = idsDiagramStylePart.StyleDefinition;

                        if (diaDiagramStyle.UniqueId != null)
                        {
                            strUniqueid = diaDiagramStyle.UniqueId;

                            // The style name is the text after the last slash of the unique id; an
                            // id with no slash leaves boolResult false.
                            intCurrentY = strUniqueid.LastIndexOf('/');

                            if (intCurrentY != -1)
                            {
                                strUniqueid = strUniqueid.Substring(intCurrentY + 1);


                                // strNew1 lists the accepted names separated by '|', so a|b
                                // accepts a name equal to either a or b exactly, and the loop
                                // stops at the first equal entry.
                                strUniqueids = strNew1.Split('|');
                                for (int i = 0; i < strUniqueids.Length; i++)
                                {
                                    if (String.Equals(strUniqueid, strUniqueids[i]))
                                    {
                                        boolResult = true;
                                        break;
                                    }

                                }


                            }

                        }
                        else
                        {

                            WriteError(strBackError, strError);
                            return 0;
                        }
                    }
                    else
                    {
                        WriteError(strBackError, strError);
                        return 0;
                    }
                }
                else
                {
                    WriteError(strBackError, strError);
                    return 0;
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            if (boolResult)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }

        #endregion
        #region 智能图形节点类型
        /// <summary>
        /// Checks whether a SmartArt point on the appointed slide has the given point type.
        /// </summary>
        /// <param name="pd">The pd.</param>
        /// <param name="r">The r.</param>
        /// <returns>System.Single.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public float CheckAppointedSlidePartSmartArtPointType(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool booResult = false; IEnumerable<DocumentFormat.OpenXml.Drawing.Diagrams.Point> pot;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0;
            }

            getruler(r);

            try
            {


                // The points returned for the slide named by strSlider are searched, and a null or
                // empty result leaves booResult false.
                pot = GetAppointedSlidePartSmartArtPointCollection(pd, strSlider);

                // Count() enumerates the sequence once to test for emptiness, and the foreach then
                // enumerates it again.
                if (pot != null && pot.Count() > 0)
                    foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point poi in pot)
                    {
                        // Points without a type attribute are skipped, and the first point whose
                        // type equals strNew1 decides success.
                        if (poi.Type != null)
                            if (String.Equals(poi.Type.InnerText, strNew1))
                            {
                                booResult = true;

                                break;
                            }

                    }

            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }

            // No matching point, including the case of no points at all, logs the rule's error and
            // gives 0.
            if (booResult)
                return fltScor;
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
        #endregion


    }
}
