using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;


namespace GalneRa
{
    partial class ClassWordXML
    {
        private float Wenben_zhiFuxg(WordprocessingDocument wd, Word_ScorePoint r)
        {
            float fltR = 0;
            object strText1 = strNew1;
            object strText2 = strNew2;
            string strText3 = strNew3;
            string strTipError = strError;
            string strBackError = this.strBackError;

            if (r == null)
            {
                return fltR;
            }

            getruler(r);

            string strText = "";
            uint uintText = 0;

            try
            {
                DocumentFormat.OpenXml.Wordprocessing.RunProperties rbt = (DocumentFormat.OpenXml.Wordprocessing.RunProperties)GetAppointedParagraphAppointedInterTextRunProperties(wd, strText1, ParseInt(strText2));
                VerticalPositionValues vr = new VerticalPositionValues();
                EmphasisMarkValues emk = new EmphasisMarkValues();

                if (rbt == null)
                {
                    fltR = 0;
                    WriteError(strBackError, strTipError);
                    return fltR;
                }

#if true

                strText = strText3;
                uintText = ComputeStringHash(strText);

                switch (uintText)
                {
                    case 3229475734:
                        if (strText == @"BaseLine")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (!string.Equals(vr.ToString(), strText3, System.StringComparison.OrdinalIgnoreCase))
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 3480057712:
                        if (strText == @"BaseLine")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                if (rbt.DoubleStrike == null)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 1618040273:
                        if (strText == "32pt")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (vr.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 1894373663:
                        if (strText == "Comma")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (vr.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 2050898074:
                        if (strText == "Nor")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                if (GetRunPropertyElement(rbt) == null)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 4022032439:
                        if (strText == "24pt")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (vr.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 3695726113:
                        if (strText == "BaseLine")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (vr.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 877459443:
                        if (strText == "Dot")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (vr.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                if (rbt.Emphasis != null)
                                {
                                    emk = rbt.Emphasis.Val;
                                }

                                if (rbt.Emphasis == null || emk.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    return fltScor;
                                }
                            }
                        }
                        else
                        {
                            return fltScor;
                        }

                    case 2449214547:
                        if (strText == "20pt")
                        {
                            if (rbt.VerticalTextAlignment != null)
                            {
                                vr = rbt.VerticalTextAlignment.Val;
                                if (vr.ToString() != strText3)
                                {
                                    fltR = 0;
                                    WriteError(strBackError, strTipError);
                                    return fltR;
                                }
                                else
                                {
                                    try
                                    {
                                        fltR = fltScor;
                                    }
                                    catch
                                    {
                                        fltR = 0;
                                    }

                                    return fltR;
                                }
                            }
                            else
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }

                        }
                        else
                        {
                            return fltScor;
                        }

                    case 264096046:
                        if (rbt.VerticalTextAlignment != null)
                        {
                            vr = rbt.VerticalTextAlignment.Val;
                            if (vr != VerticalPositionValues.Superscript)
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                            else
                            {
                                return fltScor;
                            }
                        }
                        else
                        {
                            fltR = 0;
                            WriteError(strBackError, strTipError);
                            return fltR;
                        }

                    case 2774546218:
                    case 2967302636:
                    case 3736700246:
                        if (rbt.VerticalTextAlignment != null)
                        {
                            vr = rbt.VerticalTextAlignment.Val;
                            if (vr.ToString() != strText3)
                            {
                                fltR = 0;
                                WriteError(strBackError, strTipError);
                                return fltR;
                            }
                            else
                            {
                                return fltScor;
                            }
                        }
                        else
                        {
                            fltR = 0;
                            WriteError(strBackError, strTipError);
                            return fltR;
                        }

                    default:
                        return fltScor;
                }
#endif
            }

            catch
            {
                fltR = 0;
                WriteError(strBackError, strTipError);
                return fltR;
            }
        }
    }
}
