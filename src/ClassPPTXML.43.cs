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
        public float CheckAppointedSlideMasterPartThemeTransparArtisticEffect(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            bool CheckRes = false;
            try
            {
                if (r == null)
                {
                    WriteError((string)strBackError, (string)strError);
                    return 0.0f;
                }
                getruler(r);
                DocumentFormat.OpenXml.Packaging.SlidePart myslider = (DocumentFormat.OpenXml.Packaging.SlidePart)GetSlidePart(pd, strSlider);
                if (myslider != null)
                {
                    DocumentFormat.OpenXml.Presentation.CommonSlideData mycsd = myslider.Slide.CommonSlideData;
                    if (mycsd != null)
                    {
                        DocumentFormat.OpenXml.Presentation.ShapeTree shapetree = mycsd.Elements<DocumentFormat.OpenXml.Presentation.ShapeTree>().FirstOrDefault<DocumentFormat.OpenXml.Presentation.ShapeTree>();
                        if (shapetree != null)
                        {
                            foreach (DocumentFormat.OpenXml.Presentation.Picture myp in shapetree.Elements<DocumentFormat.OpenXml.Presentation.Picture>())
                            {
                                if (myp == null)
                                {
                                    break;
                                }

                                DocumentFormat.OpenXml.Presentation.BlipFill mybf = myp.Elements<DocumentFormat.OpenXml.Presentation.BlipFill>().FirstOrDefault<DocumentFormat.OpenXml.Presentation.BlipFill>();
                                if (mybf == null)
                                {
                                    break;
                                }
                                DocumentFormat.OpenXml.Drawing.Blip myblip = mybf.Elements<DocumentFormat.OpenXml.Drawing.Blip>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.Blip>();
                                if (myblip == null)
                                {
                                    break;
                                }
                                DocumentFormat.OpenXml.Drawing.BlipExtensionList bel = myblip.Elements<DocumentFormat.OpenXml.Drawing.BlipExtensionList>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.BlipExtensionList>();

                                if (Convert.ToInt32(strNew3) != 0)
                                {
                                    if (bel.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().Contains(((string)strNew1).ToLower()))
                                    {
                                        CheckRes = true;
                                        break;
                                    }

                                    if (!bel.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().Contains(((string)strNew2).ToLower()))
                                    {
                                        continue;
                                    }
                                    CheckRes = true;
                                    break;
                                }

                                if (bel == null)
                                {
                                    break;
                                }
                                DocumentFormat.OpenXml.Drawing.BlipExtension be = bel.Elements<DocumentFormat.OpenXml.Drawing.BlipExtension>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.BlipExtension>();
                                if (be == null)
                                {
                                    break;
                                }
                                if (be.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().Contains(((string)strNew1).ToLower()))
                                {
                                    CheckRes = true;
                                    break;
                                }

                                if (!be.InnerXml.Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower().Contains(((string)strNew2).ToLower()))
                                {
                                    continue;
                                }
                                CheckRes = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }

            if (CheckRes == true)
            {
                return (fltScor);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
        }

        float Huandengpian_TableZhiHao(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
            getruler(r);
            bool CheckRes = false;
            int Res = 0;
            try
            {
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
                            if (rp != null && rp.FontSize != null)
                            {
                                Res = (rp.FontSize).Value;
                            }
                        }
                    }

                    switch (Convert.ToInt32(strOld))
                    {
                        case 0:
                            if (Math.Abs(Res - (Convert.ToInt32(strNew3)) * 100) < 1e-05)
                            {
                                CheckRes = true;
                            }
                            break;
                        case 1:
                            if (Res < (Convert.ToInt32(strNew3)) * 100)
                            {
                                CheckRes = true;
                            }
                            break;
                        case 2:
                            if (Res > (Convert.ToInt32(strNew3)) * 100)
                            {
                                CheckRes = true;
                            }
                            break;
                        case 3:
                            if (Res >= (Convert.ToInt32(strNew3)) * 100)
                            {
                                CheckRes = true;
                            }
                            break;
                        case 6:
                            if (Res >= (Convert.ToInt32(strNew3)) * 100 && Res <= (Convert.ToInt32(strShape) * 100))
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
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }

            if (CheckRes == true)
            {
                return (fltScor);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
        }

        float Huandengpian_TableZhiTi(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
            getruler(r);
            bool CheckRes = false;
            string Res = "";
            try
            {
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

                    switch (Convert.ToInt32(strOld))
                    {
                        case 0:
                            if (Res.Contains(((String)strNew3).Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                            {
                                CheckRes = true;
                            }
                            break;
                        case 1:
                            if (!Res.Contains(((String)strNew3).Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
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
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }

            if (CheckRes == true)
            {
                return (fltScor);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
        }

        float Huandengpian_TableZhiColor(DocumentFormat.OpenXml.Packaging.PresentationDocument pd, PPT_ScorePoint r)
        {
            if (r == null)
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
            getruler(r);
            bool CheckRes = false;
            string Res = "";
            try
            {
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

                    switch (Convert.ToInt32(strOld))
                    {
                        case 0:
                            if (Res.Contains(((String)strNew3).Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
                            {
                                CheckRes = true;
                            }
                            break;
                        case 1:
                            if (!Res.Contains(((String)strNew3).Replace(Localization.Messages.e8Z2cyNK3(630), "").ToLower()))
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
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }

            if (CheckRes == true)
            {
                return (fltScor);
            }
            else
            {
                WriteError((string)strBackError, (string)strError);
                return 0.0f;
            }
        }

    }
}
