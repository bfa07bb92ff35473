/*
 * Two scoring checks on a presentation's tables, each returning the shared score fltScor on a pass
 * and 0 (after WriteError) otherwise. Both take their slide, targets and mode from shared fields
 * read only after getruler(r) has run on the scoring rule. The first compares the run properties
 * of one table cell's first run against an expected fragment. The second reads the offset of
 * graphic frames on a slide and tests it against a target, either within a tolerance or as a lower
 * bound. Any exception, null rule or unmatched mode ends in the same 0 result.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

namespace GalneRa
{
    internal partial class ClassPPTXML
    {
        private float Huandengpian_TableZhiXin(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnRight = false;
            // A null rule fails at once, so the shared fields are never read without getruler
            // having run first.
            if (r != null)
            {
                getruler(r);
                blnRight = false;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            try
            {
                // strNew1 and strNew2 are parsed as integers to pick the cell; a null result
                // leaves blnRight false and falls through to the failure path.
                A.TableCell Cell = (A.TableCell)ResolveTableCellFontSize(pd, strSlider, ParseInt(strNew1), ParseInt(strNew2));
                if (Cell != null)
                {
                    int addIndex = ParseInt(strOld);
                    string s = "";
                    // Only the first paragraph, its first run and that run's first RunProperties
                    // are checked; any missing level leaves s empty.
                    A.Paragraph rr = ((OpenXmlElement)GetTableCellTextBody(Cell)).Elements<A.Paragraph>().FirstOrDefault();
                    if (rr != null)
                    {
                        A.Run r1 = rr.Elements<A.Run>().FirstOrDefault();
                        if (r1 != null)
                        {
                            A.RunProperties rp = r1.Elements<A.RunProperties>().FirstOrDefault();
                            if (rp != null)
                            {
                                // Both the run XML here and strNew3 below get the same text
                                // stripped and are lower-cased, so the comparison ignores case and
                                // that fragment.
                                s = ToLowerCase(ReplaceText(GetInnerXml(rp), Localization.Messages.e8Z2cyNK3(630), "")).ToString();
                            }
                        }
                    }
                    // strOld selects the test: 0 passes when the expected text is present, 1
                    // passes when it is absent, and any other value never sets blnRight.
                    if (addIndex == 0)
                    {
                        if (ContainsText(s, ToLowerCase(ReplaceText(strNew3, Localization.Messages.e8Z2cyNK3(630), ""))))
                        {
                            blnRight = true;
                        }
                    }
                    else if (addIndex == 1)
                    {
                        if (!ContainsText(s, ToLowerCase(ReplaceText(strNew3, Localization.Messages.e8Z2cyNK3(630), ""))))
                        {
                            blnRight = true;
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Reached with blnRight false when the cell or its run properties could not be found
            // or the mode test failed.
            if (blnRight)
            {
                return fltScor;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
        }
    private float Huandengpian_TablePosition(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blnRight = false;
            if (r != null)
            {
                getruler(r);
                blnRight = false;
            }
            else
            {
                WriteError(strBackError, strError);
                return 0;
            }
            try
            {
                SlidePart s = GetSlidePart(pd, strSlider);
                if (s != null)
                {
                    Slide s_Slider = (Slide)GetSlide(s);
                    if (s_Slider != null)
                    {
                        CommonSlideData s_Cosd = (CommonSlideData)GetCommonSlideData(s_Slider);
                        if (s_Cosd != null)
                        {
                            ShapeTree s_shapetree=(ShapeTree)GetShapeTree(s_Cosd);
                            if(s_shapetree!=null)
                            {
                                // Only graphic frames directly in the slide's shape tree are
                                // scanned.
                                var allgrframe=s_shapetree.Elements<GraphicFrame>();
                                if(allgrframe!=null&&allgrframe.Count()>=1)
                                {
                                    // blnRight is never reset inside the loop, so once any
                                    // qualifying frame passes, later frames cannot undo it.
                                    foreach (GraphicFrame gf in allgrframe)
                                    {
                                        // Frames whose inner XML lacks the marker text are skipped
                                        // without affecting the result.
                                        if (ContainsText(GetInnerXml(gf).ToString(), Localization.Messages.e8Z2cyNK3(31838)))
                                        {
                                            var bas = gf.Elements<P.Transform>();
                                            if (bas != null &&bas.Count()>=1)
                                            {
                                                var r1 = bas.FirstOrDefault().Elements<A.Offset>();
                                                if(r1!=null&&r1.Count()>=1)
                                                {
                                                    A.Offset of = r1.FirstOrDefault();
                                                    string mode = strOld;
                                                    string axis = strNew1;
                                                    // strOld picks the comparison: the first mode needs
                                                    // the offset within 0.1 of strNew2, the second needs
                                                    // it strictly greater; strNew1 picks the X or Y
                                                    // axis, and any other mode or axis string leaves
                                                    // blnRight false.
                                                    if (mode == Localization.Messages.e8Z2cyNK3(5320))
                                                    {
                                                        if (axis == Localization.Messages.e8Z2cyNK3(5386))
                                                        {
                                                            // Offsets are in EMUs, and 360000 EMUs make one
                                                            // centimetre; for example X = 1800000 gives 5.0,
                                                            // which passes against a target of 5.05 since the
                                                            // difference 0.05 is under 0.1.
                                                            if (System.Math.Abs(of.X / (360000d) - ParseDouble(strNew2)) < 0.1)
                                                            {
                                                                blnRight = true;
                                                            }
                                                        }
                                                        else if (axis == Localization.Messages.e8Z2cyNK3(22602))
                                                        {
                                                            if (System.Math.Abs(of.Y / (360000d) - ParseDouble(strNew2)) < 0.1)
                                                            {
                                                                blnRight = true;
                                                            }
                                                        }
                                                    }
                                                    else if (mode == Localization.Messages.e8Z2cyNK3(5708))
                                                    {
                                                        if (axis == Localization.Messages.e8Z2cyNK3(5386))
                                                        {
                                                            // Strict comparison: an offset exactly equal to
                                                            // strNew2 does not pass, e.g. Y = 720000 gives 2.0,
                                                            // which fails a target of 2.
                                                            if (of.X / (360000d) > ParseDouble(strNew2))
                                                            {
                                                                blnRight = true;
                                                            }
                                                        }
                                                        else if (axis == Localization.Messages.e8Z2cyNK3(22602))
                                                        {
                                                            if (of.Y / (360000d) > ParseDouble(strNew2))
                                                            {
                                                                blnRight = true;
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // A marked frame with a transform but no offset
                                                    // stops the scan, so frames after it are not
                                                    // examined.
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // Likewise a marked frame without a transform ends
                                                // the loop, keeping whatever blnRight held from
                                                // earlier frames.
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError(strBackError, strError);
                return 0;
            }
            // Without any passing frame, including when the slide, its data or shape tree is
            // missing, the result is 0.
            if (blnRight)
            {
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
