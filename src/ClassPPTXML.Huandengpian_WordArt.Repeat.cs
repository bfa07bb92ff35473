/*
 * Scores one WordArt item on a slide. It walks from the slide part through the slide, common slide
 * data and shape tree, looking for a text shape whose text holds both marker strings. When that
 * shape's first paragraph is close enough to strNew1 or to the slide marker, its font is resized
 * and a weight from r is added to the shared fltScor. Any missing link or exception writes an
 * error and returns 0.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
namespace GalneRa
{
    internal partial class ClassPPTXML
   
    {
        private float Huandengpian_WordArt(PresentationDocument pd, PPT_ScorePoint r)
        {
            bool blFound = false;

            if (r == null)
            {
                WriteError(strBackError, strError);
                return 0.0f;
            }

            // getruler(r) runs before any lookup, so the values it takes from r are in place for
            // the slide search below.
            getruler(r);

            try
            {
                SlidePart pp;
                Slide aa;
                CommonSlideData cd;
                ShapeTree bb;

                pp = (SlidePart)GetSlidePart(pd, strSlider);
                if (pp == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                aa = (Slide)GetSlide(pp);
                if (aa == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }

                cd = (CommonSlideData)GetCommonSlideData(aa);
                if (cd == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                bb = (ShapeTree)GetShapeTree(cd);
                if (bb == null)
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                var shapess = bb.Elements<Shape>();
                // A shape tree with no Shape children counts as a failure, not as zero points.
                if ((shapess == null) || (shapess.Count() < 1))
                {
                    WriteError(strBackError, strError);
                    return 0.0f;
                }
                // kk is declared outside the loop, so it keeps the last paragraph text read and
                // the shape-id check below also applies it to later shapes.
                String kk = "";
                uint sh;
                Paragraph para = null;
                TextBody id = null;
                foreach (Shape shape in shapess)
                {
                    var textBody = shape.TextBody;
                    string str = "什么";
                    // str3 is reset on every pass, so only a shape holding both markers reaches
                    // the similarity tests, even after blFound is already true.
                    string str2 = "";
                    string str3 = "";
                    if (textBody != null)
                    {
                        string s = textBody.InnerText.ToString();

                        if (s != "")
                        {
                            id = textBody;
                        }

                        if ((s.IndexOf(str) >= 0) && (s.IndexOf("艺术字") >= 0))
                        {
                            blFound = true;

                            str2 = strNew1; str3 = "幻灯片";

                        }

                    }
                    else continue;

                    if (blFound && str3 != "")
                    {
                        para = textBody.Elements<Paragraph>().FirstOrDefault();
                         // The position and size check runs before the paragraph null test, so it
                         // also happens for a marked shape with no paragraph.
                         TextBoxPositinoSize(r,shape);
                        if (para != null)
                        {
                            kk = para.InnerText.ToString();

                            if (kk != "")
                            {
                                // The strNew1 test at 60 comes first and returns at once, so a
                                // similarity of 70 earns flt24 and the stricter test at 85 is
                                // never reached.
                                if (ClassTextSimilar.SimilarCompare(para.InnerText, str2) >= 60)
                                {
                                    SetFontSizeg(textBody, r.fltff, 0);
                                    fltScor = fltScor + r.flt24;
                                    return fltScor;
                                }

                                if (ClassTextSimilar.SimilarCompare(kk, "幻灯片") >= 85)
                                {
                                    SetFontSizeg(textBody, r.fltff, 0);
                                    fltScor = fltScor + r.flt25;
                                    return fltScor;
                                }
                            }
                        }
                    }
                    // This runs for every shape with a text body, matched or not.
                    uint d = Get_shape_Id(shape);
                    sh = d;
                    if (kk != "")
                    {

                        switch (sh)
                        {
                            // Only this one fixed id is handled; any other id falls through
                            // without scoring.
                            case 2126274958:        

                                if (kk.IndexOf("什么") >= 0)
                                {

                                    fltScor = fltScor + r.flt26;
                                    return fltScor;
                                }
                                break;
                        }
                    }
                }
            }

            catch
            {
                // Any exception in the walk yields 0, not the partial score.
                WriteError(strBackError, strError);
                return 0.0f;

            }
            // The marker shape was found but no test returned early, so fltScor is returned as it
            // stands.
            if (blFound)
            {
                return fltScor;
            }
            // No shape held both markers.
            WriteError(strBackError, strError);
            return 0.0f;
        }
    }
    
}
